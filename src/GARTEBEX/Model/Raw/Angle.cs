/*
 * Represents an angle stored as normalized radians together with its own unit, precision and
 * rounding settings, and turns it into display values and text. Construction normalizes the input
 * by sign into [0, 2π) or (-2π, 0]. Comp rounds in arc-seconds and snaps values near zero or 2π to
 * zero, and every comparison, equality test and the double cast goes through Comp. Display paths
 * add the optional offset, renormalize, round, and then convert through AngleUnit and UnitUtility.
 * The static Unit, Precision and Rounding are read only when a constructor gets no explicit
 * setting, and arithmetic results keep one operand's settings.
 */
using System;
using System.Runtime.Serialization;
using GARTEBEX.Model;
using GARTEBEX.Model.Unit;
using GARTEBEX.Model.Unit.Angle;

namespace GARTEBEX.Model.Raw
{
	[Serializable]
	[DataContract]
	public struct Angle
		: IRawData
			, IFormattable
			, IEquatable<Angle>
			, IComparable<Angle>
	{
		/// <summary>
	/// Null 값.
	/// </summary>
		public static Angle NaN => new Angle(double.NaN);

        #region Properties
        [DataMember(Name = "Offset")]
		private double _offset;

	/// <summary>
	/// DMS 표기 방식을 설정합니다.
	/// </summary>
		[DataMember]
		public static DmsFormat DmsFormat { get; set; }
		/// <summary>
		/// These static defaults are read when an angle is constructed from a bare value, so
		/// changing them affects only angles created afterwards.
		/// </summary>
		[DataMember]
		public static AngleRounding Rounding { get; set; } = AngleRounding.None;
		[DataMember]
		public static Precision Precision { get; set; } = Precision.F4;
		[DataMember]
		public static AngleUnitType Unit { get; set; } = AngleUnitType.Radian;
		[IgnoreDataMember]
		public static string UnitString => AngleUnit.UnitStrings[Unit];

		/// <summary>
		/// Set once by Normalize in the constructor, so it holds radians in [0, 2π) for positive
		/// input and (-2π, 0] otherwise, or NaN.
		/// </summary>
		[DataMember(Name = "Raw")]
		private readonly double _raw;

	/// <summary>
	/// 기본단위(Radian) 값을 읽어옵니다.
	/// </summary>
		public double Raw => _raw;

		/// <summary>
		/// This is the value used for ordering, equality and the double cast. Snapping both ends to
		/// 0 makes an angle just under 2π compare equal to 0, because after arc-second rounding
		/// they are the same direction.
		/// </summary>
		[IgnoreDataMember]
		public double Comp
		{
			get
			{
				var rst = Round(Raw, LocalAngleRounding);

				if (Math.Abs(rst - Math.PI * 2) < AngleEpsilon || Math.Abs(rst) < AngleEpsilon)
				{
					rst = 0.0;
				}

				return rst;
			}
		}

		/// <summary>
		/// DispRaw rounded to this angle's precision with normal rounding.
		/// </summary>
		[IgnoreDataMember]
		public double Disp => UnitUtility.Round(DispRaw, LocalPrecision, GARTEBEX.Model.Unit.Rounding.Normal);

		/// <summary>
		/// The offset is applied first and the sum is renormalized by the sign of Raw rather than
		/// of the sum. For example, Raw 0.1 with offset -0.2 gives -0.1, and because Raw &gt;= 0
		/// Positive turns it into 2π - 0.1. The result is then arc-second rounded and converted to
		/// the local unit.
		/// </summary>
		[IgnoreDataMember]
		private double DispRaw
		{
			get
			{
				var raw = double.IsNaN(_offset) ? Raw : Raw + _offset;

				raw = Raw >= 0 ? Positive(raw) : Negative(raw);

				return AngleUnit.ToDisp(LocalUnitType, Round(raw, LocalAngleRounding));
			}
		}

		/// <summary>
		/// Angle is a struct, so setting this on a copy, such as an element read out of a
		/// collection, leaves the original unchanged.
		/// </summary>
		[IgnoreDataMember]
		public double Offset
		{
			get => _offset;
			set => _offset = value;
		}
        #endregion

        #region LocalUnit
        /// <summary>
        /// The unit fixed at construction. It is used for display conversion and must match in
        /// Equals.
        /// </summary>
        [DataMember(Name = "LocalunitType")]
		private AngleUnitType _localUnitType;

	/// <summary>
	/// 구조체 생성 시 초기에 지정한 Unit입니다.
	/// </summary>
		public AngleUnitType LocalUnitType
		{
			get => _localUnitType;
			private set => _localUnitType = value;
		}

		[IgnoreDataMember]
		public string LocalUnitString => AngleUnit.UnitStrings[LocalUnitType];

		[DataMember]
		public Precision LocalPrecision { get; private set; }

		/// <summary>
		/// Always Normal; display rounding never varies per instance.
		/// </summary>
		[IgnoreDataMember]
		public Rounding LocalRounding => GARTEBEX.Model.Unit.Rounding.Normal;

		[DataMember]
		public AngleRounding LocalAngleRounding { get; private set; }
        #endregion

        #region Constructor
        /// <summary>
	/// Raw 값(Radian)을 인수로 받아 생성합니다.
	/// </summary>
		public Angle(double original)
			: this(original, Unit)
		{
		}

	/// <summary>
	/// 기존 Raw 값(Radian)을 가진 Angle을 인수로 받아 생성합니다.
	/// </summary>
		public Angle(Angle original)
			: this(original, original.LocalUnitType)
		{
		}

	/// <summary>
	/// 기존 Raw 값(Radian)을 가진 Angle과 Unit을 인수로 받아 생성합니다.
	/// </summary>
		public Angle(Angle original, AngleUnitType angleUnit)
			: this(original, angleUnit, original.LocalPrecision)
		{
		}

	/// <summary>
	/// Raw 값(Radian)와 Unit을 인수로 받아 생성합니다.
	/// </summary>
		public Angle(double original, AngleUnitType angleUnit)
			: this(original, angleUnit, Precision, Rounding)
		{
		}

	/// <summary>
	/// 기존 Angle, Unit, 소수점 표기법이 가진 값을 인수로 받아 생성합니다.
	/// </summary>
		public Angle(Angle original, AngleUnitType angleUnit, Precision precision)
			: this(original, angleUnit, precision, original.LocalAngleRounding)
		{
		}

		/// <summary>
		/// Raw 값(Radian), Unit, 소수점 표기법을 인수로 받아 생성합니다.
		/// </summary>
		public Angle(double original, AngleUnitType angleUnit, Precision precision)
			: this(original, angleUnit, precision, Rounding)
		{
		}

	/// <summary>
	/// 기존 Angle, Unit, 소수점 표기법, 반올림 여부 여부가 가진 값을 인수로 받아 생성합니다.
	/// </summary>
		public Angle(Angle original, AngleUnitType angleUnit, Precision precision, AngleRounding rounding) : this(original.Raw, angleUnit, precision, rounding)
		{
		}

		/// <summary>
		/// Raw 값(Radian), Unit, 소수점 표기법을 인수로 받아 생성합니다.
		/// </summary>
		public Angle(double original, AngleUnitType angleUnit, Precision precision, AngleRounding rounding)
		{
			// Starts with no offset, so copies made through the Angle-taking constructors drop any
			// offset the source had.
			_offset = double.NaN;
			_raw = Normalize(original);
			_localUnitType = angleUnit;
			LocalPrecision = precision;
			LocalAngleRounding = rounding;
		}

		/// <summary>
		/// Takes the absolute value of the normalized radians, so -π/2 becomes π/2 and not the
		/// positive equivalent 3π/2.
		/// </summary>
		public Angle Abs()
		{
			return new Angle(Math.Abs(Raw), LocalUnitType, LocalPrecision, LocalAngleRounding);
		}

		/// <summary>
		/// 범위에 맞게 normalize된 라디안 값을 반환합니다.
		/// </summary>
		/// <param name="original"></param>
		/// <returns></returns>
		public static double Normalize(double original)
		{
			if (double.IsNaN(original))
			{
				return double.NaN;
			}

			// Zero takes the Negative branch and stays 0. For example, 7 becomes 7 - 2π ≈ 0.717,
			// and -7 becomes ≈ -0.717.
			return original > 0 ? Positive(original) : Negative(original);
		}

		public static double Positive(double original)
		{
			if (double.IsNaN(original))
			{
				return double.NaN;
			}

			// The C# remainder keeps the dividend's sign, so a negative input is shifted up by one
			// turn below. For example, -1 gives 2π - 1 ≈ 5.283.
			original %= Math.PI * 2;

			if (original < 0)
			{
				original += Math.PI * 2;
			}

			// Any finite input lands in [0, 2π). Infinity yields NaN because Infinity % 2π is NaN.
			return original;
		}

		public static double Negative(double original)
		{
			if (double.IsNaN(original))
			{
				return double.NaN;
			}

			original %= Math.PI * 2;

			if (original > 0)
			{
				original -= Math.PI * 2;
			}

			// Any finite input lands in (-2π, 0].
			return original;
		}

		/// <summary>
		/// 각도 단위로 구해진 실제 표시명 값을 기본단위(Radian) 값으로 반환합니다.
		/// </summary>
		public static Angle Revert(AngleUnitType angleUnit, double disp)
		{
			// The explicit cast builds the Angle with the static default Unit, Precision and
			// Rounding, not with angleUnit.
			return (Angle)AngleUnit.ToRaw(angleUnit, disp);
		}

		public static double ToDisp(AngleUnitType angleUnit, double raw, bool normalize = true)
		{
			return AngleUnit.ToDisp(angleUnit, raw, normalize);
		}

		/// <summary>
		/// Sine of the angle (Raw, in radians).
		/// </summary>
		public double Sin() => Math.Sin(Raw);

		/// <summary>
		/// Cosine of the angle (Raw, in radians).
		/// </summary>
		public double Cos() => Math.Cos(Raw);

		public static bool IsNaN(Angle angle)
		{
			return double.IsNaN(angle.Raw);
		}
		#endregion

		#region Implementation
		/// <summary>
		/// Keeps this angle's settings but not its offset, because the constructor resets the
		/// offset.
		/// </summary>
		public Angle Positive()
		{
			var rst = Raw;
			if (double.IsNaN(rst))
			{
				return NaN;
			}

			rst %= Math.PI * 2;

			if (rst < 0)
			{
				rst += Math.PI * 2;
			}

			return new Angle(rst, LocalUnitType, LocalPrecision, LocalAngleRounding);
		}

		public Angle Negative()
		{
			var rst = Raw;

			if (double.IsNaN(rst))
			{
				return NaN;
			}

			rst %= Math.PI * 2;

			if (rst > 0)
			{
				rst -= Math.PI * 2;
			}

			return new Angle(rst, LocalUnitType, LocalPrecision, LocalAngleRounding);
		}

		// ToString을 상황에 맞게 원하는 표시형태로 대체
		public string ToDoubleString()
		{
			// Returns an empty string for NaN. The Second unit is always shown without decimals.
			// Otherwise the precision's integer value becomes the digit count of the F format, and
			// Precision.None uses default double formatting.
			if (double.IsNaN(Disp))
			{
				return string.Empty;
			}

			if (LocalUnitType == AngleUnitType.Second)
			{
				return string.Format("{0:F0}", Disp);
			}

			return LocalPrecision != Precision.None ? Disp.ToString($"F{(int)LocalPrecision}") : $"{Disp}";
		}

		/// <summary>
		/// 인수로 주어진 소수점 표기 자리수에 맞게 반환합니다.
		/// </summary>
		/// <param name="precision"></param>
		/// <returns></returns>
		public string ToDoubleString(Precision precision)
		{
			if (double.IsNaN(DispRaw))
			{
				return string.Empty;
			}

			// Precision.None returns the unrounded DispRaw. Otherwise the offset sum is
			// renormalized by its own sign through Normalize and rounded to the given precision.
			if (precision == Precision.None)
			{
				return $"{DispRaw}";
			}

			var raw = double.IsNaN(_offset) ? Raw : Raw + _offset;
			raw = Normalize(raw);

			return UnitUtility.Round(AngleUnit.ToDisp(LocalUnitType, Round(raw, LocalAngleRounding)), precision, GARTEBEX.Model.Unit.Rounding.Normal)
				.ToString($"F{(int)precision}");
		}

		/// <summary>
		/// 인수로 주어진 RoundingUnit에 맞게 반올림하여 반환합니다.
		/// </summary>
		/// <returns></returns>
		public string ToDoubleString(AngleRounding rounding)
		{
			// Same path as above, but the given rounding replaces LocalAngleRounding and the local
			// precision is kept.
			if (double.IsNaN(DispRaw))
			{
				return string.Empty;
			}

			if (LocalPrecision == Precision.None)
			{
				return $"{DispRaw}";
			}

			var raw = double.IsNaN(_offset) ? Raw : Raw + _offset;
			raw = Normalize(raw);

			return UnitUtility.Round(AngleUnit.ToDisp(LocalUnitType, Round(raw, rounding)), LocalPrecision, GARTEBEX.Model.Unit.Rounding.Normal)
				.ToString($"F{(int)LocalPrecision}");
		}

		/// <summary>
		/// 인수로 주어진 RoundingUnit에 맞게 반올림하여 반환합니다.
		/// </summary>
		/// <param name="precision"></param>
		/// <param name="rounding"></param>
		/// <returns></returns>
		public string ToDoubleString(Precision precision, AngleRounding rounding)
		{
			if (double.IsNaN(DispRaw))
			{
				return string.Empty;
			}

			// Both settings come from the arguments. Only the NaN check and the None case still
			// read DispRaw.
			if (precision == Precision.None)
			{
				return $"{DispRaw}";
			}

			var raw = double.IsNaN(_offset) ? Raw : Raw + _offset;
			raw = Normalize(raw);

			return UnitUtility.Round(AngleUnit.ToDisp(LocalUnitType, Round(raw, rounding)), precision, GARTEBEX.Model.Unit.Rounding.Normal).ToString($"F{(int)precision}");
		}

		public override string ToString()
		{
			return AngleUnit.ToString(LocalUnitType, Disp, LocalPrecision);
		}

		public string ToString(string format, IFormatProvider provider)
		{
			// With no format and no provider this falls back to the precision-rounded ToString().
			// Otherwise AngleUnit receives the unrounded DispRaw.
			if (string.IsNullOrEmpty(format) && provider == null)
			{
				return ToString();
			}

			return AngleUnit.ToString(LocalUnitType, DispRaw, format, provider);
		}

		public string ToString(Precision precision)
		{
			// Rounds DispRaw to the requested precision before AngleUnit formats it, ignoring
			// LocalPrecision.
			var disp = UnitUtility.Round(DispRaw, precision, GARTEBEX.Model.Unit.Rounding.Normal);

			return AngleUnit.ToString(LocalUnitType, disp, precision);
		}

		public string ToStringWithUnit()
		{
			return AngleUnit.ToStringWithUnit(LocalUnitType, Disp, LocalPrecision);
		}

		public string ToStringWithUnit(Precision precision)
		{
			var disp = UnitUtility.Round(DispRaw, precision, GARTEBEX.Model.Unit.Rounding.Normal);

			return AngleUnit.ToStringWithUnit(LocalUnitType, disp, precision);
		}

		public static string ToStringWithUnit(AngleUnitType unit, double raw)
		{
			// Converts without normalizing and formats with the static default Precision, not with
			// any instance setting.
			var disp = AngleUnit.ToDisp(unit, raw, false);

			return AngleUnit.ToStringWithUnit(unit, disp, Precision, false);
		}

		/// <summary>
		/// Rounding step sizes in arc-seconds, indexed by the integer value of AngleRounding: 3600,
		/// 1800, 600, 60, 30, 20, 10, 5 and 1.
		/// </summary>
		private static readonly long[] RoundingBase = {
			60 * 60,
			60 * 60 / 2,
			60 * 10,
			60,
			60 / 2,
			60 / 3,
			60 / 6,
			60 / 12,
			60 / 60
		};

		/// <summary>
		/// For each entry of RoundingBase at the same index, the largest remainder that still
		/// rounds down: 1799, 899, 299, 29, 14, 9, 4, 2 and 1.
		/// </summary>
		private static readonly long[] RoundingHalf = {
			60 * 30 - 1,
			60 * 15 - 1,
			60 * 5 - 1,
			60 / 2 - 1,
			60 / 4 - 1,
			60 / 6 - 1,
			60 / 12 - 1,
			2,
			1
		};

		private double Round(double baseData, AngleRounding rounding)
		{
			if (double.IsNaN(baseData))
			{
				return double.NaN;
			}

			if (rounding == AngleRounding.None)
			{
				return baseData;
			}

			var roundingBase = RoundingBase[(int)rounding];

			var rndBase = RoundingHalf[(int)rounding];

			// 648000 / π converts radians to whole arc-seconds, since 180° equals 648000″.
			var seconds = (long)(Math.Round(baseData * 648000 / Math.PI));

			var remainder = seconds % roundingBase;

			// Drops the remainder and adds one step when the remainder exceeds the threshold. For
			// example, with step 60 and threshold 29, 90″ has remainder 30, so it becomes 90 - 30
			// + 60 = 120″, while 89″ becomes 60″.
			var value = seconds - remainder + (remainder > rndBase ? roundingBase : 0);

			return value * Math.PI / 648000;
		}

		/// <summary>
		/// Half the radian size of one millionth of a second unit as AngleUnit converts it. Comp
		/// snapping, Equals and the Angle-to-double operators use it as the tolerance. It is
		/// initialized after the static defaults it depends on.
		/// </summary>
		private static readonly double AngleEpsilon = Revert(AngleUnitType.Second, 0.000001).Raw / 2;

		public int CompareTo(Angle other)
		{
			return Comp.CompareTo(other.Comp);
		}

		/// <summary>
		/// Returns the rounded, snapped Comp rather than Raw.
		/// </summary>
		public static explicit operator double(Angle angle)
		{
			return angle.Comp;
		}

		public static explicit operator Angle(double angle)
		{
			return new Angle(angle);
		}

		public override int GetHashCode()
		{
			// Only the settings that Equals matches exactly go into the hash; the value is
			// compared with a tolerance and the offset is ignored.
			return UnitUtility.SettingsHash((int)LocalUnitType, (int)LocalPrecision, (int)LocalAngleRounding);
		}

		#region EqualityImplementation
		public bool Equals(Angle other)
		{
			// The settings must match exactly, so equal values in different units are not Equal.
			// This keeps Equals consistent with GetHashCode.
			if (LocalUnitType != other.LocalUnitType || LocalPrecision != other.LocalPrecision || LocalAngleRounding != other.LocalAngleRounding)
			{
				return false;
			}

			// A strict absolute comparison, so two NaN angles are not equal here.
			return Math.Abs(Comp - other.Comp) < AngleEpsilon;
		}

		public override bool Equals(object obj)
		{
			if (obj is Angle angle)
			{
				return Equals(angle);
			}

			// Numeric objects are compared with Comp alone, and no settings are checked.
			if (obj is double doubleObj)
			{
				return Math.Abs(Comp - doubleObj) < AngleEpsilon;
			}

			if (obj is float floatObj)
			{
				return Math.Abs(Comp - floatObj) < AngleEpsilon;
			}

			if (obj is int iObj)
			{
				return Math.Abs(Comp - iObj) < AngleEpsilon;
			}

			return false;
		}

		public static bool operator ==(Angle a, Angle b)
		{
			return a.Equals(b);
		}

		public static bool operator !=(Angle a, Angle b)
		{
			return !(a == b);
		}

		public static bool operator ==(Angle a, double b)
		{
			// SafeEQ scales the tolerance by max(1, |a|, |b|), and it treats a NaN Comp as equal
			// to double.NaN.
			return a.Comp.SafeEQ(b, AngleEpsilon);
		}

		public static bool operator !=(Angle a, double b)
		{
			return !(a == b);
		}

		public static bool operator ==(double a, Angle b)
		{
			return a.SafeEQ(b.Comp, AngleEpsilon);
		}

		public static bool operator !=(double a, Angle b)
		{
			return !(a == b);
		}

		/// <summary>
		/// The strict comparisons have no tolerance; only the inclusive ones below accept values
		/// equal within AngleEpsilon.
		/// </summary>
		public static bool operator <(Angle a, Angle b)
		{
			return a.Comp < b.Comp;
		}

		public static bool operator <(Angle a, double b)
		{
			return a.Comp < b;
		}

		public static bool operator <(double a, Angle b)
		{
			return a < b.Comp;
		}

		public static bool operator <=(Angle a, Angle b)
		{
			return a.Comp.SafeEQ(b.Comp, AngleEpsilon) || a.Comp < b.Comp;
		}

		public static bool operator <=(Angle a, double b)
		{
			return a == b || a.Comp < b;
		}

		public static bool operator <=(double a, Angle b)
		{
			return a == b || a < b.Comp;
		}

		public static bool operator >(Angle a, Angle b)
		{
			return a.Comp > b.Comp;
		}

		public static bool operator >(Angle a, double b)
		{
			return a.Comp > b;
		}

		public static bool operator >(double a, Angle b)
		{
			return a > b.Comp;
		}

		public static bool operator >=(Angle a, Angle b)
		{
			return a.Comp.SafeEQ(b.Comp, AngleEpsilon) || a.Comp > b.Comp;
		}

		public static bool operator >=(Angle a, double b)
		{
			return a == b || a.Comp > b;
		}

		public static bool operator >=(double a, Angle b)
		{
			return a == b || a > b.Comp;
		}
		#endregion

		/// <summary>
		/// The constructor applies the static precision and rounding defaults, so the initializer
		/// overwrites them with a's settings. The sum is renormalized and the offset is not carried
		/// over.
		/// </summary>
		public static Angle operator +(Angle a, Angle b)
		{
			return new Angle(a.Raw + b.Raw, a.LocalUnitType)
			{
				LocalPrecision = a.LocalPrecision,
				LocalAngleRounding = a.LocalAngleRounding
			};
		}

		public static Angle operator +(Angle a, double b)
		{
			return new Angle(a.Raw + b, a.LocalUnitType)
			{
				LocalPrecision = a.LocalPrecision,
				LocalAngleRounding = a.LocalAngleRounding
			};
		}

		public static Angle operator +(double a, Angle b)
		{
			// Delegates with the Angle on the left, so the result takes b's settings.
			return b + a;
		}

		public static Angle operator -(Angle a, Angle b)
		{
			return new Angle(a.Raw - b.Raw, a.LocalUnitType)
			{
				LocalPrecision = a.LocalPrecision,
				LocalAngleRounding = a.LocalAngleRounding
			};
		}

		public static Angle operator -(Angle a)
		{
			return new Angle(-a.Raw, a.LocalUnitType)
			{
				LocalPrecision = a.LocalPrecision,
				LocalAngleRounding = a.LocalAngleRounding
			};
		}

		public static Angle operator -(Angle a, double b)
		{
			return new Angle(a.Raw - b, a.LocalUnitType)
			{
				LocalPrecision = a.LocalPrecision,
				LocalAngleRounding = a.LocalAngleRounding
			};
		}

		public static Angle operator -(double a, Angle b)
		{
			// Also takes b's settings, through the unary minus.
			return -b + a;
		}

		public static Angle operator *(Angle a, double b)
		{
			return new Angle(a.Raw * b, a.LocalUnitType)
			{
				LocalPrecision = a.LocalPrecision,
				LocalAngleRounding = a.LocalAngleRounding
			};
		}

		/// <summary>
		/// Dividing by zero gives an infinite raw value, which Normalize turns into NaN.
		/// </summary>
		public static Angle operator /(Angle a, double b)
		{
			return new Angle(a.Raw / b, a.LocalUnitType)
			{
				LocalPrecision = a.LocalPrecision,
				LocalAngleRounding = a.LocalAngleRounding
			};
		}
		#endregion
	}

}
