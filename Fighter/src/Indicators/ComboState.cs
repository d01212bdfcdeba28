/*
 * Combo levels: None is 0, then Combo2 to Combo4 are 1 to 3.
 */
namespace Fighter.Indicators
{
    public enum ComboState
    {
        None,
        Combo2,
        Combo3,
        Combo4
    }
}
