// Stand-in for Demina's AnimationPlayer: plays one animation of a set at a time, blends between
// them and draws the bones. Written from this game's callers.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Demina
{
    public class AnimationPlayer
    {
        protected static Matrix screenScale = Matrix.Identity;

        protected Dictionary<string, Animation> animations = new Dictionary<string, Animation>();

        /// <summary>
        /// Index into the Keyframes of CurrentAnimation: the last keyframe at or before the frame played.
        /// </summary>
        protected int currentKeyframeIndex;

        private string currentAnimation;
        private long ticks;

        private string transitionTarget;
        private double transitionSeconds;
        private double transitionElapsed;
        private Vector2[] fromPositions;
        private float[] fromRotations;

        private Vector2[] positions = new Vector2[0];
        private float[] rotations = new float[0];

        public BoneTransformation[] BoneTransformations { get; private set; } = new BoneTransformation[0];

        public Dictionary<string, Animation> Animations
        {
            get { return animations; }
        }

        /// <summary>
        /// While a transition blends, this still names the animation it started from.
        /// </summary>
        public string CurrentAnimation
        {
            get { return currentAnimation; }
            set { ForceAnimationSwitch(value); }
        }

        public int CurrentKeyframeIndex
        {
            get { return currentKeyframeIndex; }
        }

        /// <summary>
        /// The frame number played in the current animation.
        /// </summary>
        public int CurrentKeyframe
        {
            get { return currentAnimation == null ? 0 : (int)Frame(animations[currentAnimation], ticks); }
        }

        public bool IsLastFrame
        {
            get { return currentAnimation != null && CurrentKeyframe >= animations[currentAnimation].EndFrame; }
        }

        public static void SetScreenScale(Matrix m)
        {
            screenScale = m;
        }

        /// <summary>
        /// A name added again replaces the animation it had.
        /// </summary>
        public void AddAnimation(string name, Animation animation)
        {
            animations[name] = animation;
        }

        public void StartAnimation(string name)
        {
            StartAnimation(name, false);
        }

        /// <summary>
        /// Keeps playing when the animation is already on, unless a restart is allowed.
        /// </summary>
        public void StartAnimation(string name, bool allowRestart)
        {
            if (allowRestart || name != currentAnimation || transitionTarget != null)
            {
                ForceAnimationSwitch(name);
            }
        }

        public void ForceAnimationSwitch(string name)
        {
            transitionTarget = null;
            currentAnimation = name;
            ticks = 0;
            Pose(animations[name], 0);
        }

        /// <summary>
        /// Blends from the pose shown into the first keyframe of the named animation over the given
        /// seconds; the named animation becomes current when the blend ends.
        /// </summary>
        public void TransitionToAnimation(string name, float seconds)
        {
            if (currentAnimation == null || seconds <= 0)
            {
                ForceAnimationSwitch(name);
                return;
            }
            fromPositions = (Vector2[])positions.Clone();
            fromRotations = (float[])rotations.Clone();
            transitionTarget = name;
            transitionSeconds = seconds;
            transitionElapsed = 0;
        }

        /// <summary>
        /// True when the current animation has played to its end; a looping one never does.
        /// </summary>
        public virtual bool Update(GameTime gameTime)
        {
            if (transitionTarget != null)
            {
                transitionElapsed += gameTime.ElapsedGameTime.TotalSeconds;
                if (transitionElapsed >= transitionSeconds)
                {
                    ForceAnimationSwitch(transitionTarget);
                }
                else
                {
                    Blend((float)(transitionElapsed / transitionSeconds));
                }
                return false;
            }
            if (currentAnimation == null)
            {
                return false;
            }
            Animation animation = animations[currentAnimation];
            ticks += gameTime.ElapsedGameTime.Ticks;
            double frame = Frame(animation, ticks);
            Pose(animation, frame);
            return !animation.Loop && frame >= animation.EndFrame;
        }

        public void Draw(SpriteBatch spriteBatch, Vector2 position, bool flipH, bool flipV, float rotation, Color color, Vector2 scale, Matrix screenScale)
        {
            if (currentAnimation == null)
            {
                return;
            }
            Animation animation = animations[currentAnimation];
            Keyframe keyframe = animation.Keyframes[currentKeyframeIndex];
            DrawBones(spriteBatch, animation, keyframe, BoneTransformations, position, flipH ^ keyframe.FlipHorizontally,
                flipV ^ keyframe.FlipVertically, rotation, color, scale, screenScale);
        }

        /// <summary>
        /// Draws the named animation as it plays by the clock, whatever the player's own animation is.
        /// </summary>
        public void DrawAnimation(string name, SpriteBatch spriteBatch, Vector2 position, Color color, Vector2 scale, Matrix screenScale)
        {
            Animation animation = animations[name];
            int k;
            Vector2[] p;
            float[] r;
            BoneTransformation[] pose = Pose(animation, Frame(animation, Environment.TickCount64 * TimeSpan.TicksPerMillisecond), out k, out p, out r);
            Keyframe keyframe = animation.Keyframes[k];
            DrawBones(spriteBatch, animation, keyframe, pose, position, keyframe.FlipHorizontally, keyframe.FlipVertically, 0, color, scale, screenScale);
        }

        private static double Frame(Animation animation, long ticks)
        {
            double frame = ticks * (double)animation.FrameRate / TimeSpan.TicksPerSecond;
            if (animation.Loop && animation.EndFrame > 0)
            {
                return frame % animation.EndFrame;
            }
            return Math.Min(frame, animation.EndFrame);
        }

        private void Pose(Animation animation, double frame)
        {
            BoneTransformations = Pose(animation, frame, out currentKeyframeIndex, out positions, out rotations);
        }

        /// <summary>
        /// The pose at a frame: between the keyframes around it, each bone's position and rotation
        /// go linearly from one to the next.
        /// </summary>
        private static BoneTransformation[] Pose(Animation animation, double frame, out int k, out Vector2[] positions, out float[] rotations)
        {
            k = 0;
            while (k + 1 < animation.Keyframes.Count && animation.Keyframes[k + 1].FrameNumber <= frame)
            {
                k++;
            }
            Keyframe a = animation.Keyframes[k];
            positions = LocalPositions(a);
            rotations = LocalRotations(a);
            if (k + 1 < animation.Keyframes.Count)
            {
                Keyframe b = animation.Keyframes[k + 1];
                float t = (float)((frame - a.FrameNumber) / (b.FrameNumber - a.FrameNumber));
                Lerp(positions, rotations, LocalPositions(b), LocalRotations(b), t);
            }
            return World(a, positions, rotations);
        }

        private void Blend(float t)
        {
            Keyframe target = animations[transitionTarget].Keyframes[0];
            positions = (Vector2[])fromPositions.Clone();
            rotations = (float[])fromRotations.Clone();
            if (target.Bones.Count == positions.Length)
            {
                Lerp(positions, rotations, LocalPositions(target), LocalRotations(target), t);
            }
            BoneTransformations = World(animations[currentAnimation].Keyframes[currentKeyframeIndex], positions, rotations);
        }

        private static void Lerp(Vector2[] positions, float[] rotations, Vector2[] toPositions, float[] toRotations, float t)
        {
            for (int i = 0; i < positions.Length; i++)
            {
                positions[i] = Vector2.Lerp(positions[i], toPositions[i], t);
                rotations[i] += MathHelper.WrapAngle(toRotations[i] - rotations[i]) * t;
            }
        }

        private static Vector2[] LocalPositions(Keyframe keyframe)
        {
            return keyframe.Bones.ConvertAll(b => b.Position).ToArray();
        }

        private static float[] LocalRotations(Keyframe keyframe)
        {
            return keyframe.Bones.ConvertAll(b => b.Rotation).ToArray();
        }

        /// <summary>
        /// Places each bone in the character's space, after its parent.
        /// </summary>
        private static BoneTransformation[] World(Keyframe keyframe, Vector2[] positions, float[] rotations)
        {
            var world = new BoneTransformation[positions.Length];
            foreach (Bone bone in keyframe.UpdateOrderBones)
            {
                int i = keyframe.Bones.IndexOf(bone);
                var bt = new BoneTransformation { Position = positions[i], Rotation = rotations[i] };
                if (bone.ParentIndex >= 0)
                {
                    BoneTransformation parent = world[bone.ParentIndex];
                    bt.Position = parent.Position + Vector2.Transform(positions[i], Matrix.CreateRotationZ(parent.Rotation));
                    bt.Rotation += parent.Rotation;
                }
                world[i] = bt;
            }
            return world;
        }

        private static void DrawBones(SpriteBatch spriteBatch, Animation animation, Keyframe keyframe, BoneTransformation[] pose, Vector2 position,
            bool flipH, bool flipV, float rotation, Color color, Vector2 scale, Matrix screenScale)
        {
            SpriteEffects effects = (flipH ? SpriteEffects.FlipHorizontally : SpriteEffects.None) | (flipV ? SpriteEffects.FlipVertically : SpriteEffects.None);
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, null, null, null, screenScale);
            for (int i = 0; i < keyframe.Bones.Count; i++)
            {
                Bone bone = keyframe.Bones[i];
                if (bone.TextureIndex < 0)
                {
                    continue;
                }
                TextureEntry entry = animation.Textures[bone.TextureIndex];
                Vector2 p = pose[i].Position;
                float r = pose[i].Rotation;
                if (flipH)
                {
                    p.X = -p.X;
                    r = -r;
                }
                if (flipV)
                {
                    p.Y = -p.Y;
                    r = -r;
                }
                p = position + Vector2.Transform(p * scale, Matrix.CreateRotationZ(rotation));
                spriteBatch.Draw(entry.Texture, p, entry.TextureBounds.Location, color, r + rotation, entry.TextureBounds.Origin, scale, effects, 0);
            }
            spriteBatch.End();
        }
    }
}
