/*
 * Holds a cubic quantity as a serializable value type: one stored number, Raw, plus a per-value
 * unit, precision and rounding. Constructors that take a double, and the cast from double, fill
 * missing settings from the static defaults. Display paths add Offset to Raw when it is not NaN,
 * convert the sum into the local unit through CubicUnit.ToDisp and round it. Comparison, equality
 * and the double cast use Comp instead, a value rounded in Meter terms that never includes Offset.
 * Arithmetic combines Raw values and copies the left operand's settings, and dividing by a
 * Distance yields a Square.
 */
using System;
using System.Runtime.Serialization;
using GARTEBEX.Model.Unit;
using CubicUnit = GARTEBEX.Model.Unit.Cubic.CubicUnit;

namespace GARTEBEX.Model.Raw
{
    [Serializable]
    [DataContract]
    public struct Cubic : IRawData, IFormattable, IEquatable<Cubic>, IComparable<Cubic>
    {
        /// <summary>
        /// Added to Raw only on the display path; NaN, which every constructor stores, means no
        /// offset. The field is mutable in a struct, so setting it on a copy leaves the original
        /// unchanged.
        /// </summary>
        [DataMember(Name = "Offset")]
        private double _offset;

        /// <summary>
        /// The number every conversion starts from; being readonly, Abs and the operators build new
        /// instances instead of changing it.
        /// </summary>
        [DataMember(Name = "Raw")] private readonly double _raw;

        [DataMember(Name = "LocalUnitType")]
        private CubicUnitType _localUnitType;

        /// <summary>
        /// Built through the one-argument constructor, so it carries whatever static Unit,
        /// Precision and Rounding hold at the moment of access.
        /// </summary>
        [IgnoreDataMember]
        public static Cubic NaN => new Cubic(double.NaN);

        /// <summary>
        /// Fallback rounding for constructors given a double without a rounding argument, including
        /// the explicit cast from double.
        /// </summary>
        [DataMember] public static Rounding Rounding { get; set; }

        [DataMember] public static GARTEBEX.Model.Unit.Distance.FootType FootType { get; set; }

        /// <summary>
        /// Fallback unit for the one-argument constructor and therefore for the explicit cast from
        /// double.
        /// </summary>
        [DataMember] public static CubicUnitType Unit { get; set; } = CubicUnitType.Meter;

        [IgnoreDataMember] public static string UnitString => CubicUnit.UnitStrings[Unit];

        #region Physical Precision

        /// <summary>
        /// Fallback precision for constructors given a double without a precision argument.
        /// </summary>
        [DataMember] public static Precision Precision { get; set; } = Precision.F3;

        #endregion

        #region Raw Properties

        public double Raw { get => _raw; }

        /// <summary>
        /// Value behind every comparison, equality and the double cast. NaN passes straight
        /// through, and a Meter value is Raw rounded with the local settings. Any other unit takes
        /// a round trip, Raw to ToDisp to Revert, and is then recomputed as a Meter value. Offset
        /// plays no part.
        /// </summary>
        [IgnoreDataMember]
        public double Comp
        {
            get
            {
                if (double.IsNaN(Raw))
                {
                    return Raw;
                }

                if (LocalUnitType == CubicUnitType.Meter)
                {
                    return Raw.Round(LocalPrecision, LocalRounding);
                }

                // The new Meter value is built through the Cubic copy constructor, so it takes
                // precision and rounding from the reverted Cubic, not from this one. The Meter
                // branch then ends the recursion.
                var disp = CubicUnit.ToDisp(LocalUnitType, Raw);
                return new Cubic(Revert(LocalUnitType, disp), CubicUnitType.Meter).Comp;
            }
        }

        #endregion

        #region Display Properties

        [IgnoreDataMember] public double Disp => DispRaw.Round(LocalPrecision, LocalRounding);

        //Raw value converted to target unit type.
        [IgnoreDataMember]
        private double DispRaw
        {
            get
            {
                // Example: Raw 10 with Offset 2 converts 12, while an Offset of NaN converts 10.
                var raw = double.IsNaN(_offset) ? Raw : Raw + _offset;
                return CubicUnit.ToDisp(LocalUnitType, raw);
            }
        }

        #endregion

        /// <summary>
        /// Stays settable after construction; assigning NaN removes the offset again.
        /// </summary>
        [IgnoreDataMember]
        public double Offset
        {
            get => _offset;
            set => _offset = value;
        }

        public CubicUnitType LocalUnitType { get => _localUnitType; private set => _localUnitType = value; }

        [IgnoreDataMember] public string LocalUnitString => CubicUnit.UnitStrings[LocalUnitType];

