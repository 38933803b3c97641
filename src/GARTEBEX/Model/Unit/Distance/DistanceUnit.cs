using System;
using System.Collections.Generic;

namespace GARTEBEX.Model.Unit.Distance
{
    /// <summary>
    /// Distance単位による観測値の文字列化
    /// </summary>
    internal static class DistanceUnit
    {
        /// <summary>
        /// 単位文字列に対応する配列
        /// </summary>
        public static readonly Dictionary<DistanceUnitType, string> UnitStrings = new Dictionary<DistanceUnitType, string> {
            { DistanceUnitType.Meter, "m" }, { DistanceUnitType.Millimeter, "mm" }, { DistanceUnitType.Foot, "ft" }, { DistanceUnitType.Yard, "yd" }, { DistanceUnitType.Centimeter, "cm" }
        };

        /// <summary>
        /// 物理値を文字列化します。
        /// 単位文字列は付加しません。
        /// </summary>
        /// <param name="unitType">単位の種類</param>
        /// <param name="disp">物理値</param>
        /// <param name="precision">数値の精度</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        /// <returns>文字列</returns>
        public static string ToString(DistanceUnitType unitType, double disp, Precision precision = Precision.None)
        {
            // Every dispatcher below handles the same four members. A new DistanceUnitType needs a
            // case in all five and an entry in UnitStrings.
            switch (unitType)
            {
                case DistanceUnitType.Meter:
                    return ToStringMeter(disp, precision);
                case DistanceUnitType.Millimeter:
                    return ToStringMillimeter(disp, precision);
                case DistanceUnitType.Foot:
                    return ToStringFoot(disp, precision);
                case DistanceUnitType.Yard:
                    return ToStringYard(disp, precision);
                case DistanceUnitType.Centimeter:
                    return UnitUtility.ToString(disp, precision);
                default:
                    // Undefined enum values throw instead of being printed as metres.
                    throw new ArgumentOutOfRangeException(nameof(unitType));
            }
        }

        /// <summary>
        /// 書式を指定して物理値を文字列化します。
        /// 単位文字列は付加しません。
        /// </summary>
        /// <param name="unitType">単位の種類</param>
        /// <param name="disp">物理値</param>
        /// <param name="format">書式</param>
        /// <param name="provdier">プロバイダ</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        /// <returns>文字列</returns>
        public static string ToString(DistanceUnitType unitType, double disp, string format, IFormatProvider provdier)
        {
            // The provider parameter here is spelled provdier and is passed unchanged to each
            // helper's provider argument.
            switch (unitType)
            {
                case DistanceUnitType.Meter:
                    return ToStringMeter(disp, format, provdier);
                case DistanceUnitType.Millimeter:
                    return ToStringMillimeter(disp, format, provdier);
                case DistanceUnitType.Foot:
                    return ToStringFoot(disp, format, provdier);
                case DistanceUnitType.Yard:
                    return ToStringYard(disp, format, provdier);
                case DistanceUnitType.Centimeter:
                    return UnitUtility.ToString(disp, format, provdier);
                default:
                    throw new ArgumentOutOfRangeException(nameof(unitType));
            }
        }

        /// <summary>
        /// 物理値を文字列化します。
        /// 単位文字列を付加します。
        /// </summary>
        /// <param name="unitType">単位の種類</param>
        /// <param name="disp">物理値</param>
        /// <param name="precision">数値の精度</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        /// <returns>文字列</returns>
        public static string ToStringWithUnit(DistanceUnitType unitType, double disp, Precision precision = Precision.None)
        {
            // Each helper takes its symbol from UnitStrings. A missing entry throws
            // KeyNotFoundException.
            switch (unitType)
            {
                case DistanceUnitType.Meter:
                    return ToStringWithUnitMeter(disp, precision);
                case DistanceUnitType.Millimeter:
                    return ToStringWithUnitMillimeter(disp, precision);
                case DistanceUnitType.Foot:
                    return ToStringWithUnitFoot(disp, precision);
                case DistanceUnitType.Yard:
                    return ToStringWithUnitYard(disp, precision);
                case DistanceUnitType.Centimeter:
                    return UnitUtility.ToStringWithUnit(UnitStrings[DistanceUnitType.Centimeter], disp, precision);
                default:
                    throw new ArgumentOutOfRangeException(nameof(unitType));
            }
        }

