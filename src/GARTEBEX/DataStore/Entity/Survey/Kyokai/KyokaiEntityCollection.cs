/*
 * Keeps one Kyokai result collection in the project's LiteDB database, together with its condition
 * record, its survey-info link, and four kinds of observation documents tied to it by
 * CollectionId. Static methods create, list, soft-delete, restore and purge collections. Each of
 * the create, delete and restore paths also updates the survey document's LastKyokaiCollection
 * pointer, which Last reads with a single lookup. Instance members load related records lazily and
 * cache them in private fields; the add and remove methods keep the observation cache in step with
 * the database and number observations from the persisted LastSequence counter. Most writes run in
 * a transaction that is committed or rolled back only when this code's own BeginTrans call
 * returned true, and Mapping and Unmapping must use the same keys for a field to round-trip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LiteDB;
using GARTEBEX.Core;
using GARTEBEX.Model;

namespace GARTEBEX.DataStore.Entity.Survey.Kyokai
{
    /// <summary>
    /// 甲位置計測成果集計データのコレクションエンティティです。
    /// </summary>
    public sealed class KyokaiEntityCollection : BaseEntity, IWorkCollection
    {
        #region Fields

        /// <summary>
        /// Cache for the Observations getter: null means not yet loaded, and a list means loaded.
        /// NewCollection sets an empty list, Cleanup resets it to null, and the add and remove
        /// methods edit it only while it is loaded.
        /// </summary>
        private IList<IKyokaiObservationEntity> _observations;
        /// <summary>
        /// Cache for the Condition getter, filled on first successful lookup and replaced directly
        /// by NewCollection and UpdateCondition.
        /// </summary>
        private KyokaiConditionEntity _condition;
        /// <summary>
        /// Cache for the SurveyInfo getter, filled by NewCollection or on first successful lookup
        /// by SurveyInfoId.
        /// </summary>
        private SurveyInfoEntity _surveyInfo;

        #endregion

        #region Properties

        /// <summary>
        /// Soft-delete flag. All, Last's pointer refresh and the observation queries skip true
        /// rows, TrashAll and Optimize select them, and DeleteMany and RestoreMany flip it and
        /// write it back through Unmapping.
        /// </summary>
        [Indexes]
        internal bool Deleted { get; set; }

        /// <summary>
        /// エンティティに設定されているラベルを取得します。
        /// </summary>
        public string Label { get; private set; }

        /// <summary>
        /// エンティティに設定されているインデックスを取得します。
        /// </summary>
        public int Index { get; private set; }

        /// <summary>
        /// Id of the linked SurveyInfoEntity. It starts as an empty string until NewCollection or
        /// Mapping sets it, so the SurveyInfo getter on a fresh unmapped instance looks up an empty
        /// id.
        /// </summary>
        private string SurveyInfoId { get; set; } = string.Empty;
        /// <summary>
        /// Next Sequence number to hand out. Each AddObservation overload assigns the current value
        /// and then increments it, and the new value is stored when that method calls Update(this).
        /// </summary>
        private int LastSequence { get; set; } = 1;

        /// <summary>
        /// Returns every non-deleted observation of all four types that belongs to this collection,
        /// sorted by Sequence. CanExport and every typed RemoveObservation read it.
        /// </summary>
        public IEnumerable<IKyokaiObservationEntity> Observations
        {
            get
            {
                // Runs before the cache test, so even a cached read fails once the database or
                // project is closed.
                CheckState();
                if (_observations == null)
                {
                    // Four queries, one per observation type, each matching CollectionId to this
                    // Id in Created order, with soft-deleted rows dropped. They are concatenated
                    // as Nihen, Chokusetsu, Henshin, Tape and materialised once into the cache.
                    _observations = ProjectManager.ProjectDB.Find<KyokaiObservationNihenEntity>(x => x["CollectionId"].AsString == Id,
                        Extensions.FindOrder.Created).ToObject<KyokaiObservationNihenEntity>()
                        .Where(x => !x.Deleted)
                        .Concat(ProjectManager.ProjectDB.Find<KyokaiObservationChokusetsuEntity>(x => x["CollectionId"].AsString == Id,
                        Extensions.FindOrder.Created).ToObject<KyokaiObservationChokusetsuEntity>()
                        .Where(x => !x.Deleted).Cast<IKyokaiObservationEntity>())
                        .Concat(ProjectManager.ProjectDB.Find<KyokaiObservationHenshinEntity>(x => x["CollectionId"].AsString == Id,
                            Extensions.FindOrder.Created).ToObject<KyokaiObservationHenshinEntity>()
                            .Where(x => !x.Deleted).Cast<IKyokaiObservationEntity>())
                        .Concat(ProjectManager.ProjectDB.Find<KyokaiObservationTapeEntity>(x => x["CollectionId"].AsString == Id,
                            Extensions.FindOrder.Created).ToObject<KyokaiObservationTapeEntity>()
                            .Where(x => !x.Deleted).Cast<IKyokaiObservationEntity>())
                        .ToList();
                }
                // Builds a new sorted list on every access, so callers cannot change the cache
                // through the returned list. OrderBy is stable: two observations with the same
                // Sequence keep their concatenation order, for example a Nihen before a Tape.
                return _observations.OrderBy(x => x.Sequence).ToList();
            }
        }

        /// <summary>
        /// エンティティに設定されている測地座標を取得します。
        /// </summary>
        public KyokaiConditionEntity Condition
        {
            // Finds the newest condition whose ReferenceId equals this Id, so after
            // UpdateCondition inserts another one, a fresh instance picks up the latest inserted.
            get
            {
                CheckState();
                // Only a found condition is cached. A collection without one queries again on
                // every access.
                if (_condition != null) return _condition;
                var doc = ProjectManager.ProjectDB.FindLast<KyokaiConditionEntity>(x => x["ReferenceId"].AsString == Id,
                    Extensions.FindOrder.Created);
                // Wraps the stored document in a new entity instance, or leaves the cache null
                // when nothing matched.
                _condition = doc != null ? new KyokaiConditionEntity { Document = doc } : null;
                return _condition;
            }
        }

        /// <summary>
        /// エンティティに設定されている作業概況を取得します。
        /// </summary>
        public SurveyInfoEntity SurveyInfo
        {
            // Looks the survey info up by SurveyInfoId and caches it. A miss is not cached and is
            // retried on the next read.
            get
            {
                CheckState();
                if (_surveyInfo != null) return _surveyInfo;
                var doc = ProjectManager.ProjectDB.FindById<SurveyInfoEntity>(SurveyInfoId);
                _surveyInfo = doc != null ? new SurveyInfoEntity { Document = doc } : null;
                return _surveyInfo;
            }
        }

        /// <summary>
        /// コレクションの内容が出力可能かどうかを取得します。
        /// </summary>
        public bool CanExport => Observations.Any();

        #endregion

        #region Methods

        #region Constructor

        /// <summary>
        /// <see cref="KyokaiEntityCollection"/>エンティティの新しいインスタンスを初期化します。
        /// </summary>
        internal KyokaiEntityCollection()
        {
        }

        #endregion Constructor

        #region New

        /// <summary>
        /// <see cref="KyokaiEntityCollection"/>エンティティの新しいコレクションを作成して、
        /// 指定した各種コレクションを関連付けます。
        /// </summary>
        /// <param name="condition">
        /// <see cref="KyokaiEntityCollection"/>に付加する<see cref="KyokaiConditionEntity"/>を取得するか設定します。
        /// ※プロパティは未登録状態である必要があります。
        /// </param>
        /// <param name="surveyInfo">
        /// <see cref="KyokaiEntityCollection"/>に付加する<see cref="SurveyInfoEntity"/>を取得するか設定します。
        /// </param>
        /// <param name="label">
        /// <see cref="Label"/>に設定される文字列を指定します。
        /// </param>
        /// <returns>
        /// 正常に作成できると、新しいコレクションのエンティティを返します。
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// <param name="condition"/>にnullを指定しました。
        /// または、
        /// パラメータ "<param name="surveyInfo"/>" が値 null または String.Empty です。
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// <param name="condition"/>が登録済エンティティです。
        /// または、
        /// <c>プロジェクト</c>が開かれていません。
        /// または、
        /// <c>データベース</c>の初期化が未処理です。
        /// </exception>
        public static KyokaiEntityCollection NewCollection(KyokaiConditionEntity condition, SurveyInfoEntity surveyInfo,
            string label = "")
        {
            #region Code

            // The checks run in the order null condition, already-stored condition, null survey
            // info, and only then the database and project state, so argument errors surface even
            // when no project is open.
            if (condition == null) throw new ArgumentNullException(nameof(condition));

            // A non-null Document marks a condition that is already stored. The condition must be
            // new, because it is inserted below with Insert, not Upsert.
            if (condition.Document != null) throw new InvalidOperationException("対象のエンティティはすでに登録されています。");

            if (surveyInfo == null) throw new ArgumentNullException(nameof(surveyInfo));

            // Runs after the argument checks but before the transaction, so a closed project
            // throws without opening anything.
            CheckState();

            // Records whether this call opened the transaction. Only then does it commit or roll
            // back, which leaves a transaction owned by a caller to that caller.
            var transaction = false;
            try
            {
                transaction = ProjectManager.ProjectDB.BeginTrans();
                // The survey document is read at the start and written back at the end, once the
                // new collection's id is known.
                var survey = SurveyCollectionRef.GetDocument(ProjectManager.ProjectDB);

                // The new entity's Id is used right away, before the entity is inserted, to link
                // the condition. Index comes from the current project's counter, so each new
                // collection takes the next project index.
                var collection = new KyokaiEntityCollection
                {
                    Label = label ?? string.Empty,
                    Index = ProjectManager.Current.IncrementIndex()
                };

                // ReferenceId is the key the Condition getter searches on, so it must be set
                // before the condition is inserted.
                condition.ReferenceId = collection.Id;
                collection._condition = condition;
                // The cache fields are filled at the same time as the rows are written, so the
                // returned object does not need to query for its own condition or survey info.
                ProjectManager.ProjectDB.Insert(condition);

                collection.SurveyInfoId = surveyInfo.Id;
                collection._surveyInfo = surveyInfo;
                // Upsert either adds a new survey info or overwrites an existing one with the same
                // id. The static InternalLast is then set to this instance.
                ProjectManager.ProjectDB.Upsert(surveyInfo);
                SurveyInfoEntity.InternalLast = surveyInfo;

                // The collection document itself is written after its condition and survey info,
                // all inside the same transaction.
                ProjectManager.ProjectDB.Insert(collection);
                // An empty loaded cache keeps a brand-new collection from querying for
                // observations it cannot have yet.
                collection._observations = new List<IKyokaiObservationEntity>();
                ProjectManager.Update();

                // Points the survey's LastKyokaiCollection at the new collection, which is what
                // Last returns until a delete or restore recomputes it.
                survey["LastKyokaiCollection"] = collection.Id;
                SurveyCollectionRef.UpsertDocument(ProjectManager.ProjectDB, survey);

                if (transaction)
                {
                    ProjectManager.ProjectDB.Commit();
                }

                return collection;
            }
            catch
            {
                // On any failure, the transaction this call opened is rolled back and the original
                // exception is rethrown, so no collection is returned.
                if (transaction)
                {
                    ProjectManager.ProjectDB.Rollback();
                }

                throw;
            }

            #endregion
        }

        #endregion New

        /// <summary>
        /// Drops the cached condition and observations when the instance is collected. Only
        /// in-memory references are touched; nothing is written.
        /// </summary>
        ~KyokaiEntityCollection()
        {
            _condition = null;
            _observations?.Clear();
            _observations = null;
        }

        #region Database

        #region Reader

        /// <summary>
        /// Reads the five stored fields back from the document. The keys must match those written
        /// by Unmapping, or values will not survive a save and reload.
        /// </summary>
        protected override void Mapping(DocumentValueCollection collection)
        {
            #region Code

            Label = collection.GetString("Label");
            Index = collection.GetInt("Index");
            Deleted = collection.GetBoolean("Deleted");
            SurveyInfoId = collection.GetString("SurveyInfoId");
            LastSequence = collection.GetInt("LastSequence");

            #endregion
        }

        #endregion Reader

        #region Writer

        /// <summary>
        /// Writes the five fields the database keeps. Every Update(this) call, such as in SetLabel,
        /// AddObservation and RemoveObservation, persists the current LastSequence and Deleted
        /// values this way.
        /// </summary>
        protected override DocumentValueCollection Unmapping()
        {
            #region Code

            var collection = new DocumentValueCollection();
            collection.SetString("Label", Label);
            collection.SetInt("Index", Index);
            collection.SetBoolean("Deleted", Deleted);
            collection.SetString("SurveyInfoId", SurveyInfoId);
            collection.SetInt("LastSequence", LastSequence);

            return collection;

            #endregion
        }

        #endregion Writer

        #region Optimize

        /// <summary>
        /// Permanently removes every collection flagged Deleted, through Cleanup. CheckState runs
        /// outside the try block, so a closed project throws, while failures inside the work are
        /// logged and reported as false.
        /// </summary>
        internal static bool Optimize()
        {
            #region Code

            Log.Write(LogLevel.Info, nameof(KyokaiEntityCollection) + "::" + nameof(Optimize) + "()");

            CheckState();
            var start = DateTime.Now;

            var transaction = false;
            try
            {
                transaction = ProjectManager.ProjectDB.BeginTrans();

                // Each soft-deleted collection's Cleanup removes its observations and then its own
                // document, all inside this single transaction.
                ProjectManager.ProjectDB.Find<KyokaiEntityCollection>(x => x["Deleted"].AsBoolean, Extensions.FindOrder.Created).ToObject<KyokaiEntityCollection>().ForEach(x =>
                {
                    x.Cleanup();
                });

                // Elapsed time is taken before Commit, so the logged time does not include the
                // commit.
                var time = (DateTime.Now - start).TotalMilliseconds;
                Log.Write(LogLevel.Info, $"Optimize successfully. (in {time} ms)");

                if (transaction)
                {
                    ProjectManager.ProjectDB.Commit();
                }

                // True means the loop and the commit both completed. An error in any single
                // Cleanup rolls back all of them, if this call opened the transaction.
                return true;
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, "Failed to optimize.", e);

                if (transaction)
                {
                    ProjectManager.ProjectDB.Rollback();
                }

                return false;
            }

            #endregion
        }

        #endregion Optimize

        #region GetAll

        /// <summary>
        /// 降順でフィルタ処理されていないコレクションを取得します。
        /// </summary>
        public static IEnumerable<KyokaiEntityCollection> All()
        {
            #region Code

            // Returns the non-deleted collections in the order given by FindOrder.Created, and
            // logs how long the query took.
            CheckState();
            var start = DateTime.Now;

            var collection = ProjectManager.ProjectDB.Find<KyokaiEntityCollection>(
                x => !x["Deleted"].AsBoolean, Extensions.FindOrder.Created).ToObject<KyokaiEntityCollection>();

            var time = (DateTime.Now - start).TotalMilliseconds;
            Log.Write(LogLevel.Info, $"{nameof(KyokaiEntityCollection)}::{nameof(All)}() in {time} ms");

            return collection;

            #endregion
        }

        /// <summary>
        /// 非同期として、降順でフィルタ処理されていないコレクションを取得します。
        /// </summary>
        public static async Task<IEnumerable<KyokaiEntityCollection>> AllAsync() => await Task.Run(() => All());

        #endregion GetAll

        #region GetLast

        /// <summary>
        /// 最新の未削除コレクションを取得します。
        /// </summary>
        public static KyokaiEntityCollection Last()
        {
            #region Code

            CheckState();
            var start = DateTime.Now;

            // Last does not scan the collections. It follows the LastKyokaiCollection pointer that
            // NewCollection, DeleteMany and RestoreMany keep up to date.
            var survey = SurveyCollectionRef.GetDocument(ProjectManager.ProjectDB);
            LiteDB.BsonDocument doc = null;
            // An empty string is stored in this pointer when no non-deleted collection remains,
            // and the check below then skips the lookup.
            var id = (string)survey["LastKyokaiCollection"];

            if (!string.IsNullOrEmpty(id))
            {
                doc = ProjectManager.ProjectDB.FindById<KyokaiEntityCollection>(id);
            }

            var time = (DateTime.Now - start).TotalMilliseconds;
            Log.Write(LogLevel.Info, $"{nameof(KyokaiEntityCollection)}::{nameof(Last)}() in {time} ms");

            // Returns null both when the pointer is empty and when the pointed-to document is no
            // longer found.
            if (doc == null) return null;

            // The entity is built from the stored document, so its cached fields start empty and
            // load on first access.
            return new KyokaiEntityCollection { Document = doc };

            #endregion
        }

        /// <summary>
        /// 非同期として、最新の未削除コレクションを取得します。
        /// </summary>
        public static async Task<KyokaiEntityCollection> LastAsync() => await Task.Run(() => Last());

        #endregion GetLast

        #region Delete

        /// <summary>
        /// データベース上から指定した単一のコレクションを削除します。
        /// </summary>
        /// <param name="collection">
        /// 削除する<see cref="KyokaiEntityCollection"/>です。
        /// </param>
        /// <returns>
        /// 処理に成功すると、true を返します。
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// パラメータ "<param name="collection"/>" が値<c>nul</c>です。
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// <c>プロジェクト</c>が開かれていません。
        /// または、
        /// <c>データベース</c>が初期化されていません。
        /// </exception>
        /// <exception cref="Core.ItemNotFoundException">
        /// <c>コレクション</c>内に存在しないエンティティが含まれています。
        /// </exception>
        public static bool Delete(IWorkCollection collection) => DeleteMany(new[] { collection });

        /// <summary>
        /// 非同期として、データベース上から指定した単一のコレクションを削除します。
        /// </summary>
        public static async Task<bool> DeleteAsync(IWorkCollection collection) => await Task.Run(() => Delete(collection));

        /// <summary>
        /// データベース上から指定した複数のコレクションを削除します。
        /// </summary>
        /// <param name="collections">
        /// 削除する<see cref="KyokaiEntityCollection"/>の連続です。
        /// </param>
        /// <returns>
        /// 処理に成功すると、true を返します。
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// パラメータ "<param name="collections"/>" が値<c>nul</c>です。
        /// または、
        /// <c>コレクション</c>内に値<c>null</c>が含まれています。
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// <c>プロジェクト</c>が開かれていません。
        /// または、
        /// <c>データベース</c>が初期化されていません。
        /// </exception>
        /// <exception cref="Core.ItemNotFoundException">
        /// <c>コレクション</c>内に存在しないエンティティが含まれています。
        /// </exception>
        public static bool Delete(IEnumerable<IWorkCollection> collections) => DeleteMany(collections);

        /// <summary>
        /// 非同期として、データベース上から指定した複数のコレクションを削除します。
        /// </summary>
        public static async Task<bool> DeleteAsync(IEnumerable<IWorkCollection> collections)
            => await Task.Run(() => Delete(collections));

        /// <summary>
        /// Shared body for both Delete overloads. The single-item overload wraps its argument in a
        /// one-element array, so passing null there also fails the null check below. Argument and
        /// existence errors are thrown, but errors during the write are logged and turned into
        /// false.
        /// </summary>
        private static bool DeleteMany(IEnumerable<IWorkCollection> collections)
        {
            #region Code

            Log.Write(LogLevel.Info, nameof(KyokaiEntityCollection) + "::" + nameof(Delete) + "()");

            CheckState();
            // Contains(null) walks the whole sequence before anything is changed, so a null
            // anywhere rejects the entire batch.
            if (collections == null || collections.Contains(null))
                throw new ArgumentNullException(nameof(collections), "コレクション内に'NULL'が含まれています。");

            //対象のコレクションを検索します
            var tables = from x in collections
                         let y = x as KyokaiEntityCollection
                         where y != null
                         select y;

            // tables is a deferred query that runs again for each Count, Any and foreach. A count
            // mismatch means some item is not a KyokaiEntityCollection; for example, two items
            // where one is a different IWorkCollection type gives 2 against 1. Unstored or
            // already-deleted items are also rejected.
            if ((collections.Count() != tables.Count()) ||
                tables.Any(x => x.Document == null || x.Deleted))
                throw new Core.ItemNotFoundException("コレクション内に存在しない項目が含まれています。");

            //イレギュラーな操作が入る可能性があるのでトランザクションを後で行います
            var start = DateTime.Now;

            var transaction = false;
            // Counted before the writes, only for the success log.
            var size = tables.Count();
            try
            {
                transaction = ProjectManager.ProjectDB.BeginTrans();

                //項目を削除フラグとしてに設定します
                foreach (var table in tables)
                {
                    // This is a soft delete. The collection and its observations stay in the
                    // database until Optimize calls Cleanup, and Restore can undo it.
                    table.Deleted = true;
                }

                //更新を適用します
                ProjectManager.ProjectDB.Update(tables);

                //最近のコレクションを再設定します
                var survey = SurveyCollectionRef.GetDocument(ProjectManager.ProjectDB);

                // The query runs after the Update in the same transaction, so the collections just
                // flagged are excluded. Example: with A, B and C created in that order, deleting C
                // moves the pointer to B, and deleting all three leaves it empty.
                var last = ProjectManager.ProjectDB.Find<KyokaiEntityCollection>(x => !x["Deleted"].AsBoolean,
                    Extensions.FindOrder.Created).LastOrDefault();

                survey["LastKyokaiCollection"] = last != null ? last["_id"].AsString : string.Empty;
                SurveyCollectionRef.UpsertDocument(ProjectManager.ProjectDB, survey);

                var time = (DateTime.Now - start).TotalMilliseconds;
                Log.Write(LogLevel.Info, $"{size} collections removed successfully. (in {time} ms)");

                if (transaction)
                {
                    ProjectManager.ProjectDB.Commit();
                }
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, "Failed to remove collections.", e);

                if (transaction)
                {
                    ProjectManager.ProjectDB.Rollback();
                }

                //失敗
                return false;
            }

            // Runs only on the success path, after the commit.
            ProjectManager.Update();
            return true;

            #endregion
        }

        #endregion Delete

        #endregion Database

        #region SetLabel

        /// <summary>
        /// コレクションに小区画のラベルを設定します。
        /// </summary>
        /// <param name="label">
        /// 設定する<see cref="Label"/>の文字列です。
        /// </param>
        /// <exception cref="InvalidOperationException">
        /// 対象のエンティティは既に削除されています。
        /// または、
        /// <c>プロジェクト</c>が開かれていません。
        /// または、
        /// <c>データベース</c>が初期化されていません。
        /// </exception>
        public void SetLabel(string label)
        {
            // Only Document is checked. An instance built in memory but never stored is rejected,
            // while a soft-deleted one is still accepted.
            CheckState();
            if (Document == null) throw new InvalidOperationException("対象のエンティティは既に削除されています。");

            var transaction = false;
            try
            {
                transaction = ProjectManager.ProjectDB.BeginTrans();

                // A null label is stored as an empty string, the same as in NewCollection.
                Label = label ?? string.Empty;
                // ModifiedUtc is stored as UTC ticks.
                ModifiedUtc = DateTime.UtcNow.Ticks;

                ProjectManager.ProjectDB.Update(this);

                if (transaction)
                {
                    ProjectManager.ProjectDB.Commit();
                }
            }
            catch
            {
                if (transaction)
                {
                    ProjectManager.ProjectDB.Rollback();
                }

                throw;
            }
        }

        #endregion SetLabel

        #region UpdateCondition

        /// <summary>
        /// エンティティに付随する<see cref="KyokaiConditionEntity"/>を設定します。
        /// </summary>
        /// <param name="condition">
        /// 設定する<see cref="KyokaiConditionEntity"/>です。
        /// ※パラメータは未登録状態である必要があります。
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// パラメータ "<paramref name="condition"/>" が値<c>nul</c>です。
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// パラメータ "<paramref name="condition"/>" が登録済エンティティです。
        /// または、
        /// <c>プロジェクト</c>が開かれていません。
        /// または、
        /// <c>データベース</c>が初期化されていません。
        /// </exception>
        public void UpdateCondition(KyokaiConditionEntity condition)
        {
            #region Code

            // Same precondition as NewCollection: the condition must be new, because it is
            // inserted, not upserted.
            if (condition == null) throw new ArgumentNullException(nameof(condition));
            if (condition.Document != null) throw new InvalidOperationException("対象のエンティティはすでに登録されています。");

            CheckState();

            var transaction = false;
            try
            {
                transaction = ProjectManager.ProjectDB.BeginTrans();

                // The cache is replaced directly. Earlier condition rows are not removed here, so
                // the Condition getter on another instance finds the newest one by creation order.
                _condition = condition;
                condition.ReferenceId = Id;
                ProjectManager.ProjectDB.Insert(condition);

                // The collection is stamped and saved in the same transaction as the condition
                // insert, so both land or neither does when this call owns the transaction.
                ModifiedUtc = DateTime.UtcNow.Ticks;
                ProjectManager.ProjectDB.Update(this);

                if (transaction)
                {
                    ProjectManager.ProjectDB.Commit();
                }
            }
            catch
            {
                if (transaction)
                {
                    ProjectManager.ProjectDB.Rollback();
                }

                throw;
            }

            #endregion
        }

        #endregion UpdateCondition

        #region AddObservation

        #region Nihen

        /// <summary>
        /// Routes to the typed overload that matches ObservationType. data is read before any null
        /// check. If the runtime type does not match its ObservationType, the as-cast yields null
        /// and the typed overload throws ArgumentNullException. An ObservationType outside the four
        /// listed does nothing.
        /// </summary>
        public void RemoveObservation(IKyokaiObservationEntity data)
        {
            if (data.ObservationType == KyokaiObservationType.Nihen)
            {
                RemoveObservation(data as KyokaiObservationNihenEntity);
            } else if (data.ObservationType == KyokaiObservationType.Chokusetsu)
            {
                RemoveObservation(data as KyokaiObservationChokusetsuEntity);
            } else if (data.ObservationType == KyokaiObservationType.Henshin)
            {
                RemoveObservation(data as KyokaiObservationHenshinEntity);
            } else if (data.ObservationType == KyokaiObservationType.Tape)
            {
                RemoveObservation(data as KyokaiObservationTapeEntity);
            }
        }

        /// <summary>
        /// コレクションに成果の二辺データを追加します。
        /// </summary>
        /// <param name="nihen">
        /// 追加する<see cref="KyokaiObservationNihenEntity"/>です。
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// パラメータ "<paramref name="nihen"/>" が値<c>nul</c>です。
        /// または、
        /// パラメータ "<paramref name="nihen.StandardPoint"/>" が値<c>nul</c>です。
        /// または、
        /// パラメータ "<paramref name="nihen.StandardPoint.SatellitePositioning"/>" が値<c>nul</c>です。
        /// または、
        /// パラメータ "<paramref name="nihen.KyokaiPointA"/>" が値<c>nul</c>です。
        /// または、
        /// パラメータ "<paramref name="nihen.KyokaiPointA.SatellitePositioning"/>" が値<c>nul</c>です。
        /// または、
        /// パラメータ "<paramref name="nihen.KyokaiPointB"/>" が値<c>nul</c>です。
        /// または、
        /// パラメータ "<paramref name="nihen.KyokaiPointB.SatellitePositioning"/>" が値<c>nul</c>です。
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// <c>プロジェクト</c>が開かれていません。
        /// または、
        /// <c>データベース</c>が初期化されていません。
        /// または、
        /// <c>測量</c>が同時がされています。
        /// または、
        /// <c>測地座標</c>が未作成です。
        /// </exception>
        /// <exception cref="Logic.IntegrityException">
        /// 基準点の整合性がありません。
        /// または、
        /// 計測点 A の整合性がありません。
        /// または、
        /// 計測点 B の整合性がありません。
        /// </exception>
        public void AddObservation(KyokaiObservationNihenEntity nihen)
        {
            // CheckState runs after the null check and before the transaction, the same order used
            // by the other three AddObservation overloads.
            if (nihen == null) throw new ArgumentNullException(nameof(nihen));

            CheckState();
            var transaction = false;
            try
            {
                transaction = ProjectManager.ProjectDB.BeginTrans();

                nihen.ModifiedUtc = DateTime.UtcNow.Ticks;
                nihen.CollectionId = Id;
                // Post-increment: with LastSequence at 1, this observation gets 1 and the counter
                // becomes 2, which Update(this) below then persists. Upserting an already-stored
                // observation again gives it a new, higher Sequence.
                nihen.Sequence = LastSequence++;

                //二辺
                ProjectManager.ProjectDB.Upsert(nihen);

                // The Nihen observation writes two measurement groups, PointA and PointB, after
                // its own document and inside the same transaction.
                ProjectManager.ProjectDB.Upsert(nihen.GetMeasurements(KyokaiPointType.PointA));
                ProjectManager.ProjectDB.Upsert(nihen.GetMeasurements(KyokaiPointType.PointB));

                // The collection takes the observation's timestamp rather than reading the clock
                // again. This Update also saves the incremented LastSequence.
                ModifiedUtc = nihen.ModifiedUtc;
                ProjectManager.ProjectDB.Update(this);

                // The cache is touched only once it is loaded. If it is not loaded yet, the next
                // Observations read gets the new row from the database. The Contains test stops
                // one instance from being listed twice when it is added again.
                if (_observations != null &&
                    !_observations.Contains(nihen))
                {
                    _observations.Add(nihen);
                }

                if (transaction)
                {
                    ProjectManager.ProjectDB.Commit();
                }
            }
            catch
            {
                if (transaction)
                {
                    ProjectManager.ProjectDB.Rollback();
                }

                throw;
            }
        }

        /// <summary>
        /// データベース上から指定した二辺データを削除します。
        /// </summary>
        /// <param name="nihen">
        /// 削除する<see cref="KyokaiObservationNihenEntity"/>です。
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// パラメータ "<param name="nihen"/>" が値<c>nul</c>です。
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// <c>プロジェクト</c>が開かれていません。
        /// または、
        /// <c>データベース</c>が初期化されていません。
        /// </exception>
        /// <exception cref="Core.ItemNotFoundException">
        /// <c>コレクション</c>内に存在しないエンティティが含まれています。
        /// </exception>
        private void RemoveObservation(KyokaiObservationNihenEntity nihen)
        {
            // Membership is checked against the loaded Observations list, which runs CheckState
            // and may load the cache, before the explicit CheckState that follows.
            if (nihen == null) throw new ArgumentNullException(nameof(nihen));
            if (nihen.Document == null ||
                !Observations.Contains(nihen))
            {
                throw new Core.ItemNotFoundException("コレクション内に存在しない項目が含まれています。");
            }

            CheckState();

            // The cache is updated before the stored data goes, because the instance is removed by
            // reference from the list that Observations just built or confirmed.
            if (_observations != null)
            {
                _observations.Remove(nihen);
            }

            // Removal from storage is handed to the observation's own Cleanup.
            nihen.Cleanup();

            // Copies the observation's ModifiedUtc rather than the current time. This method opens
            // no transaction, so these writes go through directly unless the caller holds one.
            ModifiedUtc = nihen.ModifiedUtc;
            ProjectManager.ProjectDB.Update(this);
        }

        #endregion

        #region Chokusetsu

        /// <summary>
        /// コレクションに成果の直接水準データを追加します。
        /// </summary>
        /// <param name="chokusetsu">
        /// 追加する<see cref="KyokaiObservationChokusetsuEntity"/>です。
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// パラメータ "<paramref name="chokusetsu"/>" が値<c>nul</c>です。
        /// または、
        /// パラメータ " <c>chokusetsu.CheckSheet1.Rows</c>" が値<c>nul</c>です。
        /// または、
        /// パラメータ " <c>chokusetsu.CheckSheet1.Rows.ElementAt()</c>" が値<c>nul</c>です。
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// <c>プロジェクト</c>が開かれていません。
        /// または、
        /// <c>データベース</c>が初期化されていません。
        /// または、
        /// <c>測量</c>が同時がされています。
        /// または、
        /// <c>測地座標</c>が未作成です。
        /// </exception>
        /// <exception cref="Logic.ConflictException">
        /// 計測結果に矛盾があります。
        /// </exception>
        public void AddObservation(KyokaiObservationChokusetsuEntity chokusetsu)
        {
            // Same flow as the Nihen overload, numbering from the shared LastSequence counter.
            if (chokusetsu == null) throw new ArgumentNullException(nameof(chokusetsu));

            CheckState();
            var transaction = false;
            try
            {
                transaction = ProjectManager.ProjectDB.BeginTrans();

                chokusetsu.ModifiedUtc = DateTime.UtcNow.Ticks;
                chokusetsu.CollectionId = Id;
                // All four observation types take Sequence from the same counter, so numbers are
                // unique across types within a collection and the Observations getter can sort
                // them together.
                chokusetsu.Sequence = LastSequence++;

                ProjectManager.ProjectDB.Upsert(chokusetsu);

                // Chokusetsu stores a single measurement group, fetched without a point type.
                ProjectManager.ProjectDB.Upsert(chokusetsu.GetMeasurements());

                ModifiedUtc = chokusetsu.ModifiedUtc;
                ProjectManager.ProjectDB.Update(this);

                // The cache is kept in step as in the other AddObservation overloads.
                if (_observations != null &&
                    !_observations.Contains(chokusetsu))
                {
                    _observations.Add(chokusetsu);
                }

                if (transaction)
                {
                    ProjectManager.ProjectDB.Commit();
                }
            }
            catch
            {
                if (transaction)
                {
                    ProjectManager.ProjectDB.Rollback();
                }

                throw;
            }
        }

        /// <summary>
        /// データベース上から指定した直接水準データを削除します。
        /// </summary>
        /// <param name="chokusetsu">
        /// 削除する<see cref="KyokaiObservationChokusetsuEntity"/>です。
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// パラメータ "<param name="chokusetsu"/>" が値<c>nul</c>です。
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// <c>プロジェクト</c>が開かれていません。
        /// または、
        /// <c>データベース</c>が初期化されていません。
        /// </exception>
        /// <exception cref="Core.ItemNotFoundException">
        /// <c>コレクション</c>内に存在しないエンティティが含まれています。
        /// </exception>
        private void RemoveObservation(KyokaiObservationChokusetsuEntity chokusetsu)
        {
            // Same checks and order as the Nihen removal: null, then stored and present in
            // Observations, then state.
            if (chokusetsu == null) throw new ArgumentNullException(nameof(chokusetsu));
            if (chokusetsu.Document == null ||
                !Observations.Contains(chokusetsu))
            {
                throw new Core.ItemNotFoundException("コレクション内に存在しない項目が含まれています。");
            }

            CheckState();

            if (_observations != null)
            {
                _observations.Remove(chokusetsu);
            }

            // The observation's Cleanup does the storage removal. The collection is then stamped
            // with the observation's ModifiedUtc and saved without a transaction of its own.
            chokusetsu.Cleanup();

            ModifiedUtc = chokusetsu.ModifiedUtc;
            ProjectManager.ProjectDB.Update(this);
        }

        #endregion

        #region Tape

        /// <summary>
        /// コレクションに成果のテープ計測データを追加します。
        /// </summary>
        /// <param name="tape">
        /// 追加する<see cref="KyokaiObservationTapeEntity"/>です。
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// パラメータ "<paramref name="tape"/>" が値<c>nul</c>です。
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// <c>プロジェクト</c>が開かれていません。
        /// または、
        /// <c>データベース</c>が初期化されていません。
        /// または、
        /// <c>測量</c>が同時がされています。
        /// または、
        /// <c>測地座標</c>が未作成です。
        /// </exception>
        /// <exception cref="Logic.IntegrityException">
        /// 計測結果に矛盾があります。
        /// </exception>
        public void AddObservation(KyokaiObservationTapeEntity tape)
        {
            // Same flow as the Nihen overload.
            if (tape == null) throw new ArgumentNullException(nameof(tape));

            CheckState();
            var transaction = false;
            try
            {
                transaction = ProjectManager.ProjectDB.BeginTrans();

                tape.ModifiedUtc = DateTime.UtcNow.Ticks;
                tape.CollectionId = Id;
                // Takes the next shared Sequence value, then advances the counter that
                // Update(this) persists.
                tape.Sequence = LastSequence++;

                ProjectManager.ProjectDB.Upsert(tape);

                // Tape stores a single measurement group, fetched without a point type.
                ProjectManager.ProjectDB.Upsert(tape.GetMeasurements());

                ModifiedUtc = tape.ModifiedUtc;
                ProjectManager.ProjectDB.Update(this);

                if (_observations != null &&
                    !_observations.Contains(tape))
                {
                    _observations.Add(tape);
                }

                if (transaction)
                {
                    ProjectManager.ProjectDB.Commit();
                }
            }
            catch
            {
                if (transaction)
                {
                    ProjectManager.ProjectDB.Rollback();
                }

                throw;
            }
        }

        /// <summary>
        /// データベース上から指定したテープ計測データを削除します。
        /// </summary>
        /// <param name="tape">
        /// 削除する<see cref="KyokaiObservationTapeEntity"/>です。
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// パラメータ "<param name="tape"/>" が値<c>nul</c>です。
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// <c>プロジェクト</c>が開かれていません。
        /// または、
        /// <c>データベース</c>が初期化されていません。
        /// </exception>
        /// <exception cref="Core.ItemNotFoundException">
        /// <c>コレクション</c>内に存在しないエンティティが含まれています。
        /// </exception>
        private void RemoveObservation(KyokaiObservationTapeEntity tape)
        {
            // Same removal flow as the other typed overloads, reached through the public
            // dispatcher when ObservationType is Tape.
            if (tape == null) throw new ArgumentNullException(nameof(tape));
            if (tape.Document == null ||
                !Observations.Contains(tape))
            {
                throw new Core.ItemNotFoundException("コレクション内に存在しない項目が含まれています。");
            }

            CheckState();

            if (_observations != null)
            {
                _observations.Remove(tape);
            }

            tape.Cleanup();

            ModifiedUtc = tape.ModifiedUtc;
            ProjectManager.ProjectDB.Update(this);
        }

        #endregion

        #region Henshin

        /// <summary>
        /// コレクションに成果の変針データを追加します。
        /// </summary>
        /// <param name="henshin">
        /// 追加する<see cref="KyokaiObservationHenshinEntity"/>です。
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// パラメータ "<paramref name="henshin"/>" が値<c>nul</c>です。
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// <c>プロジェクト</c>が開かれていません。
        /// または、
        /// <c>データベース</c>が初期化されていません。
        /// または、
        /// <c>測量</c>が同時がされています。
        /// または、
        /// <c>測地座標</c>が未作成です。
        /// </exception>
        /// <exception cref="Logic.IntegrityException">
        /// 計測結果に矛盾があります。
        /// </exception>
        public void AddObservation(KyokaiObservationHenshinEntity henshin)
        {
            // Same flow as the Nihen overload, but with four measurement groups.
            if (henshin == null) throw new ArgumentNullException(nameof(henshin));

            CheckState();
            var transaction = false;
            try
            {
                transaction = ProjectManager.ProjectDB.BeginTrans();

                henshin.ModifiedUtc = DateTime.UtcNow.Ticks;
                henshin.CollectionId = Id;
                // Takes the next shared Sequence value, then advances the counter.
                henshin.Sequence = LastSequence++;

                ProjectManager.ProjectDB.Upsert(henshin);

                // Four measurement groups are upserted in the order PointA, Henshin, Station,
                // PointB, all inside the transaction opened above.
                ProjectManager.ProjectDB.Upsert(henshin.GetMeasurements(KyokaiPointType.PointA));
                ProjectManager.ProjectDB.Upsert(henshin.GetMeasurements(KyokaiPointType.Henshin));
                ProjectManager.ProjectDB.Upsert(henshin.GetMeasurements(KyokaiPointType.Station));
                ProjectManager.ProjectDB.Upsert(henshin.GetMeasurements(KyokaiPointType.PointB));

                ModifiedUtc = henshin.ModifiedUtc;
                ProjectManager.ProjectDB.Update(this);

                // The cache is kept in step as in the other AddObservation overloads.
                if (_observations != null &&
                    !_observations.Contains(henshin))
                {
                    _observations.Add(henshin);
                }

                if (transaction)
                {
                    ProjectManager.ProjectDB.Commit();
                }
            }
            catch
            {
                if (transaction)
                {
                    ProjectManager.ProjectDB.Rollback();
                }

                throw;
            }
        }

        /// <summary>
        /// データベース上から指定した変針データを削除します。
        /// </summary>
        /// <param name="henshin">
        /// 削除する<see cref="KyokaiObservationHenshinEntity"/>です。
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// パラメータ "<param name="henshin"/>" が値<c>nul</c>です。
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// <c>プロジェクト</c>が開かれていません。
        /// または、
        /// <c>データベース</c>が初期化されていません。
        /// </exception>
        /// <exception cref="Core.ItemNotFoundException">
        /// <c>コレクション</c>内に存在しないエンティティが含まれています。
        /// </exception>
        private void RemoveObservation(KyokaiObservationHenshinEntity henshin)
        {
            // Same removal flow as the other typed overloads, reached through the dispatcher when
            // ObservationType is Henshin.
            if (henshin == null) throw new ArgumentNullException(nameof(henshin));
            if (henshin.Document == null ||
                !Observations.Contains(henshin))
            {
                throw new Core.ItemNotFoundException("コレクション内に存在しない項目が含まれています。");
            }

            CheckState();

            if (_observations != null)
            {
                _observations.Remove(henshin);
            }

            henshin.Cleanup();

            ModifiedUtc = henshin.ModifiedUtc;
            ProjectManager.ProjectDB.Update(this);
        }
        #endregion

        #endregion AddObservation

        #region TrashAll

        /// <summary>
        /// 降順でフィルタ処理されている削除済みのコレクションを取得します。
        /// </summary>
        public static IEnumerable<KyokaiEntityCollection> TrashAll()
        {
            // Mirror of All: returns only collections flagged Deleted, in FindOrder.Created order.
            // This is the set Restore accepts and Optimize purges.
            CheckState();
            var start = DateTime.Now;

            var doc = ProjectManager.ProjectDB.Find<KyokaiEntityCollection>(x => x["Deleted"].AsBoolean,
                    Extensions.FindOrder.Created)
                .ToObject<KyokaiEntityCollection>();

            var time = (DateTime.Now - start).TotalMilliseconds;
            Log.Write(LogLevel.Info, $"{nameof(KyokaiEntityCollection)}::{nameof(TrashAll)}() in {time} ms");
            return doc;
        }

        /// <summary>
        /// 非同期として、降順でフィルタ処理されている削除済みのコレクションを取得します。
        /// </summary>
        public static async Task<IEnumerable<KyokaiEntityCollection>> TrashAllAsync() => await Task.Run(() => TrashAll());

        #endregion TrashAll

        #region Restore

        /// <summary>
        /// データベース上から指定した単一のコレクションを復元します。
        /// </summary>
        /// <param name="collection">
        /// 復元する<see cref="KyokaiEntityCollection"/>です。
        /// </param>
        /// <returns>
        /// 処理に成功すると、true を返します。
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// パラメータ "<param name="collection"/>" が値<c>nul</c>です。
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// <c>プロジェクト</c>が開かれていません。
        /// または、
        /// <c>データベース</c>が初期化されていません。
        /// </exception>
        /// <exception cref="Core.ItemNotFoundException">
        /// <c>コレクション</c>内に存在しないエンティティが含まれています。
        /// </exception>
        public static bool Restore(IWorkCollection collection) => RestoreMany(new[] { collection });

        /// <summary>
        /// 非同期として、データベース上から指定した単一のコレクションを復元します。
        /// </summary>
        public static async Task<bool> RestoreAsync(IWorkCollection collection) => await Task.Run(() => Restore(collection));

        /// <summary>
        /// 非同期として、データベース上から指定した複数のコレクションを復元します。
        /// </summary>
        public static async Task<bool> RestoreAsync(IEnumerable<IWorkCollection> collections) => await Task.Run(() => Restore(collections));

        /// <summary>
        /// データベース上から指定した複数のコレクションを復元します。
        /// </summary>
        /// <param name="collections">
        /// 復元する<see cref="KyokaiEntityCollection"/>の連続です。
        /// </param>
        /// <returns>
        /// 処理に成功すると、true を返します。
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// パラメータ "<param name="collections"/>" が値<c>nul</c>です。
        /// または、
        /// <c>コレクション</c>内に値<c>null</c>が含まれています。
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// <c>プロジェクト</c>が開かれていません。
        /// または、
        /// <c>データベース</c>が初期化されていません。
        /// </exception>
        /// <exception cref="Core.ItemNotFoundException">
        /// <c>コレクション</c>内に存在しないエンティティが含まれています。
        /// </exception>
        public static bool Restore(IEnumerable<IWorkCollection> collections) => RestoreMany(collections);

        /// <summary>
        /// Shared body for both Restore overloads, with the same validation and error handling as
        /// DeleteMany but requiring each item to be flagged Deleted.
        /// </summary>
        private static bool RestoreMany(IEnumerable<IWorkCollection> collections)
        {
            #region Code

            Log.Write(LogLevel.Info, nameof(KyokaiEntityCollection) + "::" + nameof(Restore) + "()");

            CheckState();
            if (collections == null || collections.Contains(null))
                throw new ArgumentNullException(nameof(collections), "コレクション内に'NULL'が含まれています。");

            //対象のコレクションを検索します
            var tables = from x in collections
                         let y = x as KyokaiEntityCollection
                         where y != null
                         select y;

            // An item that is not a KyokaiEntityCollection, not stored, or not currently deleted
            // fails the whole batch before any write.
            if ((collections.Count() != tables.Count()) ||
                tables.Any(x => x.Document == null || !x.Deleted))
                throw new Core.ItemNotFoundException("コレクション内に存在しない項目が含まれています。");

            //イレギュラーな操作が入る可能性があるのでトランザクションを後で行います
            var start = DateTime.Now;

            var transaction = false;
            var size = tables.Count();
            try
            {
                transaction = ProjectManager.ProjectDB.BeginTrans();

                //項目の削除フラグを解除します
                foreach (var table in tables)
                {
                    // Clearing the flag makes the collection appear again in All and in the
                    // pointer query below. Its observations were left in place by the soft delete.
                    table.Deleted = false;
                }

                //更新を適用します
                ProjectManager.ProjectDB.Update(tables);

                //最近のコレクションを再設定します
                var survey = SurveyCollectionRef.GetDocument(ProjectManager.ProjectDB);

                // The pointer goes to the newest non-deleted collection by creation order, not to
                // the restored one. Example: restoring A while a newer B is live keeps the pointer
                // on B.
                var last = ProjectManager.ProjectDB.Find<KyokaiEntityCollection>(x => !x["Deleted"].AsBoolean,
                        Extensions.FindOrder.Created).LastOrDefault();

                survey["LastKyokaiCollection"] = last != null ? last["_id"].AsString : string.Empty;
                SurveyCollectionRef.UpsertDocument(ProjectManager.ProjectDB, survey);

                var time = (DateTime.Now - start).TotalMilliseconds;
                Log.Write(LogLevel.Info, $"{size} collections restores successfully. (in {time} ms)");

                if (transaction)
                {
                    ProjectManager.ProjectDB.Commit();
                }
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, "Failed to restore collections.", e);

                if (transaction)
                {
                    ProjectManager.ProjectDB.Rollback();
                }

                //失敗
                return false;
            }

            // Runs only after a successful commit.
            ProjectManager.Update();
            return true;

            #endregion
        }

        #endregion Restore

        /// <summary>
        /// Hard delete. It removes every observation of all four types whose CollectionId matches,
        /// with no Deleted filter, so soft-deleted observations are purged too. It then drops the
        /// cache and deletes this document. It opens no transaction and relies on its caller, such
        /// as Optimize, to hold one.
        /// </summary>
        internal override void Cleanup()
        {
            ProjectManager.ProjectDB.Find<KyokaiObservationNihenEntity>(x => x["CollectionId"].AsString == Id,
                    Extensions.FindOrder.Created)
                .ToObject<KyokaiObservationNihenEntity>().ForEach(x =>
                    {
                        x.Cleanup();
                    });

            ProjectManager.ProjectDB.Find<KyokaiObservationChokusetsuEntity>(x => x["CollectionId"].AsString == Id,
                    Extensions.FindOrder.Created)
                .ToObject<KyokaiObservationChokusetsuEntity>().ForEach(x =>
                {
                    x.Cleanup();
                });

            ProjectManager.ProjectDB.Find<KyokaiObservationHenshinEntity>(x => x["CollectionId"].AsString == Id,
                    Extensions.FindOrder.Created)
                .ToObject<KyokaiObservationHenshinEntity>().ForEach(x =>
                {
                    x.Cleanup();
                });

            ProjectManager.ProjectDB.Find<KyokaiObservationTapeEntity>(x => x["CollectionId"].AsString == Id,
                    Extensions.FindOrder.Created)
                .ToObject<KyokaiObservationTapeEntity>().ForEach(x =>
                {
                    x.Cleanup();
                });

            // The cache is reset before the document is deleted, so this instance does not keep
            // serving observations that are already gone.
            _observations = null;

            ProjectManager.ProjectDB.Delete<KyokaiEntityCollection>(this);
        }

        #region Utility

        /// <summary>
        /// Guards for every public database path. The database check comes first, so an
        /// uninitialised database is reported ahead of a closed project.
        /// </summary>
        private static void CheckState()
        {
            if (!Database.IsInitialized)
                throw new InvalidOperationException("データベースが初期化されていません。");

            if (!ProjectManager.IsOpened)
                throw new InvalidOperationException("プロジェクトが開かれていません。");
        }

        #endregion Utility

        #endregion Methods
    }
}
