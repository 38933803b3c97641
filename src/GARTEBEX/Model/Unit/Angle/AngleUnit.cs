/*
 * Converts angles between radians, the raw value, and the display units degrees, minutes, seconds,
 * packed degree-minute-second (D.MMSS), radians, grads and mils, and turns display values into
 * text. Each public method switches on AngleUnitType and hands off to a per-unit private pair: a
 * ToDisp helper converts radians out and can wrap the result into one turn, and a ToRaw helper
 * converts back. Text for the decimal units comes from UnitUtility, with symbols from UnitStrings.
 * The packed DMS path reparses its D.MMSS value to radians, splits it into whole degrees, minutes
 * and seconds through SplitDms, and lays them out by the DmsFormat read from Raw.Angle. Unknown
 * unit types raise ArgumentOutOfRangeException, and NaN passes through every numeric conversion
 * unchanged.
 */
namespace GARTEBEX.Model.Unit.Angle
{
    using GARTEBEX.Model.Raw;
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    /// <summary>
    /// (完成) 角度単位
    /// </summary>
    static class AngleUnit
    {
        #region << 静的フィールド >>

        /// <summary>
        /// 単位の文字列を取得するのに使用します。
        /// ローカライゼーションを行う場合には、これのディクショナリの文字列を差し替えてください。<para/>
        /// </summary>
        public static readonly Dictionary<AngleUnitType, string> UnitStrings = new Dictionary<AngleUnitType, string>()
        {
            { AngleUnitType.Degree, "°" }, // 全形
            { AngleUnitType.Minute, "'" }, // 半形アポストロフィ
            { AngleUnitType.Second, "\"" }, // インチ
            { AngleUnitType.Dms,  "" }, // なし
            { AngleUnitType.Radian, "rad" },
            { AngleUnitType.Grad, "grad" },
            { AngleUnitType.Mil, "mil" }
        };

        #endregion

        #region << 静的メソッド >>

        /// <summary>
        /// 文字列を取得します。
        /// </summary>
        /// <param name="unitType"></param>
        /// <param name="disp"></param>
        /// <param name="precision"></param>
        /// <returns></returns>
        public static string ToString(AngleUnitType unitType, double disp, Precision precision = Precision.None)
        {
            // Dispatches on the unit of disp, which is already a display value rather than
            // radians. The Dms branch takes no precision and always normalizes, so a packed
            // 370.1230 prints with 10 degrees; Second also drops the precision further down and
            // prints whole numbers.
            switch (unitType)
            {
                case AngleUnitType.Degree:
                    return ToStringDegree(disp, precision);
                case AngleUnitType.Minute:
                    return ToStringMinute(disp, precision);
                case AngleUnitType.Second:
                    return ToStringSecond(disp, precision);
                case AngleUnitType.Dms:
                    return ToStringDms(disp, normalize: true);
                case AngleUnitType.Radian:
                    return ToStringRadian(disp, precision);
                case AngleUnitType.Grad:
                    return ToStringGrad(disp, precision);
                case AngleUnitType.Mil:
                    return ToStringMil(disp, precision);
            }
            // Reached only when unitType is none of the seven defined members, for example an
            // integer cast to the enum; every defined member returns inside the switch.
            throw new ArgumentOutOfRangeException(nameof(unitType));
        }