        /// <summary>
        /// 基準値を物理値に変換します。
        /// </summary>
        /// <param name="unitType">単位の種類</param>
        /// <param name="baseData">基準値</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        /// <returns>物理値</returns>
        public static double ToDisp(DistanceUnitType unitType, double baseData)
        {
            // The base value is in metres, since the Meter case returns it unchanged.
            switch (unitType)
            {
                case DistanceUnitType.Meter:
                    return ToDispMeter(baseData);
                case DistanceUnitType.Millimeter:
                    return ToDispMillimeter(baseData);
                case DistanceUnitType.Foot:
                    return ToDispFoot(baseData);
                case DistanceUnitType.Yard:
                    return ToDispYard(baseData);
                case DistanceUnitType.Centimeter:
                    // For example, 1.5 m → 150 cm.
                    return baseData * 100d;
                default:
                    throw new ArgumentOutOfRangeException(nameof(unitType));
            }
        }

        /// <summary>
        /// 物理値を基準値に変換します。
        /// </summary>
        /// <param name="unitType">単位の種類</param>
        /// <param name="disp">物理値</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        /// <returns>基準値</returns>
        public static double ToRaw(DistanceUnitType unitType, double disp)
        {
            // This is the inverse of ToDisp. Each helper undoes the factor its ToDisp counterpart
            // applies.
            switch (unitType)
            {
                case DistanceUnitType.Meter:
                    return ToRawMeter(disp);
                case DistanceUnitType.Millimeter:
                    return ToRawMillimeter(disp);
                case DistanceUnitType.Foot:
                    return ToRawFoot(disp);
                case DistanceUnitType.Yard:
                    return ToRawYard(disp);
                case DistanceUnitType.Centimeter:
                    return disp / 100d;
                default:
                    throw new ArgumentOutOfRangeException(nameof(unitType));
            }
        }

        /// <summary>
        /// 基準値を物理値に変換します。
        /// </summary>
        /// <param name="baseData">基準値</param>
        /// <returns>物理値</returns>
        private static double ToDispFoot(double baseData)
        {
            // NaN marks a missing observation and stays NaN. Zero and infinities pass through.
            if (double.IsNaN(baseData)) return double.NaN;
            // The factor is chosen on every call from Raw.Distance.FootType, which is a separate
            // setting from Raw.Cubic.FootType. It is 3.2808398950131 ft per metre for
            // FootType.International and 3.2808333333333 otherwise. For example, 100 m → about 328.084 or
            // 328.083 ft.
            return (baseData * (Raw.Distance.FootType == FootType.International ? 3.2808398950131 : 3.2808333333333));
        }

        /// <summary>
        /// 物理値を基準値に変換します。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <returns>基準値</returns>
        private static double ToRawFoot(double disp)
        {
            // The missing value is kept as NaN.
            if (double.IsNaN(disp)) return double.NaN;
            // This must read the same FootType as ToDispFoot; a setting change between the two
            // calls breaks the round trip.
            return (disp / (Raw.Distance.FootType == FootType.International ? 3.2808398950131 : 3.2808333333333));
        }

        /// <summary>
        /// 物理値を文字列化します。
        /// 単位文字列は付加しません。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <param name="precision">数値の精度</param>
        /// <returns>文字列</returns>
        private static string ToStringFoot(double disp, Precision precision)
        {
            return UnitUtility.ToString(disp, precision);
        }

        /// <summary>
        /// 書式を指定して物理値を文字列化します。
        /// 単位文字列は付加しません。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <param name="format">書式</param>
        /// <param name="provider">プロバイダ</param>
        /// <returns>文字列</returns>
        private static string ToStringFoot(double disp, string format, IFormatProvider provider)
        {
            return UnitUtility.ToString(disp, format, provider);
        }

        /// <summary>
        /// 物理値を文字列化します。
        /// 単位文字列を付加します。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <param name="precision">数値の精度</param>
        /// <returns>文字列</returns>
        private static string ToStringWithUnitFoot(double disp, Precision precision)
        {
            return UnitUtility.ToStringWithUnit(UnitStrings[DistanceUnitType.Foot], disp, precision);
        }

        /// <summary>
        /// 基準値を物理値に変換します。
        /// </summary>
        /// <param name="baseData">基準値</param>
        /// <returns>物理値</returns>
        private static double ToDispMeter(double baseData)
        {
            if (double.IsNaN(baseData)) return double.NaN;
            // Metre is the base unit, so the value passes through unchanged.
            return (baseData);
        }

        /// <summary>
        /// 物理値を基準値に変換します。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <returns>基準値</returns>
        private static double ToRawMeter(double disp)
        {
            if (double.IsNaN(disp)) return double.NaN;
            // This is the identity inverse of ToDispMeter.
            return (disp);
        }

