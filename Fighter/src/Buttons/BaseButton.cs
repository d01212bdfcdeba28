/*
 * Declares an empty base button type and two empty subclasses, LevelButton and StartButton, with
 * no fields or behaviour.
 */
using Microsoft.Xna.Framework.Graphics;

namespace Fighter.Buttons
{
    internal class BaseButton
    {
        public BaseButton()
        {
        }
    }

    internal class LevelButton : BaseButton
    {
        public LevelButton()
        {
        }
    }

    internal class StartButton : BaseButton
    {
        public StartButton()
        {
        }
    }
}