        /// <summary>
        /// 文字列を取得します。
        /// </summary>
        /// <param name="unitType"></param>
        /// <param name="disp"></param>
        /// <param name="format"></param>
        /// <param name="provider"></param>
        /// <returns></returns>
        public static string ToString(AngleUnitType unitType, double disp, string format, IFormatProvider provider)
        {
            // Same routing as the precision overload, but format and provider go to UnitUtility
            // for the decimal units. The Dms branch ignores both and is shaped only by
            // Raw.Angle.DmsFormat, while Second here does follow the caller's format.
            switch (unitType)
            {
                case AngleUnitType.Degree:
                    return ToStringDegree(disp, format, provider);
                case AngleUnitType.Minute:
                    return ToStringMinute(disp, format, provider);
                case AngleUnitType.Second:
                    return ToStringSecond(disp, format, provider);
                case AngleUnitType.Dms:
                    return ToStringDms(disp, normalize: true);
                case AngleUnitType.Radian:
                    return ToStringRadian(disp, format, provider);
                case AngleUnitType.Grad:
                    return ToStringGrad(disp, format, provider);
                case AngleUnitType.Mil:
                    return ToStringMil(disp, format, provider);
            }
            throw new ArgumentOutOfRangeException(nameof(unitType));
        }

        /// <summary>
        /// 文字列を取得します。
        /// </summary>
        /// <param name="unitType"></param>
        /// <param name="disp"></param>
        /// <param name="precision"></param>
        /// <param name="normalize"></param>
        /// <returns></returns>
        public static string ToStringWithUnit(AngleUnitType unitType, double disp, Precision precision = Precision.None, bool normalize = true)
        {
            // The normalize flag reaches only the Dms branch; with normalize false a packed
            // 370.1230 keeps 370 degrees in the text. The other units take their symbol from
            // UnitStrings.
            switch (unitType)
            {
                case AngleUnitType.Degree:
                    return ToStringWithUnitDegree(disp, precision);
                case AngleUnitType.Minute:
                    return ToStringWithUnitMinute(disp, precision);
                case AngleUnitType.Second:
                    return ToStringWithUnitSecond(disp, precision);
                case AngleUnitType.Dms:
                    return ToStringWithUnitDms(disp, normalize);
                case AngleUnitType.Radian:
                    return ToStringWithUnitRadian(disp, precision);
                case AngleUnitType.Grad:
                    return ToStringWithUnitGrad(disp, precision);
                case AngleUnitType.Mil:
                    return ToStringWithUnitMil(disp, precision);
            }
            throw new ArgumentOutOfRangeException(nameof(unitType));
        }

        /// <summary>
        /// 生データから表示データへ変換します。
        /// </summary>
        /// <param name="unitType"></param>
        /// <param name="baseData"></param>
        /// <returns></returns>
        public static double ToDisp(AngleUnitType unitType, double baseData, bool normalize = true)
        {
            // baseData is in radians. Worked for π radians: Degree 180, Minute 10800, Second
            // 648000, Dms 180.0000 (packed D.MMSS), Radian π, Grad 200, Mil 3200. With normalize
            // each result is wrapped into one turn of its unit, except Radian, which ignores the
            // flag.
            switch (unitType)
            {
                case AngleUnitType.Degree:
                    return ToDispDegree(baseData, normalize);
                case AngleUnitType.Minute:
                    return ToDispMinute(baseData, normalize);
                case AngleUnitType.Second:
                    return ToDispSecond(baseData, normalize);
                case AngleUnitType.Dms:
                    return ToDispDms(baseData, normalize);
                case AngleUnitType.Radian:
                    return ToDispRadian(baseData, normalize);
                case AngleUnitType.Grad:
                    return ToDispGrad(baseData, normalize);
                case AngleUnitType.Mil:
                    return ToDispMil(baseData, normalize);
            }
            throw new ArgumentOutOfRangeException(nameof(unitType));
        }

        /// <summary>
        /// 表示データから生データへ変換します。
        /// </summary>
        /// <param name="unitType"></param>
        /// <param name="disp"></param>
        /// <returns></returns>
        public static double ToRaw(AngleUnitType unitType, double disp)
        {
            // Inverse of ToDisp: disp is read in the chosen unit and the result is radians. For
            // Dms, disp must be a packed D.MMSS value such as 12.3456 for 12°34'56", not decimal
            // degrees.
            switch (unitType)
            {
                case AngleUnitType.Degree:
                    return ToRawDegree(disp);
                case AngleUnitType.Minute:
                    return ToRawMinute(disp);
                case AngleUnitType.Second:
                    return ToRawSecond(disp);
                case AngleUnitType.Dms:
                    return ToRawDms(disp);
                case AngleUnitType.Radian:
                    return ToRawRadian(disp);
                case AngleUnitType.Grad:
                    return ToRawGrad(disp);
                case AngleUnitType.Mil:
                    return ToRawMil(disp);
            }

            throw new ArgumentOutOfRangeException(nameof(unitType));
        }

