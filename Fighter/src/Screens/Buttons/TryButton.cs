/*
 * A retry button that loads its texture in the constructor. On a hit it makes the stored next
 * level current, falling back to level 1 when that lookup yields null, and then starts the level
 * directly.
 */
using Android.Content.Res;
using Fighter.Framework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;

namespace Fighter.Screens.Buttons
{
    internal class TryButton : BaseButton
    {
        public TryButton(Vector2 p):base(MainGame.GetInstance().GetContent().Load<Texture2D>("Controls/tryBtn") , null, p, null, null) 
        {
            enabled = true;
        }
        
        public override bool OnEvent(TouchLocation gesture) {
            if(IsInRange(gesture))
            {
                MainGame.GetInstance().SetCurrentLevel(Level.GetLevel(Level.GetNextLevel()));
                if (MainGame.GetInstance().GetCurrentLevel() == null) {
                    MainGame.GetInstance().SetCurrentLevel(Level.GetLevel(1));
                }
                // The level is started here with no state change, unlike PlayButton, which moves
                // to PreparingStart instead.
                MainGame.GetInstance().GetCurrentLevel().Start();
                return true;  
            }
            return false;
        }
    }
}