        /// <summary>
        /// Set by the constructors and by the object initializers in the arithmetic operators,
        /// which copy the left operand's precision and rounding.
        /// </summary>
        [DataMember] public Precision LocalPrecision { get; private set; }

        [DataMember] public Rounding LocalRounding { get; private set; }

        #region Constructors

        /// <summary>
        /// Every constructor ends in the four-argument one. For a double, missing arguments come
        /// from the static defaults. For a Cubic, they come from the source value, but its Offset
        /// is not copied.
        /// </summary>
        public Cubic(double original) : this(original, Unit)
        {
        }

        public Cubic(Cubic original) : this(original, original.LocalUnitType)
        {
        }

        public Cubic(Cubic original, CubicUnitType cubicUnit) : this(original, cubicUnit, original.LocalPrecision)
        {
        }

        public Cubic(double original, CubicUnitType cubicUnit) : this(original, cubicUnit, Precision, Rounding)
        {
        }

        public Cubic(Cubic original, CubicUnitType cubicUnit, Precision precision) : this(original, cubicUnit,
            precision, original.LocalRounding)
        {
        }

        public Cubic(double original, CubicUnitType cubicUnit, Precision precision) : this(original, cubicUnit,
            precision, Rounding)
        {
        }

        public Cubic(Cubic original, CubicUnitType cubicUnit, Precision precision, Rounding rounding) : this(
            original.Raw,
            cubicUnit, precision, rounding)
        {
        }

        public Cubic(double original, CubicUnitType cubicUnit, Precision precision, Rounding rounding)
        {
            _offset = double.NaN;
            _raw = original;
            _localUnitType = cubicUnit;
            LocalPrecision = precision;
            LocalRounding = rounding;
        }

        #endregion

        /// <summary>
        /// Keeps unit, precision and rounding but drops Offset, since the new value starts with
        /// NaN.
        /// </summary>
        public Cubic Abs()
        {
            return new Cubic(Math.Abs(Raw), LocalUnitType, LocalPrecision, LocalRounding);
        }

        /// <summary>
        /// Inverse of ToDisp: passes a number given in cubicUnit through CubicUnit.ToRaw and casts
        /// the result to Cubic.
        /// </summary>
        public static Cubic Revert(CubicUnitType cubicUnit, double disp)
        {
            return (Cubic) CubicUnit.ToRaw(cubicUnit, disp);
        }

        public static double ToDisp(CubicUnitType cubicUnit, double raw)
        {
            return CubicUnit.ToDisp(cubicUnit, raw);
        }

        public static bool IsNaN(Cubic cubic) => double.IsNaN(cubic.Raw);

        #region Display string

        /// <summary>
        /// Returns an empty string for NaN. With Precision.None it uses default double formatting.
        /// Otherwise it uses fixed-point with (int)LocalPrecision digits under the current culture;
        /// if that integer were 2, a Disp of 1.5 would print as 1.50.
        /// </summary>
        public string ToDoubleString()
        {
            if (!double.IsNaN(Disp))
            {
                return LocalPrecision != Precision.None ? Disp.ToString($"F{(int) LocalPrecision}") : $"{Disp}";
            }

            return string.Empty;
        }

        /// <summary>
        /// Unlike the parameterless form, this checks the unrounded DispRaw and rounds it with the
        /// given precision and the local rounding. Precision.None prints DispRaw as is.
        /// </summary>
        public string ToDoubleString(Precision precision)
        {
            if (double.IsNaN(DispRaw))
            {
                return string.Empty;
            }

            if (precision == Precision.None)
            {
                return $"{DispRaw}";
            }

            return DispRaw.Round(precision, LocalRounding).ToString($"F{(int) precision}");
        }

        /// <summary>
        /// Uses the local precision for both rounding and digit count, with the given rounding
        /// mode.
        /// </summary>
        public string ToDoubleString(Rounding rounding)
        {
            if (double.IsNaN(DispRaw))
            {
                return string.Empty;
            }

            if (LocalPrecision == Precision.None)
            {
                return $"{DispRaw}";
            }

            return DispRaw.Round(LocalPrecision, rounding).ToString($"F{(int) LocalPrecision}");
        }

        /// <summary>
        /// Uses both arguments and ignores the local precision and rounding.
        /// </summary>
        public string ToDoubleString(Precision precision, Rounding rounding)
        {
            if (double.IsNaN(DispRaw))
            {
                return string.Empty;
            }

            if (precision == Precision.None)
            {
                return $"{DispRaw}";
            }

            return DispRaw.Round(precision, rounding).ToString($"F{(int) precision}");
        }

        /// <summary>
        /// Formats the already rounded Disp without a unit.
        /// </summary>
        public override string ToString()
        {
            return CubicUnit.ToString(LocalUnitType, Disp, LocalPrecision);
        }

