/*
 * Computes an atmospheric correction in parts per million from static weather settings and applies
 * it to slope distances. Temperature, pressure, humidity, refractive index and carrier value are
 * statics shared by every caller; each of their setters ignores NaN, so they keep their defaults
 * or last valid value. The parameterless constructor captures the current Ppm, Temperature and
 * Pressure, so an instance keeps its correction even if the statics change later.
 * CancelFromSlopeDistance reverses ApplyToSlopeDistance for a known coefficient.
 */
using System;

namespace GARTEBEX.DataStore.Computation.Correction
{
    public class WeatherCorrection : ITSCorrection
    {
        private static Model.Raw.Temperature _temperature = Model.Raw.Temperature.Revert(
            Model.Unit.TemperatureUnitType.Celsius, DefaultTemperatureCelsius);

        private static Model.Raw.Pressure _pressure = Model.Raw.Pressure.Revert(
            Model.Unit.PressureUnitType.Hectopascal, DefaultPressureHectopascal);

        /// <summary>
        /// Humidity in percent; the formula divides it by 100.
        /// </summary>
        private static double _humidity = 60;

        public const double DefaultRefractiveIndex = 269.36;
        public const double DefaultCarrierWaveLength = 78.09;
        public const double DefaultTemperatureCelsius = 20.0;
        public const double DefaultPressureHectopascal = 1013.25;

        public static Model.Raw.Temperature Temperature
        {
            get => _temperature;
            set
            {
                if (!Model.Raw.Temperature.IsNaN(value)) 
                    _temperature = value;
            }
        }

        public static Model.Raw.Pressure Pressure
        {
            get => _pressure;
            set
            {
                if (!Model.Raw.Pressure.IsNaN(value))
                    _pressure = value;
            }
        }

        public static double Humidity
        {
            get => _humidity;
            set
            {
                if (!double.IsNaN(value))
                    _humidity = value;
            }
        }

        /// <summary>
        /// Recomputed on every read from the current static settings.
        /// </summary>
        public static double Ppm => CalcWeatherCorrectionPpm(Temperature, Pressure, Humidity, 
            RefractiveIndex, CarrierWaveLength);

        public static bool Enabled { get; set; } = true;

        private static double _refractiveIndex = DefaultRefractiveIndex;

        public static double RefractiveIndex
        {
            get => _refractiveIndex;
            set
            {
                if (!double.IsNaN(value))
                    _refractiveIndex = value;
            }
        }

        private static double _carrierWaveLength = DefaultCarrierWaveLength;

        public static double CarrierWaveLength
        {
            get => _carrierWaveLength;
            set
            {
                if (!double.IsNaN(value))
                    _carrierWaveLength = value;
            }
        }

        public double Coefficient { get; }

        public Model.Raw.Temperature LocalTemperature { get; }

        public Model.Raw.Pressure LocalPressure { get; }

        internal WeatherCorrection() : this(Ppm, Temperature, Pressure) { }

        /// <summary>
        /// A NaN coefficient passed here makes ApplyToSlopeDistance return false.
        /// </summary>
        internal WeatherCorrection(double coefficient, Model.Raw.Temperature temperature, 
            Model.Raw.Pressure pressure)
        {
            Coefficient = coefficient;
            LocalTemperature = temperature;
            LocalPressure = pressure;
        }

        public bool ApplyToSlopeDistance(Model.Raw.Distance slopeDistanceRaw, 
            out Model.Raw.Distance slopeDistance)
        {
            slopeDistance = Model.Raw.Distance.NaN;

            if (Model.Raw.Distance.IsNaN(slopeDistanceRaw) || double.IsNaN(Coefficient)) return false;

            // Scales by (1 + ppm × 1e-6); e.g. 1000 with 10 ppm becomes 1000.01.
            slopeDistanceRaw += slopeDistanceRaw * Coefficient * 1e-6;

            slopeDistance = slopeDistanceRaw;
            return true;
        }

        public static bool CancelFromSlopeDistance(Model.Raw.Distance slopeDistance, double coefficient,
            out Model.Raw.Distance slopeDistanceRaw)
        {
            slopeDistanceRaw = Model.Raw.Distance.NaN;

            if (Model.Raw.Distance.IsNaN(slopeDistance) || double.IsNaN(coefficient)) return false;

            // Inverse of ApplyToSlopeDistance: 1000.01 with 10 ppm returns 1000.
            slopeDistanceRaw = slopeDistance / (1 + coefficient * 1e-6);

            return true;
        }

        public static double CalcWeatherCorrectionPpm(Model.Raw.Temperature temperature,
            Model.Raw.Pressure pressure, double humidity, double refractiveIndex, double carrierWaveLength)
        {
            // Any NaN input yields NaN, which makes ApplyToSlopeDistance fail for instances built
            // from it.
            if (Model.Raw.Temperature.IsNaN(temperature) || Model.Raw.Pressure.IsNaN(pressure)
                || double.IsNaN(humidity) || double.IsNaN(refractiveIndex)
                || double.IsNaN(carrierWaveLength))
                return double.NaN;

            // Humidity fraction times an exponential term in the temperature's Comp value.
            var vapor = (humidity / 100.0) * 6.1078 
                * Math.Exp((17.269 * temperature.Comp) / (237.3 + temperature.Comp));
            // Adding 273.15 moves Comp onto an absolute scale. Example: Comp values 20 and
            // 1013.25, humidity 60 and the default constants give vapor ≈ 14.03 and 269.36 −
            // 269.91 + 0.54 ≈ −0.01 ppm.
            return refractiveIndex
                   - carrierWaveLength * pressure.Comp / (273.15 + temperature.Comp)
                   + 11.27 * vapor / (273.15 + temperature.Comp);
        }
    }
}
