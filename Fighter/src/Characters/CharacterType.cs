/*
 * Identifies each fighter. Values are set explicitly from 0 to 19 with no gaps, and
 * Shadow.GetCharacterType returns the last one, 19.
 */
namespace Fighter.Characters
{
    public enum CharacterType
    {
        Boxer = 0 ,
        Karate = 1,
        BlackKarate = 2,
        Hat = 3,
        Ninja = 4,
        Thai = 5,
        Red = 6,
        KungFu =7,
        Legend = 8,
        Master = 9,
        KickBoxer = 10,
        Monk = 11,
        RedBelt = 12,
        Sumo = 13,
        ShaoLin = 14,
        MixFight = 15,
        Samurai = 16,
        Dragon = 17,
        Katana = 18,
        Shadow = 19
    }
}