        #endregion

        #region << 内部メソッド >>

        /// <summary>
        /// ラジアンから、度へ変換した値を返します。
        /// </summary>
        /// <param name="baseData"></param>
        /// <param name="normalize"></param>
        /// <returns></returns>
        static double ToDispDegree(double baseData, bool normalize)
        {
            if (double.IsNaN(baseData)) return double.NaN;

            // One turn of 2π radians is 360 degrees; for example 0.5 rad gives about 28.6479.
            var degree = baseData * 180 / Math.PI;

            // Wrapping keeps the sign: negative values are raised only until they exceed -360 and
            // positive ones lowered until below 360, so the result lies in (-360, 360). For
            // example 725 becomes 5 and -725 becomes -5, not 355.
            if (normalize) // 正規化
            {
                if (degree < 0) // Minus Val
                {
                    while (-360 >= degree) degree += 360;
                }
                while (360 <= degree) degree -= 360;
            }

            return degree;
        }

        /// <summary>
        /// 度からラジアンへ変換した値を返します。
        /// </summary>
        /// <param name="disp"></param>
        /// <returns></returns>
        static double ToRawDegree(double disp)
        {
            if (double.IsNaN(disp)) return double.NaN;

            // Plain inverse of ToDispDegree with no wrapping on the way back, so 725 degrees
            // yields about 12.65 rad.
            return disp * Math.PI / 180;
        }

        /// <summary>
        /// 文字列を取得します。
        /// </summary>
        /// <param name="disp"></param>
        /// <param name="precision"></param>
        /// <returns></returns>
        static string ToStringDegree(double disp, Precision precision)
        {
            // How the plain number is formatted, including for Precision.None, is left to
            // UnitUtility.
            return UnitUtility.ToString(disp, precision);
        }

        /// <summary>
        /// 文字列を取得します。
        /// </summary>
        /// <param name="disp"></param>
        /// <param name="format"></param>
        /// <param name="provider"></param>
        /// <returns></returns>
        static string ToStringDegree(double disp, string format, IFormatProvider provider)
        {
            return UnitUtility.ToString(disp, format, provider);
        }

        /// <summary>
        /// 文字列を取得します。
        /// </summary>
        /// <param name="disp"></param>
        /// <param name="precision"></param>
        /// <returns></returns>
        static string ToStringWithUnitDegree(double disp, Precision precision)
        {
            // The degree symbol from UnitStrings is handed to UnitUtility with the value and
            // precision, so changing that dictionary entry changes this text.
            return UnitUtility.ToStringWithUnit(UnitStrings[AngleUnitType.Degree], disp, precision);
        }

