/*
 * Persists a labelled group of point survey entries in the project database and manages its
 * soft-delete lifecycle. Static members create a collection, list live or trashed ones, mark
 * batches deleted or restored, and purge trashed ones. Instance members add, replace or remove
 * point entries and rename the collection. Every entry point calls CheckState first, and each
 * write runs inside a transaction that is committed or rolled back only when BeginTrans reported
 * true. A shared reference document keeps the id of the most recent live collection:
 * NewCollection, DeleteMany and RestoreMany rewrite it, and Last reads it.
 */
namespace GARTEBEX.DataStore.Entity.Survey.Point
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Security;
    using System.Threading.Tasks;
    using LiteDB;
    using GARTEBEX.Core;
    using GARTEBEX.DataStore.Computation.Data;
    using GARTEBEX.DataStore.Entity.Point;
    using static Extensions;

    /// <summary>
    /// 座標計測調書コレクションエンティティ。
    /// </summary>
    public sealed class PointSurveyCollection : BaseEntity, IWorkCollection
    {
        #region fields

        // プロパティにより可変長のため、キャッシュ化
        private IList<PointSurveyPointEntity> _data;
        /// <summary>
        /// Filled lazily by the SurveyInfo getter from SurveyInfoId, or set directly by
        /// NewCollection so no lookup is needed.
        /// </summary>
        private SurveyInfoEntity _surveyInfo;

        #endregion

        #region properties

        /// <summary>
        /// このコレクションのラベルを式を取得します。
        /// </summary>
        public string Label { get; private set; }

        /// <summary>
        /// このコレクションのインデックスを取得します。
        /// </summary>
        public int Index { get; private set; }

        /// <summary>
        /// このコレクションからデータを取得します。
        /// </summary>
        public IEnumerable<PointSurveyPointEntity> Data
        {
            // On first access, loads every point entry whose CollectionId equals this Id into
            // _data, in creation order. Soft-deleted entries are loaded too, so later additions
            // and removals made to the cache are seen without another query.
            get
            {
                CheckState();
                if (_data == null)
                    _data = ProjectManager.ProjectDB.Find<PointSurveyPointEntity>(x => x["CollectionId"].AsString == Id, FindOrder.Created).ToObject<PointSurveyPointEntity>().ToList();

                // Each call filters again and returns a new list of only the entries not marked
                // Deleted, so callers cannot add or remove cache entries through it.
                return _data.Where(x => !x.Deleted).ToList();
            }
        }

        /// <summary>
        /// 計測調書情報を取得します。
        /// </summary>
        public SurveyInfoEntity SurveyInfo
        {
            get
            {
                CheckState();
                // The query runs only while the cache is empty. When no document has that id, the
                // result stays null, so the lookup is tried again on the next access.
                if (_surveyInfo == null)
                    _surveyInfo = ProjectManager.ProjectDB.FindById<SurveyInfoEntity>(SurveyInfoId) is BsonDocument document ? new SurveyInfoEntity() { Document = document } : null;

                return _surveyInfo;
            }
        }

        /// <summary>
        /// Reading Data here loads the point cache on first use. The value is true only if at least
        /// one non-deleted entry exists.
        /// </summary>
        public bool CanExport => Data.Any();

        /// <summary>
        /// Defaults to true. Outside RestoreMany, AddPoint is the only member here that sets it to
        /// false, so a freshly created collection counts as deleted until its first point is added.
        /// </summary>
        [Indexes]
        internal bool Deleted { get; set; } = true;

        /// <summary>
        /// Id of the linked SurveyInfoEntity. It is written by Unmapping and read back by Mapping.
        /// </summary>
        private string SurveyInfoId { get; set; } = string.Empty;

        #endregion

        #region Constructors

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        private PointSurveyCollection() { }

        #endregion

        /// <summary>
        /// 新規に計測調書コレクションを作成し、返します。
        /// プロジェクトでは、これは最後に指定されたコレクションになります。
        /// </summary>
        /// <param name="surveyInfo">計測調書情報エンティティ。</param>
        /// <param name="label">コレクションのラベル。</param>
        /// <returns>作成されたコレクション。</returns>
        public static PointSurveyCollection NewCollection(SurveyInfoEntity surveyInfo, string label = "")
        {
            // Checks run before the transaction opens, so bad input throws without touching the
            // database.
            CheckState();
            if (surveyInfo == null) throw new ArgumentNullException(nameof(surveyInfo));

            // Records whether this call opened the transaction, so Commit or Rollback run only in
            // that case.
            bool transactionOpen = false;
            try
            {
                // トランザクションを開始し、失敗した場合ロールバック
                transactionOpen = ProjectManager.ProjectDB.BeginTrans();

                // The reference document is read inside the transaction, so its later key change
                // is committed or rolled back together with the insert.
                var collectionRef = SurveyCollectionRef.GetDocument(ProjectManager.ProjectDB);

                // Index comes from a project-wide counter. A null label is stored as empty.
                var newCollection = new PointSurveyCollection()
                {
                    Label = label ?? string.Empty,
                    Index = ProjectManager.Current.IncrementIndex()
                };
                ProjectManager.ProjectDB.Insert(newCollection);

                // 計測調書情報エンティティを更新
                newCollection.SurveyInfoId = surveyInfo.Id;
                // Caching the passed entity lets SurveyInfo return it without a database lookup.
                newCollection._surveyInfo = surveyInfo;
                // Upserting stores the survey info whether or not it was saved before.
                ProjectManager.ProjectDB.Upsert(surveyInfo);
                // This is an in-memory assignment, so a rollback below does not undo it.
                SurveyInfoEntity.InternalLast = surveyInfo;

                // 座標データを初期化
                newCollection._data = new List<PointSurveyPointEntity>();

                // The empty list set just above means the new collection has no points, so Data
                // skips its query. The reference key then points at the new Id, which makes it the
                // collection Last returns.
                collectionRef[SurveyCollectionRef.LastPointSurveyCollectionKey] = newCollection.Id;
                SurveyCollectionRef.UpsertDocument(ProjectManager.ProjectDB, collectionRef);

                // コミット
                if (transactionOpen) ProjectManager.ProjectDB.Commit();

                return newCollection;
            }
            catch
            {
                // ロールバック
                if (transactionOpen) ProjectManager.ProjectDB.Rollback();
                // Rethrows after the rollback, so callers see the original exception; DeleteMany,
                // RestoreMany and Optimize return false instead.
                throw;
            }
        }

        /// <summary>
        /// The finalizer only empties the cached list and does not touch the database.
        /// </summary>
        ~PointSurveyCollection() => _data?.Clear();

        #region Overrides

        /// <summary>
        /// Fields are read by property name. These keys must match the strings used in queries,
        /// such as the "Deleted" filter in All, TrashAll and Optimize.
        /// </summary>
        protected override void Mapping(DocumentValueCollection collection)
        {
            Label = collection.GetString(nameof(Label));
            SurveyInfoId = collection.GetString(nameof(SurveyInfoId));
            Index = collection.GetInt(nameof(Index));
            Deleted = collection.GetBoolean(nameof(Deleted));
        }

        /// <summary>
        /// Writes the same four fields Mapping reads, so a round trip keeps Label, SurveyInfoId,
        /// Index and Deleted.
        /// </summary>
        protected override DocumentValueCollection Unmapping()
        {
            var document = new DocumentValueCollection();

            document.SetString(nameof(Label), Label);
            document.SetString(nameof(SurveyInfoId), SurveyInfoId);
            document.SetInt(nameof(Index), Index);
            document.SetBoolean(nameof(Deleted), Deleted);

            return document;
        }

        #endregion

        /// <summary>
        /// Permanently removes this collection. It loads the full point cache, cleans up each
        /// entry, and then deletes this document.
        /// </summary>
        internal override void Cleanup()
        {
            _ = Data; // キャッシュを有効
            // _data holds every entry, soft-deleted ones included, so those are purged as well;
            // iterating Data would skip them.
            _data?.ForEach(x => x.Cleanup());
            _data = null;

            // 削除
            ProjectManager.ProjectDB.Delete(this);
        }


        /// <summary>
        /// Purges every collection marked Deleted, oldest first, in one transaction. If any cleanup
        /// fails, it logs, rolls back the whole batch and returns false instead of throwing.
        /// CheckState can still throw before the try block.
        /// </summary>
        internal static bool Optimize()
        {
            Log.Write(LogLevel.Debug, $"{nameof(PointSurveyCollection)}::{nameof(Optimize)}()");

            CheckState();

            var startDateTime = DateTime.Now;
            bool transactionOpen = false;
            try
            {
                // トランザクションを開始し、失敗した場合ロールバック
                transactionOpen = ProjectManager.ProjectDB.BeginTrans();

                // 削除済みのコレクションを探し、完全に削除
                ProjectManager.ProjectDB.Find<PointSurveyCollection>(x => x["Deleted"].AsBoolean, FindOrder.Created).ToObject<PointSurveyCollection>().ForEach(x => x.Cleanup());

                // The timing covers the purge only and is logged before the commit.
                var timeSpan = (DateTime.Now - startDateTime).TotalMilliseconds;
                Log.Write(LogLevel.Debug, $"{nameof(Optimize)} successfully. (in {timeSpan} ms)");

                // コミット
                if (transactionOpen) ProjectManager.ProjectDB.Commit();
            }
            catch (Exception exception)
            {
                // ロールバック
                Log.Write(LogLevel.Error, "Failed to optimize.", exception);

                if (transactionOpen) ProjectManager.ProjectDB.Rollback();
                return false;
            }

            return true;
        }

        #region ALL

        /// <summary>
        /// 非削除済みの全ての座標計測調書コレクションを取得します。
        /// これはプロジェクト内の配置場所で共通です。
        /// </summary>
        /// <returns></returns>
        public static IEnumerable<PointSurveyCollection> All()
        {
            // Lists live collections in creation order.
            CheckState();
            var startDateTime = DateTime.Now;

            // ToList runs the query here, so the logged time covers the full read and the result
            // is a materialized list.
            var collection = ProjectManager.ProjectDB.Find<PointSurveyCollection>(x => !x["Deleted"].AsBoolean, FindOrder.Created).ToObject<PointSurveyCollection>().ToList();

            var timeSpan = (DateTime.Now - startDateTime).TotalMilliseconds;
            Log.Write(LogLevel.Debug, $"{nameof(PointSurveyCollection)}::{nameof(All)}() in {timeSpan} ms");

            return collection;
        }

        /// <summary>
        /// 非削除済みの全ての座標計測調書コレクションを取得します。
        /// これはプロジェクト内の配置場所で共通です。
        /// </summary>
        /// <returns></returns>
        public static async Task<IEnumerable<PointSurveyCollection>> AllAsync() => await Task.Run(() => All());
        #endregion

        #region Last

        /// <summary>
        /// 最後に使用した座標計測調書コレクションを取得します。
        /// これはプロジェクトに依存します。
        /// </summary>
        /// <returns></returns>
        public static PointSurveyCollection Last()
        {
            // Resolves the id stored under the last-collection key. An empty id skips the lookup
            // and yields null, and so does an id with no matching document.
            CheckState();
            var startDateTime = DateTime.Now;

            var collectionRef = SurveyCollectionRef.GetDocument(ProjectManager.ProjectDB);

            // ドキュメントを探索
            BsonDocument ret = null;
            var collectionId = collectionRef[SurveyCollectionRef.LastPointSurveyCollectionKey].AsString;
            if (!string.IsNullOrEmpty(collectionId))
            {
                ret = ProjectManager.ProjectDB.FindById<PointSurveyCollection>(collectionId);
            }

            var timeSpan = (DateTime.Now - startDateTime).TotalMilliseconds;
            Log.Write(LogLevel.Debug, $"{nameof(PointSurveyCollection)}::{nameof(Last)}() in {timeSpan} ms");

            // Each call wraps the document in a new instance, so two calls give separate objects
            // with separate caches.
            return ret == null ? null : new PointSurveyCollection() { Document = ret };
        }

        /// <summary>
        /// 最後に使用した座標計測調書コレクションを取得します。
        /// これはプロジェクトに依存します。
        /// </summary>
        /// <returns></returns>
        public static async Task<PointSurveyCollection> LastAsync() => await Task.Run(() => Last());
        #endregion

        #region Delete / DeleteAsync

        /// <summary>
        /// このコレクションを削除(ゴミ箱へ移動)を行います。
        /// </summary>
        /// <returns></returns>
        public static bool Delete(IWorkCollection collection) => DeleteMany(new[] { collection });

        /// <summary>
        /// このコレクションを削除(ゴミ箱へ移動)を行います。
        /// </summary>
        /// <returns></returns>
        public static async Task<bool> DeleteAsync(IWorkCollection collection) => await Task.Run(() => Delete(collection));

        /// <summary>
        /// このコレクションを削除(ゴミ箱へ移動)を行います。
        /// </summary>
        /// <returns></returns>
        public static bool Delete(IEnumerable<IWorkCollection> collections) => DeleteMany(collections);

        /// <summary>
        /// このコレクションを削除(ゴミ箱へ移動)を行います。
        /// </summary>
        /// <returns></returns>
        public static async Task<bool> DeleteAsync(IEnumerable<IWorkCollection> collections) => await Task.Run(() => Delete(collections));

        /// <summary>
        /// Soft-deletes a batch. It validates every item, sets Deleted on each in one transaction,
        /// repoints the last-collection key, and refreshes ProjectManager only on success. Argument
        /// and item errors throw, while database errors return false.
        /// </summary>
        static bool DeleteMany(IEnumerable<IWorkCollection> collections)
        {
            Log.Write(LogLevel.Debug, $"{nameof(PointSurveyCollection)}::{nameof(Delete)}()");

            CheckState();
            // A null sequence, or any null element, throws before the other checks.
            if (collections == null || collections.Contains(null)) throw new ArgumentNullException(nameof(collections), "コレクション内に'NULL'が含まれています。");

            // This lazy query runs again at each use below. In the check that follows, three items
            // of which one is another IWorkCollection type give counts 3 and 2, so
            // ItemNotFoundException is thrown. An item that is already deleted or has no Document
            // is rejected the same way.
            var isCollectionType = collections.Select(x => x as PointSurveyCollection).Where(x => x != null);

            // 全ての要素が対象コレクションか
            if (collections.Count() != isCollectionType.Count() || isCollectionType.Any(x => x.Document == null || x.Deleted)) throw new ItemNotFoundException("コレクション内に存在しない項目が含まれています。");

            var startDateTime = DateTime.Now;
            bool transactionOpen = false;
            // Counts the input sequence, which after the check equals the number of matching
            // collections.
            var total = collections.Count();
            try
            {
                // トランザクションを開始し、失敗した場合ロールバック
                transactionOpen = ProjectManager.ProjectDB.BeginTrans();

                // 削除を更新
                foreach (var source in isCollectionType)
                {
                    source.Deleted = true;
                }
                // All flagged collections are written with a single Update inside the transaction.
                ProjectManager.ProjectDB.Update(isCollectionType);

                // 最後に使用したコレクションを更新
                var collectionRef = SurveyCollectionRef.GetDocument(ProjectManager.ProjectDB);
                // The newest remaining live collection by creation order becomes the last one.
                // With none left, the key is set to empty, so Last then returns null.
                var last = ProjectManager.ProjectDB.Find<PointSurveyCollection>(x => !x["Deleted"].AsBoolean, FindOrder.Created).LastOrDefault();
                collectionRef[SurveyCollectionRef.LastPointSurveyCollectionKey] = last != null ? last["_id"].AsString : string.Empty;
                SurveyCollectionRef.UpsertDocument(ProjectManager.ProjectDB, collectionRef);

                var timeSpan = (DateTime.Now - startDateTime).TotalMilliseconds;
                Log.Write(LogLevel.Debug, $"{total} collections removed successfully. (in {timeSpan} ms)");

                // コミット
                if (transactionOpen) ProjectManager.ProjectDB.Commit();
            }
            catch (Exception e)
            {
                // ロールバック
                Log.Write(LogLevel.Error, $"Failed to remove collections.", e);

                if (transactionOpen) ProjectManager.ProjectDB.Rollback();
                return false;
            }

            // Runs after the commit, and only when the batch succeeded.
            ProjectManager.Update();
            return true;
        }

        #endregion

        #region AddPoint
        /// <summary>
        /// Records a measurement for a point. A point not yet in the collection gets a new entry
        /// holding one measurement. A point already present has its first stored measurement
        /// flagged deleted and a new one added. The collection is then marked live and its modified
        /// time updated, all in one transaction; errors roll back and rethrow.
        /// </summary>
        public void AddPoint(PointEntity point, IMeasurements measurements, TargetEntity target = null)
        {
            CheckState();
            if (point == null) throw new ArgumentNullException(nameof(point));

            bool transactionOpen = false;
            try
            {
                // トランザクションを開始し、失敗した場合ロールバック
                transactionOpen = ProjectManager.ProjectDB.BeginTrans();

                // 探索
                var set = Data.FirstOrDefault(x => x.PointId == point.Id);
                // Matching is by PointId among non-deleted entries only, so a point whose entry
                // was removed by DeletePoint gets a fresh entry.
                if (set == null)
                {
                    // 存在しなければ新規作成
                    set = new PointSurveyPointEntity()
                    {
                        CollectionId = this.Id,
                        No = point.No,
                        ManagedName = point.Name,
                    };

                    set.AddMeasurement(point, measurements, target);

                    ProjectManager.ProjectDB.Insert(set);
                    // The Data call above already filled _data, so adding here keeps the cache in
                    // step with the insert without a new query.
                    _data.Add(set);
                }
                else
                {
                    // 存在する場合は新規側量値として扱う
                    // 前の計測値は削除済にしておく
                    var measurement = set.Measurements.FirstOrDefault();
                    // DataClear writes its flag at once through the same ProjectDB, inside this
                    // transaction.
                    measurement?.DataClear();
                    set.AddMeasurement(point, measurements, target);
                }

                // 変更を更新
                ModifiedUtc = DateTime.UtcNow.Ticks;
                // Adding a point makes the collection live, even if it was in the trash, but the
                // last-collection key is not changed here.
                Deleted = false;
                ProjectManager.ProjectDB.Update(this);

                // コミット
                if (transactionOpen) ProjectManager.ProjectDB.Commit();
            }
            catch
            {
                // ロールバック
                if (transactionOpen) ProjectManager.ProjectDB.Rollback();
                throw;
            }
        }
        #endregion

        #region DeletePoint

        /// <summary>
        /// Soft-deletes one entry in one transaction. It flags the entry Deleted, drops it from the
        /// cache, and updates the collection's modified time.
        /// </summary>
        public void DeletePoint(PointSurveyPointEntity target)
        {
            CheckState();
            if (target == null) throw new ArgumentNullException(nameof(target));
            if (target.Document == null) throw new ItemNotFoundException("対象のエンティティは既に削除されています。");
            // Data holds only live entries, so an entry that is already soft-deleted is rejected
            // here.
            if (!Data.Contains(target)) throw new ItemNotFoundException("コレクション内に存在しません。");

            bool transactionOpen = false;
            try
            {
                // トランザクションを開始し、失敗した場合ロールバック
                transactionOpen = ProjectManager.ProjectDB.BeginTrans();

                target.Deleted = true;
                ProjectManager.ProjectDB.Update(target);

                // Removing the entry from the cache matches the Deleted flag, although Data would
                // already filter it out.
                _data?.Remove(target);

                // 変更を更新
                ModifiedUtc = DateTime.UtcNow.Ticks;
                ProjectManager.ProjectDB.Update(this);

                // コミット
                if (transactionOpen) ProjectManager.ProjectDB.Commit();
            }
            catch
            {
                // ロールバック
                if (transactionOpen) ProjectManager.ProjectDB.Rollback();
                throw;
            }
        }
        #endregion

        #region Write

        /// <summary>
        /// このコレクションのラベルを変更します。
        /// このコレクションの変更日時が変更されます。
        /// </summary>
        /// <param name="label">新しいラベル。</param>
        public void SetLabel(string label)
        {
            // Renames the collection and records the change time in UTC ticks. Throws
            // InvalidOperationException when the entity has no Document.
            CheckState();
            if (Document == null) throw new InvalidOperationException("対象のエンティティは既に削除されています。");
            bool transactionOpen = false;
            try
            {
                // トランザクションを開始し、失敗した場合ロールバック
                transactionOpen = ProjectManager.ProjectDB.BeginTrans();

                // A null label is stored as empty, the same as in NewCollection.
                Label = label ?? string.Empty;

                // 変更を更新
                ModifiedUtc = DateTime.UtcNow.Ticks;
                ProjectManager.ProjectDB.Update(this);

                // コミット
                if (transactionOpen) ProjectManager.ProjectDB.Commit();
            }
            catch
            {
                // ロールバック
                if (transactionOpen) ProjectManager.ProjectDB.Rollback();
                throw;
            }
        }
        #endregion

        #region TrashAll / TrashAllAsync

        /// <summary>
        /// Lists collections marked Deleted in creation order, which is the same set Optimize
        /// purges.
        /// </summary>
        public static IEnumerable<PointSurveyCollection> TrashAll()
        {
            CheckState();
            var startDateTime = DateTime.Now;

            var collection = ProjectManager.ProjectDB.Find<PointSurveyCollection>(x => x["Deleted"].AsBoolean, FindOrder.Created).ToObject<PointSurveyCollection>().ToList();

            var timeSpan = (DateTime.Now - startDateTime).TotalMilliseconds;
            Log.Write(LogLevel.Debug, $"{nameof(PointSurveyCollection)}::{nameof(TrashAll)}() in {timeSpan} ms");

            return collection;
        }

        /// <summary>
        /// 削除済み(ゴミ箱内)を全て取得します。
        /// これはプロジェクト内の配置場所で共通です。
        /// </summary>
        /// <returns></returns>
        public static async Task<IEnumerable<PointSurveyCollection>> TrashAllAsync() => await Task.Run(() => TrashAll());
        #endregion

        #region Restore / RestoreAsync

        public static bool Restore(IWorkCollection collection) => RestoreMany(new[] { collection });

        public static async Task<bool> RestoreAsync(IWorkCollection collection) => await Task.Run(() => Restore(collection));

        public static async Task<bool> RestoreAsync(IEnumerable<IWorkCollection> collections) => await Task.Run(() => Restore(collections));

        public static bool Restore(IEnumerable<IWorkCollection> collections) => RestoreMany(collections);

        /// <summary>
        /// Reverses DeleteMany. Every item must be a PointSurveyCollection with a Document that is
        /// currently Deleted. It clears the flag in one transaction and recomputes the
        /// last-collection key. The key goes to the newest live collection by creation order, so
        /// restoring an older collection leaves it pointing elsewhere.
        /// </summary>
        static bool RestoreMany(IEnumerable<IWorkCollection> collections)
        {
            Log.Write(LogLevel.Debug, $"{nameof(PointSurveyCollection)}::{nameof(Restore)}()");

            CheckState();
            if (collections == null || collections.Contains(null)) throw new ArgumentNullException(nameof(collections), "コレクション内に'NULL'が含まれています。");

            var isCollectionType = collections.Select(x => x as PointSurveyCollection).Where(x => x != null);

            // 全ての要素が対象コレクションか
            if (collections.Count() != isCollectionType.Count() || isCollectionType.Any(x => x.Document == null || !x.Deleted)) throw new ItemNotFoundException("コレクション内に存在しない項目が含まれています。");

            var startDateTime = DateTime.Now;
            bool transactionOpen = false;
            // Counts the filtered items, which after validation equals the input count.
            var total = isCollectionType.Count();
            try
            {
                // トランザクションを開始し、失敗した場合ロールバック
                transactionOpen = ProjectManager.ProjectDB.BeginTrans();

                // 削除を更新
                foreach (var source in isCollectionType)
                {
                    source.Deleted = false;
                }
                ProjectManager.ProjectDB.Update(isCollectionType);

                // 最後に使用したコレクションを更新
                var collectionRef = SurveyCollectionRef.GetDocument(ProjectManager.ProjectDB);
                // Computed the same way as in DeleteMany, after the restored flags are written.
                var last = ProjectManager.ProjectDB.Find<PointSurveyCollection>(x => !x["Deleted"].AsBoolean, FindOrder.Created).LastOrDefault();
                collectionRef[SurveyCollectionRef.LastPointSurveyCollectionKey] = last != null ? last["_id"].AsString : string.Empty;
                SurveyCollectionRef.UpsertDocument(ProjectManager.ProjectDB, collectionRef);

                var timeSpan = (DateTime.Now - startDateTime).TotalMilliseconds;
                Log.Write(LogLevel.Debug, $"{total} collections restores successfully. (in {timeSpan} ms)");

                // コミット
                if (transactionOpen) ProjectManager.ProjectDB.Commit();
            }
            catch (Exception e)
            {
                // ロールバック
                Log.Write(LogLevel.Error, $"Failed to restore collections.", e);

                if (transactionOpen) ProjectManager.ProjectDB.Rollback();
                return false;
            }

            // Runs only after a successful commit.
            ProjectManager.Update();
            return true;
        }

        #endregion

        #region Checkers

        /// <summary>
        /// データベースが初期化、またはプロジェクトがオープンしているか調べ、問題がある場合は<see cref="InvalidOperationException"/>がスローされる。
        /// </summary>
        private static void CheckState()
        {
            // The database check comes first, so an uninitialized database reports that error even
            // when no project is open.
            if (!Database.IsInitialized) throw new InvalidOperationException("データベースが初期化されていません。");
            if (!ProjectManager.IsOpened) throw new InvalidOperationException("プロジェクトが開かれていません。");
        }
        #endregion
    }
}
