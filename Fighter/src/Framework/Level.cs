/*
 * Holds the static list of levels and runs a best-of-three match against each level's enemy.
 * InitAllLevels fills the list with nineteen levels, and GetLevel reads a level back by its
 * 1-based number. A match starts with Start, or with StartAsync, whose step methods load both
 * fighters a piece per call. Either path places the fighters and switches StateController to the
 * round's start state. WinRound and LoseRound count results, and EndRound moves to the failed or
 * complete state and passes a star rating to LevelStats.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fighter.Characters;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Fighter.Indicators;

namespace Fighter.Framework
{
    public class Level
    {
        private int number;
        /// <summary>
        /// 1-based round counter. EndRound raises it after every result, so it stays one past the
        /// last finished round.
        /// </summary>
        private int currentRound;
        /// <summary>
        /// Round tallies. Two wins make the level complete and two losses make it failed, as read
        /// through IsComplete and IsFailed.
        /// </summary>
        private int roundsWin;
        private int roundsLost;
        /// <summary>
        /// The enemy fighter for this level, exposed as Enemy and placed opposite the player each
        /// round.
        /// </summary>
        private BasicCharacter character;
        private Texture2D background;
        /// <summary>
        /// Maps layer names to draw offsets. Only the layers constructor sets it, so it stays null
        /// for levels made with the other two constructors.
        /// </summary>
        private Dictionary<string, Vector2> layers;
        /// <summary>
        /// Shared registry that InitAllLevels fills. A level's Number equals its index here plus
        /// one.
        /// </summary>
        private static List<Level> allLevels = new List<Level>();
        

        //user stats
        private bool hardMode;
        /// <summary>
        /// Player knockouts in the current level. CalculateStars takes one star off for each, and
        /// Start and StartAsync clear the count.
        /// </summary>
        private int numberOfKnockouts;

        public bool Locked { get; set; }

        /// <summary>
        /// Level number chosen for the next match. It is 1 until SelectNextLevel changes it, and
        /// nothing here checks it against LevelsCount.
        /// </summary>
        static int nextLevel = 1;

        public static int LevelsCount
        {
            get
            {
                return allLevels.Count;
            }

        }
        /// <summary>
        /// Leaves both background and layers null.
        /// </summary>
        public Level(int n, BasicCharacter c)
        {
            number = n;
            character = c;
        }

        /// <summary>
        /// Loads the background texture from the game's content under the Background folder, so the
        /// content manager must already be available.
        /// </summary>
        public Level(int n, BasicCharacter c, string backName)
        {
            number = n;
            character = c;
            background = MainGame.GetInstance().GetContent().Load<Texture2D>("Background/" + backName);
        }

        /// <summary>
        /// Stores the caller's dictionary reference as is. Every InitLevelN uses this constructor.
        /// </summary>
        public Level(int n, BasicCharacter c, Dictionary<string, Vector2> l)
        {
            number = n;
            character = c;
            layers = l;
            
        }


        public Dictionary<string, Vector2> Layers
        {
            get
            {
                return layers;
            }
        }

        public Texture2D Background
        {
            get
            {
                return background;
            }
        }
        public int CurrentRound
        {
            get
            {
                return currentRound;
            }
        }

        public bool IsFailed
        {
            get
            {
                // True from the second lost round on, which decides a best-of-three against the
                // player.
                return roundsLost > 1;
            }
        }

        public bool IsComplete
        {
            get
            {
                return roundsWin > 1;
            }
        }

        public BasicCharacter Enemy
        {
            get
            {
                return character;
            }
        }

        public int Number
        {
            get
            {
                return number;
            }
        }

       
        /// <summary>
        /// The call order sets the numbering. Each InitLevelN adds Count + 1, so InitLevel16 gets
        /// 16 only because it runs after InitLevel15.
        /// </summary>
        public  static void InitAllLevels()
        {

            InitLevel1();
            InitLevel2();
            InitLevel3();
            InitLevel4();
            InitLevel5();
            InitLevel6();
            InitLevel7();
            InitLevel8();
            InitLevel9();
            InitLevel10();
            InitLevel11();
            InitLevel12();
            InitLevel13();
            InitLevel14();
            InitLevel15();
            InitLevel16();
            InitLevel17();
            InitLevel18();
            InitLevel19();
        }

        private  static void InitLevel19()
        {
            // Keys that differ only by trailing spaces, such as "swords ", stop the initializer
            // from throwing on a duplicate key while adding another entry at a different offset.
            Dictionary<string, Vector2> layers = new Dictionary<string, Vector2> { 
            {"sky2", Vector2.Zero},
            {"floor2", new Vector2(0,254)},

            {"swords", new Vector2(650,159)},
            {"swords ", new Vector2(90,159)}

            };

            allLevels.Add(new Level(allLevels.Count + 1, new Shadow(MainGame.GetInstance().GetContent(), true), layers));
        }

        private  static void InitLevel16()
        {
            Dictionary<string, Vector2> layers = new Dictionary<string, Vector2> { 
            {"sky11", Vector2.Zero},
            {"floor1", new Vector2(0,232)},
            {"dragon2", new Vector2(300,-10)}
            };

            allLevels.Add(new Level(allLevels.Count + 1, new Dragon(MainGame.GetInstance().GetContent(), true), layers));
        }

        private  static void InitLevel17()
        {
            Dictionary<string, Vector2> layers = new Dictionary<string, Vector2> { 
            {"sky9", Vector2.Zero},
            {"floor2", new Vector2(0,232)}
            };

            allLevels.Add(new Level(allLevels.Count + 1, new Samurai(MainGame.GetInstance().GetContent(), true), layers));
        }

        private  static void InitLevel18()
        {
            Dictionary<string, Vector2> layers = new Dictionary<string, Vector2> { 
            {"sky3", Vector2.Zero},
             {"floor1", new Vector2(0,232)},
            {"swords", new Vector2(600,145)}
            };

            allLevels.Add(new Level(allLevels.Count + 1, new Katana(MainGame.GetInstance().GetContent(), true), layers));
        }

        private  static void InitLevel15()
        {
            Dictionary<string, Vector2> layers = new Dictionary<string, Vector2> { 
            {"frame1", Vector2.Zero},
            {"window1", new Vector2(261,9)},
            {"floor1", new Vector2(0,232)}
            };

            allLevels.Add(new Level(allLevels.Count + 1, new Legend(MainGame.GetInstance().GetContent(), true), layers));
        }

        private  static void InitLevel14()
        {
            Dictionary<string, Vector2> layers = new Dictionary<string, Vector2> { 
            {"arena", Vector2.Zero}
            
            };

            allLevels.Add(new Level(allLevels.Count + 1, new MixFight(MainGame.GetInstance().GetContent(), true), layers));
        }

        private  static void InitLevel13()
        {
            Dictionary<string, Vector2> layers = new Dictionary<string, Vector2> { 
            {"sky4", new Vector2(0,-20)},
            {"floor1", new Vector2(0,232)}
            };

            allLevels.Add(new Level(allLevels.Count + 1, new ShaoLin(MainGame.GetInstance().GetContent(), true), layers));
        }

        private  static void InitLevel12()
        {
            Dictionary<string, Vector2> layers = new Dictionary<string, Vector2> { 
            {"frame3", Vector2.Zero},
             {"floor1", new Vector2(0,232)}};

            allLevels.Add(new Level(allLevels.Count + 1, new Sumo(MainGame.GetInstance().GetContent(), true), layers));
        }

        private  static void InitLevel11()
        {
            Dictionary<string, Vector2> layers = new Dictionary<string, Vector2> { 
            {"sky", Vector2.Zero},
            {"bamboo3", new Vector2(5,10)},
            {"bamboo3 ", new Vector2(645,10)},
            {"bamboo3  ", new Vector2(695,70)},
           { "bamboo3   ", new Vector2(90,50)},
           { "floor3", new Vector2(0,246)}};
            

            allLevels.Add(new Level(allLevels.Count + 1, new Master(MainGame.GetInstance().GetContent(), true), layers));
        }

        private static void InitLevel10()
        {
            Dictionary<string, Vector2> layers = new Dictionary<string, Vector2> { 
            {"sky3", Vector2.Zero}, 
            {"floor2", new Vector2(0,232)},
            {"pilar", new Vector2(130,90)},
            {"pilar2", new Vector2(650,90)},
            {"roof", new Vector2(50,0)}
            };
            
            allLevels.Add(new Level(allLevels.Count + 1, new Monk(MainGame.GetInstance().GetContent(), true), layers));
        }

        private  static void InitLevel9()
        {
            Dictionary<string, Vector2> layers = new Dictionary<string, Vector2> { 
            {"frame3", Vector2.Zero},
            {"window9", new Vector2(230,36)},
             {"floor3", new Vector2(0,246)},
            {"tea", new Vector2(590,236)}

            };
            allLevels.Add(new Level(allLevels.Count + 1, new Ninja(MainGame.GetInstance().GetContent(), true), layers));
        }

        private  static void InitLevel8()
        {
            Dictionary<string, Vector2> layers = new Dictionary<string, Vector2> { 
            {"sky3", Vector2.Zero},
            {"bamboo2", new Vector2(5,110)},
            {"palm2", new Vector2(5,80)},
            {"bamboo2 ", new Vector2(645,100)},
            {"bamboo2  ", new Vector2(665,80)},
             {"floor3", new Vector2(0,252)}

            };
            allLevels.Add(new Level(allLevels.Count + 1, new KickBoxer(MainGame.GetInstance().GetContent(), true), layers));
        }

        private  static void InitLevel7()
        {
            Dictionary<string, Vector2> layers = new Dictionary<string, Vector2> { 
            {"frame2", Vector2.Zero},
            {"window7", new Vector2(244,36)},
             {"floor2", new Vector2(0,252)}
            };
            allLevels.Add(new Level(allLevels.Count + 1, new Red(MainGame.GetInstance().GetContent(), true), layers));
        }

        private  static void InitLevel6()
        {
            Dictionary<string, Vector2> layers = new Dictionary<string, Vector2> { 
            {"frame2", Vector2.Zero},
            {"window6", new Vector2(245,36)},
             {"floor2", new Vector2(0,252)}

            };
            allLevels.Add(new Level(allLevels.Count + 1, new Hat(MainGame.GetInstance().GetContent(), true), layers));
        }

        private  static void InitLevel5()
        {
            Dictionary<string, Vector2> layers = new Dictionary<string, Vector2> { 
            {"dragon1", new Vector2(140,0)},
            {"frame4", Vector2.Zero},
             {"floor2", new Vector2(0,252)}

            };
            allLevels.Add(new Level(allLevels.Count + 1, new KungFuFighter(MainGame.GetInstance().GetContent(), true), layers));
        }

        private  static void InitLevel4()
        {
            Dictionary<string, Vector2> layers = new Dictionary<string, Vector2> { 
            {"sky8", new Vector2(0,0)},
            {"frame4", Vector2.Zero},
            {"floor1", new Vector2(0,232)}
            };
            allLevels.Add(new Level(allLevels.Count + 1, new BlackKarate(MainGame.GetInstance().GetContent(), true), layers));
        }

        private  static void InitLevel3()
        {
            Dictionary<string, Vector2> layers = new Dictionary<string, Vector2> { 
            {"sky6", new Vector2(0,-60)},
            {"canvas2", new Vector2(370,-10)},
            {"canvas3", new Vector2(0,-40)},
            {"canvas3 ", new Vector2(90,-40)},
            {"canvas3  ", new Vector2(620,-40)},
            {"canvas3   ", new Vector2(710,-40)},
            {"lamp", new Vector2(320,-70)},
             {"lamp ", new Vector2(490,-70)},
            {"floor1", new Vector2(0,246)}

            };
            allLevels.Add(new Level(allLevels.Count + 1, new Thai(MainGame.GetInstance().GetContent(), true), layers));
        }

        private  static void InitLevel2()
        {
            Dictionary<string, Vector2> layers = new Dictionary<string, Vector2> { 
            {"sky7", new Vector2(0,0)},
            {"frame4", Vector2.Zero},
            {"floor3", new Vector2(0,252)}

            };
            allLevels.Add(new Level(allLevels.Count + 1, new RedBelt(MainGame.GetInstance().GetContent(), true), layers));
        }

        private  static void InitLevel1()
        {
            Dictionary<string, Vector2> layers = new Dictionary<string, Vector2> { 
            {"frame1", Vector2.Zero},
            {"window1", new Vector2(261,9)},
            {"floor1", new Vector2(0,232)}
            };
            allLevels.Add(new Level(allLevels.Count + 1, new Boxer(MainGame.GetInstance().GetContent(), true), layers));
        }

        public static void SelectNextLevel(int nl)
        {
            nextLevel = nl;
        }

        public static int GetNextLevel()
        {
            return nextLevel;
        }

        /// <summary>
        /// Takes a 1-based number. Passing 0, or a value above LevelsCount, throws
        /// ArgumentOutOfRangeException from the list indexer.
        /// </summary>
        public static Level GetLevel(int num)
        {
            return allLevels[num - 1];
        }

        /// <summary>
        /// Each call lowers the level's final star rating by one.
        /// </summary>
        public void AddPlayerKnockout()
        {
            numberOfKnockouts++;
        }

        /// <summary>
        /// Restarts play after a knockout within the same round. Both fighters keep their X and
        /// drop to the line at 200 minus their Y adjustment, with OutLevel back at the maximum.
        /// They stand, their Counters are cleared, and the state returns to Play. Round tallies and
        /// currentRound are left untouched.
        /// </summary>
        public void ResetAfterKnockOut()
        {
            BasicCharacter player1 = MainGame.GetInstance().GetPlayer1();

            player1.Position = new Vector2(player1.Position.X, 200 - player1.GetYAdjustment());
            player1.OutLevel = BasicFighter.MaxOutLevel;

            character.Position = new Vector2(character.Position.X, 200 - character.GetYAdjustment());
            character.OutLevel = BasicFighter.MaxOutLevel;

            player1.SetCommand(FighterState.CharacterCommand.Stand);
            character.SetCommand(FighterState.CharacterCommand.Stand);

            ResetCounters();

            StateController.SetState(GameState.Play);
        }

        /// <summary>
        /// Resets the tallies and knockouts before BeginRound, so a replayed level starts fresh.
        /// hardMode is captured here from BasicFighter.easyMode, so a difficulty change mid-level
        /// does not change the star rating.
        /// </summary>
        public void Start()
        {
            currentRound = 1;
            roundsWin = 0;
            roundsLost = 0;
            numberOfKnockouts = 0;

            hardMode = BasicFighter.easyMode == false;
            BeginRound();
        }

        public void BeginRound()
        {
            SetupBeforeRound();

            // Only rounds 1 to 3 have a start state; for any other currentRound the state is left
            // as it was.
            switch (currentRound)
            {
                case 1: StateController.SetState(GameState.RoundStart1);
                    break;
                case 2: StateController.SetState(GameState.RoundStart2);
                    break;
                case 3: StateController.SetState(GameState.RoundStart3);
                    break;
            }


        }
        

        private void ResetCounters()
        {
            MainGame.GetInstance().GetPlayer1().Counter.Clear();
            character.Counter.Clear();
        }

        private void SetupBeforeRound()
        {
            BasicCharacter player1 = MainGame.GetInstance().GetPlayer1();
            player1.Reset();
            character.Reset();

            player1.Position = new Vector2(300, 200 - player1.GetYAdjustment());
            player1.XSpeed = 0;
            player1.YSpeed = 0;
            player1.TurnedLeft = false;

            character.Position = new Vector2(500, 200 - character.GetYAdjustment());
            character.XSpeed = 0;
            character.YSpeed = 0;
            character.TurnedLeft = true;

            player1.SetEnemy(character);
            character.SetEnemy(player1);

            player1.SetCommand(FighterState.CharacterCommand.Stand);
            character.SetCommand(FighterState.CharacterCommand.Stand);
        }

        
        /// <summary>
        /// RoundWon is set before EndRound, so on the deciding win EndRound's LevelComplete
        /// replaces it.
        /// </summary>
        public void WinRound()
        {
            roundsWin++;
            StateController.SetState(GameState.RoundWon);
            EndRound();
        }

        public void LoseRound()
        {
            
            // RoundOver is set before EndRound, so on the second loss EndRound's LevelFailed
            // replaces it.
            roundsLost++;
            StateController.SetState(GameState.RoundOver);
            EndRound();
           
        }

        /// <summary>
        /// Example: win, lose, win leaves currentRound at 4 and roundsWin at 2. IsComplete then
        /// holds and the stars go to LevelStats, which keeps them only if they beat the saved
        /// value.
        /// </summary>
        private void EndRound()
        {
            currentRound++;
            if (IsFailed)
            {
                //levelFailed
                StateController.SetState(GameState.LevelFailed);
            }

            if (IsComplete)
            {
                StateController.SetState(GameState.LevelComplete);
                LevelStats.Update(Number, CalculateStars());
            }

        }


        /// <summary>
        /// Starts at 5, takes one off per knockout and two more in easy mode, and never goes below
        /// 1. Example: easy mode with one knockout gives 5 - 1 - 2 = 2, and hard mode with six
        /// knockouts gives -1, raised to 1.
        /// </summary>
        private int CalculateStars()
        {
            int stars = 5;

            stars -= numberOfKnockouts;

            if (!hardMode)
            {
                stars -= 2;
            }

            return Math.Max(1, stars);

        }

        /// <summary>
        /// A version of Start spread over frames; like Start, it clears the knockouts and captures
        /// the difficulty.
        /// </summary>
        public void StartAsync(GameTime gt)
        {
            currentRound = 1;
            roundsWin = 0;
            roundsLost = 0;
            numberOfKnockouts = 0;
            hardMode = BasicFighter.easyMode == false;
            // Runs the first loading step at once. Setup finishes only on a call made after both
            // fighters report AllLoaded.
            BeginRoundStep(gt);
        }


        /// <summary>
        /// Runs one loading step per call. The result of LoadPlayersStep is dropped, so finished
        /// setup shows only as the game state switching to a round start.
        /// </summary>
        public void BeginRoundStep(GameTime gt)
        {
            SetupBeforeRoundStep(gt);

        }

        private void SetupBeforeRoundStep(GameTime gt)
        {
            LoadPlayersStep(gt);
        }

        /// <summary>
        /// Returns true once setup has run. While the progress indicator has not rendered its
        /// current iteration and a fighter is still unloaded, it returns false without loading
        /// anything, leaving that frame to draw the indicator.
        /// </summary>
        private bool LoadPlayersStep(GameTime gt)
        {
            if (!ProgressIndicator.GetInstance().IsIterationRendered)
            {
                if (!MainGame.GetInstance().GetPlayer1().AllLoaded || !character.AllLoaded)
                {
                    return false;
                }
            }

            // The loop body returns on its first pass, so it acts as one check. The player gets
            // one ResetStep per call and finishes loading before the enemy is touched.
            while (!MainGame.GetInstance().GetPlayer1().AllLoaded)
            {
                if (!MainGame.GetInstance().GetPlayer1().AllLoaded)
                {
                    MainGame.GetInstance().GetPlayer1().ResetStep();
                }
                ProgressIndicator.GetInstance().UpdateCount();
                return false;
            }

            
                  
            // Same single step for the enemy, reached only once the player is loaded.
            while (!character.AllLoaded)
            {
                if (!character.AllLoaded)
                {
                    character.ResetStep();  
                }
                ProgressIndicator.GetInstance().UpdateCount();
                return false;
            }

            // Places the fighters and forces them to stand. SetupBeforeRound then resets and
            // places them again before the round's start state is set.
            SetPlayersPositions();

            MainGame.GetInstance().GetPlayer1().ForceStand();
            character.ForceStand();

            character.SetCommand(FighterState.CharacterCommand.Stand);

            SetupBeforeRound();
            SetRoundState();
            
            

            return true;
        }

            
        /// <summary>
        /// Same switch as in BeginRound: currentRound outside 1 to 3 leaves the state unchanged.
        /// </summary>
        private void SetRoundState()
        {
            switch (currentRound)
            {
                case 1:
                    StateController.SetState(GameState.RoundStart1);
                    break;
                case 2:
                    StateController.SetState(GameState.RoundStart2);
                    break;
                case 3:
                    StateController.SetState(GameState.RoundStart3);
                    break;
            }
        }

        /// <summary>
        /// Same placement and pairing as SetupBeforeRound, but without Reset, and with ForceStand
        /// in place of the Stand command.
        /// </summary>
        private void SetPlayersPositions()
        {
            BasicCharacter player1 = MainGame.GetInstance().GetPlayer1();

            player1.Position = new Vector2(300, 200 - player1.GetYAdjustment());
            player1.XSpeed = 0;
            player1.YSpeed = 0;
            player1.TurnedLeft = false;

            character.Position = new Vector2(500, 200 - character.GetYAdjustment());
            character.XSpeed = 0;
            character.YSpeed = 0;
            character.TurnedLeft = true;

            player1.SetEnemy(character);
            character.SetEnemy(player1);

            player1.ForceStand();
            character.ForceStand();
        }
    }
}