        /// <summary>
        /// 度分秒データから、度へ変換した値を返します。
        /// </summary>
        /// <param name="baseData"></param>
        /// <param name="normalize"></param>
        /// <returns></returns>
        static double ToDispDms(double baseData, bool normalize)
        {
            // Produces the packed D.MMSS number used for Dms display, where the first two digits
            // after the point are minutes and the next two are seconds.
            if (double.IsNaN(baseData)) return double.NaN;

            // 正負符号を分割します。
            var sign = false;  // true=Minus
            // The sign is set aside because SplitDms relies on % and integer division, which would
            // give negative minutes and seconds for a negative angle.
            if (baseData < 0)
            {
                sign = true;
                baseData = Math.Abs(baseData);
            }

            // 度分秒に分割を行います。
            long deg, min, sec;
            // Seconds are rounded to whole numbers here, so fractional seconds are lost. Worked:
            // 0.5 rad is 103132 seconds after rounding, split into 28 degrees, 38 minutes and 52
            // seconds, then composed as text and parsed back to 28.3852 with the invariant culture
            // so the point is always the separator.
            SplitDms(baseData, out deg, out min, out sec);

            // 度分秒結合を行います。
            double dmsResult = double.Parse((sign ? "-" : "") + string.Format("{0}.{1:D2}{2:D2}", deg, min, sec), CultureInfo.InvariantCulture);

            // The wrap subtracts whole 360s from the packed number, which changes only its degree
            // part, e.g. 370.1230 becomes 10.1230 within floating-point error; negative values
            // stay negative as in ToDispDegree.
            if (normalize) // 正規化
            {
                if (dmsResult < 0) // Minus Val
                {
                    while (-360 >= dmsResult) dmsResult += 360;
                }
                while (360 <= dmsResult) dmsResult -= 360;
            }
            return dmsResult;

        }

        /// <summary>
        /// 度分秒データからラジアンへ変換した値を返します。
        /// </summary>
        /// <param name="disp"></param>
        /// <returns></returns>
        static double ToRawDms(double disp)
        {
            // Reads a packed D.MMSS value back into radians; ToStringDms also uses this to recover
            // the angle from a display value.
            if (double.IsNaN(disp)) return double.NaN;

            // 正負符号を分割します。
            var sign = false;  // true=Minus
            // The sign is removed so the text split below sees only digits and one point; it comes
            // back as a factor of -1 at the end.
            if (disp < 0)
            {
                sign = true;
                disp = Math.Abs(disp);
            }

            // The fixed 22-digit format always yields a decimal point and enough fraction digits
            // for the fixed-position Substring calls below, and the invariant culture keeps '.' as
            // the separator.
            var w = disp.ToString("F22", CultureInfo.InvariantCulture).Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            var m = long.Parse(w[0]);
            // The first two fraction digits are whole minutes; for 12.3456 that is 34.
            var s = long.Parse(w[1].Substring(0, 2));
            // Digits three and four become whole seconds and every later digit their decimal
            // fraction, so a value stored slightly below its decimal form still reads as almost
            // the intended seconds instead of one second less.
            var ss = double.Parse(w[1].Substring(2, 2) + "." + w[1].Substring(4), CultureInfo.InvariantCulture);
            // A seconds field above 60 can appear when the binary value sits just under a minute
            // boundary: 12.34 may print as 12.33999…, giving 33 minutes and a seconds field of
            // 99.99….
            if (ss > 60)
            {
                // The field is then replaced by the remaining fraction rounded to 0 or 1 and
                // multiplied by 60; for 12.33999… that is 60 seconds, so 33 minutes and 60 seconds
                // add up to 34 minutes.
                ss = Math.Round(double.Parse("0." + w[1].Substring(2), CultureInfo.InvariantCulture)) * 60;
            }

            // Degrees plus minutes/60 plus seconds/3600, then converted to radians; 12.3456 gives
            // about 12.5822 degrees, roughly 0.2196 rad.
            return ((m + (s / 60.0)) + (ss / 60.0 / 60.0)) * Math.PI / 180 * (sign ? -1 : 1);
        }

