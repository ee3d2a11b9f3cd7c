/*
 * Keeps the gamer, display name and controller index as static state shared across the game,
 * together with the high-score, record and used-word data; PlayerScore holds one static score.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using LetterMunch.SavedData;

namespace LetterMunch
{
    public class PlayerScore
    {
        public static int Score;
    }

    public class Player
    {
        public static SignedInGamer Gamer;
        public static string Name = "Player1";

        public static PlayerIndex ControllerIndex;



        private static HighScoresData _gameHighScores;
        private static RecordsData _gameRecords;
        private static List<UsedWordsData> _gameUsedWords;


        /// <summary>
        /// Replaces the default name Player1 with the gamer's Gamertag and keeps the gamer object.
        /// </summary>
        public static void LoadGamer(SignedInGamer gamer)
        {
            Name = gamer.Gamertag;
            Gamer = gamer;
        }

        /// <summary>
        /// Takes the Score of the first HighScores entry, or 0 when the list is empty; it reads
        /// through GameHighScores, so the data is created on first use.
        /// </summary>
        public static int HighScore
        {
            get
            {
                if (GameHighScores.HighScores.Count() > 0)
                {
                    return GameHighScores.HighScores[0].Score;
                }
                else
                {
                    return 0;
                }
            }

        }

        /// <summary>
        /// Creates an empty HighScoresData the first time it is read, and setting it to null makes
        /// the next read create a fresh one. The two properties below follow the same rule.
        /// </summary>
        public static HighScoresData GameHighScores
        {
            get
            {
                if (_gameHighScores == null)
                    _gameHighScores = new HighScoresData();

                return _gameHighScores;
            }
            set
            {
                _gameHighScores = value;
            }
        }

        public static RecordsData GameRecords
        {
            get
            {
                if (_gameRecords == null)
                    _gameRecords = new RecordsData();

                return _gameRecords;
            }
            set
            {
                _gameRecords = value;
            }
        }

        public static List<UsedWordsData> GameUsedWords
        {
            get
            {
                if (_gameUsedWords == null)
                    _gameUsedWords = new List<UsedWordsData>();

                return _gameUsedWords;
            }
            set
            {
                _gameUsedWords = value;
            }
        }
    }
}
