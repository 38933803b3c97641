/*
 * Represents an area as a raw value in the base unit Meter, which Comp rounds without conversion.
 * Each instance also carries its own display unit, precision and rounding, taken from static
 * defaults when it is constructed. Display output adds the optional offset and converts through
 * SquareUnit before rounding. Comparison and equality use Comp, which ignores the offset. Besides
 * arithmetic within the type, multiplying by a Distance gives a Cubic, and dividing by a Distance
 * gives a Distance, with the result's unit chosen from the area's local unit.
 */
using GARTEBEX.Model.Unit;
using GARTEBEX.Model.Unit.Square;
using System;
using System.Runtime.Serialization;
// ReSharper disable ExpressionIsAlwaysNull

namespace GARTEBEX.Model.Raw
{
    /// <summary>
    /// The static defaults are copied into each new instance by the constructors, so later changes
    /// to them do not reach existing areas.
    /// </summary>
    [Serializable]
    [DataContract]
    public struct Square : IRawData, IFormattable, IEquatable<Square>, IComparable<Square>
    {
        /// <summary>フィートの種類を指定します</summary>
        [DataMember]
        public static GARTEBEX.Model.Unit.Distance.FootType FootType { get; set; }

        /// <summary>精度を指定します</summary>
        [DataMember]
        public static Precision Precision { get; set; } = Precision.F3;

        /// <summary>面積の単位を指定します</summary>
        [DataMember]
        public static SquareUnitType Unit { get; set; } = SquareUnitType.Meter;

        /// <summary>四捨五入の方法を指定します</summary>
        [DataMember]
        public static Rounding Rounding { get; set; }

        /// <summary>定数を取得します</summary>
        public static Square NaN { get { return new Square(double.NaN); } }

        /// <summary>単位を表す文字列を取得します</summary>
        [IgnoreDataMember]
        public static string UnitString { get { return SquareUnit.UnitStrings[Unit]; } }

        /// <summary>安全な値を取得します</summary>
        public double Raw { get { return _raw; } }

        /// <summary>安全な値を取得します</summary>
        [IgnoreDataMember]
        public double Comp
        {
            get
            {
                // A NaN raw value is returned unchanged, so rounding and conversion never see it.
                if (double.IsNaN(Raw)) return Raw;

                // Meter is the base unit, so the raw value only needs rounding with the local
                // settings.
                if (LocalUnitType == SquareUnitType.Meter)
                    return UnitUtility.Round(Raw, LocalPrecision, LocalRounding);

                var disp = SquareUnit.ToDisp(LocalUnitType, Raw);
                // Revert creates its result through the double cast, which applies the static
                // Precision and Rounding. Copying that result into Meter keeps those settings, so
                // the nested Comp rounds with the static defaults and not the local ones. It does
                // not recurse further because the copy is in Meter.
                return new Square(Revert(LocalUnitType, disp), SquareUnitType.Meter).Comp;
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
                // The offset is added only when it is not NaN. For example, raw 12 with offset 0.5
                // is converted from 12.5. A default(Square) has offset 0, which leaves the raw
                // value as it is.
                var absValue = double.IsNaN(_offset) ? Raw : Raw + _offset;
                return SquareUnit.ToDisp(LocalUnitType, absValue);
            }
        }

        /// <summary>生データから表示するデータまでの調整値を取得または設定します</summary>
        /// <remarks>last - disp = offset を設定することでdispを作る</remarks>
        [IgnoreDataMember]
        public double Offset { get { return _offset; } set { _offset = value; } }

        /// <summary>
        /// The offset changes only the displayed value, while Comp, equality and arithmetic all
        /// read _raw.
        /// </summary>
        [DataMember(Name = "Offset")]
        private double _offset;

        /// <summary>
        /// Being readonly means every operator result is a fresh instance.
        /// </summary>
        [DataMember(Name = "Raw")]
        private readonly double _raw;

