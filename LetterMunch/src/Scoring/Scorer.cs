/*
 * Scores a submitted run of letter tiles. Score asks the word dictionary to validate the tiles; a
 * null result plays the bad-word sound, otherwise the tile points are summed, halved once per
 * earlier use of the same word, and bonuses are attached before the total and a time reward are
 * added to the static Scoreboard. The word is then recorded in Scoreboard.UsedWords, matching
 * target words pay out, and the points manager is told where to show the result. Bonus checks run
 * in the order of the Bonuses list, followed by the special word bonus.
 */
using System.Linq;
using Microsoft.Xna.Framework;

using LetterMunch.GameObjects;
using LetterMunch.Screens;
using LetterMunch.TextureManagers;


namespace LetterMunch.Scoring
{
    public class Scorer
    {
        #region Instance Variables
        
        private ScoredWordPointsManager _pointsManager;
        private PlayScreenState _playScreenState;
        /// <summary>
        /// Built from the double-word and triple-word textures and applied after the list bonuses
        /// in CheckForBonuses.
        /// </summary>
        private SpecialWordScoringBonus _specialWordScoringBonus;

        /// <summary>
        /// Both hold the most recent valid word between calls; Score overwrites them on every valid
        /// submission.
        /// </summary>
        private ScorerWord scoredWord;
        private string word;

        #endregion

        #region Constructors

        public Scorer(ScoredWordPointsManager pointsManager, PlayScreenState screenState)
        {
            _pointsManager = pointsManager;
         
            _playScreenState = screenState;

            // Must follow the assignment of _playScreenState, since every bonus reads its texture
            // from that state's texture manager.
            CreateBonuses();

            _specialWordScoringBonus = new SpecialWordScoringBonus(_playScreenState.TextureManager.BonusSpriteSheetTextures.x2DoubleWord, 
                _playScreenState.TextureManager.BonusSpriteSheetTextures.x3TripleWord);
        }

        private void CreateBonuses()
        {
            Bonuses = new System.Collections.Generic.List<Bonus>
            {
                new Scoring.ConsecutiveWordLengthBonus( 
                    new BonusContent() {Texture = _playScreenState.TextureManager.BonusSpriteSheetTextures.ConsecutiveWordLength}),
                new Scoring.WordLengthBonus(new BonusContent() { Texture = _playScreenState.TextureManager.BonusSpriteSheetTextures.WordLength }, 5),
                new Scoring.AllSpecialScoringTypeBonus(new BonusContent() { Texture = _playScreenState.TextureManager.BonusSpriteSheetTextures.AllSpecialTiles }),
                new Scoring.SameScoringTypeBonus(new BonusContent() { Texture = _playScreenState.TextureManager.BonusSpriteSheetTextures.AllDoubleTiles }, LetterTile.ScoringType.Double),
                new Scoring.SameScoringTypeBonus(new BonusContent() { Texture = _playScreenState.TextureManager.BonusSpriteSheetTextures.AllTripleTiles } , LetterTile.ScoringType.Triple),
                new Scoring.ClearedTileTrayBonus(new BonusContent() { Texture = _playScreenState.TextureManager.BonusSpriteSheetTextures.AllLettersUsed }, _playScreenState)
            };
        }
        #endregion

        #region Properties

        public  System.Collections.Generic.List<Bonus> Bonuses { get; set; }

        #endregion

        #region Instance Methods

        public void Score(System.Collections.Generic.List<LetterTile> tiles)
        {       
            scoredWord = GameObjects.WordDictionary.Validate(tiles);
            if (scoredWord != null)
            {
                word = scoredWord.Text;
                // base score: sum of the tiles' points.
                foreach (LetterTile tile in scoredWord.Tiles)
                {
                    scoredWord.Points += tile.Points;
                }

                // Example: a word already used twice counts 3 here, so the loop below halves 40
                // base points twice, down to 10.
                int timesUsed = Scoreboard.UsedWords.Where(w => w.Text == word).Count() + 1;

                // deduct scoring power if word's already been scored this game
                for (int i = 0; i <= (timesUsed - 1); i++)
                {
                    // 1st time no penalty, 2nd time = 1/2 pts, 3rd = 1/4, 4th = 1/8 ...
                    if (i > 0)
                        scoredWord.Points = scoredWord.Points / 2;
                }

                // check for bonuses
                CheckForBonuses(scoredWord);
      

                // The timer is checked before this word's time is added; a TotalScore of 1500 adds
                // 3, or 6 when Timer is under 10, and Math.Round sends exact halves to the even
                // number.
                if (Scoreboard.Timer < 10)
                {
                    scoredWord.TimeToAdd = (int)System.Math.Round(scoredWord.TotalScore * 0.002 * 2);
                }
                else
                {
                    scoredWord.TimeToAdd = (int)System.Math.Round(scoredWord.TotalScore * 0.002);
                }

                // update scoreboard
                Scoreboard.Score += scoredWord.TotalScore;
                Scoreboard.Timer += scoredWord.TimeToAdd;

                // Newest words go to the front of the list. TimesUsed is counted before this
                // insert, so it matches timesUsed above.
                Scoreboard.UsedWords.Insert(0, new Word()
                {
                    Text = scoredWord.Text,
                    Score = scoredWord.TotalScore,
                    TimesUsed = Scoreboard.UsedWords.Where(w => w.Text == scoredWord.Text).Count() +1,
                    BasePoints = scoredWord.Points,
                    BonusPoints =  scoredWord.Bonuses.Sum(b => b.Points),
                    BonusCount = scoredWord.Bonuses.Count(),
                    Value = scoredWord.Value
                });

                // Every target whose Word equals this text adds its Points to the score and is
                // marked completed.
                var targets = Scoreboard.TargetWords.Where(w => w.Word == scoredWord.Text);
                foreach (Target target in targets)
                {
                   Scoreboard.Score += target.Points;
                   target.Completed = true;
                }

                Scoreboard.LastSubmittedWasWord = true;

                // The points display starts 6 pixels past the right edge of the last tile's
                // unscaled texture and 6 pixels up.
                _pointsManager.PointsBasePosition = tiles.Last().Position + new Vector2(tiles.Last().Texture.Width + 6, -6);
                _pointsManager.AddScoredWord(scoredWord);
            }
            else
            {
                // A rejected word changes neither score nor timer.
                _pointsManager.PlayBadWordSound(); 
                Scoreboard.LastSubmittedWasWord = false;
            }
        }

        /// <summary>
        /// Each bonus tests the raw tiles and, when satisfied, adds its own shared Content object,
        /// so the same BonusContent instance is reused for every word that earns that bonus.
        /// </summary>
        private void CheckForBonuses(ScorerWord scored)
        {
            foreach (Bonus bonus in Bonuses)
            {
                if (bonus.IsSatisfiedBy(scored.Tiles))
                {
                    scored.Bonuses.Add(bonus.Content);
                }
            }

            // Runs after the list bonuses, whatever they found.
            _specialWordScoringBonus.ApplyBonuses(scored);
        }

        #endregion

    }
}
