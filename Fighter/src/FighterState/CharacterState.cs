/*
 * States a fighter can be in, numbered implicitly from 0. Shadow's constructor uses six of the
 * attack members as keys when it installs its own attack states.
 */
using Microsoft.Xna.Framework;

namespace Fighter.FighterState
{
    public enum CharacterState
    {
        None,
        Standing,
        Seating,
        WalkingRight,
        WalkingLeft,
        Jumping,
        JumpKick,
        Punch,
        SeatPunch,
        ForwardPunch,
        Hit,
        SeatHit,
        Out,
        HighPunch,
        HeadBlock,        
        TorsoBlock,
        LowBlock,
        WalkBack,
        LowPunch
    }
    
}
