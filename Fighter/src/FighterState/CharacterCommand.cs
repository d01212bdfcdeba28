/*
 * Fighter commands, numbered implicitly from 0. Punch is 8 here but 7 in CharacterState, so the
 * two enums can't be cast into each other by number.
 */
namespace Fighter.FighterState
{
    public enum CharacterCommand
    {
        None,
        Stand,
        Seat,
        WalkingRight,
        WalkingLeft,
        Jump,
        JumpLeft,
        JumpRight,
        Punch,
        SeatPunch,
        ForwardPunch,
        Hit,
        Out,
        HighPunch,
        HeadBlock,        
        TorsoBlock,
        LowBlock,
        WalkBack,
        LowPunch
    }
    
}
