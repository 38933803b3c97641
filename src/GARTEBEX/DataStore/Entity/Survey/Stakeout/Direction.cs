/*
 * Direction labels including Just and Unknown, plus a two-way view orientation relative to the
 * target.
 */
namespace GARTEBEX.DataStore.Entity.Survey.Stakeout
{
    public enum Direction
    {
        Unknown,
        Right,
        Left,
        Front,
        Back,
        Up,
        Down,
        Just
    }

    public enum ViewDirection
    {
        ToTarget,
        FromTarget
    }
}
