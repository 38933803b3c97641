/*
 * Stores and manages stakeout collections in the project's LiteDB database, each either holding
 * its own point documents or backed by a stakeout plan. NewCollection creates a collection inside
 * a transaction, and Last reads it back later through the "LastStakeoutCollection" pointer in the
 * shared survey group document. DeleteMany and RestoreMany only flip the Deleted flag, which moves
 * collections into and out of the trash, and they rewrite that pointer each time. Optimize then
 * removes trashed collections and their points from the database through Cleanup. Every public
 * entry point first calls CheckState, so the database must be initialized and a project opened
 * before anything here is used.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using GARTEBEX.Core;
using LiteDB;
using GARTEBEX.Model;
using System.Threading.Tasks;
using System.Text;

namespace GARTEBEX.DataStore.Entity.Survey.Stakeout
{
    /// <summary>
    /// Instances are built only through the static factories or by wrapping a stored BsonDocument,
    /// because the constructor is private; Mapping fills the properties from that document.
    /// </summary>
    public sealed class StakeoutEntityCollection : BaseEntity, IWorkCollection
    {
        /// <summary>
        /// Soft-delete flag: true means the collection sits in the trash. The All, TrashAll,
        /// DeleteMany, RestoreMany and Optimize queries all filter on it.
        /// </summary>
        [Indexes]
        internal bool Deleted
        {
            get; set;
        }

        #region プロパティー還移行
        private StakeoutEntityCollection()
        {
        }

        /// <summary>
        /// Id of the stakeout plan this collection was created from, or null/empty when it has
        /// none; NewCollection searches on it to reuse an existing collection for a plan.
        /// </summary>
        [Indexes]
        internal string PlanId
        {
            get; set;
        }

        private string SurveyInfoId
        {
            get; set;
        } = string.Empty;

        public string Label { get; private set; }

        public int Index { get; private set; }
        #endregion

        #region プロパティ
        /// <summary>
        /// Points in this collection, excluding soft-deleted ones. When Plan resolves, the plan's
        /// points are returned instead and the local cache is not touched.
        /// </summary>
        public IEnumerable<StakeoutPointEntity> Data
        {
            get
            {
                CheckState();
                if (Plan != null)
                {
                    return Plan.Data;
                }
                // Loaded once per instance: all point documents with this CollectionId, sorted by
                // creation and then by Sequence. OrderBy is stable, so points with an equal
                // Sequence keep their creation order.
                if (_data is null)
                {
                    _data = new List<BsonDocument>(ProjectManager.ProjectDB.Find<StakeoutPointEntity>(x=> x["CollectionId"].AsString == Id, Extensions.FindOrder.Created))
                        .OrderBy(x=>x["Sequence"].AsInt32)
                        .ToObject<StakeoutPointEntity>();
                }
                // _data also keeps soft-deleted points, so the filter runs on every read and each
                // call returns a new list.
                return _data.Where(x=>x.Deleted == false).ToList();
            }
        }
        /// <summary>
        /// Lazy cache of every point document for this collection, deleted ones included; null
        /// until Data first loads it.
        /// </summary>
        private IList<StakeoutPointEntity> _data;

        /// <summary>
        /// Queried from the database on every access with no cache, and each read returns a new
        /// wrapper. It is null when PlanId is empty, when no plan has that id, or when the plan is
        /// in the trash.
        /// </summary>
        public StakeoutPlanCollection Plan
        {
            get
            {
                if (string.IsNullOrEmpty(PlanId))
                {
                    return null;
                }

                var find = ProjectManager.ProjectDB.FindById<StakeoutPlanCollection>(PlanId);
                if (find != null)
                {
                    if (find["Deleted"].AsBoolean == true)
                    {
                        return null;
                    }
                }

                if (find != null)
                {
                    return new StakeoutPlanCollection { Document = find };
                }
                return null;
            }
        }

        public SurveyInfoEntity SurveyInfo
        {
            get
            {
                CheckState();
                // A lookup miss leaves the field null, so the next access queries the database
                // again; only a found document is cached.
                if (this._surveyInfo == null)
                {
                    var find = ProjectManager.ProjectDB.FindById<SurveyInfoEntity>(this.SurveyInfoId);
                    this._surveyInfo = find != null ? new SurveyInfoEntity { Document = find} : null;
                }
                return _surveyInfo;
            }
        }

        /// <summary>
        /// このコレクション内に最低一つ以上完了済み測量計画が存在するかどうか
        /// </summary>
        public bool CanExport
        {
            get
            {
                // False for an empty collection, because Any over no points yields false.
                return Data.Any(x=>x.IsCompleted);
            }
        }
        private SurveyInfoEntity _surveyInfo;
        #endregion
        #region メソッド
        /// <summary>
        /// If a set was already created from this plan and is not in the trash, that set is returned
        /// unchanged and label is ignored. That check runs before the null check on surveyInfo, so
        /// surveyInfo may be null in that case. Otherwise a new set is created in one transaction and
        /// recorded as the most recent set.
        /// </summary>
        public static StakeoutEntityCollection NewCollection(SurveyInfoEntity surveyInfo, StakeoutPlanCollection planCollection = null, string label = "")
        {
            CheckState();

            //指定した測量計画が現在進行中のコレクションに含まれているとき、
            //そのまま返す
            if (planCollection != null)
            {
                // Among non-trashed collections made from this plan, the one found first in
                // creation order is returned as it stands.
                var find = ProjectManager.ProjectDB.FindOne<StakeoutEntityCollection>(x => x["PlanId"].AsString == planCollection.Id && x["Deleted"].AsBoolean == false, Extensions.FindOrder.Created);
                if (find != null)
                {
                    return new StakeoutEntityCollection { Document = find };
                }
            }

            if (surveyInfo is null)
            {
                throw new ArgumentNullException(nameof(surveyInfo));
            }

            //何かしらで失敗した場合、ロールバックするフラグ
            bool rollback = false;
            try
            {
                // Each write path here uses the same pattern. BeginTrans's result is kept as the
                // flag, and only when it is true does this method commit or roll back. When it is
                // false, the outcome is left to the transaction already open.
                rollback = ProjectManager.ProjectDB.BeginTrans();

                //新規コレクションを作成
                var groupDoc = SurveyCollectionRef.GetDocument(ProjectManager.ProjectDB);

                // Id is read from newCol below before Insert, to re-point the plan and its points,
                // so it has to be available on a new, unsaved instance.
                var newCol = new StakeoutEntityCollection
                {
                    Label = label ?? string.Empty,
                    Index = ProjectManager.Current.IncrementIndex(),
                    SurveyInfoId = surveyInfo.Id,
                    _surveyInfo = surveyInfo,
                };

                //必要に応じて保存する
                ProjectManager.ProjectDB.Upsert(surveyInfo);

                //最後の永続化を更新する
                SurveyInfoEntity.InternalLast = surveyInfo;

                //測量計画の指定が存在すれば、それをもとにデータを構成する
                if (planCollection != null)
                {
                    //データコレクションIDをとりあえず更新する
                    planCollection.CollectionId = newCol.Id;
                    // The plan and each of its points get the new collection's id before both are
                    // written back. The existing plan documents are attached to this collection,
                    // not copied.
                    foreach (var x in planCollection.Data)
                    {
                        x.CollectionId = newCol.Id;
                    }
                    planCollection.ModifiedUtc = DateTime.UtcNow.Ticks;

                    //DB上で更新して書いたデータを反映させていつでも復元できるようにする
                    ProjectManager.ProjectDB.Update(planCollection);
                    ProjectManager.ProjectDB.Update(planCollection.Data);

                    // The cache is preset so the plan's points do not have to be loaded again;
                    // PlanId is set before Insert so it is saved with the document.
                    newCol._data = planCollection.Data.ToList();
                    newCol.PlanId = planCollection.Id;
                }

                //セットされた測量位置データを持つコレクションを作る。
                ProjectManager.ProjectDB.Insert(newCol);
                // Last() reads this pointer, so the newly created collection becomes the one Last
                // returns.
                ProjectManager.Update();

                //後でターゲットを直接探し出すことができるようにする
                groupDoc["LastStakeoutCollection"] = newCol.Id;

                SurveyCollectionRef.UpsertDocument(ProjectManager.ProjectDB, groupDoc);

                if (rollback)
                {
                    ProjectManager.ProjectDB.Commit();
                }
                return newCol;
            }
            catch
            {
                if (rollback)
                {
                    ProjectManager.ProjectDB.Rollback();
                }
                throw;
            }
        }
        /// <summary>
        /// Only empties the cached list; no database state is touched.
        /// </summary>
        ~StakeoutEntityCollection()
        {
            _data?.Clear();
        }

        /// <summary>
        /// Field keys come from nameof, so renaming one of these properties renames its stored
        /// field. The string-based queries in this class ("PlanId", "Deleted") would then stop
        /// matching.
        /// </summary>
        protected override void Mapping(DocumentValueCollection collection)
        {
            PlanId = collection.GetString(nameof(PlanId));
            SurveyInfoId = collection.GetString(nameof(SurveyInfoId));
            Label = collection.GetString(nameof(Label));
            Index = collection.GetInt(nameof(Index));
            this.Deleted = collection.GetBoolean(nameof(Deleted));
        }

        /// <summary>
        /// Writes exactly the five fields that Mapping reads, under the same keys, so a save
        /// followed by a load gives the same values.
        /// </summary>
        protected override DocumentValueCollection Unmapping()
        {
            var collection = new DocumentValueCollection();
            collection.SetString(nameof(PlanId), PlanId);
            collection.SetString(nameof(SurveyInfoId), SurveyInfoId);
            collection.SetString(nameof(Label), Label);
            collection.SetInt(nameof(Index), Index);
            collection.SetBoolean(nameof(Deleted), this.Deleted);
            return collection;
        }

        /// <summary>
        /// 現在のプロジェクトの削除済みコレクションを再取得し、完全に削除します。
        /// </summary>
        internal static bool Optimize()
        {
            // Permanently removes every trashed collection together with its points. Failures are
            // logged and reported as false instead of thrown.
            Log.Write(LogLevel.Debug, $"{nameof(StakeoutEntityCollection)}::{nameof(Optimize)}()");
            CheckState();

            var time = DateTime.Now;
            bool rollback = false;
            try
            {
                rollback = ProjectManager.ProjectDB.BeginTrans();

                // Each trashed collection runs its own Cleanup inside this one transaction, so a
                // failure on any of them rolls back all of them when this call opened the
                // transaction.
                ProjectManager.ProjectDB.Find<StakeoutEntityCollection>(x => x["Deleted"].AsBoolean == true, Extensions.FindOrder.Created)
                    .ToObject<StakeoutEntityCollection>()
                    .ForEach(x=>x.Cleanup());

                var cost = (DateTime.Now - time).TotalMilliseconds;
                Log.Write(LogLevel.Debug, $"Optimize successfully. (in {cost} ms)");
                if (rollback)
                {
                    ProjectManager.ProjectDB.Commit();
                }
            }
            catch (Exception ex)
            {
                Log.Write(LogLevel.Error, $"Failed to optimize.", ex);
                if (rollback) ProjectManager.ProjectDB.Rollback();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Non-trashed collections in creation order.
        /// </summary>
        public static IEnumerable<StakeoutEntityCollection> All()
        {
            CheckState();

            var time = DateTime.Now;
            var result = ProjectManager.ProjectDB
                .Find<StakeoutEntityCollection>(x => x["Deleted"].AsBoolean != true, Extensions.FindOrder.Created)
                .ToObject<StakeoutEntityCollection>();
            var cost = (DateTime.Now - time).TotalMilliseconds;

            Log.Write(LogLevel.Debug, $"{nameof(StakeoutEntityCollection)}::{nameof(StakeoutEntityCollection.All)}() in {cost} ms");
            return result;
        }

        /// <summary>
        /// Runs the synchronous query on a thread-pool thread; the other Async wrappers below do
        /// the same with their counterparts.
        /// </summary>
        public static async Task<IEnumerable<StakeoutEntityCollection>> AllAsync()
        {
            return await Task.Run(() => StakeoutEntityCollection.All());
        }

        /// <summary>
        /// Follows the pointer in the survey group document and returns null when it is empty or
        /// the id no longer exists. The document is not checked for Deleted here; DeleteMany and
        /// RestoreMany keep the pointer aimed at a live collection.
        /// </summary>
        public static StakeoutEntityCollection Last()
        {
            CheckState();

            var time = DateTime.Now;
            var group = SurveyCollectionRef.GetDocument(ProjectManager.ProjectDB);

            BsonDocument result = null;
            var lsc = (string)group["LastStakeoutCollection"];
            if (!string.IsNullOrEmpty(lsc))
            {
                result = ProjectManager.ProjectDB.FindById<StakeoutEntityCollection>(lsc);
            }
            var cost = (DateTime.Now - time).TotalMilliseconds;

            Log.Write(LogLevel.Debug, $"{nameof(StakeoutEntityCollection)}::{nameof(StakeoutEntityCollection.Last)}() in {cost} ms");
            if (result is null)
            {
                return null;
            }
            return new StakeoutEntityCollection { Document = result };
        }

        public static async Task<StakeoutEntityCollection> LastAsync()
        {
            return await Task.Run(() => StakeoutEntityCollection.Last());
        }

        /// <summary>
        /// Wraps the single item in an array so the single and bulk paths share the same checks.
        /// </summary>
        public static bool Delete(IWorkCollection collection)
        {
            return DeleteMany(new [] { collection });
        }

        public static async Task<bool> DeleteAsync(IWorkCollection collection)
        {
            return await Task.Run(() => StakeoutEntityCollection.Delete(collection));
        }

        public static bool Delete(IEnumerable<IWorkCollection> collections)
        {
            return DeleteMany(collections);
        }

        public static async Task<bool> DeleteAsync(IEnumerable<IWorkCollection> collections)
        {
            return await Task.Run(() => StakeoutEntityCollection.Delete(collections));
        }

        /// <summary>
        /// Argument problems throw, while failures during the database writes are logged and return
        /// false. ProjectManager.Update runs only after a successful write.
        /// </summary>
        private static bool DeleteMany(IEnumerable<IWorkCollection> collections)
        {
            Log.Write(LogLevel.Debug, $"{nameof(StakeoutEntityCollection)}::{nameof(StakeoutEntityCollection.Delete)}()");
            CheckState();

            //無効なアイテムチェック
            if (collections == null || collections.Contains(default(IWorkCollection)))
            {
                throw new ArgumentNullException("collections", "コレクション内に'NULL'が含まれています。");
            }

            // newcol is a deferred query that Count, Any, the foreach and Update each run again.
            // The Deleted flags set in the loop reach Update only because the caller's sequence
            // gives back the same instances every time.
            var newcol = collections.Select(x => x as StakeoutEntityCollection).Where(x => x != null);

            // A count mismatch means some element was not a StakeoutEntityCollection. Unsaved
            // items (no Document) and items already in the trash are also rejected, so the whole
            // call is all-or-nothing.
            if (collections.Count() != newcol.Count() ||
                newcol.Any(x=>x.Document is null || x.Deleted))
            {
                throw new ItemNotFoundException("コレクション内に存在しない項目が含まれています。");
            }

            var time = DateTime.Now;
            var rollback = false;
            int count = newcol.Count();

            try
            {
                rollback = ProjectManager.ProjectDB.BeginTrans();

                foreach (var collection in newcol)
                {
                    collection.Deleted = true;
                }

                ProjectManager.ProjectDB.Update(newcol);

                //上書き前に探し直し
                var last = SurveyCollectionRef.GetDocument(ProjectManager.ProjectDB);
                // The pointer is recomputed as the newest remaining live collection by creation
                // order, or an empty string when none is left. Last then returns null.
                var newlast = ProjectManager.ProjectDB
                    .Find<StakeoutEntityCollection>(x => x["Deleted"].AsBoolean == false, Extensions.FindOrder.Created)
                    .LastOrDefault();

                last["LastStakeoutCollection"] = newlast != null ? newlast["_id"].AsString : string.Empty;
                SurveyCollectionRef.UpsertDocument(ProjectManager.ProjectDB, last);

                var cost = (DateTime.Now - time).TotalMilliseconds;
                Log.Write(LogLevel.Debug, $"{count} collections removed successfully. (in {cost} ms)");
                if (rollback)
                {
                    ProjectManager.ProjectDB.Commit();
                }
            }
            catch (Exception ex)
            {
                Log.Write(LogLevel.Error, $"Failed to remove collections.", ex);
                if (rollback) ProjectManager.ProjectDB.Rollback();
                return false;
            }

            ProjectManager.Update();
            return true;
        }

        /// <summary>
        /// Only a point that has never been stored (Document is null) is accepted; a stored one
        /// throws ItemNotFoundException.
        /// </summary>
        public void AddStakeoutPoint(StakeoutPointEntity stakeout)
        {
            CheckState();

            if (stakeout is null)
            {
                throw new ArgumentNullException("stakeout");
            }

            if (stakeout.Document != null)
            {
                throw new ItemNotFoundException("対象のエンティティはすでに登録されています。");
            }

            if (Data.Contains(stakeout))
            {
                throw new InvalidOperationException("既にコレクション内に含まれています。");
            }

            var rollback = false;
            try
            {
                rollback = ProjectManager.ProjectDB.BeginTrans();

                //アイテムの登録と、コレクションの更新

                stakeout.CollectionId = this.Id;
                ProjectManager.ProjectDB.Insert(stakeout);

                // Appended only when the cache is already loaded; otherwise the next Data read
                // picks the point up from the database by its CollectionId.
                if (_data != null)
                {
                    _data.Add(stakeout);
                }

                if (rollback)
                {
                    ProjectManager.ProjectDB.Commit();
                }
            }
            catch
            {
                if (rollback)
                {
                    ProjectManager.ProjectDB.Rollback();
                }
                throw;
            }
        }

        /// <summary>
        /// Soft-deletes the point. The document stays in the database until Cleanup runs on this
        /// collection.
        /// </summary>
        public void DeleteStakeoutPoint(StakeoutPointEntity target)
        {
            CheckState();

            if (target is null)
            {
                throw new ArgumentNullException("target");
            }

            if (target.Document is null)
            {
                throw new ItemNotFoundException("対象のエンティティは既に削除されています。");
            }

            if (!Data.Contains(target))
            {
                throw new ItemNotFoundException("コレクション内に存在しません。");
            }

            var rollback = false;
            try
            {
                rollback = ProjectManager.ProjectDB.BeginTrans();

                //アイテムの削除

                target.Deleted = true;
                ProjectManager.ProjectDB.Update(target);

                if (_data != null)
                {
                    // Removing the point from the cache is redundant for reads, since Data filters
                    // on Deleted; the point is still marked Deleted in the database.
                    _data.Remove(target);
                }

                if (rollback)
                {
                    ProjectManager.ProjectDB.Commit();
                }
            }
            catch
            {
                if (rollback)
                {
                    ProjectManager.ProjectDB.Rollback();
                }
                throw;
            }
        }

        /// <summary>
        /// Also copies the label onto the linked plan document within the same transaction.
        /// </summary>
        public void SetLabel(string label)
        {
            CheckState();

            if (Document is null)
            {
                throw new InvalidOperationException("対象のエンティティは既に削除されています。");
            }

            var rollback = false;
            try
            {
                rollback = ProjectManager.ProjectDB.BeginTrans();

                Label = label ?? string.Empty;
                ModifiedUtc = DateTime.UtcNow.Ticks;
                ProjectManager.ProjectDB.Update(this);

                if (!string.IsNullOrEmpty(PlanId))
                {
                    // Unlike the Plan property, this raw FindById does not skip a plan in the
                    // trash, so a trashed plan also receives the new label.
                    var find = ProjectManager.ProjectDB.FindById<StakeoutPlanCollection>(PlanId);
                    if (find != null)
                    {
                        find["Label"] = Label;
                        find["ModifiedUtc"] = DateTime.UtcNow.Ticks;
                        ProjectManager.ProjectDB.Update("StakeoutPlanCollection", find);
                    }
                }

                if (rollback)
                {
                    ProjectManager.ProjectDB.Commit();
                }
            }
            catch
            {
                if (rollback)
                {
                    ProjectManager.ProjectDB.Rollback();
                }
                throw;
            }
        }

        //ゴミ箱専用のコレクションを再取得する
        //削除されたコレクションだけを集める
        public static IEnumerable<StakeoutEntityCollection> TrashAll()
        {
            CheckState();

            var time = DateTime.Now;
            var result = ProjectManager.ProjectDB
                .Find<StakeoutEntityCollection>(x => x["Deleted"].AsBoolean == true, Extensions.FindOrder.Created)
                .ToObject<StakeoutEntityCollection>();
            var cost = (DateTime.Now - time).TotalMilliseconds;

            Log.Write(LogLevel.Debug, $"{nameof(StakeoutEntityCollection)}::{nameof(StakeoutEntityCollection.TrashAll)}() in {cost} ms");
            return result;
        }

        public static async Task<IEnumerable<StakeoutEntityCollection>> TrashAllAsync()
        {
            return await Task.Run(() => StakeoutEntityCollection.TrashAll());
        }
        public static bool Restore(IWorkCollection collection)
        {
            return RestoreMany(new[] { collection });
        }

        public static async Task<bool> RestoreAsync(IWorkCollection collection)
        {
            return await Task.Run(() => StakeoutEntityCollection.Restore(collection));
        }

        public static async Task<bool> RestoreAsync(IEnumerable<IWorkCollection> collections)
        {
            return await Task.Run(() => StakeoutEntityCollection.Restore(collections));
        }

        public static bool Restore(IEnumerable<IWorkCollection> collections)
        {
            return RestoreMany(collections);
        }

        /// <summary>
        /// Mirror of DeleteMany: every item must be a stored collection that is currently in the
        /// trash, and the flag is cleared in one transaction.
        /// </summary>
        private static bool RestoreMany(IEnumerable<IWorkCollection> collections)
        {
            Log.Write(LogLevel.Debug, $"{nameof(StakeoutEntityCollection)}::{nameof(StakeoutEntityCollection.Restore)}()");
            CheckState();

            //無効なアイテムチェック
            if (collections == null || collections.Contains(default(IWorkCollection)))
            {
                throw new ArgumentNullException("collections", "コレクション内に'NULL'が含まれています。");
            }

            var newcol = collections.Select(x => x as StakeoutEntityCollection).Where(x => x != null);

            if (collections.Count() != newcol.Count() ||
                newcol.Any(x=>x.Document is null || x.Deleted == false))
            {
                throw new ItemNotFoundException("コレクション内に存在しない項目が含まれています。");
            }

            var time = DateTime.Now;
            var rollback = false;
            int count = newcol.Count();

            try
            {
                rollback = ProjectManager.ProjectDB.BeginTrans();

                foreach (var collection in newcol)
                {
                    collection.Deleted = false;
                }

                ProjectManager.ProjectDB.Update(newcol);

                var last = SurveyCollectionRef.GetDocument(ProjectManager.ProjectDB);
                // The pointer again goes to the newest live collection by creation order. For
                // example, restoring A (created first) while B is live leaves the pointer on B.
                var newlast = ProjectManager.ProjectDB
                    .Find<StakeoutEntityCollection>(x => x["Deleted"].AsBoolean == false, Extensions.FindOrder.Created)
                    .LastOrDefault();

                last["LastStakeoutCollection"] = newlast != null ? newlast["_id"].AsString : string.Empty;
                SurveyCollectionRef.UpsertDocument(ProjectManager.ProjectDB, last);

                var cost = (DateTime.Now - time).TotalMilliseconds;
                Log.Write(LogLevel.Debug, $"{count} collections restores successfully. (in {cost} ms)");
                if (rollback)
                {
                    ProjectManager.ProjectDB.Commit();
                }
            }
            catch (Exception ex)
            {
                Log.Write(LogLevel.Error, $"Failed to restore collections.", ex);
                if (rollback) ProjectManager.ProjectDB.Rollback();
                return false;
            }

            ProjectManager.Update();
            return true;
        }

        /// <summary>
        /// Hard-deletes this collection and all its cached points, deleted ones included; Optimize
        /// calls it inside its transaction.
        /// </summary>
        internal override void Cleanup()
        {
            // Reading Data fills _data from the database only when Plan resolves to null;
            // otherwise _data keeps whatever it already held.
            _ = Data;
            _data?.ForEach(x => x.Cleanup());
            _data = null;

            ProjectManager.ProjectDB.Delete(this);
        }

        /// <summary>
        /// The database check runs before the project check, so an uninitialized database is
        /// reported first.
        /// </summary>
        private static void CheckState()
        {
            if (Database.IsInitialized == false)
            {
                throw new InvalidOperationException("データベースが初期化されていません。");
            }
            if (ProjectManager.IsOpened == false)
            {
                throw new InvalidOperationException("プロジェクトが開かれていません。");
            }
        }

        #endregion
    }
}
