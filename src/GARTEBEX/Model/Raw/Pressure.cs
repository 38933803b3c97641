/*
 * Represents a pressure as a raw value in the base unit, hectopascal, which Comp rounds without
 * any conversion. Each instance also carries its own display unit, precision and rounding, taken
 * from the static defaults unless given. Display values add the optional offset, convert through
 * PressureUnit and then round with UnitUtility. Comparison, equality and the double conversion use
 * Comp instead, which ignores the offset. Every constructor ends in the four-argument double
 * constructor, and the arithmetic operators build new instances from raw values while keeping one
 * operand's settings.
 */
using GARTEBEX.Model.Unit;
using GARTEBEX.Model.Unit.Pressure;
using System;
using System.Runtime.Serialization;
// ReSharper disable ExpressionIsAlwaysNull

namespace GARTEBEX.Model.Raw
{
    /// <summary>
    /// The static Precision, Unit and Rounding properties are read only when an instance is
    /// constructed, so changing them later leaves existing instances with their own Local settings.
    /// </summary>
    [Serializable]
    [DataContract]
    public struct Pressure : IRawData, IFormattable, IEquatable<Pressure>, IComparable<Pressure>
    {
        /// <summary>精度を指定します</summary>
        [DataMember]
        public static Precision Precision { get; set; } = Precision.F2;

        /// <summary>圧力の単位を指定します</summary>
        [DataMember]
        public static PressureUnitType Unit { get; set; } = PressureUnitType.Hectopascal;

        /// <summary>四捨五入の方法を指定します</summary>
        [DataMember]
        public static Rounding Rounding { get; set; }

        /// <summary>定数を取得します</summary>
        public static Pressure NaN { get { return new Pressure(double.NaN); } }

        /// <summary>単位を表す文字列を取得します</summary>
        [IgnoreDataMember]
        public static string UnitString { get { return PressureUnit.UnitStrings[Unit]; } }

        /// <summary>安全な値を取得します</summary>
        public double Raw { get { return _raw; } }

        /// <summary>安全な値を取得します</summary>
        [IgnoreDataMember]
        public double Comp
        {
            get
            {
                // NaN is returned as is, so it passes through without rounding or unit conversion.
                if (double.IsNaN(Raw)) return Raw;

                // In the base unit the raw value is rounded directly with this instance's
                // precision and rounding.
                if (LocalUnitType == PressureUnitType.Hectopascal)
                    return UnitUtility.Round(Raw, LocalPrecision, LocalRounding);

                // For any other unit the raw value is converted to the local unit and then turned
                // back into a base-unit value.
                var disp = PressureUnit.ToDisp(LocalUnitType, Raw);
                // Revert builds its result through the explicit double cast, so that result has
                // the static Precision and Rounding. The hectopascal copy keeps those settings, so
                // the recursive Comp rounds with the static defaults and not with LocalPrecision
                // or LocalRounding. The recursion stops after one step because the new unit is
                // hectopascal.
                return new Pressure(Revert(LocalUnitType, disp), PressureUnitType.Hectopascal).Comp;
            }
        }

        /// <summary>表示上の値を取得します</summary>
        [IgnoreDataMember]
        public double Disp { get { return UnitUtility.Round(DispRaw, LocalPrecision, LocalRounding); } }

        /// <summary>表示上の値を取得します</summary>
        [IgnoreDataMember]
        private double DispRaw
        {
            get
            {
                // A NaN offset marks that no offset was set, which is the constructor's default. A
                // default(Pressure) has offset 0, which adds nothing. For example, raw 1000 with
                // offset 2.5 gives 1002.5 before the unit conversion.
                var absValue = double.IsNaN(_offset) ? Raw : Raw + _offset;
                return PressureUnit.ToDisp(LocalUnitType, absValue);
            }
        }

        /// <summary>生データから表示するデータまでの調整値を取得または設定します</summary>
        /// <remarks>last - disp = offset を設定することでdispを作る</remarks>
        [IgnoreDataMember]
        public double Offset { get { return _offset; } set { _offset = value; } }

