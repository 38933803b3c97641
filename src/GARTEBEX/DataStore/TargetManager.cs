using GARTEBEX.DataStore.Entity.Survey;
using GARTEBEX.Model.Raw;

namespace GARTEBEX.DataStore
{
    /// <summary>
    /// 既定のターゲットを管理します。
    /// </summary>
    public static class TargetManager
    {
        /// <summary>
        /// The target used when a measurement names none. Until the database is initialized this
        /// is a prism with zero constant and height.
        /// </summary>
        public static TargetEntity Default { get; private set; } = NewDefault();

        /// <summary>
        /// Loads the most recently used target from the system database, storing the default
        /// prism there first when none is recorded.
        /// </summary>
        internal static void Initialize()
        {
            var db = Database.SystemDB;
            var doc = TargetRef.GetDocument(db);
            var stored = db.FindById<TargetEntity>(doc[TargetRef.LatestTargetKey].AsString);
            if (stored != null)
            {
                Default = new TargetEntity { Document = stored };
                return;
            }

            var target = NewDefault();
            db.Insert(target);
            doc[TargetRef.LatestTargetKey] = target.Id;
            doc[TargetRef.LatestPrismTargetKey] = target.Id;
            TargetRef.UpsertDocument(db, doc);
            Default = target;
        }

        private static TargetEntity NewDefault() => new TargetEntity(TargetType.Prism, (Distance)0d, (Distance)0d) { IsDefault = true };
    }
}
