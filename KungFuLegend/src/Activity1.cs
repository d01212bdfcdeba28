/*
 * The Android launch activity connects platform services to game-side singletons, then builds and
 * runs the game. OnCreate passes shared preferences, the asset manager and this activity to static
 * setters. It then calls the base handler, sets the framework's Game.Activity and constructs
 * Game1, whose window becomes the content view. OnPause resets MainGame after the base pause
 * handler.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Net;
using File = System.IO.File;
using FileMode = System.IO.FileMode;
using FileStream = System.IO.FileStream;
using Path = System.IO.Path;
using AndroidDemina;
using AndroidGameActivity = Microsoft.Xna.Framework.AndroidGameActivity;
using Game = Microsoft.Xna.Framework.Game;
using 	Fighter.Screens.Buttons;
using Com.Fivestar.Wraper;
using Fighter.Framework;
using Encoding = System.Text.Encoding;
using Exception = Java.Lang.Exception;
using Fighter.Screens;
using Android.Content.PM;

namespace KungFuLegend
{
	[Activity(
		Label = "KungFuLegend",
		MainLauncher = true,
		Icon = "@drawable/icon",
		Theme = "@style/Theme.Splash",
		AlwaysRetainTaskState = true,
		ConfigurationChanges = ConfigChanges.Keyboard | ConfigChanges.KeyboardHidden | ConfigChanges.Orientation,
		LaunchMode = LaunchMode.SingleInstance,
		ScreenOrientation = ScreenOrientation.Landscape
	)]
	public class Activity1 : AndroidGameActivity
	{
		Game1 g;
		
		protected override void OnCreate (Bundle bundle)
		{
			// These static setters run before Game1 is constructed, because Game1's constructor
			// already calls into MainGame and AnimationLoader.
			PersistedState.SetPreferences(GetSharedPreferences("kungfu", 0));
			AnimationLoader.SetAssets(Assets);
			MainGame.SetActivity(this);
			base.OnCreate (bundle);
			// Game.Activity is set before new Game1 below, so the game being created sees this
			// activity.
			Microsoft.Xna.Framework.Game.Activity = this;

			Fighter.Screens.Buttons.ActivityManager.SetActivity(this);
			g = new Game1();
			SetContentView (g.Window);
			// The ad listener is attached before Run, which blocks until the game exits, so it
			// hears every state change from startup on.
			StateController.SetListener(new AdListener(this));
			g.Run ();
		}
		
		protected override void OnPause ()
		{
			base.OnPause ();
			MainGame.Reset();
		}
	}
}