        /// <summary>ローカルな単位を取得します</summary>
        public SquareUnitType LocalUnitType { get { return _localUnitType; } private set { _localUnitType = value; } }

        /// <summary>ローカルな単位の文字列を取得します</summary>
        [IgnoreDataMember]
        public string LocalUnitString { get { return SquareUnit.UnitStrings[LocalUnitType]; } }
        /// <summary>
        /// This field is serialized as LocalUnitType, so stored data depends on this Name and not
        /// on the field name.
        /// </summary>
        [DataMember(Name = "LocalUnitType")]
        private SquareUnitType _localUnitType;

        /// <summary>
        /// The private setter lets the operators below copy precision into a new instance through
        /// an object initializer.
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
        public Square(double original) : this(original, Unit) { }

        /// <summary>与えられたインスタンスから初期化</summary>
        public Square(Square original) : this(original, original.LocalUnitType) { }

        /// <summary>与えられたインスタンスから初期化</summary>
        public Square(Square original, SquareUnitType squareUnit) : this(original, squareUnit, original.LocalPrecision) { }

        /// <summary>値と優先的な単位を指定して初期化</summary>
        public Square(double original, SquareUnitType squareUnit) : this(original, squareUnit, Precision, Rounding) { }

        /// <summary>与えられたインスタンスから初期化</summary>
        public Square(Square original, SquareUnitType squareUnit, Precision precision) : this(original, squareUnit, precision, original.LocalRounding) { }

        /// <summary>値と優先的な単位を指定して初期化</summary>
        public Square(double original, SquareUnitType squareUnit, Precision precision) : this(original, squareUnit, precision, Rounding) { }

        /// <summary>与えられたインスタンスから初期化</summary>
        public Square(Square original, SquareUnitType squareUnit, Precision precision, Rounding rounding) : this(original.Raw, squareUnit, precision, rounding) { }

        /// <summary>値と優先的な単位を指定して初期化</summary>
        /// <remarks>こちらをメインで経由すること、他は逆参照しないようにする</remarks>
        public Square(double original, SquareUnitType squareUnit, Precision precision, Rounding rounding)
        {
            // The offset starts as NaN, meaning unset. Copy constructors pass only Raw, so they
            // never carry over another instance's offset.
            _offset = double.NaN;
            _raw = original;
            _localUnitType = squareUnit;
            LocalPrecision = precision;
            LocalRounding = rounding;
        }

        /// <summary>絶対値を取得します</summary>
        public Square Abs() { return new Square(Math.Abs(Raw), LocalUnitType, LocalPrecision, LocalRounding); }

        /// <summary>与えられた単位で見た値から基本単位の値に戻して初期化します</summary>
        public static Square Revert(SquareUnitType squareUnit, double disp)
        {
            // The result comes from the double cast, so it takes the static Unit, Precision and
            // Rounding, whatever squareUnit is.
            return (Square)SquareUnit.ToRaw(squareUnit, disp);
        }

        /// <summary>基本単位の値を与えられた単位で見た値に変換します</summary>
        public static double ToDisp(SquareUnitType squareUnit, double raw) { return SquareUnit.ToDisp(squareUnit, raw); }

        /// <summary>NaN判定</summary>
        public static bool IsNaN(Square square) { return double.IsNaN(square.Raw); }

        /// <summary>浮動小数点として文字列に変換します</summary>
        public string ToDoubleString()
        {
            // NaN becomes an empty string. Precision.None prints the rounded Disp in the default
            // format. Any other precision uses its numeric enum value as the F-format digit count.
            if (double.IsNaN(Disp)) return string.Empty;
            return LocalPrecision == Precision.None ? Disp.ToString() : Disp.ToString("F" + (int)LocalPrecision);
        }