        /// <summary>
        /// IFormattable entry. With no format and no provider it falls back to ToString().
        /// Otherwise it passes the unrounded DispRaw, so the format string alone controls the
        /// digits.
        /// </summary>
        public string ToString(string format, IFormatProvider provider)
        {
            return string.IsNullOrEmpty(format) && provider == null
                ? ToString()
                : CubicUnit.ToString(LocalUnitType, DispRaw, format, provider);
        }

        /// <summary>
        /// Rounds DispRaw with the given precision and the local rounding, and formats with that
        /// same precision.
        /// </summary>
        public string ToString(Precision precision)
        {
            var value = DispRaw.Round(precision, LocalRounding);
            return CubicUnit.ToString(LocalUnitType, value, precision);
        }

        public string ToString(Rounding rounding)
        {
            var value = DispRaw.Round(LocalPrecision, rounding);
            return CubicUnit.ToString(LocalUnitType, value, LocalPrecision);
        }

        public string ToString(Precision precision, Rounding rounding)
        {
            var value = DispRaw.Round(precision, rounding);
            return CubicUnit.ToString(LocalUnitType, value, precision);
        }

        /// <summary>
        /// Like ToString(), but CubicUnit.ToStringWithUnit adds the unit text; the overloads below
        /// round DispRaw the same way as their ToString counterparts.
        /// </summary>
        public string ToStringWithUnit()
        {
            return CubicUnit.ToStringWithUnit(LocalUnitType, Disp, LocalPrecision);
        }

        public string ToStringWithUnit(Precision precision)
        {
            var value = DispRaw.Round(precision, LocalRounding);
            return CubicUnit.ToStringWithUnit(LocalUnitType, value, precision);
        }

        public string ToStringWithUnit(Rounding rounding)
        {
            var value = DispRaw.Round(LocalPrecision, rounding);
            return CubicUnit.ToStringWithUnit(LocalUnitType, value, LocalPrecision);
        }

        public string ToStringWithUnit(Precision precision, Rounding rounding)
        {
            var value = DispRaw.Round(precision, rounding);
            return CubicUnit.ToStringWithUnit(LocalUnitType, value, precision);
        }

        #endregion

        #region Equalities

        /// <summary>
        /// Orders by Comp only, ignoring unit and settings. double.CompareTo places NaN before
        /// every number and treats two NaNs as equal.
        /// </summary>
        public int CompareTo(Cubic other)
        {
            return Comp.CompareTo(other.Comp);
        }

        /// <summary>
        /// Yields Comp, the rounded Meter-based value, not Raw.
        /// </summary>
        public static explicit operator double(Cubic cubic) => cubic.Comp;

        /// <summary>
        /// Takes the static Unit, Precision and Rounding in effect at the cast.
        /// </summary>
        public static explicit operator Cubic(double cubic) => new Cubic(cubic);

        /// <summary>
        /// Hashes only unit, precision and rounding. Equals requires all three to match, so equal
        /// values always share a hash, while values differing only in amount collide.
        /// </summary>
        public override int GetHashCode()
        {
            return UnitUtility.SettingsHash((int)LocalUnitType, (int)LocalPrecision, (int)LocalRounding);
        }

        /// <summary>
        /// Requires identical local settings before comparing Comp with SafeEQ, so the same amount
        /// at a different precision is not equal.
        /// </summary>
        public bool Equals(Cubic other)
        {
            if (LocalUnitType != other.LocalUnitType ||
                LocalPrecision != other.LocalPrecision ||
                LocalRounding != other.LocalRounding)
            {
                return false;
            }

            return Comp.SafeEQ(other.Comp);
        }

        /// <summary>
        /// A boxed double, float or int is compared with Comp alone, with no settings check.
        /// </summary>
        public override bool Equals(object obj)
        {
            switch (obj)
            {
                case Cubic value:
                    return Equals(value);
                case double value:
                    return Comp.SafeEQ(value);
                case float value:
                    return Comp.SafeEQ(value);
                case int value:
                    return Comp.SafeEQ(value);
            }

            return false;
        }