        /// <summary>
        /// The offset is kept apart from _raw, so the display can be shifted without changing the
        /// value used by Comp, equality and arithmetic.
        /// </summary>
        [DataMember(Name = "Offset")]
        private double _offset;

        /// <summary>
        /// The field is readonly, so Abs and the operators return new instances instead of changing
        /// this one.
        /// </summary>
        [DataMember(Name = "Raw")]
        private readonly double _raw;

        /// <summary>ローカルな単位を取得します</summary>
        public PressureUnitType LocalUnitType { get { return _localUnitType; } private set { _localUnitType = value; } }

        /// <summary>ローカルな単位の文字列を取得します</summary>
        [IgnoreDataMember]
        public string LocalUnitString { get { return PressureUnit.UnitStrings[LocalUnitType]; } }
        /// <summary>
        /// The contract name here is spelled LocalunitType, and stored data depends on that exact
        /// spelling.
        /// </summary>
        [DataMember(Name = "LocalunitType")]
        private PressureUnitType _localUnitType;

        /// <summary>
        /// The setter is private. The arithmetic operators use it through object initializers to
        /// copy an operand's precision.
        /// </summary>
        [DataMember]
        public Precision LocalPrecision
        {
            get;

            private set;
        }

        [DataMember]
        public Rounding LocalRounding
        {
            get;

            private set;
        }

        /// <summary>値と優先的な単位を指定して初期化</summary>
        public Pressure(double original) : this(original, Unit) { }

        /// <summary>与えられたインスタンスから初期化</summary>
        public Pressure(Pressure original) : this(original, original.LocalUnitType) { }

        /// <summary>与えられたインスタンスから初期化</summary>
        public Pressure(Pressure original, PressureUnitType pressureUnit) : this(original, pressureUnit, original.LocalPrecision) { }

        /// <summary>値と優先的な単位を指定して初期化</summary>
        public Pressure(double original, PressureUnitType pressureUnit) : this(original, pressureUnit, Precision, Rounding) { }

        /// <summary>与えられたインスタンスから初期化</summary>
        public Pressure(Pressure original, PressureUnitType pressureUnit, Precision precision) : this(original, pressureUnit, precision, original.LocalRounding) { }

        /// <summary>値と優先的な単位を指定して初期化</summary>
        public Pressure(double original, PressureUnitType pressureUnit, Precision precision) : this(original, pressureUnit, precision, Rounding) { }

        /// <summary>与えられたインスタンスから初期化</summary>
        public Pressure(Pressure original, PressureUnitType pressureUnit, Precision precision, Rounding rounding) : this(original.Raw, pressureUnit, precision, rounding) { }

        /// <summary>値と優先的な単位を指定して初期化</summary>
        /// <remarks>こちらをメインで経由すること、他は逆参照しないようにする</remarks>
        public Pressure(double original, PressureUnitType pressureUnit, Precision precision, Rounding rounding)
        {
            // Offset starts as NaN to mark it unset. Constructors that copy from another Pressure
            // pass only Raw, so they drop that instance's offset.
            _offset = double.NaN;
            _raw = original;
            _localUnitType = pressureUnit;
            LocalPrecision = precision;
            LocalRounding = rounding;
        }

        /// <summary>絶対値を取得します</summary>
        public Pressure Abs() { return new Pressure(Math.Abs(Raw), LocalUnitType, LocalPrecision, LocalRounding); }

        /// <summary>与えられた単位で見た値から基本単位の値に戻して初期化します</summary>
        public static Pressure Revert(PressureUnitType pressureUnit, double disp)
        {
            // The cast builds the result with the static Unit, Precision and Rounding, not with
            // pressureUnit.
            return (Pressure)PressureUnit.ToRaw(pressureUnit, disp);
        }

