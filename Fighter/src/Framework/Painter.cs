/*
 * Draws each frame according to the global state in StateController, as a singleton that shares
 * the SpriteBatch created in MainGame.InitContent. Init must run before Draw because it assigns
 * that batch and loads the menu textures. Draw first lets the screen manager clear the full back
 * buffer and set a pillarboxed viewport. It then shows only the progress indicator while loading,
 * or hands the batch to the active screen. In fighting states it draws the scene in layers: the
 * background, control buttons, names and indicators, then the fighters, then the round indicator,
 * then the dot effects. Every batch uses Manager.Scale, so all positions are in 800x480 virtual
 * units.
 */
namespace Fighter.Framework
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using Microsoft.Xna.Framework.Input.Touch;
    using Microsoft.Xna.Framework.Media;
    using Fighter.Indicators;
    using Fighter.Controls;
    using Fighter.FighterState;
    using Demina;
    using Fighter.Screens;
    using Fighter.Efects;

    public class Painter
    {

 

        private static Painter instance;

        private SpriteBatch spriteBatch;
    
        private GraphicsDevice gDevice;

        private static Texture2D energyTxt;
        private static Vector2 textPosition = Vector2.Zero;
        /// <summary>
        /// The top-left corner of player one's name texture, in virtual coordinates.
        /// </summary>
        private static Vector2 playerNamePos=new Vector2(5,60);
        private static Vector2 enemyNamePos;
        /// <summary>
        /// The top-left corner of the bottom panel texture. It sits at y 308 of the 480-high
        /// virtual screen.
        /// </summary>
        private static Vector2 bottomPos = new Vector2(0, 308);

        private static Texture2D bottom;
        
        private static Texture2D bgMenu;
        public GraphicsDevice GraphicsDevice
        {
            get
            {
                return this.gDevice;
            }
        }
    
        private Painter()
        {
        }


        /// <summary>
        /// Also passes the content manager to BaseScreen, so screens can load their own assets.
        /// </summary>
        public void Init(GraphicsDevice gd, SpriteBatch sb, ContentManager content)
        {
            gDevice = gd;

            spriteBatch = sb;
            this.LoadTextures(content);
            BaseScreen.SetContent(content);
        }
  

     
        private void LoadTextures(ContentManager content)
        {

            bgMenu = content.Load<Texture2D>("Background/menu");
            energyTxt = content.Load<Texture2D>("Controls/energy");
        }
        public static Painter GetInstance()
        {
            if (instance == null)
            {
                instance = new Painter();
            }
            return instance;
        }
        public void Draw(GameTime gt)
        {
            
            
            
            // BeginDraw resets the viewport and marks the scale matrix as stale, so the Scale read
            // below is recomputed from the current viewport.
            MainGame.GetInstance().Manager.BeginDraw();
            gDevice.Clear(Color.Black);

            if (StateController.GetState() == GameState.PreparingStart)
            {
                // While loading, only the progress indicator is drawn and everything else is
                // skipped for that frame.
                this.spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, null, null, null, null, MainGame.GetInstance().Manager.Scale);
                ProgressIndicator.GetInstance().Draw(this.spriteBatch);
                this.spriteBatch.End();
                return;
            }

            
            if (StateController.GetState() == GameState.Training)
            {
                // No Begin is active at this point, so Training, Menu and the select screen
                // receive the batch outside any Begin/End pair.
                TrainingScreen.GetInstance().Draw(this.spriteBatch);
            }
            if (StateController.GetState() == GameState.Menu)
            {
                Menu.GetInstance().Draw(this.spriteBatch);
            }
            if (NeedDrawPlay())
            {
                this.DrawPlay();
            }

            // Dialog has no drawing of its own and reuses the select screen drawing.
            if (StateController.GetState() == GameState.Select || StateController.GetState()==GameState.Dialog)
            {
                SelectPlayerScreen.GetInstance().Draw(spriteBatch);
            }

            this.DrawAd(gt, this.spriteBatch);

            
        }

        private void DrawAd(GameTime gameTime,SpriteBatch sb)
        {

        }
        /// <summary>
        /// The ten states in which the fight scene is shown: Play, KnockOut, RoundOver, RoundWon,
        /// the three round starts, LevelFailed, GameComplete and LevelComplete.
        /// </summary>
        private static bool NeedDrawPlay()
        {
            return StateController.GetState() == GameState.Play ||
                   StateController.GetState() == GameState.KnockOut || StateController.GetState() == GameState.RoundOver ||
                   StateController.GetState() == GameState.RoundWon || StateController.GetState() == GameState.RoundStart1 ||
                   StateController.GetState() == GameState.RoundStart2 || StateController.GetState() == GameState.RoundStart3 ||
                   StateController.GetState()==GameState.LevelFailed || StateController.GetState()==GameState.GameComplete||StateController.GetState()==GameState.LevelComplete;
        }

        /// <summary>
        /// Called only from DrawPlay, which is already reached only when NeedDrawPlay holds.
        /// </summary>
        private void DrawInGameControls()
        {
            if (NeedDrawPlay())
            {
                RoundIndicator.GetInstance().Draw(spriteBatch);
            }
        }
        /// <summary>
        /// The first batch is ended before the fighters draw, because they receive the batch
        /// outside any Begin/End pair. A second batch then draws the round indicator above the
        /// fighters. Dot effects come last, again outside a batch.
        /// </summary>
        private void DrawPlay()
        {
            this.spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, null, null, null, null, MainGame.GetInstance().Manager.Scale);

            this.DrawLevelBackground();
            // This runs every frame. ContentManager caches each loaded asset by name, so after the
            // first call it returns the same texture.
            bottom = MainGame.GetInstance().GetContent().Load<Texture2D>("Background/bottom");

            this.spriteBatch.Draw(bottom, bottomPos, Color.White);
            CoreFighterLibrary.Controls.Button.PunchButton.GetInstance().Draw(spriteBatch);
            CoreFighterLibrary.Controls.Button.ButtonRight.GetInstance().Draw(spriteBatch);
            CoreFighterLibrary.Controls.Button.ButtonLeft.GetInstance().Draw(spriteBatch);
            CoreFighterLibrary.Controls.Button.ButtonUp.GetInstance().Draw(spriteBatch);
            CoreFighterLibrary.Controls.Button.ButtonDown.GetInstance().Draw(spriteBatch);
            CoreFighterLibrary.Controls.Button.ButtonJump.GetInstance().Draw(spriteBatch);
            this.DrawNames();
            MainGame.GetInstance().GetPlayer1().OutInd.Draw(spriteBatch);
            MainGame.GetInstance().GetPlayer1().EnIndicator.Draw(spriteBatch);
            MainGame.GetInstance().GetCurrentLevel().Enemy.OutInd.Draw(spriteBatch);
            MainGame.GetInstance().GetCurrentLevel().Enemy.EnIndicator.Draw(spriteBatch);
            MainGame.GetInstance().GetCurrentLevel().Enemy.ComboInd.Draw(spriteBatch);
            MainGame.GetInstance().GetPlayer1().ComboInd.Draw(spriteBatch);
            this.spriteBatch.End();
            MainGame.GetInstance().GetPlayer1().Draw(this.spriteBatch);
            MainGame.GetInstance().GetCurrentLevel().Enemy.Draw(this.spriteBatch);

            this.spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, null, null, null, null, MainGame.GetInstance().Manager.Scale);


            this.DrawInGameControls();
            
            
            this.spriteBatch.End();
     

            DotEfect.DrawAll(spriteBatch);



        }
        /// <summary>
        /// Each layer key is an asset name under Background/, with surrounding spaces trimmed, and
        /// its value is the draw position. Layers draw in dictionary enumeration order, so later
        /// ones cover earlier ones. A null Layers draws nothing.
        /// </summary>
        private void DrawLevelBackground()
        {
            if (MainGame.GetInstance().GetCurrentLevel().Layers != null)
            {
                Dictionary<string, Vector2> dct = MainGame.GetInstance().GetCurrentLevel().Layers;
                foreach (string key in dct.Keys)
                {
                    this.spriteBatch.Draw(MainGame.GetInstance().GetContent().Load<Texture2D>("Background/" + key.Trim()), dct[key], Color.White);
                }
            }
        }

        /// <summary>
        /// Names are textures, and a null name is skipped. The enemy name is right-aligned with a
        /// 5-unit margin: a 120-wide texture gives x = 800 - 120 - 5 = 675.
        /// </summary>
        private void DrawNames()
        {
            if (MainGame.GetInstance().GetPlayer1().GetName() != null)
            {
                spriteBatch.Draw(MainGame.GetInstance().GetPlayer1().GetName(), playerNamePos, Color.White);
            }
            if (MainGame.GetInstance().GetCurrentLevel().Enemy.GetName() != null)
            {
                enemyNamePos = new Vector2(800 - MainGame.GetInstance().GetCurrentLevel().Enemy.GetName().Width - 5, 60);
                spriteBatch.Draw(MainGame.GetInstance().GetCurrentLevel().Enemy.GetName(), enemyNamePos, Color.White);
            }
        }
    }
}