        /// <summary>
        /// 文字列を取得します。
        /// </summary>
        /// <param name="disp"></param>
        /// <param name="normalize"></param>
        /// <returns></returns>
        static string ToStringDms(double disp, bool normalize)
        {
            // NaN yields an empty string, so callers get nothing to show for a missing value.
            if (double.IsNaN(disp)) return string.Empty;

            var add360 = false;
            // The packed input is turned back into radians and split again, so seconds are
            // re-rounded and a minutes field of 60 or more, such as 12.7500, is carried into
            // degrees, here as 13°15'.
            var raw = ToRawDms(disp);

            var isMinus = false;
            // The sign is held apart for the same reason as in ToDispDms and is added back to the
            // finished text.
            if (raw < 0)
            {
                isMinus = true;
                raw = Math.Abs(raw);
            }

            // 度分秒に分割を行います。
            long deg, min, sec;
            SplitDms(raw, out deg, out min, out sec);
            if (sec >= 60)
            {
                ++min;
                sec = 0;
            }
            if (min >= 60)
            {
                ++deg;
                min = 0;
            }
            // Whole turns are removed from the degrees. They are restored below only
            // when normalize is false.
            var fullDeg = deg;
            // Worked: packed 370.1230 splits into 370, 12 and 30; here deg becomes 10, and the
            // text shows 10 unless normalize is false, in which case it shows 370.
            if (deg >= 360)
            {
                deg %= 360;
                add360 = true;
            }
            // Minutes and seconds are always padded to two digits, so 5 minutes 7 seconds appear
            // as 05 and 07 in every layout.
            var bufMin = string.Format("{0:D2}", min);
            var bufSec = string.Format("{0:D2}", sec);

            // This restores the degrees as they were before whole turns were removed.
            if (!normalize && add360) deg = fullDeg;

            // より表示に適した、度分秒文字列を合成する。
            string result;
            // The layout comes from the DmsFormat read from Raw.Angle, not from a parameter. For
            // 12°34'56": WithNoSpace 123456, WithSpace 12 34 56, WithPeriod 12.3456, WithHyphen
            // 12-34-56, WithUnit 12°34'56 with no seconds mark.
            switch (Raw.Angle.DmsFormat)
            {
                case DmsFormat.WithNoSpace:
                    result = string.Format("{0}{1}{2}", deg, bufMin, bufSec);
                    break;
                case DmsFormat.WithSpace:
                    result = string.Format("{0} {1} {2}", deg, bufMin, bufSec);
                    break;
                case DmsFormat.WithPeriod:
                    result = string.Format("{0}.{1}{2}", deg, bufMin, bufSec);
                    break;
                case DmsFormat.WithHyphen:
                    result = string.Format("{0}-{1}-{2}", deg, bufMin, bufSec);
                    break;
                case DmsFormat.WithUnit:
                    result = string.Format("{0}°{1}'{2}", deg, bufMin, bufSec);
                    break;
                default:
                    // DmsFormat.Gon, like any value outside the enum, has no layout here and ends
                    // in this exception.
                    throw new ArgumentOutOfRangeException($"{Raw.Angle.DmsFormat}");
            }

            if (result == "-0-00-00") result = "0-00-00";
            // A minus is prefixed for negative angles unless the text is exactly 0-00-00, which
            // only the hyphen layout produces; in the other layouts a negative angle that rounds
            // to zero still gets the minus, e.g. -0 00 00.
            if (result != "0-00-00") return (isMinus ? "-" : "") + result;

            return result;
        }

        /// <summary>
        /// 文字列を取得します。
        /// </summary>
        /// <param name="disp"></param>
        /// <param name="normalize"></param>
        /// <returns></returns>
        static string ToStringWithUnitDms(double disp, bool normalize)
        {
            // Returns exactly the ToStringDms text; no separate unit symbol is appended, whatever
            // the layout.
            return ToStringDms(disp, normalize);
        }

        /// <summary>
        /// ラジアンを度分秒に分割します。
        /// </summary>
        /// <param name="raw"></param>
        /// <param name="deg"></param>
        /// <param name="min"></param>
        /// <param name="sec"></param>
        static void SplitDms(double raw, out long deg, out long min, out long sec)
        {
            // 秒までを求めます。
            var val = (long)UnitUtility.Round(raw * (360.0 * 60.0 * 60.0) / (2 * Math.PI), Precision.F0, Rounding.Normal);
            // val is the angle in whole seconds: radians times 1296000/(2π), rounded by
            // UnitUtility.Round with Precision.F0 and Rounding.Normal. Worked: 0.5 rad is about
            // 103132.4, so val is 103132 and sec is 52.
            sec = val % 60;

            // 分を求めます。
            val /= 60;
            // 103132 / 60 leaves 1718 whole minutes, of which 38 remain once whole degrees are
            // taken out.
            min = val % 60;

            // 度を求めます。
            val /= 60;
            // 1718 / 60 gives 28 degrees. Degrees are not reduced by 360, and the input must be
            // non-negative for all three parts to be non-negative; both callers pass an absolute
            // value.
            deg = val;  // トリミング済み
        }


