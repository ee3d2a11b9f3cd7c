/*
 * Defines word bonuses. Each bonus has base Points and a BonusContent that it fills in, and
 * IsSatisfiedBy decides whether a finished word of letter tiles earns it. One bonus rewards words
 * whose tiles all share one scoring type; the other rewards words played while the tile tray is
 * empty.
 */
using System.Collections.Generic;
using System.Linq;
using LetterMunch.GameObjects;
using LetterMunch.Screens;

namespace LetterMunch.Scoring
{
    public abstract class Bonus
    {
        public int Points;
        public BonusContent Content;

        public abstract bool IsSatisfiedBy(List<LetterTile> word);
    }

    public class SameScoringTypeBonus : Bonus
    {
        private LetterTile.ScoringType _scoreType;

        public SameScoringTypeBonus(BonusContent content, LetterTile.ScoringType scoringType)
        {
            _scoreType = scoringType;
            Content = content;
            // Points scale with the enum's numeric value: a scoring type of value 2 gives 200, and
            // a four-tile word then shows 800.
            Points = 100*(int)scoringType;
        }

        public override bool IsSatisfiedBy(List<LetterTile> word)
        {
            if (word.Count < 2) return false;
            // Content is filled in before the check below, so it holds these values even when the
            // method returns false.
            Content.Points =  Points * word.Count;
            Content.Text = "Same Scoring Type";
            return (word.Where(tile => tile.ScoreType == _scoreType).Count() == word.Count);
        }  
    }

    public class ClearedTileTrayBonus : Bonus
    {
        PlayScreenState _playScreenState;
        public ClearedTileTrayBonus(BonusContent content, PlayScreenState screenState)
        {
            Content = content;
            Points = 500;
            _playScreenState = screenState;
        }

        public override bool IsSatisfiedBy(List<LetterTile> word)
        {
            if (word.Count < 2) return false;
            // The tray must be empty. A three-tile word then earns 500 × 3 = 1500.
            if (TileListManager.TileTrayList.Tiles.Count() > 0) return false;        
            Content.Points = Points*word.Count;
            Content.Text = "Tile tray cleared";
            return true;
        }  
    }
}
