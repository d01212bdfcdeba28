using System;
using System.Collections.Generic;
using System.Linq;

namespace Fighter.Framework
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using Microsoft.Xna.Framework.Input.Touch;
    using Microsoft.Xna.Framework.Media;

    public class ScreenManager
    {
        private readonly List<TouchLocation> gestures = new List<TouchLocation>();

        private Matrix scaleMatrix = Matrix.Identity;

        private bool updateMatrix;

        private float virtualHeight;

        private float virtualWidth;

        private GraphicsDeviceManager graphicsDeviceManager;

        /// <summary>
        /// Initializes a new instance of the ScreenManager class.
        /// </summary>
        public ScreenManager(Game game, int virtualWidth, int virtualHeight)
        {
            // Set virtual size
            this.virtualHeight = virtualHeight;
            this.virtualWidth = virtualWidth;

            // Need the device manager
            this.graphicsDeviceManager = (GraphicsDeviceManager)game.Services.GetService(typeof(IGraphicsDeviceManager));
            
            // Gesture recognition is off; only raw touches are read through GetState.
            TouchPanel.EnabledGestures = GestureType.None;
        }

        /// <summary>
        /// Gets the touch location list.
        /// </summary>
        public List<TouchLocation> Gestures
        {
            get
            {
                return this.gestures;
            }
        }

        /// <summary>
        /// Gets the scale matrix for our virtual output.
        /// </summary>
        public Matrix Scale
        {
            get
            {
                // The matrix is rebuilt lazily after ResetViewport flags it. The same matrix goes
                // to Demina so animated fighters share the scale.
                if (this.updateMatrix)
                {
                    this.CreateScaleMatrix();
                    Demina.AnimationPlayer.SetScreenScale(this.scaleMatrix);
                    this.updateMatrix = false;
                }
                return this.scaleMatrix;
            }
        }


        /// <summary>
        /// Gets the input translation value.
        /// </summary>
        public Vector2 InputTranslate
        {
            get
            {
                var viewport = graphicsDeviceManager.GraphicsDevice.Viewport;
                return new Vector2(viewport.X, graphicsDeviceManager.GraphicsDevice.Viewport.Y);
            }
        }


        /// <summary>
        /// Gets the input scale value.
        /// </summary>
        public Matrix InputScale
        {
            get
            {
                // Maps screen pixels back to 800×480. For example, with a 1200×720 viewport at x =
                // 40, a touch at (640,360) gives (600,360), then /1.5 gives (400,240).
                return Matrix.Invert(this.Scale);
            }
        }


        /// <summary>
        /// Prepare to draw.
        /// </summary>
        public void BeginDraw()
        {
            // Clearing the full back buffer first paints the bars outside the pillarboxed viewport
            // black.
            this.FullViewport();
            this.graphicsDeviceManager.GraphicsDevice.Clear(Color.Black);
            this.ResetViewport();
            this.graphicsDeviceManager.GraphicsDevice.Clear(Color.Black);
        }


        /// <summary>
        /// Process inputs and massage them into a form that is consistent with
        /// our virtual resolution.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            // Clear our previous gestures
            this.gestures.Clear();

            // Get all of the current touch input
            TouchCollection touches = TouchPanel.GetState();

            // Go through them
            foreach (TouchLocation tl in touches)
            {
                // Convert to our destination surface.
                var tloc = Vector2.Transform(tl.Position - this.InputTranslate, this.InputScale);
 

                // Same for the previous position if there is one
                TouchLocation prevLocCalc;
                // If there is no previous location, prevLocCalc keeps its default value, and that
                // state is copied into the new TouchLocation.
                tl.TryGetPreviousLocation(out prevLocCalc);

                
                var prevLoc = Vector2.Transform(prevLocCalc.Position - this.InputTranslate, this.InputScale);

                // Create a new touch location and add it to the collection
                var newTL = new TouchLocation(tl.Id, tl.State, tloc, prevLocCalc.State, prevLoc);
                this.gestures.Add(newTL);
            }
        }


        /// <summary>
        /// Scales a vector2 from our virtual resolution to the backbuffer.
        /// </summary>
        public Vector2 ScaleVector(Vector2 v)
        {
            // With a 1200×720 viewport, (100,50) becomes (150,75).
            return new Vector2(
                v.X * this.graphicsDeviceManager.GraphicsDevice.Viewport.Width / this.virtualWidth,
                v.Y * this.graphicsDeviceManager.GraphicsDevice.Viewport.Height / this.virtualHeight);
        }


        /// <summary>
        /// Creates the passepartout matrix.
        /// </summary>
        protected void CreateScaleMatrix()
        {
            // With a 1200×720 viewport both factors are 1.5. Width and height are scaled
            // separately, so a viewport of a different shape stretches the layout.
            scaleMatrix = Matrix.CreateScale(
              graphicsDeviceManager.GraphicsDevice.Viewport.Width / this.virtualWidth,
                graphicsDeviceManager.GraphicsDevice.Viewport.Height / this.virtualHeight,
                1);
        }


        /// <summary>
        /// Reset the viewport to the full backbuffer area.
        /// </summary>
        protected void FullViewport()
        {
            var viewport = new Viewport();
            viewport.Y = viewport.X = 0;
            viewport.Width = this.graphicsDeviceManager.PreferredBackBufferWidth;
            viewport.Height = this.graphicsDeviceManager.PreferredBackBufferHeight;
            this.graphicsDeviceManager.GraphicsDevice.Viewport = viewport;
        }


        /// <summary>
        /// Gets the aspect ratio of this device.
        /// </summary>
        protected float GetVirtualAspectRatio()
        {
            return this.virtualWidth / this.virtualHeight;
        }


        /// <summary>
        /// Set the viewport to an area where our output is based on the virtual resolution.
        /// </summary>
        protected void ResetViewport()
        {
            var targetAspectRatio = this.GetVirtualAspectRatio();

            // Figure out the largest area that fits in this resolution at the desired aspect ratio
            int width = this.graphicsDeviceManager.PreferredBackBufferWidth;
            int height = (int)(width / targetAspectRatio + .5f);

            // Pillarboxing applies only when the back buffer is wider than the virtual shape, so
            // the height for its full width would not fit. Otherwise the full viewport from
            // FullViewport stays.
            if (height > this.graphicsDeviceManager.PreferredBackBufferHeight)
            {
                height = this.graphicsDeviceManager.PreferredBackBufferHeight;

                // PillarBox
                width = (int)(height * targetAspectRatio + .5f);

                Viewport viewport = new Viewport();
                // Centres the viewport. For example, on 1280×720 the width is 720 × 800/480 + 0.5,
                // truncated to 1200, giving X = 640 - 600 = 40 and Y = 0.
                viewport.X = this.graphicsDeviceManager.PreferredBackBufferWidth / 2 - width / 2;
                viewport.Y = this.graphicsDeviceManager.PreferredBackBufferHeight / 2 - height / 2;
                viewport.Width = width;
                viewport.Height = height;
                viewport.MinDepth = 0;
                viewport.MaxDepth = 1;

                this.graphicsDeviceManager.GraphicsDevice.Viewport = viewport;
            }

            // Reset update matrix.
            this.updateMatrix = true;
        }
    }
}
