/*
 * Holds the game-wide state as a lazily created singleton: the game object, content manager,
 * screen manager, current level and player one. Each frame it branches on the global state in
 * StateController. Init must run before InitContent, which must run before Update. Init stores the
 * game and content, restores saved progress and creates an 800x480 virtual screen manager.
 * InitContent loads sounds, control textures and the Painter, builds the levels and enters Menu.
 * Update refreshes touch input, advances round timers and then updates either the fighters or the
 * active screen, while Painter reads this same instance to draw.
 */
using System.Linq;

namespace Fighter.Framework
{
    using System.Linq;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using Microsoft.Xna.Framework.Input.Touch;
    using Microsoft.Xna.Framework.Media;
    using Fighter.Characters;
    using Fighter.Indicators;
    using Fighter.Controls;
    using Android.Content;

    using Fighter.Screens;

    public class MainGame
    {
        /// <summary>
        /// Set through SetPlayer1. Update and ResetAfterKnockOut dereference it in fighting states,
        /// so it must be assigned before any of those states is entered.
        /// </summary>
        private BasicCharacter player1;

        /// <summary>
        /// Created on the first GetInstance call and never replaced.
        /// </summary>
        private static MainGame instance;
  
        private ContentManager content;

        private Microsoft.Xna.Framework.Game game;

        private Level currentLevel;

        private ScreenManager screenManager;

        private GraphicsDevice gDevice;
        private bool adsEnabled;

        /// <summary>
        /// Static and separate from the singleton instance, so SetActivity works whether or not
        /// GetInstance has been called yet.
        /// </summary>
        private static Microsoft.Xna.Framework.AndroidGameActivity activity;
        public bool AdsEnabled
        {
            get
            {
                return adsEnabled;
            }
        }
            
        public GraphicsDevice GDevice
        {
            get { return this.gDevice; }
            
        }
        
        public Microsoft.Xna.Framework.Game GameObject
        {
            get
            {
                return this.game;
            }
        }

        public ScreenManager Manager
        {
            get
            {
                return this.screenManager;
            }
        }
        
        /// <summary>
        /// Private so that the only way to get an instance is GetInstance.
        /// </summary>
        private MainGame()
        {
        }
        
        /// <summary>
        /// RestoreState leaves the in-memory defaults untouched when PersistedState.SetPreferences
        /// has not run yet. The 800x480 virtual size is the coordinate space Painter draws in; its
        /// name placement uses 800 directly.
        /// </summary>
        public void Init(Microsoft.Xna.Framework.Game g, ContentManager c,bool enableAds)
        {
            adsEnabled = enableAds;
            this.game = g;
            this.content = c;
            PersistedState.RestoreState();
            this.screenManager = new ScreenManager(g, 800, 480);
           
        }

        public static void SetActivity(Microsoft.Xna.Framework.AndroidGameActivity a)
        {
            MainGame.activity = a;
        }

        public static Microsoft.Xna.Framework.AndroidGameActivity GetActivity()
        {
            return MainGame.activity;
        }
        public Microsoft.Xna.Framework.Game GetGame()
        {
            return this.game;
        }
        /// <summary>
        /// Uses the content manager stored by Init, so Init must come first. The SpriteBatch
        /// created here is handed to Painter, and all later drawing goes through it. Setting Menu
        /// last means the first Update lands in the Menu branch.
        /// </summary>
        public void InitContent(GraphicsDevice gd)
        {
          
          
            Sound.Init(this.content);
            SpriteBatch screenBatch = new SpriteBatch(gd);
            gDevice = gd;
          

            Fighter.Controls.BaseControl.Init(content, gd);
            Painter.GetInstance().Init(gd, screenBatch, this.content);

           
            Level.InitAllLevels();
            StateController.SetState(GameState.Menu);

        }
        public static MainGame GetInstance()
        {
            if (instance == null)
            {
                instance = new MainGame();
            }
            return instance;
        }

        public void SetCurrentLevel(Level cl)
        {
            this.currentLevel = cl;
        }
        public Level GetCurrentLevel()
        {
            return this.currentLevel;
        }

      

