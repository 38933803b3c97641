/*
 * Keeps one set of horizontal, vertical and distance TsuikaiCount values per TsuikaiPointType.
 * AddCondition updates the entry for a point type in place if one exists, so it never adds a
 * second for the same type, and GetCondition returns a new copy of the entry, so a caller never
 * holds the stored object.
 */
using System.Collections.Generic;
using System.Linq;
using GARTEBEX.DataStore.Entity.Survey.Tsuikai;

namespace GARTEBEX.DataStore.Computation.Survey.Tsuikai
{
    public sealed class TsuikaiConditionCollection
    {
        internal List<TsuikaiCondition> Conditions { get; private set; } = new List<TsuikaiCondition>();

        ~TsuikaiConditionCollection()
        {
            // Empties the list when the collection is finalized; the ?. skips a null list.
            Conditions?.Clear();
        }

        public void AddCondition(TsuikaiPointType pointType, TsuikaiCount horizontalCount, TsuikaiCount verticalCount, TsuikaiCount distanceCount)
        {
            var condition = Conditions.FirstOrDefault(x => x.PointType == pointType);
            if(condition == null)
            {
                Conditions.Add(new TsuikaiCondition
                {
                    PointType = pointType,
                    HorizontalCount = horizontalCount,
                    VerticalCount = verticalCount,
                    DistanceCount = distanceCount
                });
            }
            else
            {
                condition.HorizontalCount = horizontalCount;
                condition.VerticalCount = verticalCount;
                condition.DistanceCount = distanceCount;
            }
        }

        public TsuikaiCondition GetCondition(TsuikaiPointType pointType)
        {
            var condition = Conditions.FirstOrDefault(x => x.PointType == pointType);
            if (condition == null)
                return null;

            // A copy is returned, so later AddCondition calls for this type don't change objects
            // already handed out; a type never added gives null.
            return new TsuikaiCondition
            {
                PointType = pointType,
                HorizontalCount = condition.HorizontalCount,
                VerticalCount = condition.VerticalCount,
                DistanceCount = condition.DistanceCount
            };

        }
    }

    public sealed class TsuikaiCondition
    {
        public TsuikaiPointType PointType { get; internal set; }
        public TsuikaiCount HorizontalCount { get; internal set; }
        public TsuikaiCount VerticalCount { get; internal set; }
        public TsuikaiCount DistanceCount { get; internal set; }

        /// <summary>
        /// With an internal constructor and internal setters, only this assembly can create or
        /// change a condition; other code only reads it.
        /// </summary>
        internal TsuikaiCondition()
        {
        }
    }
}
