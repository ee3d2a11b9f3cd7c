/*
 * Checks whether a sequence of letter tiles forms a dictionary word. Each tile contributes a
 * two-digit code, and the codes are packed into one decimal that is looked up in a word list
 * chosen by length; the lists must be loaded with Init before Validate is called. A wildcard tile
 * turns the lookup into a regular-expression search over the list, which prefers a word not yet in
 * Scoreboard.UsedWords and otherwise takes the least used one. TranslateWord turns the matched
 * value back into text. Results pass between the methods through shared static fields, chiefly
 * _word and _wordValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Xna.Framework.Content;
using System.Text.RegularExpressions;
using LetterMunch.Scoring;

namespace LetterMunch.GameObjects
{
    public class WordDictionary
    {

        /// <summary>
        /// Each list holds the packed values of words of one length; one- and two-tile inputs are
        /// also checked against Words3.
        /// </summary>
        public static List<decimal> Words3;
        public static List<decimal> Words4;
        public static List<decimal> Words5;
        public static List<decimal> Words6;
        public static List<decimal> Words7;
        public static List<decimal> Words8;
        public static List<decimal> Words9;
        public static List<decimal> Words10;
        public static List<decimal> Words11;

        public static Scorer WordScorer;

        /// <summary>
        /// Working state, overwritten on every Validate call; _wordValue ends as the value of the
        /// word actually accepted.
        /// </summary>
        private static string _word = string.Empty;
        private static decimal _wordValue = 0;
        private static StringBuilder _wordToAdd;
        private static bool _isWildCard;
        private static string _wildcardPattern;
        private static List<Word> _usedWords = new List<Word>();
        private static StringBuilder _translatedWord = new StringBuilder();

        public static void Init(ContentManager content)
        {
            Words3 = content.Load<List<decimal>>("words3v4");
            Words4 = content.Load<List<decimal>>("words4v4");
            Words5 = content.Load<List<decimal>>("words5v4");
            Words6 = content.Load<List<decimal>>("words6v4");
            Words7 = content.Load<List<decimal>>("words7v4");
            Words8 = content.Load<List<decimal>>("words8v4");
            Words9 = content.Load<List<decimal>>("words9v4");
            Words10 = content.Load<List<decimal>>("words10v4");
            Words11 = content.Load<List<decimal>>("words11v4");
        }

        /// <summary>
        /// Text (word),
        /// Numeric value for word,
        /// wildcard specific word
        /// </summary>
        /// <param name="tiles"></param>
        /// <returns></returns>
        public static ScorerWord Validate(List<LetterTile> tiles)
        {
            // Returns null when the tiles form no word, including an empty list or a length above
            // 11, which no case handles.
            ScorerWord scorerWord = null;
			_isWildCard = false;
			_word = string.Empty;

        	var tileWord = new decimal[tiles.Count];
            for (var i = 0; i < tiles.Count; i++)
            {
                _word += tiles[i].Text;
                tileWord[i] = tiles[i].Value;
                // A tile value of 44 marks a wildcard; one such tile sends the whole word down the
                // regex path.
                if (tiles[i].Value == 44)
                    _isWildCard = true;
            }

			// Computed before the wildcard branch, which replaces it with the matched dictionary
			// value.
			_wordValue = WordNumericValue(tileWord);

			bool isWord = false;
			if (_isWildCard)
			{
				_word = CreateWildcardWord(tileWord);
				if (!string.IsNullOrEmpty(_word))
					isWord = true;
			}
			else
			{
				switch (_word.Length)
				{
					case 1:
						if (Words3.Contains(_wordValue))
							isWord = true;
						break;
					case 2:
						if (Words3.Contains(_wordValue))
							isWord = true;
						break;
					case 3:
						if (Words3.Contains(_wordValue))
							isWord = true;
						break;
					case 4:
						if (Words4.Contains(_wordValue))
							isWord = true;
						break;
					case 5:
						if (Words5.Contains(_wordValue))
							isWord = true;
						break;
					case 6:
						if (Words6.Contains(_wordValue))
							isWord = true;
						break;
					case 7:
						if (Words7.Contains(_wordValue))
							isWord = true;
						break;
					case 8:
						if (Words8.Contains(_wordValue))
							isWord = true;
						break;
					case 9:
						if (Words9.Contains(_wordValue))
							isWord = true;
						break;
					case 10:
						if (Words10.Contains(_wordValue))
							isWord = true;
						break;
					case 11:
						if (Words11.Contains(_wordValue))
							isWord = true;
						break;
				}
			}

            if (isWord)
				scorerWord = new ScorerWord{Text = _word, Tiles = tiles, Value = _wordValue};

            return scorerWord;
        }

		private static decimal WordNumericValue(decimal[] letters)
		{
			// Packs two-digit codes from left to right, each two decimal places lower: codes 12,
			// 11, 30 give 12×10000 + 11×100 + 30×1 = 121130, and a fourth code lands after the
			// decimal point.
			decimal val = 0; decimal multiplier = 10000;
			for (var i = 0; i < letters.Length; i++)
			{
				val += (letters[i] * multiplier);
				multiplier *= (decimal).01;
			}
			return val;
		}

    	private static string CreateWildcardWord(decimal[] values)
		{
			_wildcardPattern = "";
			_usedWords.Clear();

			// create regex
			for (var i = 0; i < values.Length; i++)
			{
				// A regex dot, which matches any single character, including the point that packed
				// values of four or more codes carry after the third one.
				if (i == 3)
					_wildcardPattern += ".";

				if (values[i] == 44)
				{
					// A wildcard accepts any two-digit code from 10 to 99.
					_wildcardPattern += "[1-9][0-9]";
				}
				else
				{
					_wildcardPattern += values[i];
				}
			}

			// Pads one or two codes out to the six digits of a three-letter value, since these are
			// searched in Words3.
			if (values.Length == 1)
			{
				_wildcardPattern += "0000";
			}
			if (values.Length == 2)
			{
				_wildcardPattern += "00";
			}

			// look for regex value in word dictionary
			var regex = new Regex(_wildcardPattern);


    	    List<decimal> wordDictionary;
			switch (values.Length)
			{
				case 1:
					wordDictionary = Words3;
					break;
				case 2:
					wordDictionary = Words3;
					break;
				case 3:
					wordDictionary = Words3;
					break;
				case 4:
					wordDictionary = Words4;
					break;
				case 5:
					wordDictionary = Words5;
					break;
				case 6:
					wordDictionary = Words6;
					break;
				case 7:
					wordDictionary = Words7;
					break;
				case 8:
					wordDictionary = Words8;
					break;
				case 9:
					wordDictionary = Words9;
					break;
				case 10:
					wordDictionary = Words10;
					break;
				case 11:
					wordDictionary = Words11;
					break;
				default:
					wordDictionary = Words3;
					break;
			}

			// Matches are visited in list order; the first one not in Scoreboard.UsedWords is
			// returned at once, and used ones are collected as fallbacks.
			foreach (var word in (from w in wordDictionary
			                      let match = regex.Match(w.ToString())
			                      where match.Success
			                      select w))
			{
                _wordValue = word;

			    if (Scoreboard.UsedWords.Where(uw => uw.Value == word).Count() == 0)
                {
                    return TranslateWord(word);
                }
                else
			    {
					_usedWords.Add(Scoreboard.UsedWords.Where(uw => uw.Value == word).FirstOrDefault());
			    }
		    }

		    // With no match at all the result is empty, which Validate treats as not a word.
		    if (_usedWords.Count() == 0)
		        return string.Empty;
		    // Among used matches, the lowest TimesUsed wins, with ties broken alphabetically by
		    // Text; its value replaces _wordValue.
		    var leastUsedWord = _usedWords.OrderBy((uw) => uw.TimesUsed).ThenBy((uw) => uw.Text).FirstOrDefault();
		    _wordValue = leastUsedWord.Value;

		    return leastUsedWord.Text;
		}

	    private static string TranslateWord(decimal wordValue)
	    {
	        // Clears the shared builder so text from a previous call is not carried over.
	        _translatedWord.Length = 0;

	        char[] chars = new Char[2];
	        int charCount = 0;

	        // Digits are read in pairs, skipping the decimal point: 121130 becomes 12, 11, 30 and
	        // thus "bat".
	        foreach (var digit in wordValue.ToString())
	        {
	            if (digit != '.')
	            {
	                chars[charCount] = digit;
	                if (charCount == 1)
	                {
	                    _translatedWord.Append(GetLetterValue(chars));
	                    charCount = 0;
	                }
	                else
	                {
	                    charCount++;
	                }
	            }
	        }
	        return _translatedWord.ToString();
	    }

		private static string GetLetterValue(char[] characters)
		{
			// Pairs outside 11 to 36, such as "00", add nothing to the word.
			switch (string.Concat(characters[0].ToString(), characters[1].ToString()))
			{
				case ("11"): return "a";
				case ("12"): return "b";
				case ("13"): return "c";
				case ("14"): return "d";
				case ("15"): return "e";
				case ("16"): return "f";
				case ("17"): return "g";
				case ("18"): return "h";
				case ("19"): return "i";
				case ("20"): return "j";
				case ("21"): return "k";
				case ("22"): return "l";
				case ("23"): return "m";
				case ("24"): return "n";
				case ("25"): return "o";
				case ("26"): return "p";
				case ("27"): return "q";
				case ("28"): return "r";
				case ("29"): return "s";
				case ("30"): return "t";
				case ("31"): return "u";
				case ("32"): return "v";
				case ("33"): return "w";
				case ("34"): return "x";
				case ("35"): return "y";
				case ("36"): return "z";
				default: return string.Empty;
			}
		}
	}
}
