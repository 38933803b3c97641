/*
 * Groups stakeout design points into a named plan, linking each point to the plan through its
 * PlanId and ordering the points by Sequence. Data loads the plan's points once, caches them, and
 * hides soft-deleted ones. AddStakeoutPoint, DeleteStakeoutPoint and Reorder keep that cache and
 * the stored Sequence values in step. Plans themselves are soft-deleted by Delete, listed by All
 * or TrashAll, brought back by Restore, and removed for good by Optimize through Cleanup. Each
 * write runs inside a project database transaction that is committed or rolled back only by the
 * call whose BeginTrans returned true. Every static entry point and every public method calls
 * CheckState first, so an uninitialized database or a closed project fails before any query runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using LiteDB;

using GARTEBEX.Core;
using GARTEBEX.DataStore.Computation.Data;

namespace GARTEBEX.DataStore.Entity.Survey.Stakeout
{
    /// <summary>
    /// 実施調査に用いる、地点のグループ化を表すクラスです。
    /// このクラスは継承することができません。
    /// </summary>
    public sealed class StakeoutPlanCollection : BaseEntity, IWorkCollection
    {
        /// <summary>
        /// ドキュメントが削除されているかどうかを取得または設定します。
        /// </summary>
        /// <value><c>true</c> if deleted; otherwise, <c>false</c>.</value>
        [Indexes]
        internal bool Deleted { get; set; }
        /// <summary>
        /// 出力時に使用される、当該コレクションの名称を取得します。
        /// </summary>
        /// <value>出力時に使用される、当該コレクションの名称。</value>
        public string Label { get; private set; }
        /// <summary>
        /// 出力されるファイル名の整理に使用される、当該アイテムのインデックスを取得します。
        /// </summary>
        /// <value>当該アイテムのインデックス。</value>
        public int Index { get; private set; }
        /// <summary>
        /// このコレクションが属する関連コレクションの ID を取得または設定します。
        /// </summary>
        /// <value>このコレクションが属する関連コレクションの ID。</value>
        [Indexes]
        internal string CollectionId { get; set; }
        /// <summary>
        /// 当該コレクションが関連コレクションに属しているかどうかを表す値を取得します。
        /// </summary>
        /// <value><c>true</c> if is attached collection; otherwise, <c>false</c>.</value>
        public bool IsAttachedCollection => !String.IsNullOrEmpty(CollectionId);

        /// <summary>
        /// このコレクションが属するデータの一覧を取得します。
        /// </summary>
        /// <value>このコレクションが属するデータの一覧。</value>
        public IEnumerable<StakeoutPointEntity> Data
        {
            // Each read returns a fresh filtered list, so callers cannot change the cached _data
            // through the result.
            get
            {
                // This runs before the cache check, so a closed project throws even when the
                // points are already cached.
                CheckState();

                // 登録されているすべてのエンティティ取得し、当該コレクションに属するすべての設計点を取得する。
                if (_data == null)
                {
                    // Points are queried by PlanId in creation order and then sorted by Sequence.
                    // LINQ OrderBy is stable, so points with equal Sequence keep their creation
                    // order. The cache also holds points that are already soft-deleted.
                    _data =
                        Extensions.ToObject<StakeoutPointEntity>(
                            new List<BsonDocument>(
                                Extensions.Find<StakeoutPointEntity>(
                                    ProjectManager.ProjectDB,
                                    x => x["PlanId"].AsString == this.Id,
                                    Extensions.FindOrder.Created))
                                .OrderBy(x => x["Sequence"].AsInt32));
                }

                // For example, if cached Sequences are 0, 1 and 2 and point 1 is soft-deleted,
                // callers see only points 0 and 2.
                return _data.Where(x => !x.Deleted).ToList();
            }
        }
        /// <summary>
        /// このコレクションが属する測量情報を取得します。
        /// </summary>
        /// <value>このコレクションが属する測量情報。</value>
        public SurveyInfoEntity SurveyInfo => null;
        /// <summary>
        /// 出力できるかどうかを表す値を取得します。
        /// </summary>
        /// <value><c>true</c> if this instance can export; otherwise, <c>false</c>.</value>
        public bool CanExport => false;
        /// <summary>
        /// このコレクションが属するデータのコレクション。
        /// </summary>
        private IList<StakeoutPointEntity> _data;

        /// <summary>
        /// プライベートコンストラクタ。ライブラリ外からインスタンス化することを制限する。
        /// </summary>
        internal StakeoutPlanCollection()
        {}

        /// <summary>
        /// 計測点のコレクションの新しいインスタンスを、ラベルを指定して作成します。
        /// </summary>
        /// <param name="label">作成する計測点コレクションのラベル。</param>
        /// <returns>計測点コレクションの新しいインスタンス。</returns>
        public static StakeoutPlanCollection NewCollection(string label = "")
        {
            // The state check runs before the transaction is opened, so its exception is never
            // caught by the rollback handler below.
            CheckState();

            // fg records whether this call opened the transaction; if an outer transaction is
            // already open, that caller keeps control of commit and rollback.
            bool fg = false;

            try
            {
                // Both the Index increment and the insert happen after the transaction is opened.
                fg = ProjectManager.ProjectDB.BeginTrans();

                // 新規コレクションを作成。
                StakeoutPlanCollection collection =
                    new StakeoutPlanCollection() {
                        Label = label ?? string.Empty,
                        Index = ProjectManager.Current.IncrementIndex()
                    };

                // コレクションを追加。
                Extensions.Insert<StakeoutPlanCollection>(ProjectManager.ProjectDB, collection);

                // データ携帯の初期化。
                collection._data = new List<StakeoutPointEntity>();

                // The commit happens only after the insert and the cache setup have both
                // succeeded.
                if (fg)
                    ProjectManager.ProjectDB.Commit();

                // The new collection starts with an empty cache, so its first Data read does not
                // query the database.
                return collection;
            } catch
            {
                // Any failure rolls back the insert, if this call owns the transaction, and is
                // rethrown unchanged.
                if (fg)
                    ProjectManager.ProjectDB.Rollback();

                throw;
            }
        }

        /// <summary>
        /// クラスのインスタンスを解放時に使用されます。データベースに関わるリソースを解放します。
        /// </summary>
        ~StakeoutPlanCollection()
        {
            // The finalizer empties and drops the cached points list; nothing in the database is
            // touched.
            _data?.Clear();
            _data = null;
        }

        /// <summary>
        /// 対象のドキュメントのフィールド情報を格納した、コレクション クラスのインスタンスを元に、
        /// 当該クラスのインスタンスへ値をマッピングします。
        /// </summary>
        /// <param name="collection">値が格納されているコレクション クラスのインスタンス。</param>
        protected override void Mapping(DocumentValueCollection collection)
        {
            // Each key matches the one written in Unmapping, so the four fields round-trip through
            // the stored document.
            Label = collection.GetString(nameof(Label));
            Index = collection.GetInt(nameof(Index));
            // A missing or empty CollectionId makes IsAttachedCollection false.
            CollectionId = collection.GetString(nameof(CollectionId));
            Deleted = collection.GetBoolean(nameof(Deleted));
        }

        /// <summary>
        /// マッピングクラスのインスタンスの値を、コレクション クラスのインスタンスに対して、
        /// 対象のフィールドキーで関連付けます。
        /// </summary>
        /// <returns>値が関連付けられたコレクションクラスのインスタンス。</returns>
        protected override DocumentValueCollection Unmapping()
        {
            // The collection is built from scratch here, so only these four fields are written for
            // this entity.
            DocumentValueCollection collection = new DocumentValueCollection();

            collection.SetString(nameof(Label), Label);
            collection.SetInt(nameof(Index), Index);
            collection.SetString(nameof(CollectionId), CollectionId);
            // Deleted is written with the same key that the Find filters in All, TrashAll and
            // Optimize test.
            collection.SetBoolean(nameof(Deleted), Deleted);

            return collection;
        }

        /// <summary>
        /// 実施調査に関するデータベースを最適化します。
        /// </summary>
        /// <returns>最適化に成功したかどうかを示す値。</returns>
        internal static bool Optimize()
        {
            // Hard-deletes every plan collection that is marked Deleted and reports success as a
            // bool instead of throwing.
            Log.Write(LogLevel.Debug, "StakeoutPlanCollection::Optimize()");

            // CheckState sits outside the try, so its exceptions reach the caller rather than
            // becoming false.
            CheckState();

            DateTime s  = DateTime.Now;
            bool fg     = false;

            try
            {
                // All the Cleanup calls share this one transaction, so a failure partway through
                // rolls back the earlier deletions too.
                fg = ProjectManager.ProjectDB.BeginTrans();

                // Only documents whose Deleted flag is true are loaded and passed to Cleanup,
                // which removes each one from the database.
                Extensions
                .ToObject<StakeoutPlanCollection>(
                    Extensions
                    .Find<StakeoutPlanCollection>(
                        ProjectManager.ProjectDB,
                        x => x["Deleted"].AsBoolean,
                        Extensions.FindOrder.Created))
                .ForEach(x => x.Cleanup());

                // The elapsed time since s is written to the debug log in milliseconds.
                double v =
                    (DateTime.Now - s)
                    .TotalMilliseconds;

                Log.Write(
                    LogLevel.Debug,
                    $"Optimize successfully. (in {v} ms)");

                if (fg)
                    ProjectManager.ProjectDB.Commit();
            } catch (Exception ex)
            {
                // Errors are logged and turned into a false result after the rollback.
                Log.Write(LogLevel.Error, "Failed to optimize.", ex);

                if (fg)
                    ProjectManager.ProjectDB.Rollback();

                return false;
            }

            // True means every soft-deleted collection was cleaned up and the work committed.
            return true;
        }

        /// <summary>
        /// すべての計測点のコレクションを取得します。
        /// </summary>
        /// <returns>すべての計測点のコレクション。</returns>
        public static IEnumerable<StakeoutPlanCollection> All()
        {
            // Returns the plan collections that are not soft-deleted, in creation order, and logs
            // how long the query took.
            CheckState();

            DateTime s = DateTime.Now;
            // The filter is the inverse of the one in TrashAll, so together the two lists cover
            // every stored plan collection.
            IList<StakeoutPlanCollection> arr =
                Extensions
                .ToObject<StakeoutPlanCollection>(
                    Extensions
                    .Find<StakeoutPlanCollection>(
                        ProjectManager.ProjectDB,
                        x => !x["Deleted"].AsBoolean,
                        Extensions.FindOrder.Created));
            double v =
                (DateTime.Now - s)
                .TotalMilliseconds;

            Log.Write(
                LogLevel.Debug,
                $"StakeoutEntityCollection::All() in {v} ms");

            return arr;
        }

        /// <summary>
        /// すべての計測点のコレクションを非同期に取得します。
        /// </summary>
        /// <returns>すべての計測点のコレクション。</returns>
        public static async Task<IEnumerable<StakeoutPlanCollection>> AllAsync()
        {
            // The synchronous query runs on a thread-pool thread, and any exception surfaces when
            // the task is awaited.
            return await Task.Run(() => All());
        }

        /// <summary>
        /// コレクションを削除します。
        /// </summary>
        /// <param name="collection">削除を行うコレクション。</param>
        /// <returns>削除が行われたかどうかを示す値。</returns>
        public static bool Delete(IWorkCollection collection)
        {
            // A single collection is wrapped in an array, so a null argument reaches DeleteMany as
            // an array holding null and is rejected there.
            return DeleteMany(new IWorkCollection[] { collection });
        }

        /// <summary>
        /// コレクションを削除する。
        /// </summary>
        /// <param name="collection">削除を行うコレクション。</param>
        public static async Task<bool> DeleteAsync(IWorkCollection collection)
        {
            return await Task.Run(() => Delete(collection));
        }

        /// <summary>
        /// 複数のコレクションを一度に削除します。
        /// </summary>
        /// <param name="collections">削除を行うコレクション。</param>
        public static bool Delete(IEnumerable<IWorkCollection> collections)
        {
            // Both the single-item and the multi-item forms go through DeleteMany, so they share
            // the same checks and transaction.
            return DeleteMany(collections);
        }

        /// <summary>
        /// 複数のコレクションを一度に削除します。
        /// </summary>
        /// <param name="collections">削除を行うコレクション。</param>
        public static async Task<bool> DeleteAsync(IEnumerable<IWorkCollection> collections)
        {
            return await Task.Run(() => Delete(collections));
        }

        /// <summary>
        /// コレクションを削除します。
        /// </summary>
        /// <param name="collections">削除を行うコレクション。</param>
        /// <returns>削除が行われたかどうかを示す値。</returns>
        private static bool DeleteMany(IEnumerable<IWorkCollection> collections)
        {
            // Marks each given plan collection as deleted in one batch update; the documents stay
            // in the database until Optimize runs.
            Log.Write(LogLevel.Debug, $"StakeoutPlanCollection::Delete()");

            CheckState();

            // Null checks and type checks throw instead of returning false, because they come
            // before the try block.
            if (collections == null || collections.Contains(null))
                throw new ArgumentNullException(
                    nameof(collections),
                    "コレクション内に'NULL'が含まれています。");

            // 与えられたコレクションのうち、計測点コレクションにキャストして値が格納されているもののみを抜き出す。
            IEnumerable<StakeoutPlanCollection> applyCollection =
                collections
                .Select(x => x as StakeoutPlanCollection)
                .Where(x => x != null);

            // Every item must be a StakeoutPlanCollection that is stored and not already deleted.
            // For example, three items of which one is another IWorkCollection type give counts of
            // 3 and 2, so the whole call is refused and nothing is changed.
            if (collections.Count() != applyCollection.Count()
            || applyCollection.Any(x => x.Document == null || x.Deleted))
                throw new ItemNotFoundException("コレクション内に存在しない項目が含まれています。");

            DateTime s  = DateTime.Now;

            bool fg     = false;
            // After validation this count equals the number of plan collections being marked.
            int cnt     = collections.Count();

            try
            {
                fg = ProjectManager.ProjectDB.BeginTrans();

                // applyCollection is a lazy query, but the `as` cast returns the same instances
                // each time, so the flags set here are the ones written by the update below.
                foreach (StakeoutPlanCollection col in applyCollection)
                    col.Deleted = true;

                // One batch update writes every flag inside the same transaction, so a failure
                // leaves none of them marked.
                Extensions.Update<StakeoutPlanCollection>(
                    ProjectManager.ProjectDB,
                    applyCollection);

                double v =
                    (DateTime.Now - s)
                    .TotalMilliseconds;

                Log.Write(
                    LogLevel.Debug,
                    $"{cnt} collections removed successfully. (in {v} ms)");

                if (fg)
                    ProjectManager.ProjectDB.Commit();
            } catch (Exception ex)
            {
                Log.Write(LogLevel.Error, "Failed to remove collections.", ex);

                if (fg)
                    ProjectManager.ProjectDB.Rollback();

                // Database failures are logged and reported as false after the rollback.
                return false;
            }

            return true;
        }

        /// <summary>
        /// このコレクションに所属する地点を追加します。
        /// </summary>
        /// <param name="stakeout">追加する地点。</param>
        public void AddStakeoutPoint(StakeoutPointEntity stakeout)
        {
            // The point must be new: it must be non-null and not yet stored.
            CheckState();

            if (stakeout == null)
                throw new ArgumentNullException(nameof(stakeout));

            // A point that already has a Document has been stored before and cannot be added
            // again.
            if (stakeout.Document != null)
                throw new ItemNotFoundException("対象のエンティティはすでに登録されています。");

            // Reading Data here also fills _data if it was not loaded yet, so the Sequence
            // calculation below works from the cache.
            if (Data.Contains(stakeout))
                throw new InvalidOperationException("既にコレクション内に含まれています。");

            bool fg = false;

            try
            {
                fg = ProjectManager.ProjectDB.BeginTrans();

                // 既にデータベースからデータ携帯を読み込んでいる場合は、直接データベースから取得をすると、
                // キャッシュと不整合が起きるので、そのようなことがないようにする。

                stakeout.PlanId   = this.Id;
                // _data is sorted by Sequence, so its last element holds the highest value. For
                // example, cached Sequences 0, 1 and 2 give the new point 3, and an empty cache
                // gives 0.
                stakeout.Sequence = (_data == null || !_data.Any()) ? 0 : (_data.Last().Sequence + 1);

                // PlanId and Sequence are set before the insert so that the stored document
                // already belongs to this plan at its position.
                Extensions.Insert<StakeoutPointEntity>(ProjectManager.ProjectDB, stakeout);

                // データ携帯内に含まれている場合も追加する（コレクションがnullの場合はデータベースから取得される。）
                if (_data != null)
                {
                    _data.Add(stakeout);
                    // The cache is re-sorted after the add so that Last keeps returning the
                    // highest Sequence for the next add.
                    _data = _data.OrderBy(x => x.Sequence).ToList();
                }

                if (fg)
                    ProjectManager.ProjectDB.Commit();
            } catch
            {
                if (fg)
                    ProjectManager.ProjectDB.Rollback();

                // After a rollback the exception is rethrown; the PlanId and Sequence set on the
                // point are not reverted.
                throw;
            }
        }

        /// <summary>
        /// このコレクションに所属する地点を削除します。
        /// </summary>
        /// <param name="target">削除する地点。</param>
        public void DeleteStakeoutPoint(StakeoutPointEntity target)
        {
            // Soft-deletes one point of this plan and renumbers the remaining cached points so
            // that their Sequence values are consecutive again.
            CheckState();

            if (target == null)
                throw new ArgumentNullException(nameof(target));

            // A point without a Document is treated as already removed.
            if (target.Document == null)
                throw new ItemNotFoundException("対象のエンティティは既に削除されています。");

            // Only points visible through Data can be deleted, so points from another plan and
            // points that are already soft-deleted are refused.
            if (!Data.Contains(target))
                throw new ItemNotFoundException("コレクション内に存在しません。");

            bool fg = false;

            try
            {
                fg = ProjectManager.ProjectDB.BeginTrans();

                // The point is only flagged, not removed; the Data getter filters it out from then
                // on.
                target.Deleted          = true;
                target.ModifiedUtc      = DateTime.UtcNow.Ticks;

                Extensions.Update<StakeoutPointEntity>(ProjectManager.ProjectDB, target);

                // 既にコレクションも読み込んでいる場合は、一時的に外れているものとして扱うようにする。
                // 範囲外には取得しないので、この場で一度も読み込んでいない状態でのことは考慮しなくてよい。
                // 読み込んでいない場合、コレクションとしてまだ読み込んでいないだけで、値を変更しているわけではないので。
                if (_data != null)
                    _data.Remove(target);

                // Sequenceを再設定する。
                int i = 0;
                // All renumbered points share one timestamp, so they carry the same ModifiedUtc.
                long time = DateTime.UtcNow.Ticks;
                foreach (StakeoutPointEntity p in _data)
                {
                    p.ModifiedUtc   = time;
                    // Renumbering runs over the cache in its current order. For example, deleting
                    // Sequence 1 from 0, 1, 2, 3 leaves the others numbered 0, 1, 2.
                    p.Sequence      = i++;
                }

                // The renumbered points are written in one batch within the same transaction as
                // the delete.
                Extensions.Update<StakeoutPointEntity>(ProjectManager.ProjectDB, _data);

                if (fg)
                    ProjectManager.ProjectDB.Commit();
            } catch
            {
                if (fg)
                    ProjectManager.ProjectDB.Rollback();

                // On failure the database changes are rolled back and the exception is rethrown,
                // but the in-memory flags and the cache are left as they were changed.
                throw;
            }
        }

        /// <summary>
        /// コレクション内の地点を並び替えます。
        /// </summary>
        /// <param name="dataList">並び替えを行う地点のコレクション。</param>
        public void Reorder(IEnumerable<StakeoutPointEntity> dataList)
        {
            // Writes Sequence values that follow the order of dataList.
            CheckState();

            // A null list or a null element is refused before any Data lookup.
            if (dataList == null || dataList.Contains(null))
                throw new ArgumentNullException(
                    nameof(dataList),
                    "コレクション内に'NULL'が含まれています。");

            // Every element must already be a visible point of this plan.
            if (dataList.Any(x => !Data.Contains(x)))
                throw new InvalidOperationException("コレクション内に管理外の項目が含まれています。");

            // The counts must match, so a list that is missing some of the plan's points is
            // refused.
            if (dataList.Count() != Data.Count())
                throw new InvalidOperationException("コレクション内に存在しない項目が含まれています。");

            bool fg = false;

            try
            {
                fg = ProjectManager.ProjectDB.BeginTrans();

                // 順番をセットしてアップデートを行う。
                int i = 0;
                long time = DateTime.UtcNow.Ticks;
                foreach (StakeoutPointEntity p in dataList)
                {
                    p.ModifiedUtc   = time;
                    // The position in dataList becomes the new Sequence, starting at 0.
                    p.Sequence      = i++;
                }

                // The points are written in one batch update using the order given by the caller.
                Extensions.Update<StakeoutPointEntity>(ProjectManager.ProjectDB, dataList);

                // Dropping the cache makes the next Data read reload the points and sort them by
                // their new Sequence.
                _data = null;

                if (fg)
                    ProjectManager.ProjectDB.Commit();
            } catch
            {
                if (fg)
                    ProjectManager.ProjectDB.Rollback();

                throw;
            }
        }

        /// <summary>
        /// コレクションのラベルを変更します。
        /// </summary>
        /// <param name="label">編集後のラベル。</param>
        public void SetLabel(string label)
        {
            // Renames the plan and, when the plan is attached to a collection, renames that
            // collection document in the same transaction.
            CheckState();

            // A plan whose Document is null has been removed, so it cannot be renamed.
            if (Document == null)
                throw new InvalidOperationException("対象のエンティティは既に削除されています。");

            bool fg = false;

            try
            {
                fg = ProjectManager.ProjectDB.BeginTrans();

                // A null label is stored as an empty string, the same rule NewCollection uses.
                Label               = label ?? string.Empty;
                ModifiedUtc         = DateTime.UtcNow.Ticks;

                Extensions.Update<StakeoutPlanCollection>(ProjectManager.ProjectDB, this);

                if (!String.IsNullOrEmpty(CollectionId))
                {
                    // The linked collection document is read as a raw BsonDocument and edited
                    // field by field.
                    BsonDocument col = Extensions.FindById<StakeoutEntityCollection>(ProjectManager.ProjectDB, CollectionId);

                    // If the linked document cannot be found, only the plan itself is renamed and
                    // no error is raised.
                    if (col != null)
                    {
                        // The linked collection gets the same label as the plan, so the two names
                        // stay the same.
                        col["Label"]        = Label;
                        col["ModifiedUtc"]  = DateTime.UtcNow.Ticks;

                        Extensions.Update(ProjectManager.ProjectDB, "StakeoutEntityCollection", col);
                    }
                }

                if (fg)
                    ProjectManager.ProjectDB.Commit();
            } catch
            {
                if (fg)
                    ProjectManager.ProjectDB.Rollback();

                // After a rollback the exception is rethrown, but the Label and ModifiedUtc
                // already set on this instance are not reverted.
                throw;
            }
        }

        /// <summary>
        /// すべてのゴミ箱内のコレクションを取得します。
        /// </summary>
        /// <value>ゴミ箱内のコレクション。</value>
        public static IEnumerable<StakeoutPlanCollection> TrashAll()
        {
            // Returns the soft-deleted plan collections, which are the ones Restore accepts and
            // Optimize would remove.
            CheckState();

            DateTime s = DateTime.Now;
            IList<StakeoutPlanCollection> arr =
                Extensions
                .ToObject<StakeoutPlanCollection>(
                    Extensions
                    .Find<StakeoutPlanCollection>(
                        ProjectManager.ProjectDB,
                        x => x["Deleted"].AsBoolean,
                        Extensions.FindOrder.Created));
            double v =
                (DateTime.Now - s)
                .TotalMilliseconds;

            Log.Write(
                LogLevel.Debug,
                $"StakeoutPlanCollection::TrashAll() in {v} ms");

            return arr;
        }

        /// <summary>
        /// すべてのゴミ箱内のコレクションを非同期で取得します。
        /// </summary>
        /// <value>ゴミ箱内のコレクション。</value>
        public static async Task<IEnumerable<StakeoutPlanCollection>> TrashAllAsync()
        {
            // The synchronous query runs on a thread-pool thread.
            return await Task.Run(() => TrashAll());
        }

        /// <summary>
        /// コレクションを復元します。
        /// </summary>
        /// <param name="collection">復元を行うコレクション。</param>
        public static bool Restore(IWorkCollection collection)
        {
            // A single collection is wrapped in an array, so RestoreMany applies its checks to it
            // as well.
            return RestoreMany(new IWorkCollection[] { collection });
        }

        /// <summary>
        /// コレクションを非同期で復元します。
        /// </summary>
        /// <param name="collection">復元を行うコレクション。</param>
        public static async Task<bool> RestoreAsync(IWorkCollection collection)
        {
            return await Task.Run(() => Restore(collection));
        }

        /// <summary>
        /// 複数のコレクションを一度に復元します。
        /// </summary>
        /// <param name="collections">復元を行うコレクション。</param>
        public static async Task<bool> RestoreAsync(IEnumerable<IWorkCollection> collections)
        {
            return await Task.Run(() => Restore(collections));
        }

        /// <summary>
        /// 複数のコレクションを一度に復元します。
        /// </summary>
        /// <param name="collections">復元を行うコレクション。</param>
        public static bool Restore(IEnumerable<IWorkCollection> collections)
        {
            // Both the single-item and the multi-item forms go through RestoreMany.
            return RestoreMany(collections);
        }

        /// <summary>
        /// 複数のコレクションを一度に復元します。
        /// </summary>
        /// <param name="collections">復元を行うコレクション。</param>
        /// <returns>復元が行われたかどうかを示す値。</returns>
        private static bool RestoreMany(IEnumerable<IWorkCollection> collections)
        {
            // Clears the Deleted flag on each given plan collection in one batch update.
            Log.Write(LogLevel.Debug, $"StakeoutPlanCollection::Restore()");

            CheckState();

            // Null checks and type checks throw before the try block, the same way DeleteMany
            // does.
            if (collections == null || collections.Contains(null))
                throw new ArgumentNullException(
                    nameof(collections),
                    "コレクション内に'NULL'が含まれています。");

            // 与えられたコレクションのうち、計測点コレクションにキャストして値が格納されているもののみを抜き出す。
            IEnumerable<StakeoutPlanCollection> applyCollection =
                collections
                .Select(x => x as StakeoutPlanCollection)
                .Where(x => x != null);

            // The mirror of the DeleteMany check: every item must be a stored
            // StakeoutPlanCollection that is currently deleted, otherwise nothing is restored.
            if (collections.Count() != applyCollection.Count()
            || applyCollection.Any(x => x.Document == null || !x.Deleted))
                throw new ItemNotFoundException("コレクション内に存在しない項目が含まれています。");

            DateTime s  = DateTime.Now;

            bool fg     = false;
            // The count is taken from the validated plan collections and used only for the log
            // message.
            int cnt     = applyCollection.Count();

            try
            {
                fg = ProjectManager.ProjectDB.BeginTrans();

                foreach (StakeoutPlanCollection col in applyCollection)
                    col.Deleted = false;

                // All the flags are written in one batch, so a failure restores none of them.
                Extensions.Update<StakeoutPlanCollection>(
                    ProjectManager.ProjectDB,
                    applyCollection);

                double v =
                    (DateTime.Now - s)
                    .TotalMilliseconds;

                Log.Write(
                    LogLevel.Debug,
                    $"{cnt} collections restores successfully. (in {v} ms)");

                if (fg)
                    ProjectManager.ProjectDB.Commit();
            } catch (Exception ex)
            {
                Log.Write(LogLevel.Error, "Failed to restore collections.", ex);

                if (fg)
                    ProjectManager.ProjectDB.Rollback();

                // Database failures are logged and reported as false after the rollback.
                return false;
            }

            // ProjectManager.Update runs only after a successful commit; the failure path returns
            // before reaching it.
            ProjectManager.Update();

            return true;
        }

        /// <summary>
        /// ドキュメントを完全に廃棄処理します。
        /// </summary>
        internal override void Cleanup()
        {
            // データ携帯の初期化。
            _data = null;

            // 削除
            Extensions.Delete<StakeoutPlanCollection>(
                ProjectManager.ProjectDB,
                this);
        }

        /// <summary>
        /// データベースやプロジェクトの状態を確認して、
        /// 正常に扱うことができない例外を投げます。
        /// </summary>
        private static void CheckState()
        {
            // The database check comes first, so an uninitialized database is reported even when
            // no project is open.
            if (!Database.IsInitialized)
                throw new InvalidOperationException("データベースが初期化されていません。");

            // A project must be open, because every query here goes through
            // ProjectManager.ProjectDB.
            if (!ProjectManager.IsOpened)
                throw new InvalidOperationException("プロジェクトが開かれていません。");
        }
    }
}