        /// <summary>基本単位の値を与えられた単位で見た値に変換します</summary>
        public static double ToDisp(PressureUnitType pressureUnit, double raw) { return PressureUnit.ToDisp(pressureUnit, raw); }

        /// <summary>NaN判定</summary>
        public static bool IsNaN(Pressure pressure) { return double.IsNaN(pressure.Raw); }

        /// <summary>浮動小数点として文字列に変換します</summary>
        public string ToDoubleString()
        {
            // NaN gives an empty string. With Precision.None the already rounded Disp is printed
            // in the default format. Otherwise the enum's numeric value is used as the digit count
            // of the F format.
            if (double.IsNaN(Disp)) return string.Empty;
            return LocalPrecision == Precision.None ? Disp.ToString() : Disp.ToString("F" + (int)LocalPrecision);
        }

        /// <summary>このインスタンスを浮動小数点表示形式で文字列に変換します</summary>
        public string ToDoubleString(Precision precision)
        {
            // Unlike the parameterless overload, this rounds DispRaw with the given precision, and
            // Precision.None prints DispRaw unrounded.
            if (double.IsNaN(DispRaw)) return string.Empty;
            if (precision == Precision.None) return DispRaw.ToString();
            return UnitUtility.Round(DispRaw, precision, LocalRounding).ToString("F" + (int)precision);
        }

        /// <summary>このインスタンスを浮動小数点表示形式で文字列に変換します</summary>
        public string ToDoubleString(Rounding rounding)
        {
            // Only the rounding is replaced; LocalPrecision still sets the digits, and with
            // Precision.None the rounding argument has no effect.
            if (double.IsNaN(DispRaw)) return string.Empty;
            return LocalPrecision == Precision.None ? DispRaw.ToString() : UnitUtility.Round(DispRaw, LocalPrecision, rounding).ToString("F" + (int)LocalPrecision);
        }

        /// <summary>このインスタンスを浮動小数点表示形式で文字列に変換します</summary>
        public string ToDoubleString(Precision precision, Rounding rounding)
        {
            // Both settings come from the arguments, and the instance's own precision and rounding
            // are not used.
            if (double.IsNaN(DispRaw)) return string.Empty;
            if (precision == Precision.None) return DispRaw.ToString();
            return UnitUtility.Round(DispRaw, precision, rounding).ToString("F" + (int)precision);
        }

        /// <summary>文字列に変換を試みます</summary>
        public override string ToString()
        {
            return PressureUnit.ToString(LocalUnitType, Disp, LocalPrecision);
        }

        /// <summary>このインスタンスの値を現在のカルチャーの数値書式指定文字列に変換します</summary>
        public string ToString(string format, IFormatProvider provider)
        {
            // With no format and no provider this falls back to ToString(). Otherwise the
            // unrounded DispRaw goes to PressureUnit, and the format string decides the digits.
            if (string.IsNullOrEmpty(format) && provider == null) return ToString();
            return PressureUnit.ToString(LocalUnitType, DispRaw, format, provider);
        }

        /// <summary>文字列を組み立て直します</summary>
        public string ToString(Precision precision)
        {
            // Rounding happens once here, and PressureUnit then formats the value with the same
            // precision. The other ToString and ToStringWithUnit overloads follow this pattern
            // with their own choice of settings.
            var round = UnitUtility.Round(DispRaw, precision, LocalRounding);
            return PressureUnit.ToString(LocalUnitType, round, precision);
        }

        /// <summary>文字列を組み立て直します</summary>
        public string ToString(Rounding rounding)
        {
            var round = UnitUtility.Round(DispRaw, LocalPrecision, rounding);
            return PressureUnit.ToString(LocalUnitType, round, LocalPrecision);
        }

        /// <summary>文字列を組み立て直します</summary>
        public string ToString(Precision precision, Rounding rounding)
        {
            var round = UnitUtility.Round(DispRaw, precision, rounding);
            return PressureUnit.ToString(LocalUnitType, round, precision);
        }