        /// <summary>このインスタンスを浮動小数点表示形式で文字列に変換します</summary>
        public string ToDoubleString(Precision precision)
        {
            // This overload rounds DispRaw with the given precision. With Precision.None it prints
            // DispRaw unrounded, unlike the parameterless overload, which prints the rounded Disp.
            if (double.IsNaN(DispRaw)) return string.Empty;
            if (precision == Precision.None) return DispRaw.ToString();
            return UnitUtility.Round(DispRaw, precision, LocalRounding).ToString("F" + (int)precision);
        }

        /// <summary>このインスタンスを浮動小数点表示形式で文字列に変換します</summary>
        public string ToDoubleString(Rounding rounding)
        {
            if (double.IsNaN(DispRaw)) return string.Empty;
            // The rounding argument matters only when LocalPrecision is not None, because None
            // prints DispRaw directly.
            return LocalPrecision == Precision.None ? DispRaw.ToString() : UnitUtility.Round(DispRaw, LocalPrecision, rounding).ToString("F" + (int)LocalPrecision);
        }

        /// <summary>このインスタンスを浮動小数点表示形式で文字列に変換します</summary>
        public string ToDoubleString(Precision precision, Rounding rounding)
        {
            if (double.IsNaN(DispRaw)) return string.Empty;
            if (precision == Precision.None) return DispRaw.ToString();
            return UnitUtility.Round(DispRaw, precision, rounding).ToString("F" + (int)precision);
        }

        /// <summary>文字列に変換を試みます</summary>
        public override string ToString()
        {
            return SquareUnit.ToString(LocalUnitType, Disp, LocalPrecision);
        }

        /// <summary>このインスタンスの値を現在のカルチャーの数値書式指定文字列に変換します</summary>
        public string ToString(string format, IFormatProvider provider)
        {
            // Without format or provider this uses the default ToString(). Otherwise DispRaw is
            // passed unrounded, and the format string controls the digits.
            if (string.IsNullOrEmpty(format) && provider == null) return ToString();
            return SquareUnit.ToString(LocalUnitType, DispRaw, format, provider);
        }

        /// <summary>文字列を組み立て直します</summary>
        public string ToString(Precision precision)
        {
            // The value is rounded here with the chosen settings, and the same precision is then
            // passed on to SquareUnit for formatting. The remaining ToString and ToStringWithUnit
            // overloads work the same way.
            var round = UnitUtility.Round(DispRaw, precision, LocalRounding);
            return SquareUnit.ToString(LocalUnitType, round, precision);
        }

        /// <summary>文字列を組み立て直します</summary>
        public string ToString(Rounding rounding)
        {
            var round = UnitUtility.Round(DispRaw, LocalPrecision, rounding);
            return SquareUnit.ToString(LocalUnitType, round, LocalPrecision);
        }

        /// <summary>文字列を組み立て直します</summary>
        public string ToString(Precision precision, Rounding rounding)
        {
            var round = UnitUtility.Round(DispRaw, precision, rounding);
            return SquareUnit.ToString(LocalUnitType, round, precision);
        }

        /// <summary>単位付きの文字列を組み立て直します</summary>
        public string ToStringWithUnit()
        {
            return SquareUnit.ToStringWithUnit(LocalUnitType, Disp, LocalPrecision);
        }

        /// <summary>単位付きの文字列を組み立て直します</summary>
        public string ToStringWithUnit(Precision precision)
        {
            var round = UnitUtility.Round(DispRaw, precision, LocalRounding);
            return SquareUnit.ToStringWithUnit(LocalUnitType, round, precision);
        }

        /// <summary>単位付きの文字列を組み立て直します</summary>
        public string ToStringWithUnit(Rounding rounding)
        {
            var round = UnitUtility.Round(DispRaw, LocalPrecision, rounding);
            return SquareUnit.ToStringWithUnit(LocalUnitType, round, LocalPrecision);
        }

