/*
 * Chooses one CharacterCommand per call for a computer-controlled fighter, based on its owner's
 * position, state and enemy. GetNextCommand works through a fixed priority: game-state checks, a
 * forward jump after repeated failed strikes, answering a punch the enemy keeps repeating,
 * blocking, and then picking an attack and walking into its range before issuing it. The chosen
 * attack, the pending move and the timers persist in fields across calls, so an attack stays
 * pending until it is issued or dropped. The last four chosen attacks are remembered to limit
 * repeats. Timers based on DateTime.Now gate jumps, random walks and the wait between attacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fighter.Characters;
using Fighter.FighterState;
using Fighter.Framework;

namespace Fighter.AI
{
    public class BasicAI
    {
        /// <summary>
        /// Fighter this AI steers; every decision reads its position, state, timers and Enemy.
        /// </summary>
        private BasicCharacter owner;
        /// <summary>
        /// Static, so all AI instances draw from one shared random sequence.
        /// </summary>
        public static readonly Random rand = new Random();
        /// <summary>
        /// Attack picked by SetAttackCommand; it stays pending across calls until GetNextCommand
        /// issues or drops it, and None means nothing is pending.
        /// </summary>
        private CharacterCommand attackCommand;
        /// <summary>
        /// Time the last attack was issued; IsTimeToAttack and CanRandomWalk both measure from it.
        /// </summary>
        private DateTime attackCommandTime;
        /// <summary>
        /// Recent attack choices, oldest first, capped at four entries by SetAttackCommand and
        /// scanned by CanUseAttackCommand.
        /// </summary>
        private Queue<CharacterCommand> lastAttacks = new Queue<CharacterCommand>();
        /// <summary>
        /// Movement kept between calls; while it is not None it is returned in place of attacking.
        /// </summary>
        private CharacterCommand moveCommand;
        /// <summary>
        /// Gap to the enemy at which the pending attack lands, taken from GetAttackDistance and
        /// reset to 0 once the attack is consumed.
        /// </summary>
        private int targetDistance;
        /// <summary>
        /// Time of the last move change or random-walk step; MoveToAttack waits WalkDelay ms from
        /// it.
        /// </summary>
        private DateTime lastMoveTime;
        /// <summary>
        /// CanJump stays false until this time; UpdateJumpTime pushes it 5 to 14 seconds ahead.
        /// </summary>
        private DateTime nextJumpTime;
        /// <summary>
        /// Random walks are allowed only after this time; UpdateRandomWalkTime pushes it 10 to 19
        /// seconds ahead.
        /// </summary>
        private DateTime nextRandomWalk;

        public BasicAI(BasicFighter f)
        {
            owner = f as BasicCharacter;
        }

        private bool CanJump
        {
            get { return DateTime.Now > nextJumpTime; }
        }

        private CharacterCommand LastAttackCommand
        {
            get
            {
                if (lastAttacks.Count > 0)
                    return lastAttacks.Last();
                else
                    return CharacterCommand.None;
            }
        }

        /// <summary>
        /// True when the owner faces a nearby side: facing left with X under 200, or facing right
        /// with X over 640.
        /// </summary>
        private bool IsCloseToCorner()
        {
            return  ((owner.TurnedLeft && owner.Position.X < 200) || 
                    (!owner.TurnedLeft && owner.Position.X > 640));
        } 

        

        /// <summary>
        /// Jumps in the facing direction when not close to that side and the jump timer allows it;
        /// otherwise it walks back instead.
        /// </summary>
        private CharacterCommand JumpForward()
        {
            if (!IsCloseToCorner() && CanJump)
            {
                if (owner.TurnedLeft)
                    return CharacterCommand.JumpLeft;
                else
                    return CharacterCommand.JumpRight;
            }
            else
                return CharacterCommand.WalkBack;
        }

        public virtual CharacterCommand GetNextCommand()
        {
            if (owner.Enemy == null)
                return CharacterCommand.Stand;
            // During a knockout, an owner whose OutLevel has dropped to zero or below plays Out;
            // otherwise knockout and level completion keep the owner standing.
            if (StateController.GetState() == GameState.KnockOut && owner.OutLevel <= 0)
                return CharacterCommand.Out;
            if (StateController.GetState() == GameState.KnockOut || StateController.GetState() == GameState.LevelComplete)
                return CharacterCommand.Stand;

            // While the owner cannot take a new command, it keeps standing if it already stands
            // and otherwise gets no new command.
            if (! owner.CanMakeNewCommand())
                return owner.CurrentState == CharacterState.Standing ? CharacterCommand.Stand : CharacterCommand.None;
            // The threshold is 4 to 6 because rand.Next(3) gives 0 to 2; the count is reset so the
            // jump does not fire again on the next call.
            if (owner.GetFailedStrikesCount() > 3 + rand.Next(3))
            {
                owner.ResetFailedStrikesCount();
                return JumpForward();
            }

            // Computed before the repeat check but returned only after it, so handling a repeated
            // enemy punch takes priority over blocking.
            CharacterCommand blockCommand = GetBlockCommand();

            var enemyRepeatingPunch = GetRepeatingEnemyPunch();

            if (enemyRepeatingPunch != null && owner.Enemy.IsTurnedToEnemy)
            {
                return HandleRepeatingEnemyAttack(enemyRepeatingPunch);
            }

            // GetBlockCommand returns Stand when the enemy is Out, so a knocked-out enemy ends the
            // decision here.
            if (blockCommand != CharacterCommand.None)
                return blockCommand;

            // A new attack is chosen only when none is pending, so the same choice holds while the
            // owner moves into range.
            SetAttackCommand();
            if (attackCommand != CharacterCommand.None)
            {
                if (owner.CurrentState != CharacterState.Jumping && owner.IsOnGround())
                {
                    targetDistance = owner.GetAttackDistance(attackCommand);
                    // Being within 10 units of the attack's range counts as in place; for example,
                    // a target of 120 and a gap of 115 give |115-120| = 5, so no move is needed.
                    if (Math.Abs(Math.Abs(owner.Position.X - owner.Enemy.Position.X) - targetDistance) < 10)
                        moveCommand = CharacterCommand.None;
                    else if (CanRandomWalk())
                    {
                        // A random walk may replace the approach; if it leaves no move, the flow
                        // falls through and may attack from the current spot.
                        DoRandomWalk();
                        if (moveCommand != CharacterCommand.None)
                            return moveCommand;
                    }
                    else
                        MoveToAttack();
                }
                else
                    moveCommand = CharacterCommand.None;
            }
            else
                DoRandomWalk();

            // A pending move wins over attacking, and the attack stays pending for a later call.
            if (moveCommand != CharacterCommand.None)
                return moveCommand;

            if (attackCommand == CharacterCommand.None)
                return CharacterCommand.Stand;

            // The pending attack is consumed here whether or not it is issued, so the next call
            // chooses again.
            CharacterCommand currentAttackCommand = attackCommand;

            attackCommand = CharacterCommand.None;
            targetDistance = 0;

            // If the owner cannot perform the attack now, it returns None and the attack is
            // dropped.
            if (owner.IsCommandApplicable(currentAttackCommand))
            {
                // The attack is issued only once the delay has passed; until then the owner holds
                // its stance and stays down if seated.
                if (IsTimeToAttack())
                {
                    attackCommandTime = DateTime.Now;
                    return currentAttackCommand;
                }
                else
                {
                    if ( owner.CurrentState == CharacterState.Seating)
                        return CharacterCommand.Seat;
                    return CharacterCommand.Stand;
                }
            }

            return CharacterCommand.None;
        }

        private bool IsTimeToAttack()
        {
            // The wait between attacks is GetAttackDelay scaled by LevelFactor; for example, a
            // delay of 500 in easy mode, factor 3, gives 1500 ms.
            return DateTime.Now.Subtract(attackCommandTime).TotalMilliseconds > owner.GetAttackDelay() * owner.LevelFactor;
        }

        /// <summary>
        /// While the owner is inside the repeated punch's range and the punch is still running, it
        /// walks back. Once out of range or once the punch has finished, it jumps forward if a jump
        /// would reach the enemy and OutLevel is over 10, clearing the enemy's punch history so the
        /// repeat is not detected again at once; otherwise it stands.
        /// </summary>
        private CharacterCommand HandleRepeatingEnemyAttack(State repeat)
        {
            if (!IsInAttackZone(repeat) || owner.Enemy.CurrentStateObject.IsFinished )
            {
                if (CanJumpOverEnemy() && owner.OutLevel > 10)
                {
                    owner.Enemy.CleanPunchHistory();
                    return JumpForward();
                }
                else
                    return CharacterCommand.Stand;
            }
            else
                return CharacterCommand.WalkBack;
        }

        /// <summary>
        /// Picks an attack only when none is pending and the owner is standing, seated, walking, or
        /// in a jump that allows a jump kick. Each real attack is queued, and the oldest entry is
        /// dropped past four, so the queue holds the last four choices; Stand is not queued.
        /// </summary>
        private void SetAttackCommand()
        {
            if (attackCommand == CharacterCommand.None)
            {
                if (owner.CurrentState == CharacterState.Standing
                    || owner.CurrentState == CharacterState.Seating
                    || owner.CurrentState == CharacterState.WalkBack
                    || owner.CurrentState == CharacterState.WalkingLeft
                    || owner.CurrentState == CharacterState.WalkingRight
                    || CanJumpKick())
                {

                    attackCommand = GetAvailableAttackCommand();
                    if (attackCommand != CharacterCommand.Stand && attackCommand != CharacterCommand.None)
                    {
                        lastAttacks.Enqueue(attackCommand);
                    }
                    if (lastAttacks.Count > 4)
                    {
                        lastAttacks.Dequeue();
                    }
                }
            }
        }

        /// <summary>
        /// True in mid-jump when a jump kick is allowed now, the owner faces the enemy, and the
        /// horizontal gap lies between JumpKickMinDistance and JumpKickMaxDistance, inclusive.
        /// </summary>
        private bool CanJumpKick()
        {
            int distance;
            distance = (int)Math.Abs(owner.Position.X - owner.Enemy.Position.X);
            return (owner.CanJumpKickNow && owner.CurrentState == CharacterState.Jumping
                && (owner.IsTurnedToEnemy && distance <= owner.JumpKickMaxDistance && distance >= owner.JumpKickMinDistance));
        }

        /// <summary>
        /// Asks GetMoveCommand for a new move when the current move is a jump. Otherwise it asks
        /// only when an attack is pending and WalkDelay ms have passed since the last change, so
        /// the walking direction changes at most once per WalkDelay.
        /// </summary>
        private void MoveToAttack()
        {
            if (moveCommand == CharacterCommand.JumpLeft 
                || moveCommand == CharacterCommand.JumpRight
                || (attackCommand != CharacterCommand.None
                    && ( DateTime.Now.Subtract(lastMoveTime).TotalMilliseconds > owner.WalkDelay)))
            {
                var  newCommand = GetMoveCommand(this.targetDistance);
                // A None answer or the same command leaves moveCommand and lastMoveTime untouched,
                // so the delay keeps running from the last real change.
                if (newCommand != CharacterCommand.None && moveCommand != newCommand)
                {
                    moveCommand = newCommand;
                    lastMoveTime = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Alternates based on the previous state: after walking either way or sitting it walks
        /// back, and after walking back it walks in the facing direction. Each switch restarts the
        /// random-walk timer, and any other previous state leaves moveCommand unchanged.
        /// </summary>
        private void DoRandomWalk()
        {
            if (owner.PrevState == CharacterState.WalkingLeft
                || owner.PrevState == CharacterState.WalkingRight
                || owner.PrevState == CharacterState.Seating )
            {
                moveCommand = CharacterCommand.WalkBack;
                UpdateRandomWalkTime();
            }
            if (owner.PrevState == CharacterState.WalkBack)
            {
                if (owner.TurnedLeft)
                    moveCommand = CharacterCommand.WalkingLeft;
                else
                    moveCommand = CharacterCommand.WalkingRight;
                UpdateRandomWalkTime();
            }
        }

        /// <summary>
        /// True when one jump would reach or pass the enemy's X; for example, X 300 facing right
        /// with JumpDistance 150 and the enemy at 420 gives 450 &gt;= 420.
        /// </summary>
        private bool CanJumpOverEnemy()
        {
            return (((owner.Position.X + owner.JumpDistance >= owner.Enemy.Position.X)
                    && !owner.TurnedLeft)
                    || (owner.Position.X - owner.JumpDistance <= owner.Enemy.Position.X
                    && owner.TurnedLeft));
        }

        /// <summary>
        /// Blocks when an incoming punch needs it and the owner can block, or when a repeated punch
        /// has the owner in range. Three draws in ten jump back instead if jumps are allowed. The
        /// block matches the punch's PrimaryBlock and falls back to the enemy's current punch when
        /// no repeat was found; any other PrimaryBlock gives None.
        /// </summary>
        private CharacterCommand GetBlockCommand()
        {
            // if enemy knocked out dont block
            if (owner.Enemy.CurrentState == CharacterState.Out )
                return CharacterCommand.Stand;

            State repeat = GetRepeatingEnemyPunch();

            if ((IsBlockNeeded() && owner.CanMakeBlock())
                || (repeat != null && IsInAttackZone(repeat)) )
            {
                if (rand.Next(10) < 3 && CanJump)
                    return JumpBack();
                if (repeat == null 
                    && owner.Enemy.CurrentStateObject is BasePunch)
                    repeat = owner.Enemy.CurrentStateObject;

                if (repeat != null && repeat.PrimaryBlock == CharacterState.Seating)
                    return CharacterCommand.Seat;
                if (repeat != null && repeat.PrimaryBlock == CharacterState.TorsoBlock)
                    return CharacterCommand.TorsoBlock;
                if (repeat != null && repeat.PrimaryBlock == CharacterState.HeadBlock)
                    return CharacterCommand.HeadBlock;
                if (repeat != null && repeat.PrimaryBlock == CharacterState.LowBlock)
                    return CharacterCommand.LowBlock;
            }
            return CharacterCommand.None;

        }

        /// <summary>
        /// A block is needed when the enemy's current state is a punch that has not yet reached its
        /// AttackFrame, or is a long attack at any frame. The owner must also be on the ground,
        /// both fighters must face each other, and the owner must be within that punch's range.
        /// </summary>
        private bool IsBlockNeeded()
        {
            return (owner.Enemy.CurrentStateObject is BasePunch 
                && owner.IsOnGround()
                && (owner.Enemy.CurrentKeyframe < ((BasePunch)owner.Enemy.CurrentStateObject).AttackFrame
                || ((BasePunch)owner.Enemy.CurrentStateObject).IsLongAttack)
                && owner.IsTurnedToEnemy && owner.Enemy.IsTurnedToEnemy
                && IsInAttackZone(owner.Enemy.CurrentStateObject));
        }

        /// <summary>
        /// Walks back on half the draws; otherwise it jumps back on a second, independent 7-in-10
        /// draw when jumps are allowed, and else jumps forward, which may itself turn into walking
        /// back.
        /// </summary>
        private CharacterCommand Retreat()
        {
            if (rand.Next(10) >= 5)
                return CharacterCommand.WalkBack;
            if (rand.Next(10) >= 3 && CanJump)
                return JumpBack();
            else
                return JumpForward();
        }

        /// <summary>
        /// Jumps opposite to the facing direction.
        /// </summary>
        private CharacterCommand JumpBack()
        {
            if (owner.TurnedLeft)
                return CharacterCommand.JumpRight;
            else
                return CharacterCommand.JumpLeft;
        }

        /// <summary>
        /// rand.Next(10) gives 0 to 9, so the next jump is allowed 5 to 14 seconds from now.
        /// </summary>
        public void UpdateJumpTime()
        {
            nextJumpTime = DateTime.Now.AddSeconds(5 + rand.Next(10));
        }

        /// <summary>
        /// Also restarts lastMoveTime, so MoveToAttack waits a full WalkDelay after a random-walk
        /// step.
        /// </summary>
        public void UpdateRandomWalkTime()
        {
            nextRandomWalk = DateTime.Now.AddSeconds(10 + rand.Next(10));
            lastMoveTime = DateTime.Now;
        }

        /// <summary>
        /// A random walk is allowed once its timer has passed, but only within 2 seconds of the
        /// last issued attack.
        /// </summary>
        private bool CanRandomWalk()
        {
            return (DateTime.Now > nextRandomWalk && DateTime.Now.Subtract(attackCommandTime).TotalMilliseconds < 2000);
        }

        /// <summary>
        /// Ordered checks pick the approach move. Mid-jump gives None. A jump forward comes when
        /// the gap suits a jump kick and its timer allows it. Next are a jump away from an edge the
        /// owner has its back to (X below Width or above 800 minus Width), then a retreat, then
        /// walking back when NeedWalkBack says so. Last come a random jump and then walking left or
        /// right.
        /// </summary>
        private CharacterCommand GetMoveCommand(int distance)
        {
            if (owner.CurrentState == CharacterState.Jumping)
                return CharacterCommand.None;

            int toEnemy = (int)Math.Abs(owner.Position.X - owner.Enemy.Position.X);

            if (owner.IsTurnedToEnemy && toEnemy <= owner.JumpForKickMaxDistance
                && toEnemy >= owner.JumpForKickMinDistance && owner.IsTimeToJumpKick)
            {
                // Clearing the attack makes the next call choose again, and in mid-jump that
                // choice can be the jump kick.
                attackCommand = CharacterCommand.None;
                return JumpForward();
            }

            if (owner.Position.X < owner.Width && ! owner.TurnedLeft)
                return CharacterCommand.JumpRight;
            else if (owner.Position.X > 800 - owner.Width && owner.TurnedLeft)
                return CharacterCommand.JumpLeft;
            else if (owner.NeedToRetreat())
            {
                owner.SetRetreatTime();
                return Retreat();
            }
            else if (owner.NeedWalkBack(distance))
                return CharacterCommand.WalkBack;
            else 
            {
                // rand.Next(10) gives 0 to 9, so a JumpProbability of 3 jumps on about 3 calls in
                // 10; if neither direction is needed, it falls through to walking.
                if (rand.Next(10) < owner.JumpProbability)
                {
                    if (owner.NeedJumpRight())
                        return CharacterCommand.JumpRight;
                    else if (owner.NeedJumpLeft())
                        return CharacterCommand.JumpLeft;
                }

                if (owner.NeedWalkLeft(distance))
                    return CharacterCommand.WalkingLeft;
                else if (owner.NeedWalkRight(distance))
                    return CharacterCommand.WalkingRight;
                else
                    return CharacterCommand.None;
            }
        }


        /// <summary>
        /// A seated owner punches from the seat unless it just did or the enemy is airborne, and a
        /// jump kick is sent as Punch in mid-jump. Otherwise it collects each attack whose timer is
        /// ready and that passes CanUseAttackCommand, and picks the one whose range is closest to
        /// the current gap. Ties go to the earlier attack in the list, and Stand is returned when
        /// the enemy is Out or nothing qualifies.
        /// </summary>
        private CharacterCommand GetAvailableAttackCommand()
            
        {
            if (owner.CurrentState == CharacterState.Seating 
                && owner.PrevState != CharacterState.SeatPunch 
                && owner.Enemy.CurrentState != CharacterState.Jumping
                && owner.Enemy.CurrentState != CharacterState.JumpKick )
                return CharacterCommand.SeatPunch;

            if (owner.CurrentState == CharacterState.Jumping && CanJumpKick())
            {
                owner.SetTimeToJumpKick();
                return CharacterCommand.Punch;
            }

            var attacks = new List<CharacterCommand>();
            if (owner.Enemy.CurrentState != CharacterState.Out)
            {
                if (owner.IsTimeSeatPunch && CanUseAttackCommand(CharacterCommand.SeatPunch))
                    attacks.Add(CharacterCommand.SeatPunch);
                if (owner.IsTimeForwardPunch && CanUseAttackCommand(CharacterCommand.ForwardPunch))
                    attacks.Add(CharacterCommand.ForwardPunch);
                if (owner.IsTimeLowPunch && CanUseAttackCommand(CharacterCommand.LowPunch))
                    attacks.Add(CharacterCommand.LowPunch);
                if (owner.IsTimePunch && CanUseAttackCommand(CharacterCommand.Punch))
                    attacks.Add(CharacterCommand.Punch);
                if (owner.IsTimeHighPunch && CanUseAttackCommand(CharacterCommand.HighPunch))
                    attacks.Add(CharacterCommand.HighPunch);
                if (attacks.Count > 0)
                {
                    int minDistance = 10000;
                    CharacterCommand bestAttackCommand = CharacterCommand.None;

                    foreach (var attack in attacks)
                    {
                        // For example, a gap of 100 with Punch at 90 and HighPunch at 130 gives
                        // differences of 10 and 30, so Punch is chosen.
                        if (Math.Abs(owner.GetAttackDistance(attack) - Math.Abs(owner.Position.X - owner.Enemy.Position.X)) < minDistance)
                        {
                            bestAttackCommand = attack;
                            minDistance = (int)Math.Abs(owner.GetAttackDistance(attack) - Math.Abs(owner.Position.X - owner.Enemy.Position.X));
                        }
                    }
                    return bestAttackCommand;
                }
            }
            else
                return CharacterCommand.Stand;
            return CharacterCommand.Stand;
        }

        /// <summary>
        /// Rejects the attack matching the last failed strike, and any attack already filling three
        /// of the up-to-four remembered slots.
        /// </summary>
        private bool CanUseAttackCommand(CharacterCommand command)
        {
            if (State.CommandToState(command) == owner.LastFailedStrike)
                return false;
            int comCount = 0;
            foreach (var item in lastAttacks)
            {
                if (item == command)
                {
                    comCount++;
                    if (comCount > 2)
                        return false;
                }
            }
            return true;
        }

        private State GetRepeatingEnemyPunch()
        {
            var hist = owner.Enemy.GetStateHistory();
            // The enemy counts as repeating when its first four history entries are the same
            // BasePunch instance; it compares references, not values.
            if ( hist.Count > 3 && hist[0] is BasePunch && hist[0] == hist[1] &&
                hist[0] == hist[2] && hist[0] == hist[3] )
            {
                return hist[0];
            }
            return null;
        }

        /// <summary>
        /// True when the enemy faces the owner and the gap lies within the enemy's inclusive
        /// min/max range for that punch type. A jump kick counts as in range at any distance, and a
        /// null or unlisted state counts as out of range.
        /// </summary>
        private bool IsInAttackZone(State s)
        {
            if (s != null && owner.Enemy.IsTurnedToEnemy)
            {
                switch (s.StateType)
                {
                    case CharacterState.Punch:
                        return ( Math.Abs(owner.Position.X - owner.Enemy.Position.X) <= owner.Enemy.MaxPunchDistance 
                            && Math.Abs(owner.Position.X - owner.Enemy.Position.X) >= owner.Enemy.MinPunchDistance );
                    case CharacterState.HighPunch:
                        return (Math.Abs(owner.Position.X - owner.Enemy.Position.X) <= owner.Enemy.MaxHighPunchDistance
                            && Math.Abs(owner.Position.X - owner.Enemy.Position.X) >= owner.Enemy.MinHighPunchDistance);
                    case CharacterState.ForwardPunch:
                        return (Math.Abs(owner.Position.X - owner.Enemy.Position.X) <= owner.Enemy.MaxForwardPunchDistance
                            && Math.Abs(owner.Position.X - owner.Enemy.Position.X) >= owner.Enemy.MinForwardPunchDistance);
                    case CharacterState.LowPunch:
                        return (Math.Abs(owner.Position.X - owner.Enemy.Position.X) <= owner.Enemy.MaxLowPunchDistance
                            && Math.Abs(owner.Position.X - owner.Enemy.Position.X) >= owner.Enemy.MinLowPunchDistance);
                    case CharacterState.SeatPunch:
                        return (Math.Abs(owner.Position.X - owner.Enemy.Position.X) <= owner.Enemy.MaxSeatPunchDistance
                            && Math.Abs(owner.Position.X - owner.Enemy.Position.X) >= owner.Enemy.MinSeatPunchDistance);
                    case CharacterState.JumpKick:
                        return (true);
                }
            }
            return false;
        }
    }
}
