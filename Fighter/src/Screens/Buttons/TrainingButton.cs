/*
 * A button that enters the Training state, ignoring any touch that arrives less than one second
 * after the last state change.
 */
using Fighter.Framework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;

namespace Fighter.Screens.Buttons
{
    internal class TrainingButton : BaseButton
    {
        public TrainingButton(Texture2D t, Vector2 p):base(t, null, p, null, null) 
        {
            enabled = true;
        }
        
        public override bool OnEvent(TouchLocation gesture) {
            // The elapsed-time check comes first, so a tap 0.5 s after the last state change
            // returns false without a hit test.
            if(StateController.GetSecondsChangeState() >= 1.0f && IsInRange(gesture))
            {
                StateController.SetState(GameState.Training);   
                return true;
            }
            return false;
        }   
    }
}
