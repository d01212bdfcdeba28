/*
 * Builds a fighter that only ever shows one clip. LoadAnimations registers the Intro STAND
 * animation under every animation key the fighter uses and then starts STAND, so the same frames
 * play whichever state runs. The constructor triggers this loading itself through the game's
 * shared content. CreateByType never produces this class.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Fighter.Framework;
using Fighter.FighterState;
using AndroidDemina;

namespace Fighter.Characters
{
    class Intro : BasicCharacter
    {
        /// <summary>
        /// Passes the shared ContentManager, though LoadAnimations loads through AnimationLoader
        /// and does not read its argument.
        /// </summary>
        public Intro(ContentManager content, bool r)
            : base(content, r)
		{
            LoadAnimations(Fighter.Framework.MainGame.GetInstance().GetContent());
		}


        public override void LoadAnimations(ContentManager content)
        {
            AddAnimation(STAND, AndroidDemina.AnimationLoader.LoadAnimation("Intro", STAND));
            AddAnimation(RIGHT_PUNCH, AndroidDemina.AnimationLoader.LoadAnimation("Intro", STAND));
            AddAnimation(WALK, AndroidDemina.AnimationLoader.LoadAnimation("Intro", STAND));
            AddAnimation(SEAT, AndroidDemina.AnimationLoader.LoadAnimation("Intro", STAND));
            AddAnimation(SEAT, AndroidDemina.AnimationLoader.LoadAnimation("Intro", STAND));
            AddAnimation("seat_punch", AndroidDemina.AnimationLoader.LoadAnimation("Intro", STAND));
            AddAnimation("seat_hit", AndroidDemina.AnimationLoader.LoadAnimation("Intro", STAND));
            AddAnimation(KICK, AndroidDemina.AnimationLoader.LoadAnimation("Intro", STAND));
            AddAnimation("hit", AndroidDemina.AnimationLoader.LoadAnimation("Intro", STAND));
            AddAnimation("jump", AndroidDemina.AnimationLoader.LoadAnimation("Intro", STAND));
            AddAnimation("high_punch", AndroidDemina.AnimationLoader.LoadAnimation("Intro", STAND));
            AddAnimation("walk_back", AndroidDemina.AnimationLoader.LoadAnimation("Intro", STAND));
            AddAnimation("low_punch", AndroidDemina.AnimationLoader.LoadAnimation("Intro", STAND));
            AddAnimation("out", AndroidDemina.AnimationLoader.LoadAnimation("Intro", STAND));
            AddAnimation("head_block", AndroidDemina.AnimationLoader.LoadAnimation("Intro", STAND));
            AddAnimation("torso_block", AndroidDemina.AnimationLoader.LoadAnimation("Intro", STAND));
            AddAnimation("low_block", AndroidDemina.AnimationLoader.LoadAnimation("Intro", STAND));


            // Starts the stand clip only after every key has been registered.
            StartAnimation(STAND, true);
        }

    }
}
