/*
 * Turns touches into player 1 actions once per frame. Update clears six static button flags. Only
 * in Play or Training, with a player who is not Out, does it offer each touch to the punch, jump
 * and direction buttons. It then calls ProcessPunch if punch was hit, and ProcessMove otherwise.
 * The flags are static and rebuilt on every call, so they describe only the current frame.
 */
using CoreFighterLibrary.Controls.Button;
using Fighter.Characters;
using Fighter.Framework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using System.Collections.Generic;

namespace Fighter.Controls
{
    class Controller
    {

        static bool punchPressed = false;
        static bool rightPressed = false;
        static bool leftPressed = false;
        static bool upPressed = false;
        static bool downPressed = false;
        static bool jumpPressed = false;

        public Controller()
        {

        }

        public static void Update(GameTime gameTime)
        {
            // If there is no player, nothing happens this frame.
            BasicCharacter player = MainGame.GetInstance().GetPlayer1();
            punchPressed = false;
            rightPressed = false;
            leftPressed = false;
            upPressed = false;
            downPressed = false;
            jumpPressed = false;

            if ((player != null && StateController.GetState() == GameState.Play)
                || (player != null && StateController.GetState() == GameState.Training))
            {
                // Returns after the flags have been cleared, so a knocked-out player leaves every
                // button unpressed.
                if (player.CurrentState == FighterState.CharacterState.Out) return;

                List<TouchLocation> gestures = MainGame.GetInstance().Manager.Gestures;
                if (gestures.Count > 0)
                {
                    // A flag that is already set stops later touches from testing that button. The
                    // four direction flags exclude one another: the first hit, tested right, left,
                    // up, then down across the touches in order, wins. Jump is only tested while
                    // punch has not been hit.
                    foreach (TouchLocation touch in gestures)
                    {
                        if (!punchPressed)
                            punchPressed = PunchButton.GetInstance().OnEvent(touch);
                        if (!punchPressed && !jumpPressed)
                            jumpPressed = ButtonJump.GetInstance().OnEvent(touch);
                        if (!IsMovePressed())
                            rightPressed = ButtonRight.GetInstance().OnEvent(touch);
                        if (!IsMovePressed())
                            leftPressed = ButtonLeft.GetInstance().OnEvent(touch);
                        if (!IsMovePressed())
                            upPressed = ButtonUp.GetInstance().OnEvent(touch);
                        if (!IsMovePressed())
                            downPressed = ButtonDown.GetInstance().OnEvent(touch);

                    }

                }
                // With no touches every flag is false, and ProcessMove ends in Stand.
                if (!punchPressed)
                {
                    ProcessMove(player);
                }
                else
                {
                    ProcessPunch(player);
                }
            }


        }

        static bool IsMovePressed()
        {
            return rightPressed || leftPressed || upPressed || downPressed;
        }

        /// <summary>
        /// Priority runs walk right, walk left, jump right, jump left, jump, high block, seat,
        /// stand. For example, right with jump skips the first two checks and reaches JumpRight.
        /// </summary>
        public static void ProcessMove(BasicCharacter player)
        {

            if (rightPressed && !jumpPressed)
            {
                player.WalkRight();
                return;
            }

            if (leftPressed && !jumpPressed)
            {
                player.WalkLeft();
                return;
            }


            if (rightPressed && jumpPressed)
            {
                player.JumpRight();
                return;
            }

            if (leftPressed && jumpPressed)
            {
                player.JumpLeft();
                return;
            }

            if (jumpPressed)
            {
                player.Jump();
                return;
            }

            if (upPressed)
            {
                player.HighBlock();
                return;
            }

            if (downPressed)
            {
                player.Seat();

                return;
            }

            player.Stand();

        }

        /// <summary>
        /// Only one direction flag can be set. Up gives a high punch, no direction gives a plain
        /// punch, and down gives a low punch. Pressing towards the facing side gives a forward
        /// punch and pressing away gives a block. For example, with TurnedLeft true, left gives
        /// ForwardPunch and right gives Block.
        /// </summary>
        static void ProcessPunch(BasicCharacter player)
        {
            if (upPressed)
            {
                player.HighPunch();
                return;
            }

            if (!IsMovePressed())
            {
                player.Punch();
                return;
            }

            if (downPressed)
            {
                player.LowPunch();
                return;
            }

            if (leftPressed)
            {
                if (player.TurnedLeft)
                    player.ForwardPunch();
                else
                    player.Block();
                return;
            }

            if (rightPressed)
            {
                if (!player.TurnedLeft)
                    player.ForwardPunch();
                else
                    player.Block();
                return;
            }

        }
    }
}
