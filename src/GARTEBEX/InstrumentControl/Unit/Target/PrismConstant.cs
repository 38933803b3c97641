/*
 * Supplies fixed prism constants for the target types that have one, and a measurement type that
 * applies a prism constant to the horizontal component only. The static class maps five target
 * types to negative metre values and throws for any other type. BrimetoActiveTrack360Measurements
 * splits its stored slope distance and vertical angle into horizontal and vertical parts and
 * shifts the horizontal part by its PrismConstant value. It then derives its angle and distances
 * from the shifted pair and runs any configured corrections in a fixed order.
 */
using GARTEBEX.DataStore.Entity.Survey;
using GARTEBEX.Model.Raw;
using GARTEBEX.Model.Unit;
using System;
using System.Collections.Generic;

namespace GARTEBEX.InstrumentControl.Unit.Target
{
    public static class PrismConstant
    {
        private static readonly Dictionary<TargetType, Distance> FixedConstant = new Dictionary<TargetType, Distance>
        {
            [TargetType.MiniPrism] = new Distance(-0.002d, DistanceUnitType.Meter),
            [TargetType.NonTargetPoint] = new Distance(-0.002d, DistanceUnitType.Meter),
            [TargetType.FlatMultiPrism] = new Distance(-0.010d, DistanceUnitType.Meter),
            [TargetType.MachineTooling] = new Distance(-0.010d, DistanceUnitType.Meter),
            [TargetType.ReflectiveSheet] = new Distance(-0.022d, DistanceUnitType.Meter)
        };

        public static bool HasFixedConstant(TargetType targetType) => FixedConstant.ContainsKey(targetType);

        /// <summary>
        /// Throws ArgumentOutOfRangeException for a type missing from the table, so check
        /// HasFixedConstant when that can happen; MiniPrism, for example, gives -0.002 m.
        /// </summary>
        public static Distance GetFixedConstant(TargetType targetType)
        {
            if (!HasFixedConstant(targetType))
            {
                throw new ArgumentOutOfRangeException(nameof(targetType));
            }

            return FixedConstant[targetType];
        }
    }

    [Serializable]
    public sealed class BrimetoActiveTrack360Measurements : GARTEBEX.DataStore.Computation.Data.Measurements
    {
        /// <summary>
        /// Set in the constructor; every override below derives its result from these two fields.
        /// </summary>
        private Model.Raw.Angle _verticalAngle;
        private Model.Raw.Distance _slopeDistanceRaw = Model.Raw.Distance.NaN;

        public override Model.Raw.Angle VerticalAngle
        {
            get
            {
                // PrismConstant here is the inherited Distance value, not the static class, and
                // only the horizontal part is shifted by it. Example: hd 3 m, vd 4 m and
                // PrismConstant -0.002 m give atan2(3.002, 4).
                var hd = DataStore.Computation.DistanceExtensions.CalcHorizontalDistance(_slopeDistanceRaw, _verticalAngle);
                var vd = DataStore.Computation.DistanceExtensions.CalcVerticalDistance(_slopeDistanceRaw, _verticalAngle);
                Model.Raw.Angle angle = (Model.Raw.Angle)Math.Atan2((hd - PrismConstant).Raw, vd.Raw);
                // Keeps the stored angle's Offset on the recomputed angle.
                angle.Offset = _verticalAngle.Offset;
                return angle;
            }
        }

        public override Model.Raw.Distance SlopeDistanceRaw
        {
            get
            {
                var hd = DataStore.Computation.DistanceExtensions.CalcHorizontalDistance(_slopeDistanceRaw, _verticalAngle);
                var vd = DataStore.Computation.DistanceExtensions.CalcVerticalDistance(_slopeDistanceRaw, _verticalAngle);
                // Length of the shifted vector; in the example, sqrt(3.002² + 4²) ≈ 5.0012 m.
                Model.Raw.Distance raw = (Model.Raw.Distance)Math.Sqrt(Math.Pow((hd - PrismConstant).Raw, 2d) + Math.Pow(vd.Raw, 2d));
                // These lines reduce to raw × hd / (hd − PrismConstant): here 5.0012 × 0.002 /
                // 3.002 ≈ 0.0033 m comes off, leaving about 4.9979 m.
                Model.Raw.Distance prismConstentVertical = raw * -PrismConstant / (hd - PrismConstant);
                return raw - prismConstentVertical;
            }
        }

