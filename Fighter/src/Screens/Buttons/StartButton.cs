/*
 * A button that continues from the last unlocked level. On a hit it initialises the character
 * select screen, makes that level both current and next to play, and switches to Select.
 */
using Fighter.Framework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;

namespace Fighter.Screens.Buttons
{
    internal class StartButton : BaseButton
    {
        public StartButton(Texture2D t, Vector2 p):base(t, null, p, null, null) 
        {
            enabled = true;
        }
        
        public override bool OnEvent(TouchLocation gesture) {
            if (IsInRange(gesture)){
                SelectPlayerScreen.GetInstance().Init();
                MainGame.GetInstance().SetCurrentLevel(Level.GetLevel(PersistedState.GetLastUnlocked()));
                // The current level and the next-level choice both come from the same persisted
                // value.
                Level.SelectNextLevel(PersistedState.GetLastUnlocked());
                StateController.SetState(GameState.Select);
                return true;
            }
            return false;
        }   
    }
}
