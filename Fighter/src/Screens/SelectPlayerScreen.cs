/*
 * Runs the character-select screen. Each frame, Update advances SelectControls and then calls
 * UpdateInput. After a 300 ms pause from the last Refresh, UpdateInput offers each touch to the
 * easy, play and menu buttons before SelectControls. Draw paints the background and buttons in one
 * batch, then lets SelectControls draw after it. Reset drops the instance and resets
 * SelectControls, so the next GetInstance reloads textures and rebuilds the buttons.
 */
using Fighter.Framework;
using Fighter.Screens.Buttons;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using System;
using System.Collections.Generic;

namespace Fighter.Screens
{
    /// <summary>
    /// Character-select screen singleton. Picking is left to SelectControls, and this screen adds
    /// menu, easy and play buttons.
    /// </summary>
    class SelectPlayerScreen : BaseScreen
    {
        private static SelectPlayerScreen instance;
        private static Texture2D background;
        private static PlayButton playBtn;
        private static EasyButton easyBtn;
        private static MenuButton menuBtn;
        /// <summary>
        /// Stays at DateTime.MinValue until SetTime runs, so before any Refresh the 300 ms wait has
        /// already passed.
        /// </summary>
        private DateTime stateChangeTime;

        /// <summary>
        /// Public, but the background and buttons are loaded only in GetInstance; an instance built
        /// here directly does not set them.
        /// </summary>
        public SelectPlayerScreen() {
            
        }

        public static SelectPlayerScreen GetInstance() {
            if (instance == null)
            {
                instance = new SelectPlayerScreen();
                background = content.Load<Texture2D>("Background/menu");
                menuBtn = new MenuButton(content.Load<Texture2D>("Controls/menuBtn"), new Vector2(150, 390));
                easyBtn = new EasyButton(new Vector2(330, 390));
                playBtn = new PlayButton(content.Load<Texture2D>("Controls/btn"), new Vector2(510, 390));
            }
            return instance;
        }


        public void SetTime()
        {
            stateChangeTime = DateTime.Now;
        }

        public static void Reset() {
            instance = null;
            SelectControls.GetInstance().Reset();
        }

        public void Init() {
            SelectControls.GetInstance().Init();
        }

        public void Refresh() {
            SetTime();
            SelectControls.GetInstance().Refresh();
        }
         
        public override void Draw(SpriteBatch sp)
        {
            sp.Begin(SpriteSortMode.BackToFront, null, null, null, null, null, MainGame.GetInstance().Manager.Scale);

            sp.Draw(background, Vector2.Zero, Color.White);

            menuBtn.Draw(sp);
            playBtn.Draw(sp);
            easyBtn.Draw(sp);

            sp.End();

            SelectControls.GetInstance().Draw(sp);
        }

        public override void UpdateInput()
        {
            // Touches in the first 300 ms after Refresh are ignored; a tap at 200 ms does nothing.
            if ((DateTime.Now.Subtract(stateChangeTime).TotalMilliseconds >= 300))
            {
                List<TouchLocation> gestures = MainGame.GetInstance().Manager.Gestures;
                foreach (var gesture in gestures)
                {
                    // Only a touch that none of the three buttons takes reaches SelectControls,
                    // and only once.
                    if (!easyBtn.OnEvent(gesture) && !playBtn.OnEvent(gesture) && !menuBtn.OnEvent(gesture))
                    {
                        SelectControls.GetInstance().UpdateInput(gesture);
                    }
                }
            }
        }

        public override void Update(GameTime gt)
        {
            SelectControls.GetInstance().Update(gt);
            // Input is read after SelectControls updates, inside Update, so nothing else needs to
            // call UpdateInput for this screen.
            UpdateInput();
        }

    }
}
