/*
 * Gives every playable fighter its shared AI behaviour, and provides the factory that builds a
 * fighter from a CharacterType. Distance checks compare the horizontal gap to the enemy against
 * per-character bands that subclasses override. Cooldown checks measure against timestamps that
 * SetStateTime writes when a punch or movement state is entered. ProcessAI turns the fighter
 * toward the enemy and then applies whatever command basicAI returns. The public command methods
 * translate intents such as walking right into the command that the current facing calls for, and
 * ResetTime re-rolls a random wait before the next jump kick.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

using Microsoft.Xna.Framework.Graphics;
using Fighter.Framework;


namespace Fighter.Characters
{
    /// <summary>
    /// Abstract base for the concrete fighters, which mostly override distance, damage, impact and
    /// timing members and swap entries in the states table.
    /// </summary>
    public abstract class BasicCharacter : BasicFighter
    {
        #region Properties

        public Indicators.OutIndicator OutInd
        {
            get { return outIndicator; }
        }
        public Indicators.ComboIndicator ComboInd
        {
            get { return comboIndicator; }
        }
        public Indicators.EnergyIndicator EnIndicator
        {
            get { return energyIndicator; }
        }
       
        #region AI props

        

        #region Pause

        public virtual int PauseLength
        {
            get { return 2000; }
        }

        #endregion

        #region NeedBlock

        /// <summary>
        /// Each NeedXBlock is true only while this fighter faces the enemy and the enemy's current
        /// state names that block as its PrimaryBlock, so the required block is read from the
        /// attacker's state. When facing away, all three are false.
        /// </summary>
        public virtual bool NeedHeadBlock
        {
            get { return IsTurnedToEnemy && enemy.CurrentStateObject.PrimaryBlock == FighterState.CharacterState.HeadBlock; }
        }
        public virtual bool NeedBlock
        {
            get { return IsTurnedToEnemy && enemy.CurrentStateObject.PrimaryBlock == FighterState.CharacterState.TorsoBlock; }
        }
        public virtual bool NeedLowBlock
        {
            get { return IsTurnedToEnemy && enemy.CurrentStateObject.PrimaryBlock == FighterState.CharacterState.LowBlock; }
        }

        #endregion

        #region CanPunch

        /// <summary>
        /// True when the horizontal gap lies inside the inclusive punch band and the punch cooldown
        /// has passed; vertical distance is not considered. Example with Hat's 40–80 band: a gap of
        /// 60 qualifies, a gap of 85 does not.
        /// </summary>
        public virtual bool CanPunch
        {
            
            get { return Math.Abs(Position.X - enemy.Position.X) <= MaxPunchDistance 
                && Math.Abs(Position.X - enemy.Position.X) >= MinPunchDistance 
                && IsTimePunch; }
        }

        /// <summary>
        /// Every IsTime* check measures from the single lastPunchTime, so any punch restarts the
        /// wait for every punch kind, each compared with its own delay. lastPunchTime starts at
        /// DateTime.MinValue, so the first punch is never held back. Timing uses the wall clock,
        /// not GameTime.
        /// </summary>
        public bool IsTimePunch
        {
            get { return DateTime.Now.Subtract(lastPunchTime).TotalMilliseconds > PunchDelay; }
        }

        public virtual bool CanHighPunch
        {
            get { return Math.Abs(Position.X - enemy.Position.X) <= MaxHighPunchDistance 
                && Math.Abs(Position.X - enemy.Position.X) >= MinHighPunchDistance 
                && IsTimeHighPunch; }
        }

        public bool IsTimeHighPunch
        {
            get { return DateTime.Now.Subtract(lastPunchTime).TotalMilliseconds > HighPunchDelay; }
        }

        public virtual bool CanLowPunch
        {
            get { return Math.Abs(Position.X - enemy.Position.X) <= MaxLowPunchDistance 
                && Math.Abs(Position.X - enemy.Position.X) >= MinLowPunchDistance && IsTimeLowPunch; }
        }
        public bool IsTimeLowPunch
        {
            get { return DateTime.Now.Subtract(lastPunchTime).TotalMilliseconds > LowPunchDelay; }
        }


        public virtual bool CanForwardPunch
        {
            get { return Math.Abs(Position.X - enemy.Position.X) <= MaxForwardPunchDistance 
                && Math.Abs(Position.X - enemy.Position.X) >= MinForwardPunchDistance 
                && IsTimeForwardPunch; }
        }
        public bool IsTimeForwardPunch
        {
            get { return DateTime.Now.Subtract(lastPunchTime).TotalMilliseconds > ForwardPunchDelay; }
        }

        /// <summary>
        /// Checks only distance and cooldown; a seat punch is reached through Punch or LowPunch
        /// when the fighter is seating.
        /// </summary>
        public virtual bool CanSeatPunch
        {
            get { return Math.Abs(Position.X - enemy.Position.X) <= MaxSeatPunchDistance 
                && Math.Abs(Position.X - enemy.Position.X) >= MinSeatPunchDistance && IsTimeSeatPunch; }
        }
        public bool IsTimeSeatPunch
        {
            get { return DateTime.Now.Subtract(lastPunchTime).TotalMilliseconds > SeatPunchDelay; }
        }


        #endregion

        #region JumpKick

        /// <summary>
        /// nextJumpKickTime starts at DateTime.MinValue, so this is true until SetTimeToJumpKick
        /// first schedules a wait.
        /// </summary>
        public bool IsTimeToJumpKick
        {
            get { return DateTime.Now > nextJumpKickTime; }
        }

        #endregion

        #endregion
        #endregion

        #region Fields

        /// <summary>
        /// Seeded from the current second, so the seed is one of 60 values; in this class it only
        /// picks the jump kick wait.
        /// </summary>
        private Random rand = new Random(DateTime.Now.Second);
        

        /// <summary>
        /// Stamped by SetStateTime whenever a punch state is entered, and read by every IsTime*
        /// check.
        /// </summary>
        protected DateTime lastPunchTime;
        /// <summary>
        /// Stamped by SetStateTime on entering a walking, walking-back or seating state.
        /// </summary>
        protected DateTime lastWalk;
        private Indicators.EnergyIndicator energyIndicator;
        private Indicators.OutIndicator outIndicator;
        private DateTime nextJumpKickTime ;
    
        #endregion

        #region Constructor

        /// <summary>
        /// Leaves energyIndicator and outIndicator null, so OutInd and EnIndicator return null for
        /// instances built this way.
        /// </summary>
        public BasicCharacter()
            : base()
        {
        }


        /// <summary>
        /// Builds the three indicators around this fighter and passes r through unchanged to each
        /// of them.
        /// </summary>
        public BasicCharacter(ContentManager content, bool r)
            : base(content)
        {
            this.energyIndicator = new Indicators.EnergyIndicator(this, r);
            this.outIndicator = new Indicators.OutIndicator(this, r);
            this.comboIndicator = new Indicators.ComboIndicator(this, r);
        }

        #endregion

		#region Methods

        /// <summary>
        /// Base returns null; characters override it to load their name texture from the Names
        /// folder.
        /// </summary>
        public virtual Texture2D GetName()
        {
            return null;
        }

        /// <summary>
        /// Default of 200; several characters override it with larger values.
        /// </summary>
        public virtual int GetAttackDelay()
        {
            return (200);
        }
        
        /// <summary>
        /// Builds a fresh fighter using the game's shared ContentManager, always with r set to
        /// false. Any value without its own case, including CharacterType.Boxer, falls through to
        /// the default and yields a Boxer. Intro is never produced here.
        /// </summary>
        public static BasicCharacter CreateByType(CharacterType t)
        {
            switch (t)
            {
                case CharacterType.BlackKarate:
                    return new BlackKarate(Fighter.Framework.MainGame.GetInstance().GetContent(), false);
                    
                case CharacterType.Karate:
                    return new Karate(Fighter.Framework.MainGame.GetInstance().GetContent(), false);
                case CharacterType.Thai:
                    return new Thai(Fighter.Framework.MainGame.GetInstance().GetContent(), false);
                case CharacterType.KungFu:
                    return new KungFuFighter(Fighter.Framework.MainGame.GetInstance().GetContent(), false);
                case CharacterType.Ninja:
                    return new Ninja(Fighter.Framework.MainGame.GetInstance().GetContent(), false);
                case CharacterType.Hat:
                    return new Hat(Fighter.Framework.MainGame.GetInstance().GetContent(), false);
                case CharacterType.Red:
                    return new Red(Fighter.Framework.MainGame.GetInstance().GetContent(), false);
                case CharacterType.Monk:
                    return new Monk(Fighter.Framework.MainGame.GetInstance().GetContent(), false);
                case CharacterType.Master:
                    return new Master(Fighter.Framework.MainGame.GetInstance().GetContent(), false);
                case CharacterType.Legend:
                    return new Legend(Fighter.Framework.MainGame.GetInstance().GetContent(), false);
                case CharacterType.KickBoxer:
                    return new KickBoxer(Fighter.Framework.MainGame.GetInstance().GetContent(), false);
                case CharacterType.RedBelt:
                    return new RedBelt(Fighter.Framework.MainGame.GetInstance().GetContent(), false);
                case CharacterType.Sumo:
                    return new Sumo(Fighter.Framework.MainGame.GetInstance().GetContent(), false);
                case CharacterType.ShaoLin:
                    return new ShaoLin(Fighter.Framework.MainGame.GetInstance().GetContent(), false);
                case CharacterType.MixFight:
                    return new MixFight(Fighter.Framework.MainGame.GetInstance().GetContent(), false);
                case CharacterType.Samurai:
                    return new Samurai(Fighter.Framework.MainGame.GetInstance().GetContent(), false);
                case CharacterType.Dragon:
                    return new Dragon(Fighter.Framework.MainGame.GetInstance().GetContent(), false);
                case CharacterType.Katana:
                    return new Katana(Fighter.Framework.MainGame.GetInstance().GetContent(), false);
                case CharacterType.Shadow:
                    return new Shadow(Fighter.Framework.MainGame.GetInstance().GetContent(), false);
                default:
                    return new Boxer(Fighter.Framework.MainGame.GetInstance().GetContent(), false);
                    


            }
        }
       

        /// <summary>
        /// Characters override this so that their type maps back to their own class through
        /// CreateByType; a subclass without an override reports Boxer.
        /// </summary>
        public virtual CharacterType GetCharacterType()
        {
            return CharacterType.Boxer;
        }
        #region AI Methods

        /// <summary>
        /// Facing is corrected only on the ground and only in neutral, walking, seating or blocking
        /// states, so an attack or hit already in progress keeps its direction. The AI command is
        /// then applied on every call, airborne or not.
        /// </summary>
        public void ProcessAI(GameTime gameTime)
        {
            if (IsOnGround())
            {
                if (CurrentState == FighterState.CharacterState.Standing
                    || CurrentState == FighterState.CharacterState.WalkingLeft
                    || CurrentState == FighterState.CharacterState.WalkingRight
                    || CurrentState == FighterState.CharacterState.Seating
                    || CurrentState == FighterState.CharacterState.TorsoBlock
                    || CurrentState == FighterState.CharacterState.HeadBlock
                    || CurrentState == FighterState.CharacterState.LowBlock)
                    TurnToEnemy();
            }
            // Facing has already been updated before the next command is requested and applied.
            SetCommand(basicAI.GetNextCommand());

        }
        #region NeedWalk

        /// <summary>
        /// True when facing the enemy and closer than dist; a fighter facing away is never asked to
        /// back off.
        /// </summary>
        public virtual bool NeedWalkBack(int dist)
        {
            if (IsTurnedToEnemy)
                return (Math.Abs(Position.X - enemy.Position.X) < dist);
            else
                return false;
        }
        /// <summary>
        /// True for any of three reasons: the enemy is to the left and farther than dist; this
        /// fighter is past x = 800 - Width; or it faces away while the enemy is on its left.
        /// Example with Width 100: at X 750 the edge rule alone returns true, wherever the enemy
        /// is.
        /// </summary>
        public virtual bool NeedWalkLeft(int dist)
        {

            if ((Position.X > enemy.Position.X
                && Math.Abs(Position.X - enemy.Position.X) > dist)
                || Position.X > 800 - Width
                || (!IsTurnedToEnemy && enemy.Position.X < Position.X))
                return true;

            return false;

        }

        /// <summary>
        /// Mirror of NeedWalkLeft, where the edge rule fires when X is below Width. With Width 100,
        /// a fighter at X 80 is pushed right.
        /// </summary>
        public virtual bool NeedWalkRight(int dist)
        {
           
            if ((Position.X < enemy.Position.X
                && Math.Abs(Position.X - enemy.Position.X) > dist)
                || Position.X < Width
                || (!IsTurnedToEnemy && enemy.Position.X > Position.X))
                return true;

            return false;
        }

        #endregion

        #region NeedJump

        /// <summary>
        /// A jump is only suggested toward the enemy and only when the gap exceeds JumpDistance;
        /// both directions compare the same absolute gap.
        /// </summary>
        public virtual bool NeedJumpLeft()
        {
            return (Position.X > enemy.Position.X
                && Math.Abs(Position.X - enemy.Position.X) > JumpDistance);
        }

        public virtual bool NeedJumpRight()
        {
            return (Position.X < enemy.Position.X
                && Math.Abs(Position.X - enemy.Position.X) > JumpDistance);

        }
        #endregion

        #region SendCommand
        /// <summary>
        /// Turns a walk-right intent into WalkBack when facing left with the enemy less than 200
        /// away on the left, which means moving away from an enemy it faces. Example: X 500, enemy
        /// at 400, turned left gives WalkBack; with the enemy at 250 it gives WalkingRight.
        /// </summary>
        public void WalkRight()
        {
            if (TurnedLeft && Math.Abs(Position.X - enemy.Position.X) < 200 && Position.X > enemy.Position.X)
                SetCommand(FighterState.CharacterCommand.WalkBack);
            else SetCommand(FighterState.CharacterCommand.WalkingRight);
        }

        /// <summary>
        /// Mirror of WalkRight for a fighter facing right with the enemy close on its right.
        /// </summary>
        public void WalkLeft()
        {
            if (!TurnedLeft && Math.Abs(Position.X - enemy.Position.X) < 200 && Position.X < enemy.Position.X)
                SetCommand(FighterState.CharacterCommand.WalkBack);
            else SetCommand(FighterState.CharacterCommand.WalkingLeft);
        }

        public void Jump()
        {
            SetCommand(FighterState.CharacterCommand.Jump);
        }

        public void HighPunch()
        {
            SetCommand(FighterState.CharacterCommand.HighPunch);
        }

        /// <summary>
        /// While seating, the command becomes SeatPunch instead of LowPunch, just as Punch does
        /// below.
        /// </summary>
        public void LowPunch()
        {
            if (CurrentState == FighterState.CharacterState.Seating)
                SetCommand(FighterState.CharacterCommand.SeatPunch);
            else
                SetCommand(FighterState.CharacterCommand.LowPunch);
        }

        public void JumpLeft()
        {
            SetCommand(FighterState.CharacterCommand.JumpLeft);
        }

        public void JumpRight()
        {
            SetCommand(FighterState.CharacterCommand.JumpRight);
        }
        public void ForwardPunch()
        {
            SetCommand(FighterState.CharacterCommand.ForwardPunch);
        }

        public void Punch()
        {
            if (CurrentState == FighterState.CharacterState.Seating)
                SetCommand(FighterState.CharacterCommand.SeatPunch);
            else
                SetCommand(FighterState.CharacterCommand.Punch);
        }

        public void Stand()
        {
            SetCommand(FighterState.CharacterCommand.Stand);
        }
        public void Seat()
        {
            SetCommand(FighterState.CharacterCommand.Seat);
        }
        public void Block()
        {
            SetCommand(FighterState.CharacterCommand.TorsoBlock);
        }

        public void HighBlock()
        {
            SetCommand(FighterState.CharacterCommand.HeadBlock);
        }

        public void LowBlock()
        {
            SetCommand(FighterState.CharacterCommand.LowBlock);
        }

        #endregion

        /// <summary>
        /// Returns the midpoint of the command's distance band, using integer division. Example:
        /// Hat's punch band 40–80 gives 60, and Boxer's seat punch band 70–100 gives 85. Commands
        /// without a band return MinPunchDistance.
        /// </summary>
        public int GetAttackDistance(FighterState.CharacterCommand c)
        {
            switch (c)
            {
                case FighterState.CharacterCommand.Punch:
                    return (MaxPunchDistance + MinPunchDistance) / 2;
                case FighterState.CharacterCommand.HighPunch:
                    return (MaxHighPunchDistance + MinHighPunchDistance) / 2;
                case FighterState.CharacterCommand.ForwardPunch:
                    return (MaxForwardPunchDistance + MinForwardPunchDistance) / 2;
                case FighterState.CharacterCommand.LowPunch:
                    return (MaxLowPunchDistance + MinLowPunchDistance) / 2;
                case FighterState.CharacterCommand.SeatPunch:
                    return (MaxSeatPunchDistance + MinSeatPunchDistance) / 2;
                default:
                    return MinPunchDistance;
            }
        }

        /// <summary>
        /// Looser than the Can* checks: each band is widened by 10 on both sides and no cooldown is
        /// checked. Punch is also accepted at any distance while Jumping. Example: BlackKarate's
        /// high punch band 75–90 accepts gaps from 65 to 100. Any other command returns false.
        /// </summary>
        public bool IsCommandApplicable(FighterState.CharacterCommand c)
        {
            float dist;

            dist = Math.Abs(Position.X - enemy.Position.X);

            switch (c)
            {
                case FighterState.CharacterCommand.Punch:
                    return CurrentState == FighterState.CharacterState.Jumping || (MaxPunchDistance + 10 >= dist && dist >= MinPunchDistance - 10);
                case FighterState.CharacterCommand.HighPunch:
                    return (MaxHighPunchDistance + 10 >= dist && dist >= MinHighPunchDistance - 10);
                case FighterState.CharacterCommand.ForwardPunch:
                    return (MaxForwardPunchDistance + 10 >= dist && dist >= MinForwardPunchDistance - 10);
                case FighterState.CharacterCommand.LowPunch:
                    return (MaxLowPunchDistance + 10 >= dist && dist >= MinLowPunchDistance - 10);
                case FighterState.CharacterCommand.SeatPunch:
                    return (MaxSeatPunchDistance + 10 >= dist && dist >= MinSeatPunchDistance - 10);
                default:
                    return false;
            }
        }

        #endregion

        /// <summary>
        /// Records when the fighter entered a punch or a movement state. Other states leave both
        /// stamps untouched, so the punch cooldown keeps counting through hits, blocks and jumps.
        /// </summary>
        protected override void SetStateTime()
        {
            if  (this.state == FighterState.CharacterState.Punch
                || this.state == FighterState.CharacterState.ForwardPunch
                || this.state == FighterState.CharacterState.HighPunch
                || this.state == FighterState.CharacterState.LowPunch
                || this.state == FighterState.CharacterState.SeatPunch)
                this.lastPunchTime = DateTime.Now;
            else if (this.state == FighterState.CharacterState.WalkingLeft
                || this.state == FighterState.CharacterState.WalkingRight
                || this.state == FighterState.CharacterState.WalkBack
                || this.state == FighterState.CharacterState.Seating)
                this.lastWalk = DateTime.Now;
        }

        /// <summary>
        /// rand.Next(0, 10) returns 0 to 9, so the next jump kick is allowed 0 to 9 whole seconds
        /// from now; a roll of 0 makes it available at once.
        /// </summary>
        public void SetTimeToJumpKick()
        {
           this.nextJumpKickTime = DateTime.Now.AddSeconds(rand.Next(0, 10));
        }

        #endregion

        /// <summary>
        /// Resetting timers here only re-rolls the jump kick wait; lastPunchTime and lastWalk keep
        /// their values.
        /// </summary>
        protected override void ResetTime()
        {
            SetTimeToJumpKick();
        }
    }
}
