/*
 * Holds a distance as a serializable value type whose single stored number, Raw, is shown in a
 * per-value unit with its own precision and rounding. Constructors taking a double, and the cast
 * from double, fill missing settings from static defaults. DispRaw adds Offset when it is not NaN
 * and converts through DistanceUnit.ToDisp, and Disp rounds that for the string methods.
 * Comparisons, equality and the double cast use Comp, a rounded value in Meter terms without
 * Offset. Arithmetic acts on Raw and keeps the left operand's settings, and multiplying two
 * distances yields a Square.
 */
using System;
using System.Runtime.Serialization;
using GARTEBEX.Model.Unit;
using DistanceUnit = GARTEBEX.Model.Unit.Distance.DistanceUnit;

namespace GARTEBEX.Model.Raw
{
    [Serializable]
    [DataContract]
    public struct Distance : IRawData, IFormattable, IEquatable<Distance>, IComparable<Distance>
    {
        /// <summary>
        /// NaN marks no offset and is stored by every constructor; default(Distance) leaves 0,
        /// which adds nothing either.
        /// </summary>
        [DataMember(Name = "Offset")]
        private double _offset;

        /// <summary>
        /// Readonly, so arithmetic, Abs and the copy constructors always produce a new value
        /// instead of editing this one.
        /// </summary>
        [DataMember(Name = "Raw")]
        private readonly double _raw;

        [DataMember(Name = "LocalunitType")] //Misspelled intentionally due to legacy version
        private DistanceUnitType
            _localUnitType;
        
        /// <summary>
        /// Goes through the one-argument constructor, so unit, precision and rounding are whatever
        /// the statics hold at each access.
        /// </summary>
        public static Distance NaN => new Distance(double.NaN);

        /// <summary>
        /// Fallback rounding for constructors that receive a double but no rounding.
        /// </summary>
        [DataMember] public static Rounding Rounding { get; set; }

        [DataMember] public static GARTEBEX.Model.Unit.Distance.FootType FootType { get; set; }

        /// <summary>
        /// Initial unit for constructors given only a double, including the explicit cast from
        /// double.
        /// </summary>
        [DataMember] public static DistanceUnitType Unit { get; set; } = DistanceUnitType.Meter;

        [IgnoreDataMember] public static string UnitString => DistanceUnit.UnitStrings[Unit];

        #region Physical Precision

        /// <summary>
        /// Fallback precision for constructors that receive a double but no precision.
        /// </summary>
        [DataMember] public static Precision Precision { get; set; } = Precision.F3;

        #endregion

        #region Raw Properties

        public double Raw { get => _raw; }

        /// <summary>
        /// Single source for CompareTo, Equals, the comparison operators and the double cast. NaN
        /// is returned unchanged and Meter values are rounded directly. Other units are first
        /// normalised to Meter, so values held in different units compare on one scale.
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

                if (LocalUnitType == DistanceUnitType.Meter)
                {
                    return Raw.Round(LocalPrecision, LocalRounding);
                }

