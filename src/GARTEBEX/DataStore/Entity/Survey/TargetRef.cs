/*
 * Stores one fixed-id document in the internal_references collection, holding three latest-target
 * keys that each start as an empty string.
 */
using LiteDB;

namespace GARTEBEX.DataStore.Entity.Survey
{
    internal static class TargetRef
    {
        private const string TargetRefId = "7f3e6c5d93b6ad8e06ab08b418cf7971";
        public const string LatestTargetKey = "LatestTarget";
        public const string LatestPrismTargetKey = "LatestPrismTarget";
        public const string LatestDrTargetKey = "LatestDrTarget";
        private static BsonDocument NewDocument() => new()
        {
            ["_id"] = TargetRefId,
            [LatestTargetKey] = string.Empty,
            [LatestPrismTargetKey] = string.Empty,
            [LatestDrTargetKey] = string.Empty,
        };

        /// <summary>
        /// When nothing is stored yet, this returns an unsaved default document.
        /// </summary>
        public static BsonDocument GetDocument(ILiteDatabase database)
            => database.FindById("internal_references", TargetRefId) ?? NewDocument();

        public static void UpsertDocument(ILiteDatabase database, BsonDocument doc)
        {
            var began = false;
            try
            {
                // BeginTrans returns false when a transaction is already open, so only a
                // transaction started here is committed or rolled back, and errors are always
                // rethrown.
                began = database.BeginTrans();
                database.Upsert("internal_references", doc);
                if (began)
                    database.Commit();
            }
            catch
            {
                if (began)
                    database.Rollback();
                throw;
            }
        }
    }
}
