/*
 * Runs one fighter through a table of State objects keyed by CharacterState, which the content
 * constructor fills. Each Update clears strike history older than a second, restores outLevel
 * while standing in play, lets the current state process hits and update, applies speeds and
 * accelerations, and then spends the one queued command through ChangeState. Damage lowers
 * outLevel, feeds the combo counter and queues Out once outLevel reaches zero. SetCommand keeps a
 * queued Out, Hit or jump from being overwritten within a frame. Animations load either all at
 * once or one per LoadNextAnimation call, with the stand animation always first.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using AndroidDemina;
using Fighter.Framework;
using Fighter.FighterState;
using Fighter.Indicators;
using Fighter.AI;

namespace Fighter.Characters
{
	public abstract class BasicFighter : AnimatedObject
	{
		/// <summary>
		/// Key into states; CurrentStateObject indexes the table with it, so it must always be one
		/// of the keys added in the constructor.
		/// </summary>
		protected CharacterState state;
		protected CharacterState prevState;
		
		/// <summary>
		/// Written through LastFailedStrike, whose setter also counts the failure.
		/// </summary>
		protected CharacterState lastFailedStrike;
		protected CharacterState lastSuccessStrike;
		
		/// <summary>
		/// DateTime defaults to MinValue, so the first interval checks against these times pass at
		/// once.
		/// </summary>
		protected DateTime lastHitTime;
		protected DateTime lastBlockTime;
		protected DateTime lastRetreatTime;
		
		/// <summary>
		/// One-slot command queue: SetCommand writes it, and Update reads it and clears it once per
		/// frame.
		/// </summary>
		private CharacterCommand nextCommand;
		
		/// <summary>
		/// Time of the last AddToHistory call; Update empties the history when this is more than
		/// 1000 ms old.
		/// </summary>
		private DateTime punchHistoryUpdateTime;
		
		private bool animationComplete;
		
		protected BasicFighter enemy;
		/// <summary>
		/// Starts at MaxEnergy (3); SetOutEnergy takes one away.
		/// </summary>
		private int energy = MaxEnergy;
		public const int MaxEnergy = 3;
		public const int MaxOutLevel = 20;
		/// <summary>
		/// Starts at 20. Damage and combos subtract from it, standing in play restores it, and at
		/// zero or below Update forces the Out command.
		/// </summary>
		private float outLevel = MaxOutLevel;
		
		/// <summary>
		/// Delay from the last Damage call that did not knock the fighter out.
		/// </summary>
		private int lastDelay;
		
		private ComboCounter comboCounter = new ComboCounter();
		protected ComboIndicator comboIndicator;
		private int failedStrikesCount;
		
		protected Dictionary<CharacterState, State> states = new Dictionary<CharacterState, State>();
		
		protected bool animationsLoaded;
		
		/// <summary>
		/// The newest punch states entered, at most five.
		/// </summary>
		private List<State> stateHistory = new List<State>();
		
		protected BasicAI basicAI;
		
		/// <summary>
		/// Static, so it applies to every fighter at once.
		/// </summary>
		public static bool easyMode;
		
		/// <summary>
		/// Multiplies the block and recovery intervals; in easy mode the 500 ms recovery becomes
		/// 1500 ms.
		/// </summary>
		public int LevelFactor {
			get {
				if (easyMode) {
					return 3;
				}
				
				return 1;
			}
		}
		
		public ComboCounter Counter {
			get { return comboCounter; }
		}
		
		public int LastDelay {
			get { return lastDelay; }
		}
		
		public CharacterState LastSuccessStrike {
			get { return lastSuccessStrike; }
			// A landed strike restarts the failed-strike count at zero.
			set { ResetFailedStrikesCount(); lastSuccessStrike = value; }
		}
		
		public bool LastStrikeEnemyOrientation {
			get; set;
		}
		
		public CharacterState LastFailedStrike {
			get { return lastFailedStrike; }
			// Each assignment counts one more failed strike, even when the value repeats.
			set { failedStrikesCount++; lastFailedStrike = value; }
		}
		
		/// <summary>
		/// Compared with rand.Next(10) in CanMakeBlock, where a roll of 0..6 passes, so 6 allows a
		/// block 7 times in 10.
		/// </summary>
		public virtual int BlockProbability {
			get { return 6; }
		}
		
		/// <summary>
		/// Added per elapsed millisecond: about 16.7 ms per frame gives roughly 0.017 per frame,
		/// about one point per second.
		/// </summary>
		public virtual float OutLevelRestore {
			get { return 0.001f; }
		}
		
		public virtual float TransitTime {
			get { return 0.005f; }
		}
		
		public virtual float TransitSeatTime {
			get { return 0.05f; }
		}
		
		public virtual float JumpYSpeed {
			get { return -0.6f; }
		}
		
		public virtual float JumpXSpeed {
			get { return 0.3f; }
		}
		
		public virtual float PunchImpact {
			get { return 0.5f; }
		}
		
		public virtual float PunchImpactY {
			get { return 0f; }
		}
		
		public virtual float SeatPunchImpactY {
			get { return 0f; }
		}
		
		public virtual float HighPunchImpact {
			get { return 0.5f; }
		}
		
		public virtual float LowPunchImpact {
			get { return 0.5f; }
		}
		
		public virtual float ForwardPunchImpact {
			get { return 0.5f; }
		}
		
		public virtual float ForwardPunchImpactY {
			get { return 0f; }
		}
		
		public virtual float SeatPunchImpact {
			get { return 0.5f; }
		}
		
		public virtual float JumpKickImpact {
			get { return 1.0f; }
		}		
		
		public int Energy {
			get { return energy; }
		}
		
		public float OutLevel {
			get { return outLevel; }
			set { outLevel = value; }
		}
		
		public virtual int ForwardPunchDelay {
			get { return 100; }
		}
		
		public virtual int MinForwardPunchDistance {
			get { return 80; }
		}
		
		public virtual int MaxForwardPunchDistance {
			get { return 100; }
		}
		
		public virtual int LowPunchDelay {
			get { return 100; }
		}
		
		public virtual int MinLowPunchDistance {
			get { return 80; }
		}
		
		public virtual int MaxLowPunchDistance {
			get { return 100; }
		}
		
		public virtual int HighPunchDelay {
			get { return 100; }
		}
		
		public virtual int MinHighPunchDistance {
			get { return 20; }
		}
		
		public virtual int MaxHighPunchDistance {
			get { return 50; }
		}
		
		public virtual int PunchDelay {
			get { return 100; }
		}
		
		public virtual int MinPunchDistance {
			get { return 50; }
		}
		
		public virtual int MaxPunchDistance {
			get { return 80; }
		}
		
		public virtual int SeatPunchDelay {
			get { return 100; }
		}
		
		public virtual int MinSeatPunchDistance {
			get { return 50; }
		}
		
		public virtual int MaxSeatPunchDistance {
			get { return 90; }
		}
		
		public virtual int WalkDelay {
			get { return 1000; }
		}
		
		public virtual int JumpProbability {
			get { return 2; }
		}
		
		public virtual int JumpDistance {
			get { return 200; }
		}
		
		/// <summary>
		/// Nearest and farthest ranges over all five strikes; with the defaults Min is 20
		/// (MinHighPunchDistance) and Max is 100.
		/// </summary>
		public int MinFightDistance {
			get {
				return Math.Min(MinSeatPunchDistance, 
					Math.Min(MinPunchDistance, 
					Math.Min(MinLowPunchDistance,
					Math.Min(MinForwardPunchDistance, MinHighPunchDistance))));
			}
		}
		
		public int MaxFightDistance {
			get {
				return Math.Max(MaxSeatPunchDistance, 
					Math.Max(MaxPunchDistance, 
					Math.Max(MaxLowPunchDistance,
					Math.Max(MaxForwardPunchDistance, MaxHighPunchDistance))));
			}
		}
		
		public virtual int JumpForKickMaxDistance {
			get { return 180; }
		}
		
		public virtual int JumpForKickMinDistance {
			get { return 140; }
		}
		
		public virtual int JumpKickMaxDistance {
			get { return 180; }
		}
		
		public virtual int JumpKickMinDistance {
			get { return 50; }
		}
		
		public virtual int HighPunchDamage { 
			get { return 3; } 
		}
		
		public virtual int PunchDamage {
			get { return 3; }
		}
		
		public virtual int LowPunchDamage {
			get { return 3; }
		}
		
		public virtual int ForwardPunchDamage {
			get { return 3; }
		}
		
		public virtual int JumpKickDamage {
			get { return 3; }
		}
		
		public virtual int SeatPunchDamage {
			get { return 3; }
		}
		
		/// <summary>
		/// True only in Jump after HasJumped, while rising or while still above Y 140 (Y grows
		/// downward; the ground is 200). The fighter must also be moving toward the enemy, except
		/// player 1, who may kick moving either way.
		/// </summary>
		public bool CanJumpKickNow {
			get {
				return CurrentStateObject is Jump && 
					((Jump) CurrentStateObject).HasJumped &&
					(YSpeed < 0 || (YSpeed >= 0 && Position.Y < 140)) &&
						(IsMovingTowardsEnemy || this == MainGame.GetInstance().GetPlayer1());
			}
		}
		
		/// <summary>
		/// With equal X, or with no horizontal speed, this is false.
		/// </summary>
		protected bool IsMovingTowardsEnemy {
			get { 
				return 
					enemy.Position.X > Position.X && XSpeed > 0 ||
					enemy.Position.X < Position.X && XSpeed < 0;
			}
		}
		
		/// <summary>
		/// At equal X, facing right counts as facing the enemy.
		/// </summary>
		public bool IsTurnedToEnemy {
			get {
				return 
					 Position.X <= enemy.Position.X && !TurnedLeft ||
					 Position.X > enemy.Position.X && TurnedLeft;
			}
		}
		
		public BasicFighter Enemy {
			get {
				return enemy;
			}
		}
		
		/// <summary>
		/// Throws KeyNotFoundException if the table lacks the current state, as with the
		/// parameterless constructor.
		/// </summary>
		public State CurrentStateObject {
			get {
				return states[state];
			}
		}		
		
		public CharacterState CurrentState {
			get { return state; }
		}
		
		public CharacterState PrevState {
			get { return prevState; }
		}
		
		/// <summary>
		/// Leaves basicAI null and the state table empty.
		/// </summary>
		public BasicFighter()
		{
		}
		
		/// <summary>
		/// Adding the stand animation first leaves animations.Count at 1, which LoadNextAnimation
		/// relies on to begin with animNames[0].
		/// </summary>
		public BasicFighter(ContentManager content)
		{
			basicAI = new BasicAI(this);
			LoadStandAnimation();		
			states.Add(CharacterState.Standing, new Stand(this));
			states.Add(CharacterState.WalkingLeft, new WalkLeft(this));
			states.Add(CharacterState.WalkingRight, new WalkRight(this));
			states.Add(CharacterState.Punch, new BasePunch(this));
			states.Add(CharacterState.Jumping, new Jump(this));
			states.Add(CharacterState.Seating, new Seat(this));
			states.Add(CharacterState.ForwardPunch, new BaseForwardPunch(this));
			states.Add(CharacterState.Hit, new Hit(this));
			states.Add(CharacterState.SeatHit, new SeatHit(this));
			states.Add(CharacterState.Out, new Out(this));
			states.Add(CharacterState.JumpKick, new BaseJumpKick(this));
			states.Add(CharacterState.SeatPunch, new BaseSeatPunch(this));
			states.Add(CharacterState.HighPunch, new BaseHighPunch(this));
			states.Add(CharacterState.HeadBlock, new HeadBlock(this));
			states.Add(CharacterState.LowBlock, new LowBlock(this));
			states.Add(CharacterState.TorsoBlock, new TorsoBlock(this));
			states.Add(CharacterState.WalkBack, new WalkBack(this));
			states.Add(CharacterState.LowPunch, new BaseLowPunch(this));
			state = CharacterState.Standing;
		}
		
		public bool AnimationComplete {
			get { return animationComplete; }
		}
		
		public virtual float DefaultXSpeed {
			get { return 0.15f; }
		}
		
		protected virtual string FolderName {
			get { return "Karate";}
		}
		
		#region Loading Animations
		/// <summary>
		/// The order here is the order LoadNextAnimation loads in; stand is kept apart from these
		/// names.
		/// </summary>
		private static string[] animNames = {
			"punch",
			"walk",
			"seat",
			"forward_punch",
			"hit",
			"seat_hit",
			"jump",
			"seat_punch",
			"head_block",
			"low_block",
			"torso_block",
			"walk_back",
			"out",
			"high_punch",
			"low_punch",
			"jump_kick"
		};
		
		/// <summary>
		/// 16 names plus the stand animation makes 17.
		/// </summary>
		public bool AllLoaded {
			get { return animations.Count == animNames.Length + 1; }
		}
		
		public int LoadedCount {
			get { return animations.Count; }
		}
		
		private void SetLastHitTime() {
			lastHitTime = DateTime.Now;
		}
		
		public void SetLastBlockTime() {
			lastBlockTime = DateTime.Now;
		}
		
		public virtual int GetBlockInterval() {
			return 500;
		}
		
		/// <summary>
		/// Needs GetBlockInterval() × LevelFactor ms since the last block (500 or 1500 by default)
		/// and a passing random roll.
		/// </summary>
		public bool CanMakeBlock() {
			return DateTime.Now.Subtract(lastBlockTime).TotalMilliseconds >= GetBlockInterval() * LevelFactor &&
				!(AI.BasicAI.rand.Next(10) > BlockProbability);
		}
		
		/// <summary>
		/// Blocks new commands for 500 ms after a hit, or 1500 ms in easy mode.
		/// </summary>
		public bool CanMakeNewCommand() {
			return DateTime.Now.Subtract(lastHitTime).TotalMilliseconds >= GetRecoverInterval() * LevelFactor;
		}
		
		public virtual int GetRecoverInterval() {
			return 500;
		}
		
		/// <summary>
		/// Retreat only when outLevel is below 5, the enemy is within 100 px and the fighter faces
		/// it, and at most once every 5 seconds after SetRetreatTime.
		/// </summary>
		public bool NeedToRetreat() {
			if (outLevel < 5 && 
				Math.Abs(Enemy.Position.X - Position.X) < 100 && 
				IsTurnedToEnemy) {
				return DateTime.Now.Subtract(lastRetreatTime).TotalMilliseconds > 5000;
			}
			
			return false;
			
		}
		
		public void SetRetreatTime() {
			lastRetreatTime = DateTime.Now;
		}
		
		/// <summary>
		/// ResetBasics calls comboIndicator.SetState, so a subclass must assign comboIndicator
		/// before any reset.
		/// </summary>
		public void Reset() {
			ResetBasics();
			LoadAnimations(MainGame.GetInstance().GetContent());			
			ResetTime();
		}
		
		protected virtual void ResetTime() {}
		
		/// <summary>
		/// Also clears the enemy's strike history, so strikes from before the reset cannot extend a
		/// combo.
		/// </summary>
		private void ResetBasics() {
			outLevel = MaxOutLevel;
			energy = MaxEnergy;
			comboCounter.Clear();
			comboIndicator.SetState(ComboState.None);
			stateHistory.Clear();
			if (Enemy != null) {
				Enemy.CleanPunchHistory();
			}
		}
		
		/// <summary>
		/// Loads at most one more animation per call, so loading can be spread over several frames.
		/// </summary>
		public void ResetStep() {
			ResetBasics();
			LoadNextAnimation();
		}
		
		public void ResetFailedStrikesCount() {
			failedStrikesCount = 0;
		}
		
		public int GetFailedStrikesCount() {
			return failedStrikesCount;
		}
		
		/// <summary>
		/// Outside play it does nothing. A hit clears the other fighter's combo counter and adds to
		/// this one's. Example: outLevel 5 and dmg 3 leave 2, the hit is counted, and the largest
		/// combo that returns a positive value takes its bonus.
		/// </summary>
		public void Damage(int dmg, int delay) {
			if (StateController.GetState() == GameState.Play) {
				enemy.Counter.Clear();
				outLevel -= dmg;
				SetLastHitTime();
				// A knockout queues Out and skips the combo bookkeeping.
				if (outLevel <= 0) {
					SendToOut();
				} else {
					Counter.Add(dmg);
					
					lastDelay = delay;
		
					// Checking Combo4 first means only the largest matching combo bonus is
					// applied.
					if (ApplyComboDmg(Counter.GetCombo4()))
					{
						comboIndicator.SetState(ComboState.Combo4);
					} else if (ApplyComboDmg(Counter.GetCombo3()))
					{
						comboIndicator.SetState(ComboState.Combo3);
					} else if (ApplyComboDmg(Counter.GetCombo2()))
					{
						comboIndicator.SetState(ComboState.Combo2);
					}
				}
			}
		}
		
		/// <summary>
		/// Only a positive bonus is subtracted. SendToOut then queues Out only if the bonus drove
		/// outLevel to zero or below.
		/// </summary>
		private bool ApplyComboDmg(float cmb) {
			if (cmb > 0) {
				outLevel -= cmb;
				SendToOut();
				
				return true;
			}
			
			return false;
		}
		
		private void SendToOut() {
			if (outLevel <= 0 && StateController.GetState() == GameState.Play) {
				SetCommand(CharacterCommand.Out);
			}
			
			
		}
		
		public void SetOutEnergy() {		
			outLevel = 0;
			energy--;
		}
		
		/// <summary>
		/// Turns only while Standing, so facing does not flip in the middle of an attack or a jump.
		/// </summary>
		public void TurnToEnemy() {
			if (!IsTurnedToEnemy &&
			    CurrentState == CharacterState.Standing) {
				if (TurnedLeft) {
					TurnedLeft = false;
				} else {
					TurnedLeft = true;						
				}
			}
		}
		
		public void SetEnemy(BasicFighter en) {
			this.enemy = en;
		}
		
		/// <summary>
		/// Once Out, Hit, JumpLeft or JumpRight is queued, later commands in the same frame are
		/// dropped until Update clears the slot. For example, Hit followed by Punch keeps Hit.
		/// </summary>
		public void SetCommand(CharacterCommand st) {
			if (nextCommand != CharacterCommand.Out &&
			    nextCommand != CharacterCommand.Hit &&
			    nextCommand != CharacterCommand.JumpLeft &&
			    nextCommand != CharacterCommand.JumpRight) {
				nextCommand = st;
			}
		}
		
		public CharacterCommand GetCommand() {
			return nextCommand;
		}
		
		/// <summary>
		/// A sixth entry drops the oldest. Each addition renews the one-second expiry that Update
		/// checks.
		/// </summary>
		private void AddToHistory(State st) {
			stateHistory.Add(st);
			if (stateHistory.Count > 5) {
				stateHistory.RemoveAt(0);
			}
			punchHistoryUpdateTime = DateTime.Now;
		}
		
		/// <summary>
		/// Returns the list the fighter itself uses, not a copy.
		/// </summary>
		public List<State> GetStateHistory() {
			return stateHistory;
		}
		
		public void CleanPunchHistory() {
			stateHistory.Clear();
		}
		
		/// <summary>
		/// While a round is starting, every command is replaced by Stand. The current state's
		/// TransitTo decides the next state; None means the command is refused and nothing changes.
		/// </summary>
		protected void ChangeState(CharacterCommand command) {
			
			if (StateController.IsRoundStart()) {
				command = CharacterCommand.Stand;
			}
		
			if (command != CharacterCommand.None) {
				State st = states[state];
				CharacterState newState = st.TransitTo(command);
               
				if (newState != CharacterState.None) {
					
					// Recorded before the switch so the new state and the history check can
					// compare against it.
					prevState = state;
					
					if (newState == CharacterState.Jumping) {
						basicAI.UpdateJumpTime();
					}
					
				state = newState;			
				// Configure runs before Run, so the new state sees the command that entered it.
				states[state].Configure(command);
                    
					// A punch is recorded only when entered from a different state; re-entering
					// the same punch state adds nothing.
					if (prevState != state && this.states[state] is BasePunch) {
						AddToHistory(this.states[state]);
					}
					
					// Moving or jumping breaks a combo by emptying the strike history.
					if (states[state].StateType == CharacterState.WalkingLeft ||
					    states[state].StateType == CharacterState.WalkingRight ||
					    states[state].StateType == CharacterState.WalkBack ||
					    states[state].StateType == CharacterState.Jumping) {
						CleanPunchHistory();
					}
					
					command = CharacterCommand.None;
					
					states[state].Run();
					
					SetStateTime();
				} else {
					command = CharacterCommand.None;
				}
			} else {
				command = CharacterCommand.None;
			}
		}
		
		protected virtual void SetStateTime() {
			
		}
		
		#endregion
		
		// Main update method
        public override bool Update(GameTime gameTime)
        {
			// Strike history expires one second after the last punch entered it.
			DateTime dt = DateTime.Now;
			TimeSpan span = dt.Subtract(punchHistoryUpdateTime);
			if (span.TotalMilliseconds > 1000) {
				CleanPunchHistory();
			}
			
			// outLevel is restored only while Standing, above zero and in play, and is capped at
			// 20.
			if (CurrentState == CharacterState.Standing &&
			    outLevel > 0 &&
			    StateController.GetState() == GameState.Play) {
				outLevel += (float) gameTime.ElapsedGameTime.TotalMilliseconds * OutLevelRestore;
				if (outLevel>MaxOutLevel) {
					outLevel = MaxOutLevel;
				}
			}
			
			
			if (state != CharacterState.Out) {
				CurrentStateObject.ProcessHit();
			}
			 
			UpdateYSpeed(gameTime);
			UpdateXSpeed(gameTime);
			
			// The state's own Update waits until its transition has finished.
			if (CurrentStateObject.IsTransitionComplete) {
				CurrentStateObject.Update(gameTime);
			}
			
			// The command is taken and cleared, so it is applied only once. A fighter at zero
			// outLevel gets Out every frame whatever was queued.
			CharacterCommand cmd = nextCommand;
			nextCommand = CharacterCommand.None;
			
			if (outLevel <= 0) {
				cmd = CharacterCommand.Out;
			}
			
			// In GameState.None no state changes happen.
			if (StateController.GetState() != GameState.None) {
				ChangeState(cmd);
			}
			 
			animationComplete = base.Update(gameTime);
			return animationComplete;
		}
		
		/// <summary>
		/// YSpeed grows by YAcc × elapsed ms. On landing while moving down, speed and acceleration
		/// are zeroed and Y is snapped to 200.
		/// </summary>
		private void UpdateYSpeed(GameTime gameTime) {
			if (YAcc != 0) {
				float speed = YSpeed + YAcc * (float) gameTime.ElapsedGameTime.TotalMilliseconds;
				YSpeed = speed;

			}
			
			if (YSpeed > 0 && IsOnGround()) {
				YSpeed = 0;
				YAcc = 0;
				Position = new Vector2(Position.X, 200);
			}
		}
		
		/// <summary>
		/// An airborne fighter in Hit keeps its horizontal speed. Otherwise XAcc acts as braking:
		/// speed is zeroed once it crosses zero toward the sign of XAcc. Example: -0.3 with XAcc
		/// 0.001 over 16 ms gives -0.284, and it is zeroed after about 300 ms.
		/// </summary>
		private void UpdateXSpeed(GameTime gameTime) {
			if (!IsOnGround() && CurrentState == CharacterState.Hit) {
				return;
			}
			if (XAcc != 0) {
				float speed = (float) (XSpeed + XAcc * gameTime.ElapsedGameTime.TotalMilliseconds);
				XSpeed = speed;
				
				if (XAcc > 0 && speed > 0) {
					XSpeed = 0;
					XAcc = 0;
				}
				
				if (XAcc < 0 && speed < 0) {
					XSpeed = 0;
					XAcc = 0;
				}
			}
		}
		
		/// <summary>
		/// Y grows downward; the ground line is 200 minus the subclass's adjustment.
		/// </summary>
		public virtual bool IsOnGround() {
			return Position.Y >= 200 - GetYAdjustment();
		}
		
		public virtual int GetYAdjustment()
		{
			return 0;
		}
		
		/// <summary>
		/// Loads all 16 named animations in one pass, only the first time; the stand animation
		/// comes from the constructor.
		/// </summary>
		public virtual void LoadAnimations(ContentManager content)
		{
			if (!animationsLoaded) {
				foreach(string name in animNames) {
					AddAnimation(name, AnimationLoader.LoadAnimation(FolderName, name));
				}
		
				StartAnimation(STAND);
				animationsLoaded = true;
			}
		}
		
		/// <summary>
		/// The index is Count - 1 because stand fills the first slot. Count 1 loads "punch", and
		/// Count 17 loads nothing. Returns the new count to compare against 17.
		/// </summary>
		public int LoadNextAnimation() {
		
			if (animations.Count == 0) {
				LoadStandAnimation();
			} else if (animations.Count < animNames.Length + 1) {
				int atPos = animations.Count - 1;
				AddAnimation(animNames[atPos], AnimationLoader.LoadAnimation(FolderName, animNames[atPos]));
			}
			
			return animations.Count;
		}
		
		protected void LoadStandAnimation() {
			AddAnimation(STAND, AnimationLoader.LoadAnimation(FolderName, STAND));
		}
		
		/// <summary>
		/// Sets state and animation directly, bypassing TransitTo, Configure, Run and prevState.
		/// </summary>
		public void ForceStand() {
			CurrentAnimation = STAND;
			state = CharacterState.Standing;
		}
	}
}
