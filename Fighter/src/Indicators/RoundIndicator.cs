/*
 * Shows the banner for round starts and match results. Round and result banners slide down from
 * the top, and three seconds after a knockout try, continue and menu buttons are offered. SetState
 * records the state and its time, then repositions the banner through Reset. Draw picks the
 * texture for that state, runs Update to move the banner and read touches, then draws. In states
 * without a texture Draw does nothing, so Update runs only while a banner is shown.
 */
using Fighter.Framework;
using Fighter.Screens.Buttons;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using System;
using System.Collections.Generic;

namespace Fighter.Indicators
{
    class RoundIndicator
    {
        private static RoundIndicator instance;
        private static Texture2D round1Txt;
        private static Texture2D round2Txt;
        private static Texture2D round3Txt;
        private static Texture2D failedTxt;
        private static Texture2D victoryTxt;
        private static Texture2D gameCompleteTxt;


        /// <summary>
        /// Set by SetState; the slide is measured from this moment.
        /// </summary>
        private DateTime changeTime;
        private Vector2 position;

        private float speed;
        /// <summary>
        /// Y at which the sliding banner stops.
        /// </summary>
        private const int StopLevel = 290;
        private const int XLevel = 335;
        /// <summary>
        /// X used for the game-complete banner, which does not slide.
        /// </summary>
        private const int XLevelGameComplete = 110;

        private GameState st;

        private RoundIndicator()
        {
        }

        private static TryButton tryBtn;
        private static ContinueButton contBtn;
        private static MenuButton menuBtn;


        public static RoundIndicator GetInstance()
        {
            if (instance == null)
            {
                instance = new RoundIndicator();
                round1Txt = MainGame.GetInstance().GetContent().Load<Texture2D>("Controls/round1");
                round2Txt = MainGame.GetInstance().GetContent().Load<Texture2D>("Controls/round2");
                round3Txt = MainGame.GetInstance().GetContent().Load<Texture2D>("Controls/round3");
                failedTxt = MainGame.GetInstance().GetContent().Load<Texture2D>("Controls/failed");
                victoryTxt = MainGame.GetInstance().GetContent().Load<Texture2D>("Controls/victory");
                gameCompleteTxt = MainGame.GetInstance().GetContent().Load<Texture2D>("Controls/congrats");

                // Try and continue share a spot; the st checks ensure only one of them is drawn or
                // tapped in any state.
                tryBtn = new TryButton(new Vector2(420, 200));
                contBtn = new ContinueButton(new Vector2(420, 200));
                menuBtn = new MenuButton(MainGame.GetInstance().GetContent().Load<Texture2D>("Controls/menuBtn"), new Vector2(220, 200));
                // Places the banner for whatever st holds at creation.
                instance.Reset();
            }
            return instance;
        }


        public static void ResetInstance()
        {
            instance = null;
        }

        private void Reset()
        {
            // GameComplete puts the banner at (110, 10) with speed 0, so Update never moves it.
            // Every other state starts it at (335, 0), moving down.
            if (st == GameState.GameComplete)
            {
                this.position = new Vector2(XLevelGameComplete, 10);
                this.speed = 0;
            }
            else
            {
                this.position = new Vector2(XLevel, 0);
                this.speed = 1;
            }
        }

        private void Update()
        {
            if (speed > 0)
            {
                // Adds the whole time since SetState, not the time since the last frame, so the
                // step grows each frame. A frame 500 ms after SetState adds 10 pixels. Passing 290
                // clamps Y and sets speed to 0, which ends the slide.
                float newY = position.Y + (float)(speed * (DateTime.Now.Subtract(changeTime).TotalMilliseconds / 50));
                if (newY > StopLevel)
                {
                    newY = StopLevel;
                    speed = 0;
                }
                position = new Vector2(position.X, newY);
            }

            // Buttons react only outside Play and more than 3 seconds after the knockout, which
            // matches when Draw shows them.
            if (StateController.GetState() != GameState.Play && StateController.GetSecondsSinceKnockOut() > 3)
            {
                List<TouchLocation> gestures = MainGame.GetInstance().Manager.Gestures;
                foreach (var gesture in gestures)
                {

                    // Each gesture is tried on the buttons for the current result. The first
                    // button that takes a touch ends all input handling for this frame.
                    if (st == GameState.LevelComplete || st == GameState.GameComplete)
                    {
                        if (contBtn.OnEvent(gesture)) {
                            return; 
                        }

                        if (menuBtn.OnEvent(gesture))
                        {
                            return;
                        }
                    }
                    else if (st == GameState.LevelFailed)
                    {
                        if (tryBtn.OnEvent(gesture))
                        {
                            return;
                        }

                        if (menuBtn.OnEvent(gesture))
                        {
                            return;
                        }
                    }
                }
            }
        }

        public void Draw(SpriteBatch sp)
        {
            Texture2D texture = GetTexture();
            if (texture != null)
            {
                Update();
                sp.Draw(texture, position, Color.White);

                // Unlike Update, this check does not look at the Play state.
                if (StateController.GetSecondsSinceKnockOut() > 3)
                {
                    if (st == GameState.LevelComplete || st == GameState.GameComplete)
                    {
                        contBtn.Draw(sp);
                        menuBtn.Draw(sp);
                    }
                    else if (st == GameState.LevelFailed)
                    {
                        tryBtn.Draw(sp);
                        menuBtn.Draw(sp);
                    }
                }
            }
        }

        /// <summary>
        /// st must be set before Reset, which reads it to choose the start position.
        /// </summary>
        public void SetState(GameState gs)
        {
            this.st = gs;
            changeTime = DateTime.Now;
            Reset();
        }


        private Texture2D GetTexture()
        {
            switch (st)
            {
                case GameState.RoundStart1:
                    return round1Txt;
                case GameState.RoundStart2:
                    return round2Txt;
                case GameState.RoundStart3:
                    return round3Txt;
                case GameState.LevelComplete:
                    return victoryTxt;
                case GameState.LevelFailed:
                    return failedTxt;
                case GameState.GameComplete:
                    return gameCompleteTxt;
            }
            // Null for any other state, which makes Draw skip this frame.
            return null;
        }
    }
}