        /// <summary>
        /// A knockout is counted on the level only when player one is the one that is Out. The
        /// level reset runs in every case.
        /// </summary>
        public void ResetAfterKnockOut()
        {
            if (player1.CurrentState == Fighter.FighterState.CharacterState.Out)
            {
                currentLevel.AddPlayerKnockout();
            }

            currentLevel.ResetAfterKnockOut();
        }
        public void Update(GameTime gameTime)
        {
            // Runs before either early return, so touch gestures are refreshed even while loading
            // or in a dialog.
            screenManager.Update(gameTime);
            if (StateController.GetState() == GameState.PreparingStart)
            {
                ProcessPrepare(gameTime);
                return;
            }

            if (StateController.GetState() == GameState.Dialog)
            {
                return;
                
            }

            // From a fighting state Back goes to Select, from Select or Training it goes to Menu,
            // and from Menu it exits the game. Dialog never reaches this point because it has
            // already returned above.
            if (Microsoft.Xna.Framework.Input.GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed)
            {
                if (StateController.GetState() != GameState.Dialog && StateController.GetState() != GameState.Menu && StateController.GetState() != GameState.Select && StateController.GetState() != GameState.Training)
                {
                    StateController.SetState(GameState.Select);
                }
                else if (StateController.GetState() != GameState.Menu)
                {
                    StateController.SetState(GameState.Menu);
                }
                else
                {
                    this.game.Exit();
                }
            }
            if (StateController.GetState() == GameState.KnockOut)
            {              
                // Strictly more than 4 seconds must pass, so at exactly 4 the knockout screen
                // still stays.
                if (StateController.GetSecondsSinceKnockOut() > 4)
                {
                    this.ResetAfterKnockOut();
                }

            }

            if ((StateController.GetState() == GameState.RoundOver || StateController.GetState()==GameState.RoundWon))
            {
                // Once the level is failed or complete, no new round begins and the state stays as
                // it is.
                if (StateController.GetSecondsSinceKnockOut() > 4 && !currentLevel.IsFailed && !currentLevel.IsComplete)
                {
                    this.currentLevel.BeginRound();
                }
            }
            // Each of the three round-start states moves to Play once more than 4 seconds have
            // passed since the start.
            if (this.IsRoundStart() && StateController.GetSecondsSinceStart() > 4)
            {
                StateController.SetState(GameState.Play);
            }
            // Dialog and PreparingStart have already returned, so this block runs only in fighting
            // states. Input is read first and the enemy AI decides before the enemy's own Update
            // moves it.
            if (StateController.GetState() != GameState.Menu && StateController.GetState()!=GameState.Select && StateController.GetState()!=GameState.PreparingStart && StateController.GetState()!=GameState.Training)
            {
                Controls.Controller.Update(gameTime);
                currentLevel.Enemy.ProcessAI(gameTime);
                this.player1.Update(gameTime);
                this.currentLevel.Enemy.Update(gameTime);
                Efects.DotEfect.UpdateAll(gameTime);
            }

        
            // These checks re-read the state after the transitions above. A Back press that
            // switches to Menu therefore gets the Menu update in the same frame.
            if (StateController.GetState() == GameState.Menu)
            {
                Menu.GetInstance().UpdateInput();
                Menu.GetInstance().Update(gameTime);
            }
            if (StateController.GetState() == GameState.Training)
            {
                TrainingScreen.GetInstance().UpdateInput();
                TrainingScreen.GetInstance().Update(gameTime);
            }

            if (StateController.GetState() == GameState.Select)
            {
               SelectPlayerScreen.GetInstance().Update(gameTime);

            }

        }
        /// <summary>
        /// Called every frame while in PreparingStart, so the current level must already be set
        /// before that state is entered.
        /// </summary>
        private void ProcessPrepare(GameTime gt)
        {
            MainGame.GetInstance().GetCurrentLevel().StartAsync(gt);
            
        }
        private bool IsRoundStart()
        {
            return StateController.GetState() == GameState.RoundStart1 || StateController.GetState() == GameState.RoundStart2 || StateController.GetState() == GameState.RoundStart3;
        }

        public ContentManager GetContent()
        {
            return this.content;
        }

        public void SetPlayer1(BasicCharacter p1)
        {
            this.player1 = p1;
        }

        public BasicCharacter GetPlayer1()
        {
            return this.player1;
        }

        /// <summary>
        /// Static, and clears only the cached textures and instances of the screens, indicators and
        /// buttons. The MainGame instance itself is left intact.
        /// </summary>
        public static void Reset()
        {
            Fighter.Screens.Menu.Reset();
            Fighter.Screens.SelectPlayerScreen.Reset();
            Fighter.Indicators.RoundIndicator.ResetInstance();
            Fighter.Indicators.OutIndicator.ResetTexture();
            Fighter.Indicators.EnergyIndicator.ResetTexture();
            Fighter.Indicators.ComboIndicator.ResetTexture();
            Fighter.Efects.DotEfect.ResetTexture();
            Fighter.Indicators.ProgressIndicator.ResetInstance();
            CoreFighterLibrary.Controls.Button.ButtonDown.GetInstance().ResetTexture();
            CoreFighterLibrary.Controls.Button.ButtonUp.GetInstance().ResetTexture();
            CoreFighterLibrary.Controls.Button.ButtonLeft.GetInstance().ResetTexture();
            CoreFighterLibrary.Controls.Button.ButtonRight.GetInstance().ResetTexture();
            CoreFighterLibrary.Controls.Button.ButtonJump.GetInstance().ResetTexture();
            CoreFighterLibrary.Controls.Button.PunchButton.GetInstance().ResetTexture();
        }
    }
}
