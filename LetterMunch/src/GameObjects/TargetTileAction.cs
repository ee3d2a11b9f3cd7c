/*
 * Action that registers its target as a scoreboard target word, marks it alive and adds it to the
 * shared game object list.
 */
using System.Collections.Generic;

namespace LetterMunch.GameObjects
{
    public class TargetTileAction : IAction
    {
        private Target _target;
        private List<GameObject> _gameObjects;

        public TargetTileAction(Target target, List<GameObject> gameObjects)
        {
            _target = target;
            _gameObjects = gameObjects;
        }

        public void Perform()
        {
            // Each call adds the target to both lists again; nothing here checks for duplicates.
            Scoreboard.TargetWords.Add(_target);

            _target.Alive = true;
            _gameObjects.Add(_target);
        }
    }
}