        /// <summary>
        /// 物理値を文字列化します。
        /// 単位文字列は付加しません。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <param name="precision">数値の精度</param>
        /// <returns>文字列</returns>
        private static string ToStringMeter(double disp, Precision precision)
        {
            return UnitUtility.ToString(disp, precision);
        }

        /// <summary>
        /// 書式を指定して物理値を文字列化します。
        /// 単位文字列は付加しません。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <param name="format">書式</param>
        /// <param name="provider">プロバイダ</param>
        /// <returns>文字列</returns>
        private static string ToStringMeter(double disp, string format, IFormatProvider provider)
        {
            return UnitUtility.ToString(disp, format, provider);
        }

        /// <summary>
        /// 物理値を文字列化します。
        /// 単位文字列を付加します。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <param name="precision">数値の精度</param>
        /// <returns>文字列</returns>
        private static string ToStringWithUnitMeter(double disp, Precision precision)
        {
            return UnitUtility.ToStringWithUnit(UnitStrings[DistanceUnitType.Meter], disp, precision);
        }

        /// <summary>
        /// 基準値を物理値に変換します。
        /// </summary>
        /// <param name="baseData">基準値</param>
        /// <returns>物理値</returns>
        private static double ToDispMillimeter(double baseData)
        {
            if (double.IsNaN(baseData)) return double.NaN;
            // For example, 1.5 m → 1500 mm.
            return (baseData * 1000d);
        }

        /// <summary>
        /// 物理値を基準値に変換します。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <returns>基準値</returns>
        private static double ToRawMillimeter(double disp)
        {
            if (double.IsNaN(disp)) return double.NaN;
            // For example, 1500 mm → 1.5 m.
            return (disp / 1000d);
        }

        /// <summary>
        /// 物理値を文字列化します。
        /// 単位文字列は付加しません。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <param name="precision">数値の精度</param>
        /// <returns>文字列</returns>
        private static string ToStringMillimeter(double disp, Precision precision)
        {
            return UnitUtility.ToString(disp, precision);
        }

        /// <summary>
        /// 書式を指定して物理値を文字列化します。
        /// 単位文字列は付加しません。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <param name="format">書式</param>
        /// <param name="provider">プロバイダ</param>
        /// <returns>文字列</returns>
        private static string ToStringMillimeter(double disp, string format, IFormatProvider provider)
        {
            return UnitUtility.ToString(disp, format, provider);
        }

        /// <summary>
        /// 物理値を文字列化します。
        /// 単位文字列を付加します。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <param name="precision">数値の精度</param>
        /// <returns>文字列</returns>
        private static string ToStringWithUnitMillimeter(double disp, Precision precision)
        {
            return UnitUtility.ToStringWithUnit(UnitStrings[DistanceUnitType.Millimeter], disp, precision);
        }

        /// <summary>
        /// 基準値を物理値に変換します。
        /// </summary>
        /// <param name="baseData">基準値</param>
        /// <returns>物理値</returns>
        private static double ToDispYard(double baseData)
        {
            if (double.IsNaN(baseData)) return double.NaN;
            // This is a fixed yards-per-metre factor that does not follow Raw.Distance.FootType.
            // For example, 100 m * 1.0936132983377 ≈ 109.361 yd.
            return (baseData * 1.0936132983377);
        }

        /// <summary>
        /// 物理値を基準値に変換します。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <returns>基準値</returns>
        private static double ToRawYard(double disp)
        {
            if (double.IsNaN(disp)) return double.NaN;
            // This is the inverse of ToDispYard. For example, 109.361 yd / 1.0936132983377 ≈ 100
            // m.
            return (disp / 1.0936132983377);
        }

        /// <summary>
        /// 物理値を文字列化します。
        /// 単位文字列は付加しません。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <param name="precision">数値の精度</param>
        /// <returns>文字列</returns>
        private static string ToStringYard(double disp, Precision precision)
        {
            return UnitUtility.ToString(disp, precision);
        }

        /// <summary>
        /// 書式を指定して物理値を文字列化します。
        /// 単位文字列は付加しません。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <param name="format">書式</param>
        /// <param name="provider">プロバイダ</param>
        /// <returns>文字列</returns>
        private static string ToStringYard(double disp, string format, IFormatProvider provider)
        {
            return UnitUtility.ToString(disp, format, provider);
        }

        /// <summary>
        /// 物理値を文字列化します。
        /// 単位文字列を付加します。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <param name="precision">数値の精度</param>
        /// <returns>文字列</returns>
        private static string ToStringWithUnitYard(double disp, Precision precision)
        {
            return UnitUtility.ToStringWithUnit(UnitStrings[DistanceUnitType.Yard], disp, precision);
        }
    }
}
