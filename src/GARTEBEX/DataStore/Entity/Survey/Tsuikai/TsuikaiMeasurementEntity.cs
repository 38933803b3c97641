/*
 * Holds one survey measurement with angles, a target and up to two raw slope distance readings,
 * and exposes one effective slope distance derived from them. SlopeDistanceRaw combines the
 * readings. SlopeDistance and the per-reading properties pass raw values through
 * ApplyCorrectionToSlopeDistance. A missing reading is stored as Distance.NaN, which the Has
 * checks test for. Mapping and Unmapping persist the readings, measurement type and offset in a
 * DocumentValueCollection.
 */
using GARTEBEX.Model.Raw;

namespace GARTEBEX.DataStore.Entity.Survey.Tsuikai
{
    public class TsuikaiMeasurementEntity : BaseMeasurementEntity
    {
        /// <summary>
        /// Kept as an int so it can be saved and loaded with SetInt and GetInt; MeasurementType
        /// casts it back to the enum.
        /// </summary>
        private int ManagedMeasurementType { get; set; }
        public double Offset { get; internal set; }

        /// <summary>
        /// Averages the two readings when both exist, so 100.002 and 100.004 give 100.003. Uses
        /// reading 1 alone when only it exists. Returns NaN when reading 1 is missing, even if
        /// reading 2 is present.
        /// </summary>
        public override Distance SlopeDistanceRaw
        {
            get
            {
                var value = Distance.NaN;
                if (HasSlopeDistance1 && HasSlopeDistance2)
                {
                    value = (SlopeDistanceRaw1 + SlopeDistanceRaw2) / 2;
                    // The averaged value is rebuilt from its Raw value before it is returned.
                    value = (Distance)value.Raw;
                }
                else if (HasSlopeDistance1 && !HasSlopeDistance2)
                {
                    value = SlopeDistanceRaw1;
                }

                return value;
            }
        }

        public override Distance SlopeDistance
        {
            get
            {
                // The correction is applied after the readings are combined, so it acts on the
                // averaged or single reading rather than on each reading separately.
                return this.ApplyCorrectionToSlopeDistance(SlopeDistanceRaw);
            }
        }

        public Distance SlopeDistanceRaw1
        {
            get
            {
                return ManagedSlopeDistanceRaw1;
            }
        }

        public Distance SlopeDistanceRaw2
        {
            get
            {
                return ManagedSlopeDistanceRaw2;
            }
        }

        public Distance SlopeDistance1
        {
            get
            {
                return ApplyCorrectionToSlopeDistance(SlopeDistanceRaw1);
            }
        }

        public Distance SlopeDistance2
        {
            get
            {
                return ApplyCorrectionToSlopeDistance(SlopeDistanceRaw2);
            }
        }

        public bool HasSlopeDistance1
        {
            get
            {
                return !Distance.IsNaN(SlopeDistanceRaw1);
            }
        }

        public bool HasSlopeDistance2
        {
            get
            {
                return !Distance.IsNaN(SlopeDistanceRaw2);
            }
        }

        public TsuikaiMeasurementType MeasurementType
        {
            get
            {
                return (TsuikaiMeasurementType)ManagedMeasurementType;
            }
        }

        /// <summary>
        /// These default to NaN, so an entity built with the parameterless constructor reports no
        /// readings until Mapping fills them.
        /// </summary>
        private Distance ManagedSlopeDistanceRaw1 { get; set; } = Distance.NaN;
        private Distance ManagedSlopeDistanceRaw2 { get; set; } = Distance.NaN;


        internal TsuikaiMeasurementEntity()
        {

        }

        internal TsuikaiMeasurementEntity(TsuikaiPointEntity reference, Angle horizontalAngle, Angle verticalAngle, TsuikaiMeasurementType measurementType, TargetEntity target) 
            : this(reference, horizontalAngle, verticalAngle, Distance.NaN, Distance.NaN, measurementType, target)
        {

        }

        /// <summary>
        /// The base receives Distance.NaN as its slope distance because this class supplies its own
        /// through the overridden properties.
        /// </summary>
        internal TsuikaiMeasurementEntity(TsuikaiPointEntity reference, Angle horizontalAngle, Angle verticalAngle, Distance slopeDistance1, Distance slopeDistance2, TsuikaiMeasurementType measurementType, TargetEntity target) 
            : base(reference, horizontalAngle, verticalAngle, Distance.NaN, target)
        {
            // Takes CorrectionId from the reference point's TsuikaiId; the reference-less
            // constructor uses LoadFromCorrectionSetting instead.
            CorrectionId = reference.TsuikaiId;

            ManagedSlopeDistanceRaw1 = slopeDistance1;
            ManagedSlopeDistanceRaw2 = slopeDistance2;

            ManagedMeasurementType = (int)measurementType;            
        }

        /// <summary>
        /// Used when there is no reference point: the base gets null as the reference, and the type
        /// is fixed to Undefined.
        /// </summary>
        internal TsuikaiMeasurementEntity(Angle horizontalAngle, Angle verticalAngle, Distance slopeDistance1, Distance slopeDistance2, TargetEntity target)
            : base(null, horizontalAngle, verticalAngle, Distance.NaN, target)
        {
            LoadFromCorrectionSetting();

            ManagedSlopeDistanceRaw1 = slopeDistance1;
            ManagedSlopeDistanceRaw2 = slopeDistance2;

            ManagedMeasurementType = (int)TsuikaiMeasurementType.Undefined;
        }


        protected override void Mapping(DocumentValueCollection collection)
        {
            base.Mapping(collection);

            // The keys come from the property names via nameof, so renaming these properties
            // changes which stored values are read. Unmapping writes under the same names.
            ManagedSlopeDistanceRaw1 = collection.GetDistance(nameof(ManagedSlopeDistanceRaw1));
            ManagedSlopeDistanceRaw2 = collection.GetDistance(nameof(ManagedSlopeDistanceRaw2));

            ManagedMeasurementType = collection.GetInt(nameof(ManagedMeasurementType));
            // Offset is set only here or by internal code; no constructor assigns it.
            Offset = collection.GetDouble(nameof(Offset));
        }

        protected override DocumentValueCollection Unmapping()
        {
            DocumentValueCollection collection = base.Unmapping();

            collection.SetDistance(nameof(ManagedSlopeDistanceRaw1), ManagedSlopeDistanceRaw1);
            collection.SetDistance(nameof(ManagedSlopeDistanceRaw2), ManagedSlopeDistanceRaw2);
            collection.SetInt(nameof(ManagedMeasurementType), ManagedMeasurementType);
            collection.SetDouble(nameof(Offset), Offset);

            return collection;
        }
    }
}