        /// <summary>単位付きの文字列を組み立て直します</summary>
        public string ToStringWithUnit()
        {
            return PressureUnit.ToStringWithUnit(LocalUnitType, Disp, LocalPrecision);
        }

        /// <summary>単位付きの文字列を組み立て直します</summary>
        public string ToStringWithUnit(Precision precision)
        {
            var round = UnitUtility.Round(DispRaw, precision, LocalRounding);
            return PressureUnit.ToStringWithUnit(LocalUnitType, round, precision);
        }

        /// <summary>単位付きの文字列を組み立て直します</summary>
        public string ToStringWithUnit(Rounding rounding)
        {
            var round = UnitUtility.Round(DispRaw, LocalPrecision, rounding);
            return PressureUnit.ToStringWithUnit(LocalUnitType, round, LocalPrecision);
        }

        /// <summary>単位付きの文字列を組み立て直します</summary>
        public string ToStringWithUnit(Precision precision, Rounding rounding)
        {
            var round = UnitUtility.Round(DispRaw, precision, rounding);
            return PressureUnit.ToStringWithUnit(LocalUnitType, round, precision);
        }

        /// <summary>このインスタンスを指定した値と比較し、このインスタンスが、指定した値より前に並ぶか、後に並ぶか、同じ位置に並ぶかを示す整数を返します</summary>
        public int CompareTo(Pressure other) { return Comp.CompareTo(other.Comp); }
        /// <summary>
        /// The conversion to double yields Comp, the rounded base-unit value, not Raw or Disp.
        /// </summary>
        public static explicit operator double(Pressure pressure) { return pressure.Comp; }
        /// <summary>
        /// The conversion from double uses the static defaults for unit, precision and rounding.
        /// </summary>
        public static explicit operator Pressure(double pressure) { return new Pressure(pressure); }

        /// <summary>
        /// Only the settings are hashed, not the value. Equal instances always have matching
        /// settings and so share a hash, while all values with the same settings collide.
        /// </summary>
        public override int GetHashCode() => UnitUtility.SettingsHash((int)LocalUnitType, (int)LocalPrecision, (int)LocalRounding);

        /// <summary>Equalsのカスタム実装</summary>
        /// <remarks>Equalsの引数でのdisp単位差異及び他単位からの変換をある程度吸収します</remarks>
        public bool Equals(Pressure other)
        {
            // Instances with a different unit, precision or rounding are never equal, even if
            // their pressures match. The offset is not compared.
            if (LocalUnitType != other.LocalUnitType) return false;
            if (LocalPrecision != other.LocalPrecision) return false;
            if (LocalRounding != other.LocalRounding) return false;
            return Comp.SafeEQ(other.Comp);
        }

        /// <summary>等号演算子のカスタム実装</summary>
        /// <remarks>Equalsの引数でのdisp単位差異及び他単位からの変換をある程度吸収します</remarks>
        public override bool Equals(object obj)
        {
            if (obj is Pressure)
            {
                var a = (Pressure)obj;
                return Equals(a);
            }

            // A boxed double, float or int is compared with Comp through SafeEQ alone, with no
            // check of settings.
            if (obj is double)
            {
                var a = (double)obj;
                return Comp.SafeEQ(a);
            }

            if (obj is float)
            {
                var a = (float)obj;
                return Comp.SafeEQ(a);
            }

            if (obj is int)
            {
                var a = (int)obj;
                return Comp.SafeEQ(a);
            }

            // Any other type, including null, counts as unequal.
            return false;
        }

