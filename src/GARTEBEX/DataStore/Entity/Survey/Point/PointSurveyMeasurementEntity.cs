/*
 * Holds one measurement of a point survey entry and adds a soft-delete flag to the base
 * measurement fields. DataClear sets the flag and writes it at once, while Cleanup lets the base
 * type clean up and then removes the document permanently.
 */
using GARTEBEX.DataStore.Computation.Data;
using GARTEBEX.DataStore.Entity.Point;
using System;
using System.Data;

namespace GARTEBEX.DataStore.Entity.Survey.Point
{
    public sealed class PointSurveyMeasurementEntity : BaseMeasurementEntity
    {
        internal bool Deleted { get; set; }
        protected override void Mapping(DocumentValueCollection collection)
        {
            base.Mapping(collection);
            Deleted = collection.GetBoolean(nameof(Deleted));
        }
        protected override DocumentValueCollection Unmapping()
        {
            var document = base.Unmapping();
            document.SetBoolean(nameof(Deleted), Deleted);
            return document;
        }

        internal PointSurveyMeasurementEntity() : base() { }

        /// <summary>
        /// Passes the angles and raw slope distance to the base, stores the flags as an int, then
        /// loads the remaining values from the same measurements.
        /// </summary>
        internal PointSurveyMeasurementEntity(PointSurveyPointEntity reference, IMeasurements measurements, TargetEntity target) : base(reference, measurements.HorizontalAngle, measurements.VerticalAngle, measurements.SlopeDistanceRaw, target)
        {
            ManagedFlags = (int)measurements.Flags;
            LoadFromMeasurements(measurements);
        }

        /// <summary>
        /// Writes the flag without opening its own transaction. AddPoint calls it inside its
        /// transaction when a point is measured again.
        /// </summary>
        public void DataClear()
        {
            Deleted = true;
            ProjectManager.ProjectDB.Update(this);
        }

        /// <summary>
        /// Base cleanup runs before this document is deleted.
        /// </summary>
        internal override void Cleanup()
        {
            base.Cleanup();
            ProjectManager.ProjectDB.Delete(this);
        }
    }
}
