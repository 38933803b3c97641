/*
 * Keeps one fixed-ID document in the "internal_references" collection that records, as string
 * fields, the last-used collection for each survey kind. GetDocument returns the stored document
 * or, if none exists, a new default with all fields empty. UpsertDocument saves it inside a
 * transaction.
 */
using LiteDB;

namespace GARTEBEX.DataStore.Entity.Survey
{
    internal static class SurveyCollectionRef
    {
        // ドキュメントに付与するID
        private const string SurveyCollectionRefId = "bb4e2218484a4a53f27768a8d952b9df";

        // ドキュメントが保持するフィールドの名称
        public const string LastTsuikaiCollectionKey = "LastTsuikaiCollection";
        public const string LastOdanCollectionKey = "LastOdanCollection";
        public const string LastKyokaiCollectionKey = "LastKyokaiCollection";
        public const string LastStakeoutCollectionKey = "LastStakeoutCollection";
        public const string LastPointSurveyCollectionKey = "LastPointSurveyCollection";

        // デフォルトのドキュメントを作る。
        private static BsonDocument NewDocument()
        {
            return new BsonDocument()
            {
                ["_id"] = SurveyCollectionRefId,
                [LastTsuikaiCollectionKey] = string.Empty,
                [LastOdanCollectionKey] = string.Empty,
                [LastKyokaiCollectionKey] = string.Empty,
                [LastStakeoutCollectionKey] = string.Empty,
                [LastPointSurveyCollectionKey] = string.Empty
            };
        }

        // ドキュメントを取得する
        public static BsonDocument GetDocument(ILiteDatabase database)
        {
            // The default document is not saved here; it is persisted only when passed to
            // UpsertDocument.
            return database.FindById("internal_references", SurveyCollectionRefId) ?? NewDocument();
        }

        // ドキュメントを保存する
        public static void UpsertDocument(ILiteDatabase database, BsonDocument doc)
        {
            var result = false;

            try
            {
                // Commits or rolls back only if this call opened the transaction; if one was
                // already open, the caller's transaction handles it.
                result = database.BeginTrans();

                database.Upsert("internal_references", doc);

                if (result)
                    database.Commit();
            }
            catch
            {
                if (result)
                    database.Rollback();
                throw;
            }
        }
    }
}
