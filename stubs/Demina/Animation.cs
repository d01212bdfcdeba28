// Stand-in for the Demina skeletal animation library, which no registry serves: the data types
// that AnimationPlayer plays and AnimationLoader reads. Written from this game's callers.
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Demina
{
    /// <summary>
    /// One bone of a keyframe. Position and Rotation are relative to the parent bone (ParentIndex
    /// -1 for a root); the bone's texture is drawn centred on the bone's origin.
    /// </summary>
    public class Bone
    {
        public string Name { get; set; }
        public int ParentIndex { get; set; }
        public int TextureIndex { get; set; }
        public Vector2 Position { get; set; }
        public float Rotation { get; set; }
    }

    public class Keyframe
    {
        public int FrameNumber { get; set; }
        public bool FlipHorizontally { get; set; }
        public bool FlipVertically { get; set; }

        /// <summary>
        /// Bones in drawing order; every keyframe of an animation lists the same bones in the same order.
        /// </summary>
        public List<Bone> Bones { get; } = new List<Bone>();

        /// <summary>
        /// The same bones, each after its parent.
        /// </summary>
        public List<Bone> UpdateOrderBones { get; } = new List<Bone>();
    }

    public class TextureBounds
    {
        public Rectangle Location { get; set; }
        public Vector2 Origin { get; set; }
    }

    public class TextureEntry
    {
        public Texture2D Texture { get; set; }
        public TextureBounds TextureBounds { get; set; }
    }

    /// <summary>
    /// Keyframes at frame numbers played at FrameRate frames a second; a looping animation starts
    /// over after its last keyframe, any other holds it.
    /// </summary>
    public class Animation
    {
        public int FrameRate { get; set; }
        public bool Loop { get; set; }
        public List<Keyframe> Keyframes { get; } = new List<Keyframe>();
        public List<TextureEntry> Textures { get; } = new List<TextureEntry>();

        public int EndFrame
        {
            get { return Keyframes[Keyframes.Count - 1].FrameNumber; }
        }
    }

    /// <summary>
    /// Where a bone is, in the character's own space, at the moment played.
    /// </summary>
    public class BoneTransformation
    {
        public Vector2 Position { get; set; }
        public float Rotation { get; set; }
    }
}
