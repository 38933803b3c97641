using LiteDB;

namespace GARTEBEX.DataStore.Entity.Point
{
    /// <summary>
    /// Keeps one fixed-id document in internal_references that holds the ids of the points with
    /// the largest and smallest name and number.
    /// </summary>
    internal static class PointRef
    {
        private const string PointRefId = "5c2a9d41e8f3b7064d1e9a2fc83b6d57";
        public const string MaximumByNameKey = "MaximumByName";
        public const string MinimumByNameKey = "MinimumByName";
        public const string MaximumByNumberKey = "MaximumByNumber";
        public const string MinimumByNumberKey = "MinimumByNumber";

        /// <summary>
        /// A new document has empty strings in every key, which stands for no point recorded yet.
        /// </summary>
        private static BsonDocument NewDocument() => new()
        {
            ["_id"] = PointRefId,
            [MaximumByNameKey] = string.Empty,
            [MinimumByNameKey] = string.Empty,
            [MaximumByNumberKey] = string.Empty,
            [MinimumByNumberKey] = string.Empty,
        };

        public static BsonDocument GetDocument(ILiteDatabase database)
            => database.FindById("internal_references", PointRefId) ?? NewDocument();

        public static void UpsertDocument(ILiteDatabase database, BsonDocument doc)
        {
            var began = false;
            try
            {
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
