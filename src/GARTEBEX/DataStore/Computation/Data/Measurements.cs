/*
 * Holds one observation of horizontal and vertical angles plus a raw slope distance, and derives
 * corrected distances on every read. The slope distance gets the weather correction and then loses
 * the prism constant; the horizontal distance then runs through curvature, projection and scale in
 * that order, and the vertical distance through curvature only. Corrections sit in a list and are
 * found by exact type, so the order they were added does not set the order they are applied.
 * Nothing is cached: each read recomputes the chain, but the corrections keep the coefficients
 * fixed when they were built.
 */
using LiteDB;
using GARTEBEX.DataStore.Computation.Correction;
using GARTEBEX.DataStore.IO;
using GARTEBEX.Model.Geometry;
using GARTEBEX.Model.Raw;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;

namespace GARTEBEX.DataStore.Computation.Data
{
    public interface IMeasurements
    {
        Angle HorizontalAngle { get; }
        Angle VerticalAngle { get; }
        Distance PrismConstant { get; }
        Distance SlopeDistanceRaw { get; }
        Distance SlopeDistance { get; }
        Distance HorizontalDistanceRaw { get; }
        Distance HorizontalDistance { get; }
        Distance VerticalDistanceRaw { get; }
        Distance VerticalDistance { get; }
        bool HasHorizontalAngle { get; }
        bool HasVerticalAngle { get; }
        bool HasSlopeDistance { get; }
        bool HasHorizontalDistance { get; }
        bool HasVerticalDistance { get; }
        DataFlags Flags { get; set; }
        IEnumerable<ITSCorrection> Corrections { get; }

        Angles GetAngles();
    }

    [Serializable]
    public class Measurements : IMeasurements
    {
        public virtual Angle HorizontalAngle => _horizontalAngle;
        public virtual Angle VerticalAngle => _verticalAngle;
        public virtual Distance PrismConstant => _prismConstant;
        
        public virtual Distance SlopeDistanceRaw => _slopeDistanceRaw;
        public virtual Distance SlopeDistance 
            => ApplyCorrectionToSlopeDistance(SlopeDistanceRaw, WeatherCorrection) - PrismConstant;

        public virtual Distance HorizontalDistanceRaw 
            => DistanceExtensions.CalcHorizontalDistance(SlopeDistanceRaw, VerticalAngle);
        public virtual Distance HorizontalDistance
        {
            get
            {
                // Starts from the corrected slope distance, not the raw one.
                var h1 = DistanceExtensions.CalcHorizontalDistance(SlopeDistance, VerticalAngle);
                var h2 = h1;
                if (CurvatureCorrection != null)
                {
                    // If a step fails, the value reached so far is returned and the later steps
                    // are skipped.
                    if (!CurvatureCorrection.ApplyToHorizontalDistance(SlopeDistance, VerticalAngle, h1, out h2))
                        return h1;
                    h1 = h2;
                }

                if (ProjectionCorrection != null)
                {
                    if (!ProjectionCorrection.ApplyToHorizontalDistance(h1, out h2)) return h1;
                    h1 = h2;
                }

                // Without a scale correction, h2 already equals h1, so h2 is the final value
                // either way.
                if (ScaleCorrection != null && !ScaleCorrection.ApplyToHorizontalDistance(h1, out h2)) 
                    return h1;
                return h2;
            }
        }
        
        public virtual Distance VerticalDistanceRaw 
            => DistanceExtensions.CalcVerticalDistance(SlopeDistanceRaw, VerticalAngle);
        public virtual Distance VerticalDistance
        {
            get
            {
                var v1 = DistanceExtensions.CalcVerticalDistance(SlopeDistance, VerticalAngle);
                if (CurvatureCorrection == null) return v1;
                // Only curvature applies to vertical distance; if it fails, the uncorrected value
                // is returned.
                return CurvatureCorrection.ApplyToVerticalDistance(
                    SlopeDistance, VerticalAngle, v1, out var v2) ? v2 : v1;
            }
        }

        public bool HasHorizontalAngle => !Angle.IsNaN(HorizontalAngle);
        public bool HasVerticalAngle => !Angle.IsNaN(VerticalAngle);
        /// <summary>
        /// These checks use raw values, so they tell whether data exists, not whether corrections
        /// succeeded.
        /// </summary>
        public bool HasSlopeDistance => !(Distance.IsNaN(SlopeDistanceRaw));
        public bool HasHorizontalDistance => !(Distance.IsNaN(HorizontalDistanceRaw));
        public bool HasVerticalDistance => !(Distance.IsNaN(VerticalDistanceRaw));
        public DataFlags Flags { get; set; } = DataFlags.None;

        public IEnumerable<ITSCorrection> Corrections => _corrections;

