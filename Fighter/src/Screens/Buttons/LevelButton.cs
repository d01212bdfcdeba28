/*
 * A level-select button that stores its level number and, when enabled, draws a row of star
 * ratings beneath itself. A touch on an enabled button chooses that level as the next one,
 * initialises the character select screen and switches the game to the Select state.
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
    internal class LevelButton : BaseButton
    {
        private int levelNumber;              
        
        private StarIndicator starIndicator;
        
        public LevelButton(int num, Texture2D t, Texture2D t2, Vector2 p):base(t ,t2, p, null, null) 
        {
            levelNumber = num;
            starIndicator = new StarIndicator(this);
        }

        public override void Draw(SpriteBatch spriteBatch) {
            base.Draw(spriteBatch);

            // Stars appear only on enabled buttons, so a locked level shows no rating.
            if (enabled) {
                starIndicator.Draw(spriteBatch);
            }
        }
        
        public int GetNumber() {
            return levelNumber;
        }

        public override bool OnEvent(TouchLocation gesture) {
            // A disabled button reports the touch as unhandled, even when it lands inside its
            // bounds.
            if (!enabled) {
                return false;
            }
            if(IsInRange(gesture))
            {
                // The level is recorded and the select screen initialised before the state changes
                // to Select.
                Level.SelectNextLevel(levelNumber);
                SelectPlayerScreen.GetInstance().Init();
                StateController.SetState(GameState.Select);
                return true;
            }
            return false;
        }   
    }
}
