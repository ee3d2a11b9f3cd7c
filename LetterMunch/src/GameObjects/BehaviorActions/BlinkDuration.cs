/*
 * Names two blink lengths, quick and long; no timing is attached here.
 */
namespace LetterMunch.GameObjects.BehaviorActions
{
    public enum BlinkDuration
    {
        Quick, Long
    }
}
