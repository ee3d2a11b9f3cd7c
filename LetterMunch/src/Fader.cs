/*
 * Pulses an opacity between _minOpacity and 1: once the elapsed milliseconds reach _speed, Update
 * steps the opacity by _speed in the current direction and resets the counter, reversing direction
 * at either bound.
 */
using Microsoft.Xna.Framework;

namespace LetterMunch
{
    public class Fader
    {
        float _speed;
        float _minOpacity;
        float _counter;
        float _factor = 1;
        float _opacity = 1;

        public Fader(float speed, float minOpacity)
        {
            _speed = speed;
            _minOpacity = minOpacity;
        }

        public void Update(GameTime time)
        {
            _counter += time.ElapsedGameTime.Milliseconds;

            if (_counter < _speed)
                return;

            // Opacity starts at 1, so the first step flips _factor to -1 and the value fades down
            // first.
            if (_opacity <= _minOpacity || _opacity >= 1)
                _factor *= -1;

            _opacity += _speed * _factor;
            _counter = 0;
        }

        public float Opacity
        {
            get
            {
                return _opacity;
            }
        }
    }
}
