/*
 * A character slot on the select screen. Each button pairs a character with background textures,
 * and every button lives in the static list that SelectControls fills and scrolls. Draw computes
 * the slot's rectangle from position plus Offset, and IsInRange tests touches against the
 * rectangle stored by the most recent Draw. Selecting a slot makes it the only selected one,
 * replaces player one when the character type differs and persists that choice. Refresh enables a
 * slot by comparing its number with the last unlocked level.
 */
using Android.Content.Res;
using Fighter.Characters;
using Fighter.Framework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace Fighter.Screens.Buttons
{
	internal class PlayerButton : BaseButton
	{
        /// <summary>
        /// Shared by every slot; OnEvent walks it to unselect the previous choice, and
        /// SelectControls rebuilds it in Init.
        /// </summary>
        public static List<PlayerButton> all = new List<PlayerButton>();
        /// <summary>
        /// An opaque grey tint (alpha 255) for unselected and locked slots.
        /// </summary>
        public static Color greyTint = new Color(150, 150, 150, 255);
        
        private bool selected;
        private BasicCharacter character;
        private float offset;
        /// <summary>
        /// Top-left of the background as placed by the latest Draw; IsInRange reads it, so hit
        /// tests follow the scrolled position.
        /// </summary>
        private Vector2 drawBkgPos;
        private int number;
        
        /// <summary>
        /// A single locked texture shared by every slot; it is reloaded on each AddButton and
        /// cleared by ResetTexture.
        /// </summary>
        private static Texture2D lockedTxt;
        
        public PlayerButton(BasicCharacter bc, Texture2D t, Texture2D t2, Vector2 p, int n):base(t, t2, p, null, null) 
        {
            character = bc;
            number = n;
        }
        
        public Vector2 Position {
            get { return position; }
        }
        
        public bool Selected {
            get { return selected; }
        }
        
        public BasicCharacter Character {
            get { return character; }
        }
        
        /// <summary>
        /// This is the horizontal scroll shift that SelectControls adds to the fixed position when
        /// drawing and hit testing.
        /// </summary>
        public float Offset {
            get { return offset; }
            set { offset = value; }
        }
        
        /// <summary>
        /// Clears the static locked texture along with this slot's own two textures, so the effect
        /// reaches every slot.
        /// </summary>
        public void ResetTexture() {
            lockedTxt = null;
            texture2 = null;
            texture = null;
        }
        
        public static void AddButton(BasicCharacter bc, Texture2D t, Texture2D t2, Vector2 p, int n) {
            all.Add(new PlayerButton(bc, t, t2, p, n));
            lockedTxt = MainGame.GetInstance().GetContent().Load<Texture2D>("Controls/playerBtn2");
        }
        
        public int GetNumber() {
            return number;
        }
        
        /// <summary>
        /// Player one is replaced only when none exists or its type differs, so choosing the same
        /// fighter again keeps the current instance and does not write the setting.
        /// </summary>
        public void Select() {
            selected = true;
            if(MainGame.GetInstance().GetPlayer1() == null || 
               MainGame.GetInstance().GetPlayer1().GetCharacterType() != character.GetCharacterType()) {
                MainGame.GetInstance().SetPlayer1(BasicCharacter.CreateByType(character.GetCharacterType()));
                PersistedState.SetCharacter((int)character.GetCharacterType());
            }   
        }
        
        public void Unselect() {
            selected = false;
        }
        
        /// <summary>
        /// Restarts the stand animation. A slot is enabled when its number is below the last
        /// unlocked level, or for any slot once the game is finished. For example, with 3 as the
        /// last unlocked level, slots 0 through 2 are playable.
        /// </summary>
        public void Refresh() {
            character.StartAnimation(AnimatedObject.STAND, true);    
            enabled = (number < PersistedState.GetLastUnlocked() || PersistedState.IsGameFinished());
        }
        
        /// <summary>
        /// The background is centred on position shifted by Offset and lowered 27 units, while the
        /// character is drawn 5 units below position. Each call begins and ends its own sprite
        /// batch with the manager's scale matrix.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch) {
            Vector2 drawPos = new Vector2( position.X + offset, position.Y + 5);
            drawBkgPos = new Vector2(position.X + offset - texture.Width / 2, position.Y  - texture.Height / 2 + 27);                                           
            
            spriteBatch.Begin(SpriteSortMode.Immediate,
                             null, null, null, null, null, MainGame.GetInstance().Manager.Scale);
            
            // There are three looks. An enabled but unselected slot is grey, a selected one uses
            // texture2 in white, and a locked one uses lockedTxt in grey. The character is drawn
            // only when the slot is enabled, tinted grey only in the unselected case.
            Color textureColor = Color.White;
            if(!selected && enabled ) {  
                textureColor = greyTint;
                spriteBatch.Draw(texture, drawBkgPos, null, textureColor, 0.0f ,Vector2.Zero, 1f, SpriteEffects.None, 0.0f);
            }
            else if(enabled) {
                spriteBatch.Draw(texture2, drawBkgPos, null, Color.White, 0.0f ,Vector2.Zero, 1f, SpriteEffects.None, 0.0f);
            }
            else {
                spriteBatch.Draw(lockedTxt, drawBkgPos, null, greyTint, 0.0f ,Vector2.Zero, 1f, SpriteEffects.None, 0.0f);
            }   
            
            spriteBatch.End();
            
            if(enabled) {
                character.Draw(AnimatedObject.STAND, spriteBatch, drawPos, textureColor);
            }
            
            if(selected) {
                DrawCharacterName(spriteBatch, character.GetName());
            }
        }
        
        /// <summary>
        /// Places the name image with its left edge at 420 minus half its width, 10 units from the
        /// top, in a separate scaled batch.
        /// </summary>
        private void DrawCharacterName(SpriteBatch sp, Texture2D t) {
            sp.Begin(SpriteSortMode.Immediate,
                             null, null, null, null, null, MainGame.GetInstance().Manager.Scale);
            sp.Draw(t, new Vector2(420 - t.Width / 2, 10), Color.White);
            sp.End();  
            
        }

        public override bool OnEvent(TouchLocation gesture) {    
            if(enabled &&IsInRange(gesture))
            {
                // While ads are enabled, slots numbered 16 and above accept the touch but change
                // nothing.
                if (MainGame.GetInstance().AdsEnabled && number >= 16) { 
                    return true;
                }   

                // Unselects the first other selected slot found, after which Select marks this
                // one.
                foreach(PlayerButton pb in all) {
                    if(pb.Selected && pb != this) {
                        pb.Unselect();
                        break;
                    }
                }
                Select();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Uses the background rectangle from the last Draw, with the same inclusive left and top
        /// and exclusive right and bottom edges as the other buttons.
        /// </summary>
        protected override bool IsInRange(TouchLocation gesture) {
            return gesture.Position.X - drawBkgPos.X < texture.Width 
                    && gesture.Position.X >= drawBkgPos.X
                    && gesture.Position.Y - drawBkgPos.Y < texture.Height
                    && gesture.Position.Y >= drawBkgPos.Y;
        }

	}
}
