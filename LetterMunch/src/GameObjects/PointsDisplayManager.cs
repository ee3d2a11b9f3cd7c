/*
 * Shows a short-lived pink "+points text" label for each scoring bonus. Callers queue bonuses in
 * Bonuses; Update turns them into display objects, places the new ones and ages every object, and
 * Draw writes the labels of those not yet complete.
 */
using System.Collections.Generic;
using System.Linq;
using LetterMunch.Scoring;
using LetterMunch.TextureManagers;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace LetterMunch.GameObjects
{
    public class PointsDisplayManager
    {

        public List<BonusContent> Bonuses = new List<BonusContent>();
        public List<DisplayObject> DisplayObjects = new List<DisplayObject>();

        private Vector2 BonusOffset = new Vector2(50, -50);

        public void Update()
        {
            foreach (BonusContent bonus in Bonuses)
            {
                DisplayObjects.Add(new DisplayObject(bonus));
            }

            Bonuses.Clear();

            // This is read before the loop, so when bonuses were just added the last item is
            // itself new and still at its default (300,450). Every new item therefore lands at
            // (300,450) + (50,-50) = (350,400).
            var position = default(Vector2);
            if (DisplayObjects.Count > 0)
                position = DisplayObjects.Last().Position;

            foreach (DisplayObject obj in DisplayObjects)
            {
                if (obj.IsNew)
                {
                    obj.Position = position + BonusOffset;
                    obj.IsNew = false;
                }
                obj.Counter++;
                // Each Update adds one to the counter, so a label is drawn after 79 updates and
                // hidden from the 80th on; Draw skips finished items rather than removing them.
                obj.Complete = obj.Counter >= 80;
            }


        }

        public void Draw(SpriteBatch batch, SpriteFont font)
        {
            foreach (DisplayObject obj in DisplayObjects.Where(o => o.Complete == false))
            {
                batch.DrawString(font, "+" + obj.BonusContent.Points + " " + obj.BonusContent.Text, obj.Position,
                                 Color.Pink);
            }
        }


        public class DisplayObject
        {
            public Vector2 Position;
            public float Scale;
            public int Counter;
            public BonusContent BonusContent;
            public bool IsNew;
            public bool Complete;

            public DisplayObject(BonusContent bonusContent)
            {
                BonusContent = bonusContent;
                IsNew = true;
                Position = new Vector2(300,450);
            }
        }

    }
}