        public override Model.Raw.Distance SlopeDistance
        {
            get
            {
                var hd = DataStore.Computation.DistanceExtensions.CalcHorizontalDistance(_slopeDistanceRaw, _verticalAngle);
                var vd = DataStore.Computation.DistanceExtensions.CalcVerticalDistance(_slopeDistanceRaw, _verticalAngle);
                Model.Raw.Distance raw = (Model.Raw.Distance)Math.Sqrt(Math.Pow((hd - PrismConstant).Raw, 2d) + Math.Pow(vd.Raw, 2d));
                Model.Raw.Distance prismConstentVertical = raw * -PrismConstant / (hd - PrismConstant);
                // The slope correction sees only the reduced length, and the share taken off is
                // added back after it, uncorrected.
                raw -= prismConstentVertical;
                return ApplyCorrectionToSlopeDistance(raw) + prismConstentVertical;
            }
        }

        public override Model.Raw.Distance HorizontalDistanceRaw
        {
            get { return DataStore.Computation.DistanceExtensions.CalcHorizontalDistance(_slopeDistanceRaw, _verticalAngle); }
        }

        public override Model.Raw.Distance HorizontalDistance
        {
            get
            {
                Model.Raw.Distance raw = HorizontalDistanceRaw;
                // The prism constant goes in before any correction: 3 m with -0.002 m enters as
                // 3.002 m.
                raw -= PrismConstant;

                Model.Raw.Distance value = raw;

                // Curvature, projection and scale run in that order, each fed the previous result.
                // A null correction is skipped, and a failing one returns the value reached before
                // it. Curvature also reads the prism-adjusted SlopeDistance and VerticalAngle.
                if (CurvatureCorrection != null)
                {
                    // corrected
                    if (CurvatureCorrection.ApplyToHorizontalDistance(SlopeDistance, VerticalAngle, raw, out value))
                    {
                        raw = value;
                    }
                    else
                    {
                        return raw;
                    }
                }

                if (ProjectionCorrection != null)
                {
                    // corrected
                    if (ProjectionCorrection.ApplyToHorizontalDistance(raw, out value))
                    {
                        raw = value;
                    }
                    else
                    {
                        return raw;
                    }
                }

                // Every earlier success copied value into raw, so value equals raw here when
                // ScaleCorrection is null.
                if (ScaleCorrection != null && !ScaleCorrection.ApplyToHorizontalDistance(raw, out value))
                {
                    return raw;
                }

                return value;
            }
        }

        public override Model.Raw.Distance VerticalDistanceRaw
        {
            get
            {
                return DataStore.Computation.DistanceExtensions.CalcVerticalDistance(_slopeDistanceRaw, _verticalAngle);
            }
        }

        public override Model.Raw.Distance VerticalDistance
        {
            get
            {
                Model.Raw.Distance raw = VerticalDistanceRaw;

                // Only curvature touches the vertical distance, and the prism constant never does;
                // without curvature, or if it fails, the uncorrected part is returned.
                if (CurvatureCorrection == null)
                {
                    return raw;
                }

                if (CurvatureCorrection.ApplyToVerticalDistance(SlopeDistance, VerticalAngle, raw, out Model.Raw.Distance value))
                {
                    return value;
                }

                return raw;
            }
        }

        public BrimetoActiveTrack360Measurements(Model.Raw.Angle horizontalAngle, Model.Raw.Angle verticalAngle, Model.Raw.Distance slopeDistance) : base(horizontalAngle, verticalAngle, slopeDistance)
        {
            // The base receives the same values, but the overrides read these copies.
            _verticalAngle = verticalAngle;
            _slopeDistanceRaw = slopeDistance;
        }
    }
}