        /// <summary>
        /// Goes through Equals, so the local settings must match; the double overloads below
        /// compare Comp only.
        /// </summary>
        public static bool operator ==(Cubic a, Cubic b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(Cubic a, Cubic b)
        {
            return !(a == b);
        }

        public static bool operator ==(Cubic a, double b)
        {
            return a.Comp.SafeEQ(b);
        }

        public static bool operator !=(Cubic a, double b)
        {
            return !(a == b);
        }

        public static bool operator ==(double a, Cubic b)
        {
            return a.SafeEQ(b.Comp);
        }

        public static bool operator !=(double a, Cubic b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Compares Comp directly; if either side is NaN the result is false.
        /// </summary>
        public static bool operator <(Cubic a, Cubic b)
        {
            return a.Comp < b.Comp;
        }

        public static bool operator <(Cubic a, double b)
        {
            return a.Comp < b;
        }

        public static bool operator <(double a, Cubic b)
        {
            return a < b.Comp;
        }

        /// <summary>
        /// Since == also demands matching settings, two values with the same Comp but different
        /// precision return false here.
        /// </summary>
        public static bool operator <=(Cubic a, Cubic b)
        {
            return a == b || a.Comp < b.Comp;
        }

        public static bool operator <=(Cubic a, double b)
        {
            return a == b || a.Comp < b;
        }

        public static bool operator <=(double a, Cubic b)
        {
            return a == b || a < b.Comp;
        }

        public static bool operator >(Cubic a, Cubic b)
        {
            return a.Comp > b.Comp;
        }

        public static bool operator >(Cubic a, double b)
        {
            return a.Comp > b;
        }

        public static bool operator >(double a, Cubic b)
        {
            return a > b.Comp;
        }

        public static bool operator >=(Cubic a, Cubic b)
        {
            return a == b || a.Comp > b.Comp;
        }

        public static bool operator >=(Cubic a, double b)
        {
            return a == b || a.Comp > b;
        }

        public static bool operator >=(double a, Cubic b)
        {
            return a == b || a > b.Comp;
        }


        #endregion

        #region Arithmetics

        /// <summary>
        /// Adds Raw values whatever b's unit. The constructor gives a's unit with the static
        /// precision and rounding, which the initializer then replaces with a's. Offset is not
        /// carried.
        /// </summary>
        public static Cubic operator +(Cubic a, Cubic b)
        {
            return new Cubic(a.Raw + b.Raw, a.LocalUnitType) {LocalPrecision = a.LocalPrecision, LocalRounding = a.LocalRounding};
        }

        public static Cubic operator +(Cubic a, double b)
        {
            return new Cubic(a.Raw + b, a.LocalUnitType) {LocalPrecision = a.LocalPrecision, LocalRounding = a.LocalRounding};
        }

        /// <summary>
        /// Delegates to Cubic + double, so the result takes b's settings.
        /// </summary>
        public static Cubic operator +(double a, Cubic b)
        {
            return b + a;
        }

        public static Cubic operator -(Cubic a, Cubic b)
        {
            return new Cubic(a.Raw - b.Raw, a.LocalUnitType){LocalPrecision = a.LocalPrecision, LocalRounding = a.LocalRounding};
        }
        
        /// <summary>
        /// Negates Raw and keeps a's settings; the binary double-minus form below builds on this.
        /// </summary>
        public static Cubic operator -(Cubic a)
        {
            return new Cubic(-a.Raw, a.LocalUnitType){LocalPrecision = a.LocalPrecision, LocalRounding = a.LocalRounding};
        }

        public static Cubic operator -(Cubic a, double b)
        {
            return new Cubic(a.Raw - b, a.LocalUnitType){LocalPrecision = a.LocalPrecision, LocalRounding = a.LocalRounding};
        }

        /// <summary>
        /// Computed as -b + a, giving a - b.Raw with b's settings; for example, 5 - Cubic(2) has
        /// Raw 3.
        /// </summary>
        public static Cubic operator -(double a, Cubic b)
        {
            return -b + a;
        }
        
        public static Cubic operator *(Cubic a, double b)
        {
            return new Cubic(a.Raw * b, a.LocalUnitType){LocalPrecision = a.LocalPrecision, LocalRounding = a.LocalRounding};
        }
        
        /// <summary>
        /// Division by zero follows double rules and gives infinity or NaN rather than throwing.
        /// </summary>
        public static Cubic operator /(Cubic a, double b)
        {
            return new Cubic(a.Raw / b, a.LocalUnitType) {LocalPrecision = a.LocalPrecision, LocalRounding = a.LocalRounding};
        }

        /// <summary>
        /// Divides a.Raw by b.Raw. Foot and Yard map to the matching Square units and every other
        /// cubic unit falls back to Meter. Precision and rounding come from a.
        /// </summary>
        public static Square operator /(Cubic a, Distance b)
        {
            SquareUnitType squareUnitType;
            switch (a.LocalUnitType)
            {
                case CubicUnitType.Foot:
                    squareUnitType = SquareUnitType.Foot;
                    break;
                case CubicUnitType.Yard:
                    squareUnitType = SquareUnitType.Yard;
                    break;
                default:
                    squareUnitType = SquareUnitType.Meter;
                    break;
            }

            return new Square(a.Raw / b.Raw, squareUnitType, a.LocalPrecision, a.LocalRounding);
        }

        #endregion
    }
}
