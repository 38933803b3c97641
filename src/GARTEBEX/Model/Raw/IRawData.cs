namespace GARTEBEX.Model.Raw
{
    using System;

    /// <summary>
    /// 測器値
    /// </summary>
    public interface IRawData : IFormattable
    {
        /// <summary>
        /// 生の状態
        /// </summary>
        double Raw { get; }

        /// <summary>
        /// 機械定数補正済み
        /// </summary>
        double Comp { get; }

        /// <summary>
        /// ポータル定数の補正を行った状態
        /// </summary>
        double Disp { get; }

        /// <summary>
        /// オフセット
        /// </summary>
        double Offset { get; set; }

        /// <summary>
        /// 単位
        /// </summary>
        string LocalUnitString { get; }

        /// <summary>
        /// 精度
        /// </summary>
        Unit.Precision LocalPrecision { get; }

        /// <summary>
        /// 丸め方法
        /// </summary>
        Unit.Rounding LocalRounding { get; }

        // 文字列化

        /// <summary>
        /// 文字列化
        /// </summary>
        /// <param name="precision"></param>
        /// <returns></returns>
        string ToString(Unit.Precision precision);

        /// <summary>
        /// (なし)文字列化の書式指定なし
        /// </summary>
        /// <returns></returns>
        string ToDoubleString();

        /// <summary>
        /// (なし)文字列化
        /// </summary>
        /// <param name="precision"></param>
        /// <returns></returns>
        string ToDoubleString(Unit.Precision precision);

        /// <summary>
        /// (なし)文字列化
        /// </summary>
        /// <returns></returns>
        string ToStringWithUnit();

        /// <summary>
        /// (なし)文字列化
        /// </summary>
        /// <param name="precision"></param>
        /// <returns></returns>
        string ToStringWithUnit(Unit.Precision precision);

    }

}