        /// <summary>
        /// ラジアンから、グラードへ変換した値を返します。
        /// </summary>
        /// <param name="baseData"></param>
        /// <param name="normalize"></param>
        /// <returns></returns>
        static double ToDispGrad(double baseData, bool normalize)
        {
            if (double.IsNaN(baseData)) return double.NaN;

            // One turn is 400 grads; π/2 rad gives 100.
            var grad = baseData * 400 / (2 * Math.PI);

            // Wrapped the same way as degrees but per 400, giving a result in (-400, 400); 7 rad
            // is about 445.63 grads and becomes about 45.63.
            if (normalize) // 正規化
            {
                if (grad < 0) // Minus Val
                {
                    while (-400 >= grad) grad += 400;
                }
                while (400 <= grad) grad -= 400;
            }

            return grad;
        }

        /// <summary>
        /// グラードからラジアンへ変換した値を返します。
        /// </summary>
        /// <param name="disp"></param>
        /// <returns></returns>
        static double ToRawGrad(double disp)
        {
            if (double.IsNaN(disp)) return double.NaN;

            // Inverse with no wrapping; 100 grads return π/2.
            return disp * (2 * Math.PI) / 400;
        }

        /// <summary>
        /// 文字列を取得します。
        /// </summary>
        /// <param name="disp"></param>
        /// <param name="precision"></param>
        /// <returns></returns>
        static string ToStringGrad(double disp, Precision precision)
        {
            // Digit handling for the given precision is left to UnitUtility, exactly as for
            // degrees.
            return UnitUtility.ToString(disp, precision);

        }

        /// <summary>
        /// 文字列を取得します。
        /// </summary>
        /// <param name="disp"></param>
        /// <param name="format"></param>
        /// <param name="provider"></param>
        /// <returns></returns>
        static string ToStringGrad(double disp, string format, IFormatProvider provider)
        {
            return UnitUtility.ToString(disp, format, provider);

        }

        /// <summary>
        /// 文字列を取得します。
        /// </summary>
        /// <param name="disp"></param>
        /// <param name="precision"></param>
        /// <returns></returns>
        static string ToStringWithUnitGrad(double disp, Precision precision)
        {
            // The grad symbol comes from UnitStrings.
            return UnitUtility.ToStringWithUnit(UnitStrings[AngleUnitType.Grad], disp, precision);
        }

        /// <summary>
        /// ラジアンから、ミルへ変換した値を返します。
        /// </summary>
        /// <param name="baseData"></param>
        /// <param name="normalize"></param>
        /// <returns></returns>
        static double ToDispMil(double baseData, bool normalize)
        {
            if (double.IsNaN(baseData)) return double.NaN;

            // One turn is 6400 mils; π rad gives 3200.
            var mil = baseData * 6400 / (2 * Math.PI);

            // Wrapped per 6400 into (-6400, 6400), keeping the sign as the other units do.
            if (normalize) // 正規化
            {
                if (mil < 0) // Minus Val
                {
                    while (-6400 >= mil) mil += 6400;
                }
                while (6400 <= mil) mil -= 6400;
            }
            return mil;
        }

        /// <summary>
        /// ミルからラジアンへ変換した値を返します。
        /// </summary>
        /// <param name="disp"></param>
        /// <returns></returns>
        static double ToRawMil(double disp)
        {
            if (double.IsNaN(disp)) return double.NaN;

            // Inverse with no wrapping; 1600 mils return π/2.
            return disp * (2 * Math.PI) / 6400;
        }

