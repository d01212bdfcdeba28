/*
 * A character whose standing state is set to the Bag variant and entered at construction;
 * FolderName gives "Bag", and GetName returns no texture.
 */
using Fighter.FighterState;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Fighter.Characters
{
    internal class Bag : BasicCharacter
    {
        public Bag(ContentManager content, bool r)
            : base(content, r)
        {
	        states[CharacterState.Standing] = new FighterState.Bag.Stand(this);
	        ForceStand();
        }

        protected override string FolderName
        {
	        get { return "Bag"; }
        }

        public override Texture2D GetName()
        {
	        return null;
        }
    }
}
