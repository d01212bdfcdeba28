/*
 * Declares a screen class with no state that, unlike the BaseScreen screens, has no Draw, Update
 * or input methods.
 */
using CoreFighterLibrary.Controls.Button;
using Fighter.Characters;
using Fighter.Controls;
using Fighter.Efects;
using Fighter.Framework;
using Fighter.Indicators;
using Fighter.Screens.Buttons;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Fighter.Screens
{
    /// <summary>
    /// Empty placeholder screen type.
    /// </summary>
    class PlayScreen
    {

        
        /// <summary>
        /// Sets nothing, so a new instance holds no state.
        /// </summary>
        public PlayScreen()
        {

        }

    }
}