        /// <summary>
        /// 文字列を取得します。
        /// </summary>
        /// <param name="disp"></param>
        /// <param name="precision"></param>
        /// <returns></returns>
        static string ToStringMil(double disp, Precision precision)
        {
            return UnitUtility.ToString(disp, precision);
        }

        /// <summary>
        /// 文字列を取得します。
        /// </summary>
        /// <param name="disp"></param>
        /// <param name="format"></param>
        /// <param name="provider"></param>
        /// <returns></returns>
        static string ToStringMil(double disp, string format, IFormatProvider provider)
        {
            return UnitUtility.ToString(disp, format, provider);
        }

        /// <summary>
        /// 文字列を取得します。
        /// </summary>
        /// <param name="disp"></param>
        /// <param name="precision"></param>
        /// <returns></returns>
        static string ToStringWithUnitMil(double disp, Precision precision)
        {
            return UnitUtility.ToStringWithUnit(UnitStrings[AngleUnitType.Mil], disp, precision);
        }

        /// <summary>
        /// ラジアンから、分へ変換した値を返します。
        /// </summary>
        /// <param name="baseData"></param>
        /// <param name="normalize"></param>
        /// <returns></returns>
        static double ToDispMinute(double baseData, bool normalize)
        {
            if (double.IsNaN(baseData)) return double.NaN;

            // 10800/π is 60 × 180/π, so one turn is 21600 minutes; π/2 rad gives 5400.
            var minute = baseData * 10800 / Math.PI;

            // Wraps into (-21600, 21600); 22000 minutes become 400 and -22000 become -400.
            if (normalize) // 正規化
            {
                if (minute < 0) // Minus Val
                {
                    while (-21600 >= minute) minute += 21600;
                }
                while (21600 <= minute) minute -= 21600;
            }
            return minute;
        }

        /// <summary>
        /// 分からラジアンへ変換した値を返します。
        /// </summary>
        /// <param name="disp"></param>
        /// <returns></returns>
        static double ToRawMinute(double disp)
        {
            if (double.IsNaN(disp)) return double.NaN;

            // Inverse of ToDispMinute; 5400 minutes return π/2.
            return disp * Math.PI / 10800;
        }

        /// <summary>
        /// 文字列を取得します。
        /// </summary>
        /// <param name="disp"></param>
        /// <param name="precision"></param>
        /// <returns></returns>
        static string ToStringMinute(double disp, Precision precision)
        {
            return UnitUtility.ToString(disp, precision);
        }

        /// <summary>
        /// 文字列を取得します。
        /// </summary>
        /// <param name="disp"></param>
        /// <param name="format"></param>
        /// <param name="provider"></param>
        /// <returns></returns>
        static string ToStringMinute(double disp, string format, IFormatProvider provider)
        {
            return UnitUtility.ToString(disp, format, provider);
        }

        /// <summary>
        /// 文字列を取得します。
        /// </summary>
        /// <param name="disp"></param>
        /// <param name="precision"></param>
        /// <returns></returns>
        static string ToStringWithUnitMinute(double disp, Precision precision)
        {
            return UnitUtility.ToStringWithUnit(UnitStrings[AngleUnitType.Minute], disp, precision);
        }

        /// <summary>
        /// ラジアンから、ラジアンへ（そのまま）変換した値を返します。
        /// </summary>
        /// <param name="baseData"></param>
        /// <param name="normalize"></param>
        /// <returns></returns>
        static double ToDispRadian(double baseData, bool normalize)
        {
            if (double.IsNaN(baseData)) return double.NaN;

            // The normalize flag has no effect for radians; values beyond 2π or below -2π pass
            // through unchanged.
            return baseData;
        }

