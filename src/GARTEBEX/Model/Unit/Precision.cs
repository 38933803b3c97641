namespace GARTEBEX.Model.Unit
{
    /// <summary>
    /// 精度
    /// </summary>
    public enum Precision
    {
        /// <summary>
        /// SplitDms uses F0 to round to whole seconds. Fn stands for n decimal places.
        /// </summary>
        F0, F1, F2, F3, F4, F5, F6, F7, F8, F9,
        /// <summary>
        /// None means no precision is specified.
        /// </summary>
        None // NoSpecified
    }
}
