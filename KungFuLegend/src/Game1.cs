/*
 * Hosts the MonoGame loop and a state listener that shows ads. Game1 sets up fullscreen landscape
 * graphics and hands its content manager to AnimationLoader and MainGame. Each frame it forwards
 * Update to MainGame and Draw to Painter. AdListener acts only on LevelFailed, at most once per
 * 240 seconds, rotating through three ad kinds.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Android.App;
using Com.Fivestar.Wraper;
using Microsoft.Xna.Framework.Input.Touch;
using AndroidDemina;
using Fighter.Framework;

namespace KungFuLegend
{
    internal class AdListener : IStateListener
	{
    	private Activity1 activity;
    	/// <summary>
    	/// Starts at DateTime.MinValue, so the first failure always passes the 240-second check and
    	/// picks the first-time ad unit.
    	/// </summary>
    	private DateTime lastDisplayTime;
    	/// <summary>
    	/// Cycles 1, 2, 3, 1 and so on, advancing once per shown ad.
    	/// </summary>
    	private int adType = 1;
    	
    	public AdListener(Activity1 a){
    		this.activity = a;
    		Wraper.InitAdBudiz(a, "YOUR_ADBUDDIZ_PUBLISHER_KEY");
    	}
    	
		public void OnStateChange (GameState s)
		{
			if (s == GameState.LevelFailed){
					// Example: the first failure shows an ad, a failure 100 seconds later is
					// skipped (not over 240), and one 300 seconds after the ad shows the next
					// kind.
					if(DateTime.Now.Subtract(lastDisplayTime).TotalSeconds > 240){
						try{
								String adcode = "YOUR_AD_UNIT_ID_DEFAULT";
		    				if(adType == 1){
		    					if(lastDisplayTime == DateTime.MinValue){
		    						adcode = "YOUR_AD_UNIT_ID_FIRST";
		    					}
		    					Wraper.InitAdd1(activity, adcode);
		    				}
		    				if(adType == 2){
		    					adcode = "YOUR_AD_UNIT_ID_SECOND";
		    					Wraper.InitAdd1(activity, adcode);
		    				}
		    				if(adType == 3){
		    					Wraper.ShowAdBudiz(activity);
		    				}
		    				// If an ad call throws, execution skips the rotation and the
		    				// timestamp, so the next failure retries the same kind with no wait.
		    				adType++;
		    				if(adType > 3){
		    					adType = 1;
		    				}
		    				lastDisplayTime = DateTime.Now;
						}catch(Exception){
							
						}
						
					}
			}
		}
	}

    public class Game1 : Microsoft.Xna.Framework.Game
    {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        SpriteFont font;

        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
            graphics.IsFullScreen = true;
            graphics.SupportedOrientations = DisplayOrientation.LandscapeLeft | DisplayOrientation.LandscapeRight;
            AnimationLoader.SetContent(Content);
            // Init runs here, before a graphics device exists, and InitContent follows in
            // LoadContent once the device is ready.
            MainGame.GetInstance().Init(this, Content, false);
        }

        protected override void Initialize()
        {
            // Runs before base.Initialize, which calls LoadContent.
            AnimationLoader.InitTextures();
            base.Initialize();
        }

        protected override void OnActivated(object sender, EventArgs args)
        {
            base.OnActivated(sender, args);
            // On reactivation, a Dialog state is switched to Menu, but only once the Painter has a
            // graphics device.
            if (Painter.GetInstance().GraphicsDevice != null && StateController.GetState() == GameState.Dialog)
            {
                StateController.SetState(GameState.Menu);
            }
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            font = Content.Load<SpriteFont>("spriteFont1");
            MainGame.GetInstance().InitContent(GraphicsDevice);
        }

        protected override void Update(GameTime gameTime)
        {
            MainGame.GetInstance().Update(gameTime);
            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            Painter.GetInstance().Draw(gameTime);
            base.Draw(gameTime);
        }
    }
}
