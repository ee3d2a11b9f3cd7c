/*
 * Base for screens: holds their game objects, updates every one of them each frame and draws the
 * live sprites among them by layer. The Game and ContentManager are static, shared by all screens,
 * and overwritten by each constructor.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using LetterMunch.GameObjects;
using LetterMunch.Inputs;
using LetterMunch.Inputs.GameActions;

namespace LetterMunch.Screens
{
    public class Screen
    {
        /// <summary>
        /// Public so that objects can be added directly; Update covers all of them, while Draw
        /// covers only the Sprites that are Alive.
        /// </summary>
        public List<GameObject> GameObjects = new List<GameObject>();

        public bool Visible;
        protected static Game game;
        protected static ContentManager content;

        private ScreenManager _screenManager;
        private InputActionMapper _inputActionMapper;

        public Screen(Game game)
        {
            Screen.game = game;
            content = game.Content;
        }

        public ScreenManager ScreenManager
        {
            get
            {
                return _screenManager;
            }

            set
            {
                _screenManager = value;
            }
        }

        public InputActionMapper InputActionMapper
        {
            get
            {
                return _inputActionMapper;
            }

            set
            {
                _inputActionMapper = value;
            }
        }

        public virtual void Update(GameTime time)
        {
            foreach (var obj in GameObjects)
            {
                obj.Update(time);
            }
        }

        public virtual void Draw(SpriteBatch batch)
        {
        	// Lower DrawLayerIndex draws first, so higher layers end up on top; OrderBy is stable,
        	// so equal layers keep their GameObjects order.
        	foreach (var sprite in Sprites.Where(s => s.Alive).OrderBy(s => s.DrawLayerIndex))
        	{
        		sprite.Draw(batch);
        	}
        }

        /// <summary>
        /// Builds a new list on every read, holding only the objects that are Sprites.
        /// </summary>
        protected List<Sprite> Sprites
        {
            get
            {
				var sprites = new List<Sprite>();
                foreach (var obj in GameObjects.Where(g => g is Sprite))
                {
                        sprites.Add((Sprite) obj);
                }
				return sprites;
            }
        }
    }
}