        /// <summary>
        /// Pressure == Pressure goes through Equals, so it also needs matching settings; the double
        /// overloads compare only Comp.
        /// </summary>
        public static bool operator ==(Pressure a, Pressure b) { return a.Equals(b); }
        public static bool operator !=(Pressure a, Pressure b) { return !(a == b); }
        public static bool operator ==(Pressure a, double b) { return a.Comp.SafeEQ(b); }
        public static bool operator !=(Pressure a, double b) { return !(a == b); }
        public static bool operator ==(double a, Pressure b) { return a.SafeEQ(b.Comp); }
        public static bool operator !=(double a, Pressure b) { return !(a == b); }
        /// <summary>
        /// Ordering, like CompareTo, compares Comp alone, so instances with different settings can
        /// be ordered even though they are never equal. A NaN on either side makes these operators
        /// false.
        /// </summary>
        public static bool operator <(Pressure a, Pressure b) { return a.Comp < b.Comp; }
        public static bool operator <(Pressure a, double b) { return a.Comp < b; }
        public static bool operator <(double a, Pressure b) { return a < b.Comp; }
        /// <summary>
        /// The operators &lt;= and &gt;= join the equality test with the strict Comp comparison.
        /// For two Pressures the equality part therefore also depends on matching settings.
        /// </summary>
        public static bool operator <=(Pressure a, Pressure b) { return a == b || a.Comp < b.Comp; }
        public static bool operator <=(Pressure a, double b) { return a == b || a.Comp < b; }
        public static bool operator <=(double a, Pressure b) { return a == b || a < b.Comp; }
        public static bool operator >(Pressure a, Pressure b) { return a.Comp > b.Comp; }
        public static bool operator >(Pressure a, double b) { return a.Comp > b; }
        public static bool operator >(double a, Pressure b) { return a > b.Comp; }
        public static bool operator >=(Pressure a, Pressure b) { return a == b || a.Comp > b.Comp; }
        public static bool operator >=(Pressure a, double b) { return a == b || a.Comp > b; }
        public static bool operator >=(double a, Pressure b) { return a == b || a > b.Comp; }

        /// <summary>
        /// Raw values are combined directly in the base unit. The result takes the left operand's
        /// unit, precision and rounding, and its offset starts unset. A double operand counts as a
        /// base-unit raw value, so 1000 + 13.25 gives raw 1013.25.
        /// </summary>
        public static Pressure operator +(Pressure a, Pressure b) { return new Pressure(a.Raw + b.Raw, a.LocalUnitType) { LocalPrecision = a.LocalPrecision, LocalRounding = a.LocalRounding }; }
        public static Pressure operator +(Pressure a, double b) { return new Pressure(a.Raw + b, a.LocalUnitType) { LocalPrecision = a.LocalPrecision, LocalRounding = a.LocalRounding }; }
        /// <summary>
        /// This delegates to b + a, so the Pressure on the right supplies the settings.
        /// </summary>
        public static Pressure operator +(double a, Pressure b) { return b + a; }

        public static Pressure operator -(Pressure a, Pressure b) { return new Pressure(a.Raw - b.Raw, a.LocalUnitType) { LocalPrecision = a.LocalPrecision, LocalRounding = a.LocalRounding }; }
        public static Pressure operator -(Pressure a) { return new Pressure(-a.Raw, a.LocalUnitType) { LocalPrecision = a.LocalPrecision, LocalRounding = a.LocalRounding }; }
        public static Pressure operator -(Pressure a, double b) { return new Pressure(a.Raw - b, a.LocalUnitType) { LocalPrecision = a.LocalPrecision, LocalRounding = a.LocalRounding }; }
        /// <summary>
        /// This is computed as -b + a, which keeps b's settings.
        /// </summary>
        public static Pressure operator -(double a, Pressure b) { return -b + a; }

        public static Pressure operator *(Pressure a, double b) { return new Pressure(a.Raw * b, a.LocalUnitType) { LocalPrecision = a.LocalPrecision, LocalRounding = a.LocalRounding }; }

        /// <summary>
        /// Dividing by zero follows double rules and gives infinity or NaN instead of throwing.
        /// </summary>
        public static Pressure operator /(Pressure a, double b) { return new Pressure(a.Raw / b, a.LocalUnitType) { LocalPrecision = a.LocalPrecision, LocalRounding = a.LocalRounding }; }
    }
}
