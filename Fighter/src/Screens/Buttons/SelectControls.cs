/*
 * Runs the horizontally scrolling character strip on the select screen through one shared
 * instance. Init builds the static PlayerButton list once: a slot for the base fighter and one for
 * each enemy of levels 1 to 18, spaced 160 units apart. It then selects the persisted character
 * and scrolls it to the centre. UpdateInput handles taps and drags, and a drag leaves a speed that
 * Update spends, with friction, once the finger lifts. Both keep every button's Offset moving with
 * the strip. Reset makes the next Init rebuild the list.
 */
using Fighter.Characters;
using Fighter.Framework;
using Fighter.Screens;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace Fighter.Screens.Buttons
{
    internal class SelectControls
    {
        private static SelectControls instance;
        
        /// <summary>
        /// Id of the touch that began the current gesture; set to 0 when that touch is released.
        /// </summary>
        private int touchId;
        private float touchMove;
        private float offset;
        private float speed;
        /// <summary>
        /// True while the tracked touch is dragging; Update applies no glide while it is set.
        /// </summary>
        private bool move;
        
        private bool initialized;
        /// <summary>
        /// X of slot 0; slot i sits at currentX + 160·i, so slot 18 is at 3010.
        /// </summary>
        private float currentX = 130;
        
        public SelectControls() {   
        }
        
        public static SelectControls GetInstance() {
            if(instance == null) {
                instance = new SelectControls();
            }
            return instance;
        }
        
        public void Init() {
            if(!initialized) {
                PlayerButton.all.Clear();

                Texture2D normalState = BaseScreen.Content.Load<Texture2D>("Controls/playerBtn");
                // The same asset is passed as both textures, so a selected slot and an unselected
                // slot share a background image.
                Texture2D disabled = BaseScreen.Content.Load<Texture2D>("Controls/playerBtn");

                PlayerButton.AddButton(new Karate(MainGame.GetInstance().GetContent(), true), 
                                       normalState, disabled, new Vector2(currentX, 150), 0);
                
                for (int i = 1; i <= 18; i ++) {            
                    Level l = Level.GetLevel(i);
                    PlayerButton.AddButton(l.Enemy,
                                       normalState, disabled, 
                                       new Vector2(currentX + 160 * i, 150), i);
                }
                initialized = true;
                SetCurrent();     
                ScrollToCurrent();  
            }
        }
        
        public void Reset() {
            initialized = false;
        }
        
        public void Refresh() {
            foreach(PlayerButton pb in PlayerButton.all) {
                pb.Refresh();
            }
            SetCurrent();
            ScrollToCurrent();
        }
        
        /// <summary>
        /// Selects the first slot whose character type equals the persisted character and stops
        /// there.
        /// </summary>
        public void SetCurrent() {
            foreach(PlayerButton pb in PlayerButton.all) {
                pb.Offset += offset;
                if(pb.Character.GetCharacterType() == PersistedState.GetCharacter()) {
                    pb.Select();
                    break;
                }
            }
        }
        
        /// <summary>
        /// Centres the selected slot at x 400: offset becomes 400 minus its fixed X, so slot 2 at
        /// 450 gives -50. That offset is applied to every button, and any glide stops. If no slot
        /// is selected, the previous offset is reapplied.
        /// </summary>
        public void ScrollToCurrent() {
            foreach(PlayerButton pb in PlayerButton.all) {
                if(pb.Selected) {
                    offset = 400 - pb.Position.X;
                    speed = 0.0f;
                    break;
                }
            }
            foreach(PlayerButton pb in PlayerButton.all) {
                pb.Offset = offset;
            }                
        }
        
        public void Draw(SpriteBatch sp) {
            foreach(PlayerButton pb in PlayerButton.all) {
                pb.Draw(sp);
            }
        }

        /// <summary>
        /// Each frame the strip moves by speed times the elapsed milliseconds, and it stops once
        /// the first slot passes x 400 or the last passes x 300. Otherwise friction of 2e-8 per
        /// millisecond pulls speed toward zero. For example, at 0.0001 over a 16 ms frame the strip
        /// moves 0.0016 units and speed falls by 3.2e-7.
        /// </summary>
        public void Update(GameTime gt) {
            if (speed != 0 && !move) {
                offset += speed*gt.ElapsedGameTime.Milliseconds; 
                foreach (PlayerButton pb in PlayerButton.all) {
                    pb.Offset += speed*gt.ElapsedGameTime.Milliseconds;
                }
                // Motion stops once the first slot passes x 400 or the last slot passes x 300.
                if (!(PlayerButton.all[0].Offset + PlayerButton.all[0].Position.X < 400  && 
                    PlayerButton.all[PlayerButton.all.Count - 1].Offset + PlayerButton.all[PlayerButton.all.Count - 1].Position.X > 300)) {
                    speed = 0.0f;
                    return;
                }
                // dir has the opposite sign to speed, so each step shrinks its magnitude, and the
                // check below sets it to 0 rather than letting it reverse.
                int dir = 1;
                if (speed > 0) {
                    dir = -1;
                }
                speed += dir * 0.00000002f * gt.ElapsedGameTime.Milliseconds;
                if (dir < 0 && speed < 0 ||
                    dir > 0 && speed > 0) {
                    speed = 0.0f;
                }
            }
        }

        /// <summary>
        /// A press stops the glide, records the touch id and offers the touch to each slot until
        /// one handles it. Only release and move events from that same touch end or drive a drag.
        /// </summary>
        public void UpdateInput(TouchLocation touchLocation) {
            if (touchLocation.State == TouchLocationState.Pressed) {
                touchId = touchLocation.Id;
                speed = 0.0f;
                touchMove = 0.0f;
                move = false;
                foreach (PlayerButton pb in PlayerButton.all) {
                    if (pb.OnEvent(touchLocation)) {
                        break;
                    }
                }
            }
            if (touchId == touchLocation.Id && touchLocation.State == TouchLocationState.Released) {
                move = false;
                touchId = 0;
            }
            if (touchId == touchLocation.Id && touchLocation.State == TouchLocationState.Moved) {
                move = true;
                TouchLocation prevLocation;
                if (touchLocation.TryGetPreviousLocation(out prevLocation)) {
                    touchMove = touchLocation.Position.X - prevLocation.Position.X;
                    // A drag is ignored when it would pull past an end. Rightward drags stop once
                    // slot 0 is at or past x 400, and leftward drags stop once the last slot is at
                    // or before x 300.
                    if (touchMove != 0 &&
                        !((PlayerButton.all[0].Offset + PlayerButton.all[0].Position.X >= 400 && touchMove > 0) ||
                        (PlayerButton.all[PlayerButton.all.Count - 1].Offset + PlayerButton.all[PlayerButton.all.Count - 1].Position.X <= 300 && touchMove < 0))) {
                        // Speed is the frame's movement divided by 700, capped at 0.0001 with its
                        // sign kept. A 35-unit move gives 0.05 and is capped, so only moves under
                        // 0.07 units stay below the cap.
                        speed = touchMove / 700;
                        if (Math.Abs(speed) > 0.0001) {
                            speed = 0.0001f;
                            if (touchMove < 0) {
                                speed *= -1;
                            }
                        }
                        // offset holds this move's delta, and each button shifts by half of it.
                        offset = touchMove;
                        foreach (PlayerButton pb in PlayerButton.all) {
                            pb.Offset += offset / 2;
                        }
                    }
                }
            }
        }
    }
}
