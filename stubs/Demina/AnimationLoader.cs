// Stand-in for AndroidDemina's loader: reads an animation from the app's Assets
// (folder/name.anim, a small XML file) and its bone textures through the ContentManager.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content.Res;
using Demina;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace AndroidDemina
{
    public static class AnimationLoader
    {
        private static AssetManager assets;
        private static ContentManager content;
        private static readonly Dictionary<string, Animation> loaded = new Dictionary<string, Animation>();

        public static void SetAssets(AssetManager a)
        {
            assets = a;
        }

        public static void SetContent(ContentManager c)
        {
            content = c;
        }

        /// <summary>
        /// Forgets the animations read so far, so their textures are taken again from the content manager.
        /// </summary>
        public static void InitTextures()
        {
            loaded.Clear();
        }

        /// <summary>
        /// An animation is read once; players share it, each keeping its own place in it.
        /// </summary>
        public static Animation LoadAnimation(string folder, string name)
        {
            string path = folder + "/" + name + ".anim";
            Animation animation;
            if (loaded.TryGetValue(path, out animation))
            {
                return animation;
            }
            XElement root;
            using (Stream s = assets.Open(path))
            {
                root = XElement.Load(s);
            }
            animation = new Animation { FrameRate = (int)root.Attribute("FrameRate"), Loop = (bool?)root.Attribute("Loop") ?? false };
            foreach (XElement t in root.Elements("Texture"))
            {
                Texture2D texture = content.Load<Texture2D>((string)t.Attribute("Name"));
                var bounds = new TextureBounds { Location = texture.Bounds, Origin = new Vector2(texture.Width / 2f, texture.Height / 2f) };
                animation.Textures.Add(new TextureEntry { Texture = texture, TextureBounds = bounds });
            }
            foreach (XElement k in root.Elements("Keyframe"))
            {
                var keyframe = new Keyframe { FrameNumber = (int)k.Attribute("Frame") };
                foreach (XElement b in k.Elements("Bone"))
                {
                    keyframe.Bones.Add(new Bone
                    {
                        Name = (string)b.Attribute("Name"),
                        ParentIndex = (int)b.Attribute("Parent"),
                        TextureIndex = (int)b.Attribute("Texture"),
                        Position = new Vector2((float)b.Attribute("X"), (float)b.Attribute("Y")),
                        Rotation = (float)b.Attribute("R")
                    });
                }
                keyframe.UpdateOrderBones.AddRange(keyframe.Bones.OrderBy(b => Depth(keyframe, b)));
                animation.Keyframes.Add(keyframe);
            }
            loaded[path] = animation;
            return animation;
        }

        private static int Depth(Keyframe keyframe, Bone bone)
        {
            return bone.ParentIndex < 0 ? 0 : 1 + Depth(keyframe, keyframe.Bones[bone.ParentIndex]);
        }
    }
}
