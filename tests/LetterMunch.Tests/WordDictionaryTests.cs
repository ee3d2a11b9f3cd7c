/*
 * Loads the word list through a ContentManager rooted at Content. It then checks that Validate
 * returns the word for real words and null for others, using hand-built tiles.
 */
using System.Collections.Generic;
using System.Linq;
using LetterMunch.GameObjects;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Xunit;

namespace LetterMunch.Tests
{
    public class WordDictionaryTests
    {
        /// <summary>
        /// Tiles as LetterTileFactory makes them: lower-case text, values 11 for a up to 36 for z.
        /// </summary>
        private static List<LetterTile> Tiles(string word)
        {
            // The value is worked out from the letter: for example 'c' gives 2 + 11 = 13.
            return word.Select(c => new LetterTile {Text = c.ToString(), Value = c - 'a' + 11}).ToList();
        }

        [Fact]
        public void AcceptsRealWordsAndRejectsOthers()
        {
            WordDictionary.Init(new ContentManager(new GameServiceContainer(), "Content"));

            Assert.Equal("cat", WordDictionary.Validate(Tiles("cat")).Text);
            Assert.Equal("letters", WordDictionary.Validate(Tiles("letters")).Text);
            Assert.Null(WordDictionary.Validate(Tiles("xqz")));
            // lettrse has the same letters as letters, so a match depends on the order of the
            // tiles, not only on which letters they are.
            Assert.Null(WordDictionary.Validate(Tiles("lettrse")));
        }
    }
}
