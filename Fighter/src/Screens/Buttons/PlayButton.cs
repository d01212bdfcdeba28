/*
 * A button that starts a normal-difficulty match. A hit clears the global easy flag and runs
 * ChangeState, which moves from Menu or Select into PreparingStart with the next level made
 * current. ChangeState is shared with EasyButton and also sets the size of the loading progress
 * indicator.
 */
using Android.Content.Res;
using Fighter.Characters;
using Fighter.Framework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;

namespace Fighter.Screens.Buttons
{
    internal class PlayButton : BaseButton
    {
        public PlayButton(Texture2D t, Vector2 p)
            : base(t, null, p, null, null) {
            enabled = true;
        }

        public override bool OnEvent(TouchLocation gesture) {
            if (IsInRange(gesture)) {
                BasicFighter.easyMode = false;
                ChangeState();
                return true;
            }
            return false;
        }

        /// <summary>
        /// The two checks run in sequence on purpose. From Menu the state first becomes Select,
        /// and then the second block runs in the same call.
        /// </summary>
        protected void ChangeState() {
            if (StateController.GetState() == GameState.Menu)
            {
                StateController.SetState(GameState.Select);
            }
            if (StateController.GetState() == GameState.Select)
            {   
                // The current level becomes the stored next level, falling back to level 1 when
                // that lookup yields null.
                MainGame.GetInstance().SetCurrentLevel(Level.GetLevel(Level.GetNextLevel()));
                
                if (MainGame.GetInstance().GetCurrentLevel() == null) {
                    MainGame.GetInstance().SetCurrentLevel(Level.GetLevel(1));
                }
                StateController.SetState(GameState.PreparingStart);

                // The progress limit is 30 minus both LoadedCount values, floored at 0. For
                // example, counts of 12 and 10 give 8, while 20 and 15 give -5, which becomes 0.
                int limit = 30 - MainGame.GetInstance().GetPlayer1().LoadedCount -
                            MainGame.GetInstance().GetCurrentLevel().Enemy.LoadedCount;
                if (limit < 0) {
                    limit = 0;
                }
                Indicators.ProgressIndicator.GetInstance().SetLimit(limit);
            }
        }

        public override void Draw(SpriteBatch spriteBatch) {
            base.Draw(spriteBatch);            
        }
    }
}
