/*
 * Converts pressure values between a hectopascal base value and eight display units, and turns
 * display values into text with or without a unit label. Public methods switch on PressureUnitType
 * and forward to one private helper per unit. ToDisp and ToRaw multiply or divide by a fixed
 * factor for each unit, and ToRaw undoes ToDisp up to floating-point rounding. The text methods
 * all hand the number to UnitUtility; the unit changes only the label, which ToStringWithUnit
 * reads from UnitStrings. No state is kept between calls, and each unit has its own label in
 * UnitStrings.
 */
using System;
using System.Collections.Generic;

namespace GARTEBEX.Model.Unit.Pressure
{
    /// <summary>
    /// Pressure単位による観測値の文字列化
    /// </summary>
    internal static class PressureUnit
    {
        /// <summary>
        /// 単位文字列に対応する配列
        /// </summary>
        public static readonly Dictionary<PressureUnitType, string> UnitStrings = new Dictionary<PressureUnitType, string> {
            { PressureUnitType.Atmosphere, "atm" }, { PressureUnitType.Bar, "bar" }, { PressureUnitType.Hectopascal, "hPa" }, { PressureUnitType.InchesOfMercury, "inHg" }, { PressureUnitType.MillimetersOfMercury, "mmHg" }, { PressureUnitType.Pascal, "Pa" }, { PressureUnitType.PoundsPerSquareFoot, "psf" }, { PressureUnitType.PoundsPerSquareInch, "psi" }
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
        public static string ToString(PressureUnitType unitType, double disp, Precision precision = Precision.None)
        {
            // Each case forwards to a helper whose body is the same UnitUtility.ToString call, so
            // the unit has no effect on the text here. The switch still matters because an enum
            // value outside the eight listed cases reaches the default branch and throws.
            switch (unitType)
            {
                case PressureUnitType.Atmosphere:
                    return ToStringAtmosphere(disp, precision);
                case PressureUnitType.Bar:
                    return ToStringBar(disp, precision);
                case PressureUnitType.Hectopascal:
                    return ToStringHectopascal(disp, precision);
                case PressureUnitType.InchesOfMercury:
                    return ToStringInOfHg(disp, precision);
                case PressureUnitType.MillimetersOfMercury:
                    return ToStringMmOfHg(disp, precision);
                case PressureUnitType.Pascal:
                    return ToStringPascal(disp, precision);
                case PressureUnitType.PoundsPerSquareFoot:
                    return ToStringLbPerFt2(disp, precision);
                case PressureUnitType.PoundsPerSquareInch:
                    return ToStringLbPerIn2(disp, precision);
                default:
                    // The default branch is reached only by a PressureUnitType value with no case
                    // above, for example an integer cast to the enum. The exception names
                    // unitType, not disp.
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
        /// <param name="provider">プロバイダ</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        /// <returns>文字列</returns>
        public static string ToString(PressureUnitType unitType, double disp, string format, IFormatProvider provider)
        {
            // The caller's format string and provider are passed on unchanged. The number is
            // expected to be in the chosen display unit already, as returned by ToDisp.
            switch (unitType)
            {
                case PressureUnitType.Atmosphere:
                    return ToStringAtmosphere(disp, format, provider);
                case PressureUnitType.Bar:
                    return ToStringBar(disp, format, provider);
                case PressureUnitType.Hectopascal:
                    return ToStringHectopascal(disp, format, provider);
                case PressureUnitType.InchesOfMercury:
                    return ToStringInOfHg(disp, format, provider);
                case PressureUnitType.MillimetersOfMercury:
                    return ToStringMmOfHg(disp, format, provider);
                case PressureUnitType.Pascal:
                    return ToStringPascal(disp, format, provider);
                case PressureUnitType.PoundsPerSquareFoot:
                    return ToStringLbPerFt2(disp, format, provider);
                case PressureUnitType.PoundsPerSquareInch:
                    return ToStringLbPerIn2(disp, format, provider);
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
        public static string ToStringWithUnit(PressureUnitType unitType, double disp, Precision precision = Precision.None)
        {
            // Each helper looks up its own label in UnitStrings and passes it to
            // UnitUtility.ToStringWithUnit with the value and precision.
            switch (unitType)
            {
                case PressureUnitType.Atmosphere:
                    return ToStringWithUnitAtmosphere(disp, precision);
                case PressureUnitType.Bar:
                    return ToStringWithUnitBar(disp, precision);
                case PressureUnitType.Hectopascal:
                    return ToStringWithUnitHectopascal(disp, precision);
                case PressureUnitType.InchesOfMercury:
                    return ToStringWithUnitInOfHg(disp, precision);
                case PressureUnitType.MillimetersOfMercury:
                    return ToStringWithUnitMmOfHg(disp, precision);
                case PressureUnitType.Pascal:
                    return ToStringWithUnitPascal(disp, precision);
                case PressureUnitType.PoundsPerSquareFoot:
                    return ToStringWithUnitLbPerFt2(disp, precision);
                case PressureUnitType.PoundsPerSquareInch:
                    return ToStringWithUnitLbPerIn2(disp, precision);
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
        public static double ToDisp(PressureUnitType unitType, double baseData)
        {
            // baseData is in hectopascals, since the Hectopascal case returns its input unchanged.
            // For 1013.25, Atmosphere gives about 1.0 and Pascal gives 101325.
            switch (unitType)
            {
                case PressureUnitType.Atmosphere:
                    return ToDispAtmosphere(baseData);
                case PressureUnitType.Bar:
                    return ToDispBar(baseData);
                case PressureUnitType.Hectopascal:
                    return ToDispHectopascal(baseData);
                case PressureUnitType.InchesOfMercury:
                    return ToDispInOfHg(baseData);
                case PressureUnitType.MillimetersOfMercury:
                    return ToDispMmOfHg(baseData);
                case PressureUnitType.Pascal:
                    return ToDispPascal(baseData);
                case PressureUnitType.PoundsPerSquareFoot:
                    return ToDispLbPerFt2(baseData);
                case PressureUnitType.PoundsPerSquareInch:
                    return ToDispLbPerIn2(baseData);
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
        public static double ToRaw(PressureUnitType unitType, double disp)
        {
            // The inverse of ToDisp: each helper divides by the factor its ToDisp partner
            // multiplies by. ToRaw(Bar, ToDisp(Bar, 1013.25)) returns about 1013.25, with possible
            // floating-point rounding.
            switch (unitType)
            {
                case PressureUnitType.Atmosphere:
                    return ToRawAtmosphere(disp);
                case PressureUnitType.Bar:
                    return ToRawBar(disp);
                case PressureUnitType.Hectopascal:
                    return ToRawHectopascal(disp);
                case PressureUnitType.InchesOfMercury:
                    return ToRawInOfHg(disp);
                case PressureUnitType.MillimetersOfMercury:
                    return ToRawMmOfHg(disp);
                case PressureUnitType.Pascal:
                    return ToRawPascal(disp);
                case PressureUnitType.PoundsPerSquareFoot:
                    return ToRawLbPerFt2(disp);
                case PressureUnitType.PoundsPerSquareInch:
                    return ToRawLbPerIn2(disp);
                default:
                    throw new ArgumentOutOfRangeException(nameof(unitType));
            }
        }

        /// <summary>
        /// 基準値を物理値に変換します。
        /// </summary>
        /// <param name="baseData">基準値</param>
        /// <returns>物理値</returns>
        private static double ToDispAtmosphere(double baseData)
        {
            // A NaN input returns NaN before any arithmetic. Every ToDisp and ToRaw helper in this
            // class starts with the same check. Infinities are not caught and stay infinite after
            // scaling.
            if (double.IsNaN(baseData)) return double.NaN;
            // Hectopascals to atmospheres: 1013.25 × 0.000986923266716 ≈ 1.0000.
            return (baseData * 0.000986923266716);
        }

        /// <summary>
        /// 物理値を基準値に変換します。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <returns>基準値</returns>
        private static double ToRawAtmosphere(double disp)
        {
            if (double.IsNaN(disp)) return double.NaN;
            // Divides by the same factor ToDispAtmosphere multiplies by, so 1.0 atm becomes about
            // 1013.25 hPa. The divisor is a nonzero constant, so this cannot divide by zero.
            return (disp / 0.000986923266716);
        }

        /// <summary>
        /// 物理値を文字列化します。
        /// 単位文字列は付加しません。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <param name="precision">数値の精度</param>
        /// <returns>文字列</returns>
        private static string ToStringAtmosphere(double disp, Precision precision)
        {
            // The unit-specific helpers only forward to UnitUtility; changing number formatting
            // for one unit means editing that unit's helper rather than UnitUtility, which every
            // unit here uses.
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
        private static string ToStringAtmosphere(double disp, string format, IFormatProvider provider)
        {
            // The format string and provider go through unchanged; this helper adds no
            // unit-specific formatting.
            return UnitUtility.ToString(disp, format, provider);
        }

        /// <summary>
        /// 物理値を文字列化します。
        /// 単位文字列を付加します。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <param name="precision">数値の精度</param>
        /// <returns>文字列</returns>
        private static string ToStringWithUnitAtmosphere(double disp, Precision precision)
        {
            // The indexer throws if the key is missing, so each unit returned by the switch needs
            // an entry in UnitStrings. All eight entries are present.
            return UnitUtility.ToStringWithUnit(UnitStrings[PressureUnitType.Atmosphere], disp, precision);
        }

        /// <summary>
        /// 基準値を物理値に変換します。
        /// </summary>
        /// <param name="baseData">基準値</param>
        /// <returns>物理値</returns>
        private static double ToDispBar(double baseData)
        {
            if (double.IsNaN(baseData)) return double.NaN;
            // Hectopascals to bar: 1013.25 × 0.001 = 1.01325.
            return (baseData * 0.001);
        }

        /// <summary>
        /// 物理値を基準値に変換します。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <returns>基準値</returns>
        private static double ToRawBar(double disp)
        {
            if (double.IsNaN(disp)) return double.NaN;
            // Dividing by 0.001 has the effect of multiplying by 1000, so 1.01325 bar becomes
            // 1013.25 hPa.
            return (disp / 0.001);
        }

        /// <summary>
        /// 物理値を文字列化します。
        /// 単位文字列は付加しません。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <param name="precision">数値の精度</param>
        /// <returns>文字列</returns>
        private static string ToStringBar(double disp, Precision precision)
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
        private static string ToStringBar(double disp, string format, IFormatProvider provider)
        {
            // Unlike the precision overload, the caller decides the formatting entirely through
            // format and provider.
            return UnitUtility.ToString(disp, format, provider);
        }

        /// <summary>
        /// 物理値を文字列化します。
        /// 単位文字列を付加します。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <param name="precision">数値の精度</param>
        /// <returns>文字列</returns>
        private static string ToStringWithUnitBar(double disp, Precision precision)
        {
            // The label comes from UnitStrings, so a changed label there shows up in this output.
            return UnitUtility.ToStringWithUnit(UnitStrings[PressureUnitType.Bar], disp, precision);
        }

        /// <summary>
        /// 基準値を物理値に変換します。
        /// </summary>
        /// <param name="baseData">基準値</param>
        /// <returns>物理値</returns>
        private static double ToDispHectopascal(double baseData)
        {
            if (double.IsNaN(baseData)) return double.NaN;
            // The base unit: display and base values are the same number, so ToDisp and ToRaw only
            // pass NaN through explicitly.
            return baseData;
        }

        /// <summary>
        /// 物理値を基準値に変換します。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <returns>基準値</returns>
        private static double ToRawHectopascal(double disp)
        {
            if (double.IsNaN(disp)) return double.NaN;
            // Identity conversion, the counterpart of ToDispHectopascal.
            return disp;
        }

        /// <summary>
        /// 物理値を文字列化します。
        /// 単位文字列は付加しません。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <param name="precision">数値の精度</param>
        /// <returns>文字列</returns>
        private static string ToStringHectopascal(double disp, Precision precision)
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
        private static string ToStringHectopascal(double disp, string format, IFormatProvider provider)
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
        private static string ToStringWithUnitHectopascal(double disp, Precision precision)
        {
            return UnitUtility.ToStringWithUnit(UnitStrings[PressureUnitType.Hectopascal], disp, precision);
        }

        /// <summary>
        /// 基準値を物理値に変換します。
        /// </summary>
        /// <param name="baseData">基準値</param>
        /// <returns>物理値</returns>
        private static double ToDispInOfHg(double baseData)
        {
            if (double.IsNaN(baseData)) return double.NaN;
            // Hectopascals to inches of mercury: 1013.25 × 0.02952998330101 ≈ 29.921.
            return (baseData * 0.02952998330101);
        }

        /// <summary>
        /// 物理値を基準値に変換します。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <returns>基準値</returns>
        private static double ToRawInOfHg(double disp)
        {
            if (double.IsNaN(disp)) return double.NaN;
            // Inverse of ToDispInOfHg: 29.921 / 0.02952998330101 ≈ 1013.25 hPa.
            return (disp / 0.02952998330101);
        }

        /// <summary>
        /// 物理値を文字列化します。
        /// 単位文字列は付加しません。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <param name="precision">数値の精度</param>
        /// <returns>文字列</returns>
        private static string ToStringInOfHg(double disp, Precision precision)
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
        private static string ToStringInOfHg(double disp, string format, IFormatProvider provider)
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
        private static string ToStringWithUnitInOfHg(double disp, Precision precision)
        {
            // The enum member is InchesOfMercury, while the helper names use InOfHg; both refer to
            // the same unit.
            return UnitUtility.ToStringWithUnit(UnitStrings[PressureUnitType.InchesOfMercury], disp, precision);
        }

        /// <summary>
        /// 基準値を物理値に変換します。
        /// </summary>
        /// <param name="baseData">基準値</param>
        /// <returns>物理値</returns>
        private static double ToDispLbPerFt2(double baseData)
        {
            if (double.IsNaN(baseData)) return double.NaN;
            // Hectopascals to pounds per square foot: 1013.25 × 2.088543 ≈ 2116.2.
            return (baseData * 2.088543);
        }

        /// <summary>
        /// 物理値を基準値に変換します。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <returns>基準値</returns>
        private static double ToRawLbPerFt2(double disp)
        {
            if (double.IsNaN(disp)) return double.NaN;
            // Inverse of ToDispLbPerFt2: 2116.2 / 2.088543 ≈ 1013.25 hPa.
            return (disp / 2.088543);
        }

        /// <summary>
        /// 物理値を文字列化します。
        /// 単位文字列は付加しません。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <param name="precision">数値の精度</param>
        /// <returns>文字列</returns>
        private static string ToStringLbPerFt2(double disp, Precision precision)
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
        private static string ToStringLbPerFt2(double disp, string format, IFormatProvider provider)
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
        private static string ToStringWithUnitLbPerFt2(double disp, Precision precision)
        {
            // Reads the PoundsPerSquareFoot key, matching the LbPerFt2 helpers.
            return UnitUtility.ToStringWithUnit(UnitStrings[PressureUnitType.PoundsPerSquareFoot], disp, precision);
        }

        /// <summary>
        /// 基準値を物理値に変換します。
        /// </summary>
        /// <param name="baseData">基準値</param>
        /// <returns>物理値</returns>
        private static double ToDispLbPerIn2(double baseData)
        {
            if (double.IsNaN(baseData)) return double.NaN;
            // Hectopascals to pounds per square inch: 1013.25 × 0.014503775513 ≈ 14.696.
            return (baseData * 0.014503775513);
        }

        /// <summary>
        /// 物理値を基準値に変換します。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <returns>基準値</returns>
        private static double ToRawLbPerIn2(double disp)
        {
            if (double.IsNaN(disp)) return double.NaN;
            // Inverse of ToDispLbPerIn2: 14.696 / 0.014503775513 ≈ 1013.25 hPa.
            return (disp / 0.014503775513);
        }

        /// <summary>
        /// 物理値を文字列化します。
        /// 単位文字列は付加しません。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <param name="precision">数値の精度</param>
        /// <returns>文字列</returns>
        private static string ToStringLbPerIn2(double disp, Precision precision)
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
        private static string ToStringLbPerIn2(double disp, string format, IFormatProvider provider)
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
        private static string ToStringWithUnitLbPerIn2(double disp, Precision precision)
        {
            // Reads the PoundsPerSquareInch key, matching the LbPerIn2 helpers.
            return UnitUtility.ToStringWithUnit(UnitStrings[PressureUnitType.PoundsPerSquareInch], disp, precision);
        }

        /// <summary>
        /// 基準値を物理値に変換します。
        /// </summary>
        /// <param name="baseData">基準値</param>
        /// <returns>物理値</returns>
        private static double ToDispMmOfHg(double baseData)
        {
            if (double.IsNaN(baseData)) return double.NaN;
            // Hectopascals to millimetres of mercury: 1013.25 × 0.75006157584566 ≈ 760.0.
            return (baseData * 0.75006157584566);
        }

        /// <summary>
        /// 物理値を基準値に変換します。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <returns>基準値</returns>
        private static double ToRawMmOfHg(double disp)
        {
            if (double.IsNaN(disp)) return double.NaN;
            // Inverse of ToDispMmOfHg: 760.0 / 0.75006157584566 ≈ 1013.25 hPa.
            return (disp / 0.75006157584566);
        }

        /// <summary>
        /// 物理値を文字列化します。
        /// 単位文字列は付加しません。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <param name="precision">数値の精度</param>
        /// <returns>文字列</returns>
        private static string ToStringMmOfHg(double disp, Precision precision)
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
        private static string ToStringMmOfHg(double disp, string format, IFormatProvider provider)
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
        private static string ToStringWithUnitMmOfHg(double disp, Precision precision)
        {
            return UnitUtility.ToStringWithUnit(UnitStrings[PressureUnitType.MillimetersOfMercury], disp, precision);
        }

        /// <summary>
        /// 基準値を物理値に変換します。
        /// </summary>
        /// <param name="baseData">基準値</param>
        /// <returns>物理値</returns>
        private static double ToDispPascal(double baseData)
        {
            if (double.IsNaN(baseData)) return double.NaN;
            // Hectopascals to pascals: each hectopascal is 100 pascals, so 1013.25 becomes 101325.
            return (baseData * 100d);
        }

        /// <summary>
        /// 物理値を基準値に変換します。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <returns>基準値</returns>
        private static double ToRawPascal(double disp)
        {
            if (double.IsNaN(disp)) return double.NaN;
            // Inverse of ToDispPascal: 101325 / 100 = 1013.25 hPa.
            return (disp / 100d);
        }

        /// <summary>
        /// 物理値を文字列化します。
        /// 単位文字列は付加しません。
        /// </summary>
        /// <param name="disp">物理値</param>
        /// <param name="precision">数値の精度</param>
        /// <returns>文字列</returns>
        private static string ToStringPascal(double disp, Precision precision)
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
        private static string ToStringPascal(double disp, string format, IFormatProvider provider)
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
        private static string ToStringWithUnitPascal(double disp, Precision precision)
        {
            // Last of the eight label helpers; they differ only in the UnitStrings key they pass.
            return UnitUtility.ToStringWithUnit(UnitStrings[PressureUnitType.Pascal], disp, precision);
        }
    }
}
