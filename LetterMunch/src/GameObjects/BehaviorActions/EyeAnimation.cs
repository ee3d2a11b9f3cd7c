/*
 * Runs a sequence of LookActions in list order: each Perform call forwards to the first action not
 * yet completed, and the whole sequence counts as completed once its last action does.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework.Graphics;


namespace LetterMunch.GameObjects.BehaviorActions
{
    public class EyeAnimation
    {
        public List<LookAction> Actions { get; set; }

        private LookAction CurrentAction
        {
            get
            {
                return Actions.Where(a => a.Completed == false).FirstOrDefault();
            }
        }

        public bool Completed
        {
            get
            {
                // Actions must hold at least one action before Completed or Perform is used, since
                // Last() throws on an empty list.
                return Actions.Last().Completed;
            }
        }

        public EyeAnimation()
        {
            Actions = new List<LookAction>();
        }

        public void Perform()
        {
            if (Completed)
                return;

            if (CurrentAction != null)
                CurrentAction.Perform();
        }
    }
}