        /// <summary>単位付きの文字列を組み立て直します</summary>
        public string ToStringWithUnit(Precision precision, Rounding rounding)
        {
            var round = UnitUtility.Round(DispRaw, precision, rounding);
            return SquareUnit.ToStringWithUnit(LocalUnitType, round, precision);
        }

        /// <summary>このインスタンスを指定した値と比較し、このインスタンスが、指定した値より前に並ぶか、後に並ぶか、同じ位置に並ぶかを示す整数を返します</summary>
        public int CompareTo(Square other) { return Comp.CompareTo(other.Comp); }
        /// <summary>
        /// An explicit conversion to double returns Comp, so the offset and display unit have no
        /// effect on it.
        /// </summary>
        public static explicit operator double(Square square) { return square.Comp; }
        /// <summary>
        /// Converting a double applies the static Unit, Precision and Rounding.
        /// </summary>
        public static explicit operator Square(double square) { return new Square(square); }

        /// <summary>
        /// The hash covers only the three settings. Instances that Equals accepts therefore always
        /// hash alike, and areas that differ only in value share a hash.
        /// </summary>
        public override int GetHashCode() => UnitUtility.SettingsHash((int)LocalUnitType, (int)LocalPrecision, (int)LocalRounding);

        /// <summary>Equalsのカスタム実装</summary>
        /// <remarks>Equalsの引数でのdisp単位差異及び他単位からの変換をある程度吸収します</remarks>
        public bool Equals(Square other)
        {
            // Any difference in unit, precision or rounding makes two areas unequal before their
            // values are looked at. The offset plays no part.
            if (LocalUnitType != other.LocalUnitType) return false;
            if (LocalPrecision != other.LocalPrecision) return false;
            if (LocalRounding != other.LocalRounding) return false;
            return Comp.SafeEQ(other.Comp);
        }

        /// <summary>等号演算子のカスタム実装</summary>
        /// <remarks>Equalsの引数でのdisp単位差異及び他単位からの変換をある程度吸収します</remarks>
        public override bool Equals(object obj)
        {
            if (obj is Square)
            {
                var a = (Square)obj;
                return Equals(a);
            }

            // A double, float or int is matched against Comp with SafeEQ, without any check of the
            // settings.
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

            // Null and every other type are unequal.
            return false;
        }

        /// <summary>
        /// Square == Square uses Equals and so requires matching settings, while the double
        /// overloads look only at Comp.
        /// </summary>
        public static bool operator ==(Square a, Square b) { return a.Equals(b); }
        public static bool operator !=(Square a, Square b) { return !(a == b); }
        public static bool operator ==(Square a, double b) { return a.Comp.SafeEQ(b); }
        public static bool operator !=(Square a, double b) { return !(a == b); }
        public static bool operator ==(double a, Square b) { return a.SafeEQ(b.Comp); }
        public static bool operator !=(double a, Square b) { return !(a == b); }
        /// <summary>
        /// These compare Comp only, as CompareTo does, so the settings do not affect order. NaN on
        /// either side makes the result false.
        /// </summary>
        public static bool operator <(Square a, Square b) { return a.Comp < b.Comp; }
        public static bool operator <(Square a, double b) { return a.Comp < b; }
        public static bool operator <(double a, Square b) { return a < b.Comp; }
        /// <summary>
        /// Here a == b is the settings-aware Equals for two Squares, and the Comp test handles the
        /// strict part.
        /// </summary>
        public static bool operator <=(Square a, Square b) { return a == b || a.Comp < b.Comp; }
        public static bool operator <=(Square a, double b) { return a == b || a.Comp < b; }
        public static bool operator <=(double a, Square b) { return a == b || a < b.Comp; }
        public static bool operator >(Square a, Square b) { return a.Comp > b.Comp; }
        public static bool operator >(Square a, double b) { return a.Comp > b; }
        public static bool operator >(double a, Square b) { return a > b.Comp; }
        public static bool operator >=(Square a, Square b) { return a == b || a.Comp > b.Comp; }
        public static bool operator >=(Square a, double b) { return a == b || a.Comp > b; }
        public static bool operator >=(double a, Square b) { return a == b || a > b.Comp; }

