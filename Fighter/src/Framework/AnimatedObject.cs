/*
 * Extends the Demina animation player into a skeletal fighter with a position, speeds and a facing
 * direction. It looks up bones, their textures and their transformations by name within the
 * current animation. Update first moves the object by its speeds, kept inside a fixed field, and
 * then lets the base player advance the animation. The Draw overloads pass the stored position and
 * facing to the base draw routines, and GetMatrix builds the matching world transform. The string
 * constants are the bone and animation names used as lookup keys.
 */
using Android.Content.Res;
using Demina;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace Fighter.Framework
{	
	public abstract class AnimatedObject : AnimationPlayer
	{
		/// <summary>
		/// Bone names as they appear in the animation data; GetBone, GetTextureEntry and
		/// GetBoneTransformation compare these against Bone.Name.
		/// </summary>
		public const string HEAD = "head";
		public const string UP_TORSO = "up_torso";

		public const string LEFT_LOW_ARM = "left_low_arm";
		public const string LEFT_FIST = "left_fist";
		    
        public const string LEFT_UP_ARM = "left_up_arm";
		        
        public const string RIGHT_LOW_ARM = "right_low_arm";
        public const string RIGHT_FIST = "right_fist";
        public const string RIGHT_FOOT = "right_foot";
    
        public const string RIGHT_UP_ARM = "right_up_arm";
 
        public const string LEFT_LOW_LEG = "left_low_leg";
        public const string LEFT_FOOT = "left_foot";
    
        public const string LEFT_UP_LEG = "left_up_leg";
    
        public const string RIGHT_LOW_LEG = "right_low_leg";
        /// <summary>
        /// Holds the same string as RIGHT_FOOT, so both names resolve to the same bone.
        /// </summary>
        public const string RIGHT_LFOOT = "right_foot";
    
        public const string RIGHT_UP_LEG = "right_up_leg";
    
        
        public const string TORSO = "torso";
    	public const string SWORD = "sword";
        public const string SWORD2 = "sword2";
    	public const string HANDLE = "handle";

    	/// <summary>
    	/// Animation names used with StartAnimation and the named Draw overload; KICK selects the
    	/// animation called forward_punch.
    	/// </summary>
    	public const string WALK = "walk";
    	public const string STAND = "stand";
    	public const string SEAT = "seat";
    	public const string RIGHT_PUNCH = "punch";
    	public const string KICK = "forward_punch";
        
        /// <summary>
        /// Cached torso texture width; 0 means not yet found, so Width searches again on each read
        /// until it gets a nonzero value.
        /// </summary>
        private float width;

        /// <summary>
        /// Drawing origin of the skeleton; UpdatePosition keeps X within 20..780 and Y at most 200.
        /// </summary>
        public Vector2 Position { get; set; }
        public float YSpeed { get; set; }
        public float YAcc { get; set; }
        public float XAcc { get; set; }

        private float xspeed;
        public float XSpeed {
            get { return xspeed; }
            set {
                xspeed = value;
            }
        }
        
        private bool leftTurn;
        /// <summary>
        /// Facing direction; GetMatrix and the first two Draw overloads use it to mirror the figure
        /// horizontally.
        /// </summary>
        public bool TurnedLeft {
            get { return leftTurn; }
            set {
                if(!leftTurn && value == true) {
                    Position = new Vector2 (Position.X, Position.Y);
                }
                else if(leftTurn && value == false) {
                    Position = new Vector2 (Position.X, Position.Y);
                }
                leftTurn = value;
            }
        }
        
        /// <summary>
        /// Reads the width of the torso bone's texture bounds in the first keyframe of the current
        /// animation and caches it. If the animation has no torso bone, 0 is returned and the
        /// search repeats on the next read.
        /// </summary>
        public float Width {
            get {                 
                if(width != 0) {
                    return width;
                }
                
                Animation currentAnimation = Animations[CurrentAnimation];
                for (int i = 0; i < currentAnimation.Keyframes[0].UpdateOrderBones.Count; i++) {
                    foreach (Bone topBone in currentAnimation.Keyframes[0].UpdateOrderBones) {
                        if(topBone.Name == AnimatedObject.TORSO) {
                            width = currentAnimation.Textures[topBone.TextureIndex].TextureBounds.Location.Width;
                        }
                    }
                }
                return width;
            }
        }

   
        protected AnimatedObject() {
        }
	
	/// <summary>
	/// Resolves the bone by name, then indexes the current animation's texture list with that
	/// bone's TextureIndex; returns null when no bone has that name.
	/// </summary>
	public TextureEntry GetTextureEntry(string boneName) {
            var bone = GetBone(boneName);
            if (bone != null) {
                Animation currentAnimation = Animations[CurrentAnimation];
                return currentAnimation.Textures[bone.TextureIndex];
            }
            return null;
        }

        /// <summary>
        /// Searches the first keyframe's bones in update order and returns the first one whose name
        /// matches, or null.
        /// </summary>
        public Bone GetBone(string name) {
        	Animation currentAnimation = Animations[CurrentAnimation];
            for (int i = 0; i < currentAnimation.Keyframes[0].UpdateOrderBones.Count; i++) {
                foreach (Bone topBone in currentAnimation.Keyframes[0].UpdateOrderBones) {
                    if(topBone.Name == name) {
                        return topBone;
                    }
                }
            }
            return null;
        }  
        
        /// <summary>
        /// Finds the bone's index in the current keyframe's bone list and returns the
        /// transformation at that same index, treating BoneTransformations as parallel to that
        /// list. An unknown name yields a default BoneTransformation, not null.
        /// </summary>
        public BoneTransformation GetBoneTransformation(string name) {
            for(int i = 0; i < Animations[CurrentAnimation].Keyframes[0].Bones.Count; i ++) {
                Bone bone = Animations[CurrentAnimation].Keyframes[currentKeyframeIndex].Bones[i];
                if(bone.Name == name) {
                    return BoneTransformations[i];
                }
            }
            return new BoneTransformation();
        }
        
      

        /// <summary>
        /// Facing left is XORed with the keyframe's own horizontal flip, so a left-facing object on
        /// a flipped keyframe cancels out to an X scale of 1. The matrix scales each axis by 1 or
        /// -1 and then translates to Position.
        /// </summary>
        public Matrix GetMatrix() {

            Animation currentAnimation = Animations[CurrentAnimation];
            bool flipHorizontal = TurnedLeft ^ currentAnimation.Keyframes[currentKeyframeIndex].FlipHorizontally;
            bool flipVertical = currentAnimation.Keyframes[currentKeyframeIndex].FlipVertically;

            return Matrix.CreateScale((!flipHorizontal ? 1 : -1), (!flipVertical ? 1 : -1), 1) * Matrix.CreateRotationZ(0) * Matrix.CreateTranslation(Position.X, Position.Y, 0) * (Matrix.Identity);
        }

       
        /// <summary>
        /// Draws at the stored position and facing, with no vertical flip, zero rotation and unit
        /// scale; screenScale comes from the base player.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Color c) {
            Draw(spriteBatch, Position, TurnedLeft, false, 0, c, Vector2.One, screenScale);
        }
        
        public void Draw(SpriteBatch spriteBatch) {
            Draw(spriteBatch, Position, TurnedLeft, false, 0, Color.White, Vector2.One, screenScale);
        }
        
        /// <summary>
        /// Draws the named animation at an explicit position; Position and TurnedLeft are not used
        /// here.
        /// </summary>
        public void Draw(string animName, SpriteBatch spriteBatch, Vector2 pos, Color c) {
            DrawAnimation(animName, spriteBatch, pos, c, Vector2.One, screenScale);
        }
        
       
        
        /// <summary>
        /// Speeds are in position units per millisecond of game time. X is clamped to 20..780, and
        /// Y only from above at 200. For example, X 770 with XSpeed 0.5 over 33 ms gives 786.5,
        /// which is clamped to 780. Nothing is written when both speeds are zero.
        /// </summary>
        private void UpdatePosition(GameTime gameTime) {            
            if(XSpeed != 0 || YSpeed != 0) {
                float xpos = Position.X + (float) (XSpeed * gameTime.ElapsedGameTime.TotalMilliseconds);
                if(xpos > 780) {
                    xpos = 780;
                }
                if(xpos < 20) {
                    xpos = 20;
                }
                
                float ypos = Position.Y + (float) (YSpeed * gameTime.ElapsedGameTime.TotalMilliseconds);
                if(ypos > 200) {
                    ypos = 200;
                }
                
                
                Position = new Vector2 (xpos, ypos);
            }
        }
        
        public override bool Update(GameTime gameTime)        
        {           
            // The position moves before the base player advances the animation, and the base
            // result is returned unchanged.
            UpdatePosition(gameTime);            
                
            return base.Update(gameTime);
        }
        
	}
}
