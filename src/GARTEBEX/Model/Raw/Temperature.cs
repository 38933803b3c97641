using GARTEBEX.Model.Unit;
using GARTEBEX.Model.Unit.Temperature;
using System;
using System.Runtime.Serialization;

namespace GARTEBEX.Model.Raw
{
    /// <summary>
    /// Temperature kept in the base unit, Celsius, in the same way as Pressure. Each instance
    /// captures its own unit, precision and rounding when it is built; Offset only shifts the
    /// display.
    /// </summary>
    [Serializable]
    [DataContract]
    public struct Temperature : IRawData
    {
        /// <summary>精度を指定します</summary>
        [DataMember]
        public static Precision Precision { get; set; } = Precision.F1;

        /// <summary>温度の単位を指定します</summary>
        [DataMember]
        public static TemperatureUnitType Unit { get; set; } = TemperatureUnitType.Celsius;

        /// <summary>四捨五入の方法を指定します</summary>
        [DataMember]
        public static Rounding Rounding { get; set; }

        /// <summary>定数を取得します</summary>
        public static Temperature NaN => new Temperature(double.NaN);

        /// <summary>安全な値を取得します</summary>
        public double Raw => _raw;

        /// <summary>
        /// Raw rounded in Celsius. Other units go to the display unit and back first, as in
        /// Pressure.Comp.
        /// </summary>
        [IgnoreDataMember]
        public double Comp
        {
            get
            {
                if (double.IsNaN(Raw)) return Raw;
                if (LocalUnitType == TemperatureUnitType.Celsius)
                    return UnitUtility.Round(Raw, LocalPrecision, LocalRounding);
                var disp = TemperatureUnit.ToDisp(LocalUnitType, Raw);
                return new Temperature(Revert(LocalUnitType, disp).Raw, TemperatureUnitType.Celsius).Comp;
            }
        }

        /// <summary>表示上の値を取得します</summary>
        [IgnoreDataMember]
        public double Disp => UnitUtility.Round(DispRaw, LocalPrecision, LocalRounding);

        /// <summary>The offset (NaN for none) is added in Celsius before the unit conversion.</summary>
        [IgnoreDataMember]
        private double DispRaw => TemperatureUnit.ToDisp(LocalUnitType, double.IsNaN(_offset) ? Raw : Raw + _offset);

        /// <summary>生データから表示するデータまでの調整値を取得または設定します</summary>
        [IgnoreDataMember]
        public double Offset { get => _offset; set => _offset = value; }

        [DataMember(Name = "Offset")]
        private double _offset;

        [DataMember(Name = "Raw")]
        private readonly double _raw;

        /// <summary>ローカルな単位を取得します</summary>
        [DataMember]
        public TemperatureUnitType LocalUnitType { get; private set; }

        /// <summary>ローカルな単位の文字列を取得します</summary>
        [IgnoreDataMember]
        public string LocalUnitString => TemperatureUnit.UnitStrings[LocalUnitType];

        [DataMember]
        public Precision LocalPrecision { get; private set; }

        [DataMember]
        public Rounding LocalRounding { get; private set; }

        /// <summary>値と優先的な単位を指定して初期化</summary>
        public Temperature(double original) : this(original, Unit) { }

        /// <summary>与えられたインスタンスから単位を指定して初期化</summary>
        public Temperature(Temperature original, TemperatureUnitType temperatureUnit) : this(original.Raw, temperatureUnit, original.LocalPrecision, original.LocalRounding) { }

        /// <summary>値と優先的な単位を指定して初期化</summary>
        public Temperature(double original, TemperatureUnitType temperatureUnit) : this(original, temperatureUnit, Precision, Rounding) { }

        /// <summary>値と優先的な単位を指定して初期化</summary>
        public Temperature(double original, TemperatureUnitType temperatureUnit, Precision precision, Rounding rounding)
        {
            _offset = double.NaN;
            _raw = original;
            LocalUnitType = temperatureUnit;
            LocalPrecision = precision;
            LocalRounding = rounding;
        }

        /// <summary>与えられた単位で見た値から基本単位の値に戻して初期化します</summary>
        public static Temperature Revert(TemperatureUnitType temperatureUnit, double disp)
        {
            // The explicit cast builds the result with the static Unit, Precision and Rounding.
            return (Temperature)TemperatureUnit.ToRaw(temperatureUnit, disp);
        }

        /// <summary>NaN判定</summary>
        public static bool IsNaN(Temperature temperature) => double.IsNaN(temperature.Raw);

        /// <summary>浮動小数点として文字列に変換します</summary>
        public string ToDoubleString()
        {
            if (double.IsNaN(Disp)) return string.Empty;
            return LocalPrecision == Precision.None ? Disp.ToString() : Disp.ToString("F" + (int)LocalPrecision);
        }

        /// <summary>このインスタンスを浮動小数点表示形式で文字列に変換します</summary>
        public string ToDoubleString(Precision precision)
        {
            if (double.IsNaN(DispRaw)) return string.Empty;
            if (precision == Precision.None) return DispRaw.ToString();
            return UnitUtility.Round(DispRaw, precision, LocalRounding).ToString("F" + (int)precision);
        }

        /// <summary>文字列に変換を試みます</summary>
        public override string ToString() => TemperatureUnit.ToString(LocalUnitType, Disp, LocalPrecision);

        /// <summary>このインスタンスの値を現在のカルチャーの数値書式指定文字列に変換します</summary>
        public string ToString(string format, IFormatProvider provider)
        {
            if (string.IsNullOrEmpty(format) && provider == null) return ToString();
            return TemperatureUnit.ToString(LocalUnitType, DispRaw, format, provider);
        }

        /// <summary>文字列を組み立て直します</summary>
        public string ToString(Precision precision)
        {
            return TemperatureUnit.ToString(LocalUnitType, UnitUtility.Round(DispRaw, precision, LocalRounding), precision);
        }

        /// <summary>単位付きの文字列を組み立て直します</summary>
        public string ToStringWithUnit() => TemperatureUnit.ToStringWithUnit(LocalUnitType, Disp, LocalPrecision);

        /// <summary>単位付きの文字列を組み立て直します</summary>
        public string ToStringWithUnit(Precision precision)
        {
            return TemperatureUnit.ToStringWithUnit(LocalUnitType, UnitUtility.Round(DispRaw, precision, LocalRounding), precision);
        }

        public static explicit operator Temperature(double temperature) => new Temperature(temperature);

        public override int GetHashCode() => Comp.GetHashCode();

        public override bool Equals(object obj) => obj is Temperature other && this == other;

        /// <summary>Two temperatures are equal when their Comp values are.</summary>
        public static bool operator ==(Temperature a, Temperature b) => a.Comp.Equals(b.Comp);

        public static bool operator !=(Temperature a, Temperature b) => !(a == b);
    }
}
