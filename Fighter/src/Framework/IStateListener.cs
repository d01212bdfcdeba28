/*
 * Contract for objects told about a GameState through OnStateChange.
 */
namespace Fighter.Framework
{
    public interface IStateListener
    {
        void OnStateChange(GameState gs);
    }
}
