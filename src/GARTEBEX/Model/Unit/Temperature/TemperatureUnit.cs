/*
 * Converts temperatures between a stored raw scale and Celsius, Fahrenheit or Kelvin display
 * values, and formats them as text with or without a unit symbol. Public methods switch on
 * TemperatureUnitType and delegate to private per-unit helpers, and any value outside the three
 * cases throws ArgumentOutOfRangeException. These conversions are affine, with an offset as well
 * as a factor. Because of that, a temperature difference cannot be converted with ToDisp: a
 * 10-degree Celsius difference is 18 °F, yet ToDisp gives 50. Celsius is the identity path, so raw
 * values are held on the Celsius scale. NaN passes through conversions and formats as empty text.
 */
using System;
using System.Collections.Generic;

namespace GARTEBEX.Model.Unit.Temperature
{
    internal static class TemperatureUnit
    {
        /// <summary>
        /// Symbols that the ToStringWithUnit helpers append after a space. Kelvin is written
        /// without a degree sign.
        /// </summary>
        public static readonly Dictionary<TemperatureUnitType, string> UnitStrings = new Dictionary<TemperatureUnitType, string>
        {
            {TemperatureUnitType.Celsius, "°C"},
            {TemperatureUnitType.Fahrenheit, "°F"},
            {TemperatureUnitType.Kelvin, "K"},
        };

        /// <summary>
        /// Formats a value already in the chosen unit. No conversion happens here, so callers pass
        /// in the result of ToDisp.
        /// </summary>
        public static string ToString(TemperatureUnitType unitType, double disp, Precision precision = Precision.None)
        {
            switch (unitType)
            {
                case TemperatureUnitType.Celsius:
                    return ToStringCelsius(disp, precision);
                case TemperatureUnitType.Fahrenheit:
                    return ToStringFahrenheit(disp, precision);
                case TemperatureUnitType.Kelvin:
                    return ToStringKelvin(disp, precision);
                default:
                    throw new ArgumentOutOfRangeException("unitType");
            }
        }

        /// <summary>
        /// Same dispatch, but formatting follows the caller's format string and provider instead of
        /// the Precision-based fixed-point rule.
        /// </summary>
        public static string ToString(TemperatureUnitType unitType, double disp, string format, IFormatProvider provider)
        {
            switch (unitType)
            {
                case TemperatureUnitType.Celsius:
                    return ToStringCelsius(disp, format, provider);
                case TemperatureUnitType.Fahrenheit:
                    return ToStringFahrenheit(disp, format, provider);
                case TemperatureUnitType.Kelvin:
                    return ToStringKelvin(disp, format, provider);
                default:
                    throw new ArgumentOutOfRangeException("unitType");
            }
        }

        /// <summary>
        /// Adds the unit symbol after the number. The symbol is chosen by the same unitType, so it
        /// matches the unit that disp must already be in.
        /// </summary>
        public static string ToStringWithUnit(TemperatureUnitType unitType, double disp, Precision precision = Precision.None)
        {
            switch (unitType)
            {
                case TemperatureUnitType.Celsius:
                    return ToStringWithUnitCelsius(disp, precision);
                case TemperatureUnitType.Fahrenheit:
                    return ToStringWithUnitFahrenheit(disp, precision);
                case TemperatureUnitType.Kelvin:
                    return ToStringWithUnitKelvin(disp, precision);
                default:
                    throw new ArgumentOutOfRangeException("unitType");
            }
        }

        /// <summary>
        /// Converts a raw value for display; callers feed its result into the ToString overloads.
        /// </summary>
        public static double ToDisp(TemperatureUnitType unitType, double baseData)
        {
            switch (unitType)
            {
                case TemperatureUnitType.Celsius:
                    return ToDispCelsius(baseData);
                case TemperatureUnitType.Fahrenheit:
                    return ToDispFahrenheit(baseData);
                case TemperatureUnitType.Kelvin:
                    return ToDispKelvin(baseData);
                default:
                    throw new ArgumentOutOfRangeException("unitType");
            }
        }

