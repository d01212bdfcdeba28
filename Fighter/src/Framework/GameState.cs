/*
 * Game flow stages, numbered explicitly from 0 to 15. None is 15, not 0, so default(GameState) is
 * Menu.
 */
namespace Fighter.Framework
{
    public enum GameState
    {
        Menu = 0,
        RoundStart1 = 1,
        RoundStart2 = 2,
        RoundStart3 = 3,
        Play = 4,
        KnockOut = 5,
        RoundOver = 6,
        RoundWon = 7,
        LevelComplete = 8,
        LevelFailed = 9,
        Select = 10,
        Dialog = 11,
        GameComplete = 12,
        PreparingStart = 13,
        Training = 14,
        None = 15
    }
}