                // Converts to the local unit and back with Revert, then wraps the result as Meter.
                // That copy takes precision and rounding from the reverted Distance, and the Meter
                // branch stops the recursion.
                var disp = DistanceUnit.ToDisp(LocalUnitType, Raw);
                return new Distance(Revert(LocalUnitType, disp), DistanceUnitType.Meter).Comp;
            }
        }

        #endregion

        #region Display Properties

        /// <summary>
        /// Rounded display number shared by the parameterless string methods.
        /// </summary>
        [IgnoreDataMember] public double Disp => DispRaw.Round(LocalPrecision, LocalRounding);

        //Raw value converted to target unit type.
        [IgnoreDataMember]
        private double DispRaw
        {
            get
            {
                // Example: Raw 5 with Offset 0.5 converts 5.5 into the local unit, while with
                // Offset NaN only 5 is converted.
                var raw = double.IsNaN(_offset) ? Raw : Raw + _offset;
                return DistanceUnit.ToDisp(LocalUnitType, raw);
            }
        }

        #endregion

        /// <summary>
        /// Display-only shift; it never affects Comp, equality or arithmetic, and setting NaN
        /// clears it.
        /// </summary>
        [IgnoreDataMember]
        public double Offset
        {
            get => _offset;
            set => _offset = value;
        }

        public DistanceUnitType LocalUnitType { get => _localUnitType; private set => _localUnitType = value; }

        [IgnoreDataMember]
        public string LocalUnitString => DistanceUnit.UnitStrings[LocalUnitType];

        /// <summary>
        /// Set only by constructors and by the operator initializers that copy the left operand's
        /// value.
        /// </summary>
        [DataMember] public Precision LocalPrecision { get; private set; }

        [DataMember] public Rounding LocalRounding { get; private set; }

        #region Constructors

        /// <summary>
        /// All constructors funnel into the four-argument one. A double fills gaps from the
        /// statics, while a Distance source supplies its own unit, precision and rounding but not
        /// its Offset.
        /// </summary>
        public Distance(double original) : this(original, Unit)
        {
        }

        public Distance(Distance original) : this(original, original.LocalUnitType)
        {
        }

        public Distance(Distance original, DistanceUnitType distanceUnit) : this(original, distanceUnit,
            original.LocalPrecision)
        {
        }

        public Distance(double original, DistanceUnitType distanceUnit) : this(original, distanceUnit, Precision,
            Rounding)
        {
        }

        public Distance(Distance original, DistanceUnitType distanceUnit, Precision precision) : this(original,
            distanceUnit, precision, original.LocalRounding)
        {
        }

        public Distance(double original, DistanceUnitType distanceUnit, Precision precision) : this(original,
            distanceUnit, precision, Rounding)
        {
        }

        public Distance(Distance original, DistanceUnitType distanceUnit, Precision precision, Rounding rounding) : this(
            original.Raw,
            distanceUnit, precision, rounding)
        {
        }

        /// <summary>
        /// Starting Offset at NaN makes DispRaw use Raw alone until an offset is assigned.
        /// </summary>
        public Distance(double original, DistanceUnitType distanceUnit, Precision precision, Rounding rounding)
        {
            _offset = double.NaN;
            _raw = original;
            _localUnitType = distanceUnit;
            LocalPrecision = precision;
            LocalRounding = rounding;
        }

        #endregion

        /// <summary>
        /// Returns a fresh value with the same settings; any Offset is lost.
        /// </summary>
        public Distance Abs()
        {
            return new Distance(Math.Abs(Raw), LocalUnitType, LocalPrecision, LocalRounding);
        }

        /// <summary>
        /// Maps a number given in distanceUnit back to raw form via DistanceUnit.ToRaw and casts it
        /// to Distance.
        /// </summary>
        public static Distance Revert(DistanceUnitType distanceUnit, double disp)
        {
            return (Distance) DistanceUnit.ToRaw(distanceUnit, disp);
        }

        public static double ToDisp(DistanceUnitType distanceUnit, double raw)
        {
            return DistanceUnit.ToDisp(distanceUnit, raw);
        }

        /// <summary>
        /// Tests Raw only, so a non-NaN Raw with a NaN Offset still counts as a number.
        /// </summary>
        public static bool IsNaN(Distance distance) => double.IsNaN(distance.Raw);

        #region Display string

        /// <summary>
        /// Empty for NaN. Otherwise Disp is printed with default formatting under Precision.None,
        /// or fixed-point with (int)LocalPrecision digits.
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
        /// Works from unrounded DispRaw: NaN gives an empty string, and Precision.None skips
        /// rounding entirely. Any other precision rounds with the local rounding and prints that
        /// many digits.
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
        /// Keeps the local precision but swaps in the given rounding mode.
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
        /// Ignores both local settings and uses the arguments for rounding and digit count.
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

        public override string ToString()
        {
            // Uses the pre-rounded Disp and the local precision; DistanceUnit.ToString produces
            // text without a unit.
            return DistanceUnit.ToString(LocalUnitType, Disp, LocalPrecision);
        }

        /// <summary>
        /// Without a format or provider this is ToString(). With either one, the raw display value
        /// goes to DistanceUnit.ToString so the caller's format decides the rounding.
        /// </summary>
        public string ToString(string format, IFormatProvider provider)
        {
            return string.IsNullOrEmpty(format) && provider == null
                ? ToString()
                : DistanceUnit.ToString(LocalUnitType, DispRaw, format, provider);
        }

        /// <summary>
        /// Each ToString and ToStringWithUnit overload rounds DispRaw itself, taking unspecified
        /// precision or rounding from the local settings.
        /// </summary>
        public string ToString(Precision precision)
        {
            var value = DispRaw.Round(precision, LocalRounding);
            return DistanceUnit.ToString(LocalUnitType, value, precision);
        }

        public string ToString(Rounding rounding)
        {
            var value = DispRaw.Round(LocalPrecision, rounding);
            return DistanceUnit.ToString(LocalUnitType, value, LocalPrecision);
        }

        public string ToString(Precision precision, Rounding rounding)
        {
            var value = DispRaw.Round(precision, rounding);
            return DistanceUnit.ToString(LocalUnitType, value, precision);
        }

        public string ToStringWithUnit()
        {
            return DistanceUnit.ToStringWithUnit(LocalUnitType, Disp, LocalPrecision);
        }

        public string ToStringWithUnit(Precision precision)
        {
            var value = DispRaw.Round(precision, LocalRounding);
            return DistanceUnit.ToStringWithUnit(LocalUnitType, value, precision);
        }

        public string ToStringWithUnit(Rounding rounding)
        {
            var value = DispRaw.Round(LocalPrecision, rounding);
            return DistanceUnit.ToStringWithUnit(LocalUnitType, value, LocalPrecision);
        }

        public string ToStringWithUnit(Precision precision, Rounding rounding)
        {
            var value = DispRaw.Round(precision, rounding);
            return DistanceUnit.ToStringWithUnit(LocalUnitType, value, precision);
        }

        #endregion

        #region Equalities

        /// <summary>
        /// Orders by Comp alone, so values in different units or precisions still sort together;
        /// NaN sorts first under double.CompareTo.
        /// </summary>
        public int CompareTo(Distance other)
        {
            return Comp.CompareTo(other.Comp);
        }

        /// <summary>
        /// Gives Comp, not Raw, so the result is rounded in Meter terms.
        /// </summary>
        public static explicit operator double(Distance distance) => distance.Comp;

        public static explicit operator Distance(double distance) => new Distance(distance);

        /// <summary>
        /// Covers only the settings Equals checks first, so distances with equal settings share a
        /// hash whatever their amounts.
        /// </summary>
        public override int GetHashCode()
        {
            return UnitUtility.SettingsHash((int)LocalUnitType, (int)LocalPrecision, (int)LocalRounding);
        }

        /// <summary>
        /// Settings must match exactly before SafeEQ compares Comp.
        /// </summary>
        public bool Equals(Distance other)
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
        /// Numbers of type double, float or int are compared against Comp without looking at
        /// settings; any other object gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            switch (obj)
            {
                case Distance value:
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
        /// Delegates to Equals, so settings take part here but not in the mixed double overloads.
        /// </summary>
        public static bool operator ==(Distance a, Distance b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(Distance a, Distance b)
        {
            return !(a == b);
        }

        public static bool operator ==(Distance a, double b)
        {
            return a.Comp.SafeEQ(b);
        }

        public static bool operator !=(Distance a, double b)
        {
            return !(a == b);
        }

        public static bool operator ==(double a, Distance b)
        {
            return a.SafeEQ(b.Comp);
        }

        public static bool operator !=(double a, Distance b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Plain double comparison of Comp values; NaN on either side yields false.
        /// </summary>
        public static bool operator <(Distance a, Distance b)
        {
            return a.Comp < b.Comp;
        }

        public static bool operator <(Distance a, double b)
        {
            return a.Comp < b;
        }

        public static bool operator <(double a, Distance b)
        {
            return a < b.Comp;
        }

        /// <summary>
        /// True when == holds or Comp is strictly less; because == requires equal settings, equal
        /// Comp with different precision yields false.
        /// </summary>
        public static bool operator <=(Distance a, Distance b)
        {
            return a == b || a.Comp < b.Comp;
        }

        public static bool operator <=(Distance a, double b)
        {
            return a == b || a.Comp < b;
        }

        public static bool operator <=(double a, Distance b)
        {
            return a == b || a < b.Comp;
        }

        public static bool operator >(Distance a, Distance b)
        {
            return a.Comp > b.Comp;
        }

        public static bool operator >(Distance a, double b)
        {
            return a.Comp > b;
        }

        public static bool operator >(double a, Distance b)
        {
            return a > b.Comp;
        }

        /// <summary>
        /// Mirrors &lt;=: equal only with matching settings, otherwise strictly greater Comp.
        /// </summary>
        public static bool operator >=(Distance a, Distance b)
        {
            return a == b || a.Comp > b.Comp;
        }

        public static bool operator >=(Distance a, double b)
        {
            return a == b || a.Comp > b;
        }

        public static bool operator >=(double a, Distance b)
        {
            return a == b || a > b.Comp;
        }

        #endregion

        #region Arithmetics

        /// <summary>
        /// Sums Raw values regardless of b's unit. The result takes a's unit, and the initializer
        /// overwrites the static precision and rounding with a's. Offset starts at NaN.
        /// </summary>
        public static Distance operator +(Distance a, Distance b)
        {
            return new Distance(a.Raw + b.Raw, a.LocalUnitType){LocalPrecision = a.LocalPrecision, LocalRounding = a.LocalRounding};
        }

        public static Distance operator +(Distance a, double b)
        {
            return new Distance(a.Raw + b, a.LocalUnitType){LocalPrecision = a.LocalPrecision, LocalRounding = a.LocalRounding};
        }

        /// <summary>
        /// Reuses Distance + double, so b supplies the settings.
        /// </summary>
        public static Distance operator +(double a, Distance b)
        {
            return b + a;
        }
        
        public static Distance operator -(Distance a, Distance b)
        {
            return new Distance(a.Raw - b.Raw, a.LocalUnitType){LocalPrecision = a.LocalPrecision, LocalRounding = a.LocalRounding};
        }
        
        /// <summary>
        /// Negates Raw; the binary double-minus form below relies on it.
        /// </summary>
        public static Distance operator -(Distance a)
        {
            return new Distance(-a.Raw, a.LocalUnitType) {LocalPrecision = a.LocalPrecision, LocalRounding = a.LocalRounding};
        }

        public static Distance operator -(Distance a, double b)
        {
            return new Distance(a.Raw - b, a.LocalUnitType) {LocalPrecision = a.LocalPrecision, LocalRounding = a.LocalRounding};
        }
        
        /// <summary>
        /// Evaluated as -b + a: for a = 10 and b.Raw = 4 the result has Raw 6 with b's settings.
        /// </summary>
        public static Distance operator -(double a, Distance b)
        {
            return -b + a;
        }

        /// <summary>
        /// Multiplies Raw values into a Square. Foot and Yard carry over, and all other units
        /// become Meter. Only a's precision and rounding are used.
        /// </summary>
        public static Square operator *(Distance a, Distance b)
        {
            SquareUnitType squareUnitType;
            switch (a.LocalUnitType)
            {
                case DistanceUnitType.Foot:
                    squareUnitType = SquareUnitType.Foot;
                    break;
                case DistanceUnitType.Yard:
                    squareUnitType = SquareUnitType.Yard;
                    break;
                default:
                    squareUnitType = SquareUnitType.Meter;
                    break;
            }

            return new Square(a.Raw * b.Raw, squareUnitType, a.LocalPrecision, a.LocalRounding);
        }
        
        public static Distance operator *(Distance a, double b)
        {
            return new Distance(a.Raw * b, a.LocalUnitType) {LocalPrecision = a.LocalPrecision, LocalRounding = a.LocalRounding};
        }

        /// <summary>
        /// Scales b.Raw and keeps b's unit and settings, matching Distance * double.
        /// </summary>
        public static Distance operator *(double a, Distance b)
        {
            return new Distance(b.Raw * a, b.LocalUnitType) {LocalPrecision = b.LocalPrecision, LocalRounding = b.LocalRounding};
        }

        /// <summary>
        /// Division by zero gives infinity or NaN under double rules instead of an exception.
        /// </summary>
        public static Distance operator /(Distance a, double b)
        {
            return new Distance(a.Raw / b, a.LocalUnitType) {LocalPrecision = a.LocalPrecision, LocalRounding = a.LocalRounding};
        }

        #endregion
    }
}
