namespace GARTEBEX.Model.Unit
{
    /// <summary>
    /// 温度の単位
    /// </summary>
    public enum TemperatureUnitType
    {
        /// <summary>
        /// ℃摂氏
        /// </summary>
        Celsius,

        /// <summary>
        /// °F華氏
        /// </summary>
        Fahrenheit,

        /// <summary>
        /// K絶対温度
        /// </summary>
        Kelvin
    }
}