        /// <summary>
        /// ラジアンからラジアンへ（そのまま）変換した値を返します。
        /// </summary>
        /// <param name="disp"></param>
        /// <returns></returns>
        static double ToRawRadian(double disp)
        {
            if (double.IsNaN(disp)) return double.NaN;

            // Radians are already the raw unit, so the value is returned as given.
            return disp;
        }

        /// <summary>
        /// 文字列を取得します。
        /// </summary>
        /// <param name="disp"></param>
        /// <param name="precision"></param>
        /// <returns></returns>
        static string ToStringRadian(double disp, Precision precision)
        {
            return UnitUtility.ToString(disp, precision);
        }

        /// <summary>
        /// 文字列を取得します。
        /// </summary>
        /// <param name="disp"></param>
        /// <param name="format"></param>
        /// <param name="provider"></param>
        /// <returns></returns>
        static string ToStringRadian(double disp, string format, IFormatProvider provider)
        {
            return UnitUtility.ToString(disp, format, provider);
        }

        /// <summary>
        /// 文字列を取得します。
        /// </summary>
        /// <param name="disp"></param>
        /// <param name="precision"></param>
        /// <returns></returns>
        static string ToStringWithUnitRadian(double disp, Precision precision)
        {
            return UnitUtility.ToStringWithUnit(UnitStrings[AngleUnitType.Radian], disp, precision);
        }

        /// <summary>
        /// ラジアンから、秒へ変換した値を返します。
        /// </summary>
        /// <param name="baseData"></param>
        /// <param name="normalize"></param>
        /// <returns></returns>
        static double ToDispSecond(double baseData, bool normalize)
        {
            if (double.IsNaN(baseData)) return double.NaN;

            // 648000/π is 3600 × 180/π, and Math.Round cuts to whole seconds, sending exact halves
            // to the even neighbour; 0.5 rad gives 103132.
            var second = Math.Round(baseData * 648000 / Math.PI);

            // Wraps into (-1296000, 1296000), one turn of seconds, keeping the sign.
            if (normalize) // 正規化
            {
                if (second < 0) // Minus Val
                {
                    while (-1296000 >= second) second += 1296000;
                }
                while (1296000 <= second) second -= 1296000;
            }
            return second;
        }

        /// <summary>
        /// 秒からラジアンへ変換した値を返します。
        /// </summary>
        /// <param name="disp"></param>
        /// <returns></returns>
        static double ToRawSecond(double disp)
        {
            if (double.IsNaN(disp)) return double.NaN;

            // Inverse with no rounding, so fractional seconds given here survive into radians even
            // though ToDispSecond never produces them.
            return disp * Math.PI / 648000;
        }

        /// <summary>
        /// 文字列を取得します。
        /// </summary>
        /// <param name="disp"></param>
        /// <param name="precision"></param>
        /// <returns></returns>
        static string ToStringSecond(double disp, Precision precision)
        {
            // The precision argument is ignored and F0 is used, matching the whole seconds from
            // ToDispSecond; the format overload below does follow its format.
            return UnitUtility.ToString(disp, Precision.F0);
        }

        /// <summary>
        /// 文字列を取得します。
        /// </summary>
        /// <param name="disp"></param>
        /// <param name="format"></param>
        /// <param name="provider"></param>
        /// <returns></returns>
        static string ToStringSecond(double disp, string format, IFormatProvider provider)
        {
            return UnitUtility.ToString(disp, format, provider);
        }

        /// <summary>
        /// 文字列を取得します。
        /// </summary>
        /// <param name="disp"></param>
        /// <param name="precision"></param>
        /// <returns></returns>
        static string ToStringWithUnitSecond(double disp, Precision precision)
        {
            // Also forced to F0 whatever precision is passed, with the double-quote mark from
            // UnitStrings as the unit.
            return UnitUtility.ToStringWithUnit(UnitStrings[AngleUnitType.Second], disp, Precision.F0);
        }

        #endregion
    }
}