        /// <summary>
        /// The raw base-unit values are combined directly, and the result keeps the left operand's
        /// unit, precision and rounding with an unset offset. A double operand is read as a raw
        /// base-unit value, so 10 + 2.5 gives raw 12.5.
        /// </summary>
        public static Square operator +(Square a, Square b) { return new Square(a.Raw + b.Raw, a.LocalUnitType) { LocalPrecision = a.LocalPrecision, LocalRounding = a.LocalRounding }; }
        public static Square operator +(Square a, double b) { return new Square(a.Raw + b, a.LocalUnitType) { LocalPrecision = a.LocalPrecision, LocalRounding = a.LocalRounding }; }
        /// <summary>
        /// This delegates to b + a, so the Square on the right supplies the settings.
        /// </summary>
        public static Square operator +(double a, Square b) { return b + a; }

        public static Square operator -(Square a, Square b) { return new Square(a.Raw - b.Raw, a.LocalUnitType) { LocalPrecision = a.LocalPrecision, LocalRounding = a.LocalRounding }; }
        public static Square operator -(Square a) { return new Square(-a.Raw, a.LocalUnitType) { LocalPrecision = a.LocalPrecision, LocalRounding = a.LocalRounding }; }
        public static Square operator -(Square a, double b) { return new Square(a.Raw - b, a.LocalUnitType) { LocalPrecision = a.LocalPrecision, LocalRounding = a.LocalRounding }; }
        /// <summary>
        /// This is evaluated as -b + a, which keeps b's settings.
        /// </summary>
        public static Square operator -(double a, Square b) { return -b + a; }

        /// <summary>
        /// The two raw values are multiplied as they are; only the result's display unit follows
        /// the area. The area's precision and rounding carry over, while the distance's settings
        /// are ignored.
        /// </summary>
        public static Cubic operator *(Square a, Distance b)
        {
            CubicUnitType cubicUnitType;
            switch (a.LocalUnitType)
            {
                // Foot and Yard map to their cubic counterparts.
                case SquareUnitType.Foot:
                    cubicUnitType = CubicUnitType.Foot;
                    break;
                case SquareUnitType.Yard:
                    cubicUnitType = CubicUnitType.Yard;
                    break;
                // Every other area unit gives a Meter result.
                default:
                    cubicUnitType = CubicUnitType.Meter;
                    break;
            }
            return new Cubic(a.Raw * b.Raw, cubicUnitType, a.LocalPrecision, a.LocalRounding);
        }
        public static Square operator *(Square a, double b) { return new Square(a.Raw * b, a.LocalUnitType) { LocalPrecision = a.LocalPrecision, LocalRounding = a.LocalRounding }; }

        public static Square operator /(Square a, double b) { return new Square(a.Raw / b, a.LocalUnitType) { LocalPrecision = a.LocalPrecision, LocalRounding = a.LocalRounding }; }
        /// <summary>
        /// The result's raw value is a.Raw / b.Raw, with the area's precision and rounding. A zero
        /// distance gives infinity or NaN under double rules.
        /// </summary>
        public static Distance operator /(Square a, Distance b)
        {
            DistanceUnitType distanceUnitType;
            switch (a.LocalUnitType)
            {
                // Foot and Yard map to the matching distance units.
                case SquareUnitType.Foot:
                    distanceUnitType = DistanceUnitType.Foot;
                    break;
                case SquareUnitType.Yard:
                    distanceUnitType = DistanceUnitType.Yard;
                    break;
                // Any other area unit gives a Meter distance.
                default:
                    distanceUnitType = DistanceUnitType.Meter;
                    break;
            }
            return new Distance(a.Raw / b.Raw, distanceUnitType, a.LocalPrecision, a.LocalRounding);
        }
    }
}
