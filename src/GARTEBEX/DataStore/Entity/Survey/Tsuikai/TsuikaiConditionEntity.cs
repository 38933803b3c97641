/*
 * Records the conditions for a TsuikaiEntityCollection: the point type and the horizontal,
 * vertical and distance counts. They are stored as integer codes and exposed as enums through
 * casts. ReferenceId, marked as an index, ties the record to the collection's Id. An instance is
 * built from a TsuikaiCondition and round-trips through Unmapping and Mapping under the backing
 * members' names.
 */
using GARTEBEX.DataStore.Computation.Survey.Tsuikai;

namespace GARTEBEX.DataStore.Entity.Survey.Tsuikai
{
    internal sealed class TsuikaiConditionEntity : BaseEntity
    {
        /// <summary>
        /// This stays empty until it is set from collection.Id or read by Mapping, and it is the
        /// only link back to the owning collection.
        /// </summary>
        [Indexes]
        internal string ReferenceId { get; private set; } = string.Empty;

        internal int ManagedPointType { get; private set; }
        internal int ManagedHorizontalCount { get; private set; }
        internal int ManagedVerticalCount { get; private set; }
        internal int ManagedDistanceCount { get; private set; }

        /// <summary>
        /// The casts do not validate, so a stored code outside an enum's members comes back as that
        /// raw number.
        /// </summary>
        public TsuikaiPointType PointType => (TsuikaiPointType)ManagedPointType;
        public TsuikaiCount HorizontalCount => (TsuikaiCount)ManagedHorizontalCount;
        public TsuikaiCount VerticalCount => (TsuikaiCount)ManagedVerticalCount;
        public TsuikaiCount DistanceCount => (TsuikaiCount)ManagedDistanceCount;

        private TsuikaiConditionEntity() { }

        internal TsuikaiConditionEntity(TsuikaiEntityCollection collection, TsuikaiCondition condition)
        {
            // Only the collection's Id is kept, and the four enum values are copied as integers
            // here, so later changes to the TsuikaiCondition object do not reach this record.
            ReferenceId = collection.Id;

            ManagedPointType = (int)condition.PointType;
            ManagedHorizontalCount = (int)condition.HorizontalCount;
            ManagedVerticalCount = (int)condition.VerticalCount;
            ManagedDistanceCount = (int)condition.DistanceCount;
        }

        protected override void Mapping(DocumentValueCollection collection)
        {
            ReferenceId = collection.GetString(nameof(ReferenceId));

            ManagedPointType = collection.GetInt(nameof(ManagedPointType));
            ManagedHorizontalCount = collection.GetInt(nameof(ManagedHorizontalCount));
            ManagedVerticalCount = collection.GetInt(nameof(ManagedVerticalCount));
            ManagedDistanceCount = collection.GetInt(nameof(ManagedDistanceCount));
        }

        protected override DocumentValueCollection Unmapping()
        {
            var collection = new DocumentValueCollection();

            // Each key written here matches the one Mapping reads, because both come from nameof
            // of the same member.
            collection.SetString(nameof(ReferenceId), ReferenceId);

            collection.SetInt(nameof(ManagedPointType), ManagedPointType);
            collection.SetInt(nameof(ManagedHorizontalCount), ManagedHorizontalCount);
            collection.SetInt(nameof(ManagedVerticalCount), ManagedVerticalCount);
            collection.SetInt(nameof(ManagedDistanceCount), ManagedDistanceCount);

            return collection;
        }
    }
}