        /// <summary>
        /// A missing correction type yields null, which the distance properties treat as skipping
        /// that step.
        /// </summary>
        protected WeatherCorrection WeatherCorrection => GetCorrection<WeatherCorrection>();
        protected ProjectionCorrection ProjectionCorrection => GetCorrection<ProjectionCorrection>();
        protected ScaleCorrection ScaleCorrection => GetCorrection<ScaleCorrection>();
        protected CurvatureCorrection CurvatureCorrection => GetCorrection<CurvatureCorrection>();

        private Angle _horizontalAngle;
        private Angle _verticalAngle;
        private Distance _prismConstant;
        private Distance _slopeDistanceRaw = Distance.NaN;
        private readonly List<ITSCorrection> _corrections = new List<ITSCorrection>();

        /// <summary>
        /// Builds the correction list from each type's static Enabled flag and current static
        /// settings, then takes the prism constant from the default target when the database is
        /// initialized; otherwise it keeps its default value.
        /// </summary>
        public Measurements(Angle horizontalAngle, Angle verticalAngle, Distance slopeDistance)
        {
            _horizontalAngle = horizontalAngle;
            _verticalAngle = verticalAngle;
            _slopeDistanceRaw = slopeDistance;

            if (WeatherCorrection.Enabled) AddCorrection(new WeatherCorrection());

            if (CurvatureCorrection.Enabled) AddCorrection(new CurvatureCorrection());

            if (ProjectionCorrection.Enabled) AddCorrection(new ProjectionCorrection());

            if (ScaleCorrection.Enabled) AddCorrection(new ScaleCorrection());

            if (Database.IsInitialized && TargetManager.Default != null)
                _prismConstant = TargetManager.Default.Constant;
        }

        internal Measurements(Angle horizontalAngle, Angle verticalAngle, Distance slopeDistance, 
            DataStore.Entity.Survey.TargetEntity target)
            : this(horizontalAngle, verticalAngle, slopeDistance)
        {
            // A non-null target replaces the prism constant set by the chained constructor.
            if (target != null) _prismConstant = target.Constant;
        }

        internal Measurements(Angle horizontalAngle, Angle verticalAngle, Distance slopeDistance, 
            IEnumerable<ITSCorrection> corrections)
        {
            _horizontalAngle = horizontalAngle;
            _verticalAngle = verticalAngle;
            _slopeDistanceRaw = slopeDistance;

            if (Database.IsInitialized && TargetManager.Default != null)
                _prismConstant = TargetManager.Default.Constant;

            // Copies the given corrections without checking Enabled flags, so later changes to the
            // caller's collection do not reach this instance; a null sequence throws.
            _corrections = new List<ITSCorrection>(corrections);
        }

        internal Measurements(Angle horizontalAngle, Angle verticalAngle, Distance slopeDistance, 
            IEnumerable<ITSCorrection> corrections, DataStore.Entity.Survey.TargetEntity target)
        {
            _horizontalAngle = horizontalAngle;
            _verticalAngle = verticalAngle;
            _slopeDistanceRaw = slopeDistance;

            // Unlike the other overloads, this one never consults the default target; without a
            // target the prism constant keeps its default value.
            if (target != null) _prismConstant = target.Constant;

            _corrections = new List<ITSCorrection>(corrections);
        }

        ~Measurements()
        {
            _corrections?.Clear();
        }

        protected void AddCorrection(ITSCorrection correction) => _corrections?.Add(correction);

        protected TCorrection GetCorrection<TCorrection>() where TCorrection : ITSCorrection
            => (TCorrection) _corrections.LastOrDefault(x => x.GetType() == typeof(TCorrection));
        
        protected Distance ApplyCorrectionToSlopeDistance(Distance slopeDistance)
            => ApplyCorrectionToSlopeDistance(slopeDistance, WeatherCorrection);

        internal static Distance ApplyCorrectionToSlopeDistance(Distance slopeDistance, 
            WeatherCorrection weatherCorrection)
        {
            // A null correction or a failed application returns the input unchanged.
            if (weatherCorrection == null) return slopeDistance;
            return weatherCorrection.ApplyToSlopeDistance(slopeDistance, out var sd) ? sd : slopeDistance;
        }

        public Angles GetAngles() => new Angles(HorizontalAngle, VerticalAngle);

        /// <summary>
        /// These setters change stored inputs; derived distances pick them up on the next read
        /// because nothing is cached.
        /// </summary>
        internal void SetHorizontalAngle(Angle value) => _horizontalAngle = value;
        internal void SetVerticalAngle(Angle value) => _verticalAngle = value;
        internal void SetPrismConstant(Distance value) => _prismConstant = value;
    }
}
