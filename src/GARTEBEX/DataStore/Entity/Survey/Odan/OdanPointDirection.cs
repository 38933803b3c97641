/*
 * Left or right side, stored as 0 and 1.
 */
namespace GARTEBEX.DataStore.Entity.Survey.Odan
{
    /// <summary>
    /// 高比管方向
    /// </summary>
    public enum OdanPointDirection
    {
        Left = 0,
        Right = 1
    }
}
