/*
 * Training mode against a punching bag. Update makes sure player 1 exists, creating a Karate
 * fighter if none is set, and loads it one step per drawn frame while a progress bar shows. Once
 * loaded, it places player and bag a single time and then runs controls, player and dot effects
 * each frame. Draw follows the same split, showing only the progress bar until the player is
 * loaded, then the stage layers, on-screen buttons, bag, player and effects. Reset must be called
 * before a session to clear the one-time setup and size the bar at 15 steps.
 */
using Fighter.Characters;
using Fighter.Controls;
using Fighter.Efects;
using Fighter.Framework;
using Fighter.Indicators;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using System;
using System.Collections.Generic;

namespace Fighter.Screens
{
    class TrainingScreen : BaseScreen
    {
        private Bag bag;
        private static TrainingScreen instance;
        private bool initialized = false;

        /// <summary>
        /// Background texture names mapped to where each is drawn.
        /// </summary>
        private Dictionary<string, Vector2> level_layers = new Dictionary<string,Vector2>();

        private Vector2 bottomPos = new Vector2(0, 308);
        private Vector2 bagPos = new Vector2(434, 90);


        private TrainingScreen() {
            bag = new Bag(MainGame.GetInstance().GetContent(), true);

            level_layers.Add("sky2", Vector2.Zero);
            level_layers.Add("floor3", new Vector2(0, 232));
            level_layers.Add("swords", new Vector2(640, 145));
            level_layers.Add("big_pilar", new Vector2(130, 70));
            level_layers.Add("big_pilar2", new Vector2(580, 70));
            level_layers.Add("drum", new Vector2(50, 190));
            level_layers.Add("wood", new Vector2(110, 70));
        
        }


        /// <summary>
        /// After this, Initialize acts again on the next Update and the progress bar restarts with
        /// 15 steps.
        /// </summary>
        public void Reset() {
            initialized = false;
            ProgressIndicator.GetInstance().SetLimit(15);
        }

        public static TrainingScreen GetInstance() {
            if (instance == null) {
                instance = new TrainingScreen();
            }
            return instance;
        }

        
        public override void Draw(SpriteBatch sp)
        {
                if (!MainGame.GetInstance().GetPlayer1().AllLoaded)
                {
                    sp.Begin(SpriteSortMode.BackToFront, null, null, null, null, null, MainGame.GetInstance().Manager.Scale);

                    ProgressIndicator.GetInstance().Draw(sp);
                    sp.End();
                    return;
                }

            DrawPlay(sp);
        }

        private void DrawPlay(SpriteBatch sp) {
            sp.Begin(SpriteSortMode.BackToFront, null, null, null, null, null, MainGame.GetInstance().Manager.Scale);
            foreach (var key in level_layers.Keys)
            {
                // Textures are loaded by name each frame; after the first call ContentManager
                // returns the asset it already loaded.
                sp.Draw(content.Load<Texture2D>("Background/" + key.Trim()), level_layers[key], Color.White);
            }
            sp.Draw(content.Load<Texture2D>("Background/bottom"), bottomPos, Color.White);
            CoreFighterLibrary.Controls.Button.PunchButton.GetInstance().Draw(sp);
            CoreFighterLibrary.Controls.Button.ButtonRight.GetInstance().Draw(sp);
            CoreFighterLibrary.Controls.Button.ButtonLeft.GetInstance().Draw(sp);
            CoreFighterLibrary.Controls.Button.ButtonUp.GetInstance().Draw(sp);
            CoreFighterLibrary.Controls.Button.ButtonDown.GetInstance().Draw(sp);
            CoreFighterLibrary.Controls.Button.ButtonJump.GetInstance().Draw(sp);
            // The bag is drawn as a fixed image at bagPos; the bag's Position is not used for
            // drawing here.
            sp.Draw(content.Load<Texture2D>("Bag/bag1"), bagPos, Color.White);
            sp.End();

            MainGame.GetInstance().GetPlayer1().Draw(sp);
            DotEfect.DrawAll(sp);
        }

        public override void Update(GameTime gt)
        {
            BasicCharacter p = MainGame.GetInstance().GetPlayer1();
            if (p == null)
            {
                MainGame.GetInstance().SetPlayer1(BasicCharacter.CreateByType(CharacterType.Karate));
            }

           
                // Runs every frame but acts only once per Reset, after player 1 has finished
                // loading.
                Initialize();

                if (!MainGame.GetInstance().GetPlayer1().AllLoaded)
                {
                    LoadPlayersStep(gt);
                    return;
                }

                UpdatePlay(gt);
        }

        private void UpdatePlay(GameTime gt)
        {
            // Player 1 is shared through MainGame, so its enemy is set back to the bag whenever it
            // has been replaced.
            if (MainGame.GetInstance().GetPlayer1().Enemy != bag)
            {
                MainGame.GetInstance().GetPlayer1().SetEnemy(bag);
            }
            Controls.Controller.Update(gt);

            MainGame.GetInstance().GetPlayer1().Update(gt);

            DotEfect.UpdateAll(gt);
        }


        private void Initialize()
        {
            bool player1Loaded = MainGame.GetInstance().GetPlayer1() != null && MainGame.GetInstance().GetPlayer1().AllLoaded;

            if (!initialized && player1Loaded)
            {
                BasicCharacter p1 = MainGame.GetInstance().GetPlayer1();

                p1.Reset();

                // Feet are lined up by subtracting each character's Y adjustment. The player
                // stands at X 300 facing right and the bag at X 450 facing left.
                p1.Position = new Vector2(300, 200 - p1.GetYAdjustment());
                p1.XSpeed = 0;
                p1.YSpeed = 0;
                p1.TurnedLeft = false;

                bag.Position = new Vector2(450, 165 - bag.GetYAdjustment()); 
                bag.XSpeed = 0;
                bag.YSpeed = 0;
                bag.TurnedLeft = true;

                // Each side is made the other's enemy before ForceStand, and initialized is set
                // last so this block runs once.
                p1.SetEnemy(bag);
                bag.SetEnemy(p1);

                p1.ForceStand();
                bag.ForceStand();

                initialized = true;
            }
        }

        private void LoadPlayersStep(GameTime gt)
        {
            // Waits until the progress bar has been drawn since the last step, so every load step
            // is followed by a visible bar update.
            if (!ProgressIndicator.GetInstance().IsIterationRendered && !MainGame.GetInstance().GetPlayer1().AllLoaded ) 
                return;


            if (!MainGame.GetInstance().GetPlayer1().AllLoaded)
            {
                if (!MainGame.GetInstance().GetPlayer1().AllLoaded)
                {
                    // One ResetStep call per frame, counted by UpdateCount. With the limit of 15
                    // from Reset, five steps fill 100 of 300 pixels, and steps past 15 leave the
                    // bar full.
                    MainGame.GetInstance().GetPlayer1().ResetStep();
                }
                ProgressIndicator.GetInstance().UpdateCount();
                return;
            }

        }
    }
}
