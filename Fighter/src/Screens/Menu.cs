/*
 * Main menu screen, built once per Reset, with one level button per level plus start, training,
 * more, share and buy buttons over a background and an intro animation. Refresh enables level
 * buttons up to the last unlocked level, and Update advances the intro. Draw renders in two
 * batches around the intro. UpdateInput passes touches to the buttons only in the Menu state and
 * stops at the first button that takes one. BaseScreen content must be set before GetInstance
 * builds the screen.
 */
using Fighter.Framework;
using Fighter.Screens.Buttons;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using System.Collections.Generic;
using System.Linq;
using Fighter.Characters;

namespace Fighter.Screens
{
    class Menu : BaseScreen
    {
        /// <summary>
        /// These static fields are reassigned by every new Menu, so they follow the latest
        /// instance.
        /// </summary>
        private static Texture2D background;
        private static Menu instance;
        private static StartButton startBtn;
        private static MoreButton moreBtn;

        private static BuyButton buyBtn;
        private static ShareButton shareBtn;
        private static TrainingButton trainingBtn;

        private static Intro intro;

        /// <summary>
        /// Holds only LevelButton items, in level order; Refresh and Draw depend on this.
        /// </summary>
        private List<BaseButton> buttons = new List<BaseButton>();

        private Menu()
        {

            intro = new Intro(content, false);
            intro.Position = new Vector2(200, 402);

            Texture2D level = content.Load<Texture2D>("Controls/levelBtn");
            Texture2D level2 = content.Load<Texture2D>("Controls/levelBtnClosed");
            background = content.Load<Texture2D>("Background/menu");
            startBtn = new StartButton(content.Load<Texture2D>("Controls/startBtn"), new Vector2(620, 390));
            moreBtn = new MoreButton(content.Load<Texture2D>("Controls/moreBtn"), new Vector2(10, 5));
            shareBtn = new ShareButton(content.Load<Texture2D>("Controls/shareBtn"), new Vector2(100, 5));
            buyBtn = new BuyButton(content.Load<Texture2D>("Controls/buyBtn"), new Vector2(10, 100));
            trainingBtn = new TrainingButton(content.Load<Texture2D>("Controls/practiceBtn"), new Vector2(420, 390));

            // x grows by 90 before each button is placed, so a row begins at 360 and ends at 720.
            int offSet = 270;
            int y = 5;

            int x = offSet;
            int iy = y;

            for (int i = 0; i < PersistedState.MAX_LEVEL; i += 1)
            {
                // Indexes 5, 10 and 15 start new rows at Y 105, 205 and 305. Buttons past index 19
                // continue the last row to the right.
                if (i == 5)
                {
                    x = offSet;
                    iy = y + 100;
                }

                if (i == 10)
                {
                    x = offSet;
                    iy = y + 200;
                }

                if (i == 15)
                {
                    x = offSet;
                    iy = y + 300;
                }

                x += 90;

                Vector2 pos = new Vector2(x, iy);
                // Level numbers start at 1. The closed texture is what disabled buttons show.
                LevelButton btn = new LevelButton(i + 1, level, level2, pos);
                buttons.Add(btn);
            }
        }

        public void Refresh()
        {
            // The cast holds because the constructor adds only level buttons. With last unlocked
            // level 3, buttons 1 to 3 are enabled and buttons from 4 on show the closed texture.
            foreach (LevelButton b in this.buttons)
            {
                b.Enabled = b.GetNumber() <= PersistedState.GetLastUnlocked();
            }
        }

        public static Menu GetInstance()
        {
            if (instance == null)
            {
                instance = new Menu();
            }
            return instance;
        }


        public static void Reset()
        {
            instance = null;
        }

        public override void Update(GameTime gt)
        {
            intro.Update(gt);
        }

        public override void Draw(SpriteBatch sp)
        {
            sp.Begin(SpriteSortMode.BackToFront, null, null, null, null, null, MainGame.GetInstance().Manager.Scale);

            sp.Draw(background, Vector2.Zero, Color.White);

            // The batch is ended before intro.Draw receives the same SpriteBatch. A second batch
            // follows, so the buttons are drawn over the intro.
            sp.End();

            intro.Draw(sp, Color.Black);

            sp.Begin(SpriteSortMode.BackToFront, null, null, null, null, null, MainGame.GetInstance().Manager.Scale);

            // One button per level, as the constructor builds them.
            for (int i = 0; i < PersistedState.MAX_LEVEL; i += 1)
            {
                buttons[i].Draw(sp);
            }

            moreBtn.Draw(sp);
            startBtn.Draw(sp);
            trainingBtn.Draw(sp);
            shareBtn.Draw(sp);
            buyBtn.Draw(sp);


            sp.End();
        }


        public override void UpdateInput() {
            // Input is taken only in the Menu state. This stops buttons firing while a dialog or
            // other state is active.
            if (StateController.GetState() == GameState.Menu)
            {
                // The fixed buttons are tried inside the loop over level buttons. They get touches
                // only when at least one level button exists, and a touch that misses everything
                // is tested against them once per level button.
                foreach (BaseButton b in buttons)
                {
                    List<TouchLocation> gestures = MainGame.GetInstance().Manager.Gestures;
                    foreach (var gesture in gestures)
                    {
                        if (b.OnEvent(gesture)) {
                            return;
                        }
                        if (startBtn.OnEvent(gesture))
                        {
                            return;
                        }
                        if (moreBtn.OnEvent(gesture))
                        {
                            return;
                        }
                        if (shareBtn.OnEvent(gesture))
                        {
                            return;
                        }
                        if (buyBtn.OnEvent(gesture))
                        {
                            return;
                        }
                        if (trainingBtn.OnEvent(gesture))
                        {
                            return;
                        }
                    }
                }
            }
        }


    }
}
