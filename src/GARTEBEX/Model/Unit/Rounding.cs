namespace GARTEBEX.Model.Unit
{
    /// <summary>
    /// 任意の桁での丸め方の種類
    /// </summary>
    public enum Rounding
    {
        /// <summary>
        /// 通常の丸め
        /// </summary>
        Normal,
        /// <summary>
        /// 繰り上げ
        /// </summary>
        Up,
        /// <summary>
        /// 繰り下げ
        /// </summary>
        Down
    }
}