        /// <summary>
        /// Reverses ToDisp for the same unit. Passing a value with the wrong unitType gives a wrong
        /// result without any error.
        /// </summary>
        public static double ToRaw(TemperatureUnitType unitType, double disp)
        {
            switch (unitType)
            {
                case TemperatureUnitType.Celsius:
                    return ToRawCelsius(disp);
                case TemperatureUnitType.Fahrenheit:
                    return ToRawFahrenheit(disp);
                case TemperatureUnitType.Kelvin:
                    return ToRawKelvin(disp);
                default:
                    throw new ArgumentOutOfRangeException("unitType");
            }
        }

        #region Celsius
        private static double ToDispCelsius(double baseData)
        {
            // NaN maps to NaN and every other value is returned unchanged, so raw and Celsius
            // display values are identical.
            return double.IsNaN(baseData) ? double.NaN : baseData;
        }

        private static double ToRawCelsius(double disp)
        {
            return double.IsNaN(disp) ? double.NaN : disp;
        }

        private static string ToStringCelsius(double disp, Precision precision)
        {
            return UnitUtility.ToString(disp, precision);
        }

        private static string ToStringCelsius(double disp, string format, IFormatProvider provider)
        {
            return UnitUtility.ToString(disp, format, provider);
        }

        private static string ToStringWithUnitCelsius(double disp, Precision precision)
        {
            return UnitUtility.ToStringWithUnit(UnitStrings[TemperatureUnitType.Celsius], disp, precision);
        }
        #endregion

        #region Fahrenheit
        private static double ToDispFahrenheit(double baseData)
        {
            // Scales, then offsets. Raw 100 gives 100 * 1.8 + 32 = 212, and raw -40 gives -40, the
            // point where both scales agree.
            return double.IsNaN(baseData) ? double.NaN : (baseData * 1.8) + 32;
        }

        private static double ToRawFahrenheit(double disp)
        {
            // Undoes ToDispFahrenheit in reverse order, subtracting the offset before dividing:
            // 212 gives (212 - 32) / 1.8 = 100.
            return double.IsNaN(disp) ? double.NaN : (disp - 32) / 1.8;
        }

        private static string ToStringFahrenheit(double disp, Precision precision)
        {
            return UnitUtility.ToString(disp, precision);
        }

        private static string ToStringFahrenheit(double disp, string format, IFormatProvider provider)
        {
            return UnitUtility.ToString(disp, format, provider);
        }

        private static string ToStringWithUnitFahrenheit(double disp, Precision precision)
        {
            return UnitUtility.ToStringWithUnit(UnitStrings[TemperatureUnitType.Fahrenheit], disp, precision);
        }
        #endregion

        #region Kelvin
        private static double ToDispKelvin(double baseData)
        {
            // A pure offset with no scaling: raw 0 gives 273.15, and raw -273.15 gives 0.
            return double.IsNaN(baseData) ? double.NaN : baseData + 273.15;
        }

        private static double ToRawKelvin(double disp)
        {
            // Subtracts the same offset, so 300 gives 26.85, before floating-point error.
            return double.IsNaN(disp) ? double.NaN : disp - 273.15;
        }

        private static string ToStringKelvin(double disp, Precision precision)
        {
            return UnitUtility.ToString(disp, precision);
        }

        private static string ToStringKelvin(double disp, string format, IFormatProvider provider)
        {
            return UnitUtility.ToString(disp, format, provider);
        }

        private static string ToStringWithUnitKelvin(double disp, Precision precision)
        {
            // For NaN this returns just a space and "K", because only the number part is blanked.
            return UnitUtility.ToStringWithUnit(UnitStrings[TemperatureUnitType.Kelvin], disp, precision);
        }
        #endregion
    }
}
