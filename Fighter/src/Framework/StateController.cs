/*
 * Holds the single, static game phase shared by the whole program. SetState tells the listener
 * only when the phase really changes. It then sets the knock-out and start timestamps and runs
 * each phase's side effects, even when the same phase is set again, and stores the phase last.
 * Timestamps left at MinValue make the elapsed-seconds readers return very large values.
 */
using System;
using Fighter;
using Fighter.Indicators;
using Fighter.Screens;
using AndroidDemina;

namespace Fighter.Framework
{
	public class StateController
	{
		private static GameState state;
		private static GameState prevState;
		private static DateTime stateTime;
		private static DateTime knockTime;
		private static DateTime startTime;
		
		private static IStateListener listener;
		
		public StateController()
		{
		}
		
		public static void SetListener(IStateListener l) {
			listener = l;
		}
		
		/// <summary>
		/// The listener receives the requested phase before the LevelComplete-to-GameComplete swap
		/// and before any side effect.
		/// </summary>
		public static void SetState(GameState s) {
			if (s != state) {
				prevState = state;
				stateTime = DateTime.Now;
				
				if (listener != null) {
					listener.OnStateChange(s);
				}
			}
			
			// The listener has already been told LevelComplete, but when the last unlocked level
			// is MAX_LEVEL the stored state becomes GameComplete.
			if (s == GameState.LevelComplete) {
				if (PersistedState.GetLastUnlocked() == PersistedState.MAX_LEVEL) {
					s = GameState.GameComplete;
				}
			}
			
			// End-of-round phases stamp knockTime. Every other phase resets it to MinValue, so
			// GetSecondsSinceKnockOut then returns a very large value.
			if (s == GameState.KnockOut || 
			    s == GameState.RoundOver ||
			    s == GameState.RoundWon ||
			    s == GameState.LevelFailed || 
			    s == GameState.LevelComplete ||
			    s == GameState.GameComplete) {
				knockTime = DateTime.Now;
			} else {
				knockTime = DateTime.MinValue;
			}
			
			if (s == GameState.RoundStart1) {
				Sound.PlayGong();
			}
			
			if (s == GameState.RoundStart1 ||
				s == GameState.RoundStart2 ||
				s == GameState.RoundStart3 ||
			    s == GameState.RoundWon ||
			    s == GameState.LevelFailed ||
			    s == GameState.LevelComplete ||
			    s == GameState.GameComplete) {
				startTime = DateTime.Now;
				RoundIndicator.GetInstance().SetState(s);
			} else {
				startTime = DateTime.MinValue;
			}
			
			if (s == GameState.Select) {
				SelectPlayerScreen.GetInstance().Refresh();
			}
			
			if (s == GameState.Menu) {
				Menu.GetInstance().Refresh();
			}
			
			// Unlocks only when the next level is the last unlocked one, so replaying an earlier
			// level unlocks nothing. Once s has become GameComplete, neither this step nor the
			// next one runs.
			if (s == GameState.LevelComplete) {
				if (Level.GetNextLevel() == PersistedState.GetLastUnlocked()) {
					PersistedState.UnlockNext();
				}
			}
			
			if (s == GameState.LevelComplete) {
				Level.SelectNextLevel(PersistedState.GetLastUnlocked());
			}

			if (s == GameState.Training) {
				TrainingScreen.GetInstance().Reset();
			}
			
			GetNewAd(s);
			
			state = s;
		}
		
		private static void GetNewAd(GameState s) {
		}
		
		/// <summary>
		/// PreparingStart also counts, so ChangeState forces Stand through it as well.
		/// </summary>
		public static bool IsRoundStart() {
			return state == GameState.RoundStart1 ||
				state == GameState.RoundStart2 ||
				state == GameState.RoundStart3 ||
				state == GameState.PreparingStart;
		}
		
		public static double GetSecondsSinceKnockOut() {
			return DateTime.Now.Subtract(knockTime).TotalSeconds;
		}
		
		public static double GetSecondsSinceStart() {
			return DateTime.Now.Subtract(startTime).TotalSeconds;
		}
		
		public static GameState GetState() {
			return state;
		}
		
		public static GameState GetPrevState() {
			return prevState;
		}
		
		public static double GetSecondsChangeState() {
			return DateTime .Now.Subtract(stateTime).TotalSeconds;
		}
	}
}
