/*
 * Persists and manages a collection of Tsuikai measurement records (TsuikaiEntity) in the project
 * database, together with its per-point-type observation conditions and an optional traverse
 * entity. Static members create, list, soft-delete into the trash, restore and purge collections,
 * and keep the project's reference document pointed at the newest live collection. Instance
 * members run one measurement session at a time: Start creates the Current record, Finish checks
 * whether it is complete and folds it back into the cached data list, and Resume reopens a
 * finished record. Delete, Reorder and Resume are refused while Current is set. Child records,
 * conditions and the traverse entity are loaded lazily and cached in fields, and most writes run
 * in a transaction that only the opening call commits or rolls back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using LiteDB;
using GARTEBEX.Core;
using GARTEBEX.DataStore.Computation.Survey.Tsuikai;
using GARTEBEX.Model.Raw;
using GARTEBEX.Model.Unit;

namespace GARTEBEX.DataStore.Entity.Survey.Tsuikai
{
    /// <inheritdoc />
    public sealed class TsuikaiEntityCollection : BaseEntity, IWorkCollection
    {
        /// <summary>
        /// 対回中に削除しようとしたときに送出する例外の文言。
        /// </summary>
        public const string NotAllowDeleteDuringTsuikai = "対回中にデータ削除したらあかんで。";

        /// <summary>
        /// 対回中に再開しようとしたときに送出する例外の文言。
        /// </summary>
        public const string NotAllowResumeDuringTsuikai = "対回中に再開したらあかんで。";

        /// <summary>
        /// 対回中に並び替えしようとしたときに送出する例外の文言。
        /// </summary>
        public const string NotAllowReorderDuringTsuikai = "対回中に並び替えしたらあかんで。";
        
        /// <summary>
        /// Soft-delete flag for the collection: All and Last-tracking skip collections where it is
        /// true, TrashAll lists them, RestoreMany clears it, and Optimize physically removes them
        /// through Cleanup.
        /// </summary>
        [Indexes]
        internal bool Deleted { get; set; }

        /// <inheritdoc />
        public string Label { get; private set;}

        /// <inheritdoc />
        public int Index { get; private set; }

        /// <summary>
        /// Stored integer form of the station-assign setting; StationAssign casts it back to
        /// TsuikaiStationAssign, and Mapping and Unmapping persist it under this property name.
        /// </summary>
        internal int ManagedStationAssign { get; set; }

        /// <summary>
        /// 参照の公開設定
        /// </summary>
        public bool IsPublic { get; private set; }

        /// <summary>
        /// 器械点の認識を取得する。
        /// </summary>
        public TsuikaiStationAssign StationAssign => (TsuikaiStationAssign)ManagedStationAssign;

        /// <summary>
        /// Lazily loaded cache of every record document in this collection, soft-deleted ones
        /// included, but never the record held in Current; null means "reload on the next Data
        /// access", which Reorder relies on.
        /// </summary>
        private IList<TsuikaiEntity> _data;

        /// <summary>
        /// 管理しているデータ。
        /// </summary>
        public IEnumerable<TsuikaiEntity> Data
        {
            // Each call returns a fresh list filtered to non-deleted records, so callers can
            // enumerate it while the cache is being changed, but the records themselves are the
            // shared cached instances.
            get
            {
                // Throws before any database access when the database is not initialized or no
                // project is open.
                CheckState();
                
                // The database query runs only once per cache lifetime; NewCollection sets an
                // empty list so a brand-new collection never queries.
                if (_data == null)
                {
                    // Records are matched by their CollectionId field and sorted by Sequence, so
                    // the cache order is the user-visible order that Start, Reorder and
                    // ReorderAllData renumber.
                    _data = ProjectManager.ProjectDB.Find<TsuikaiEntity>(x => x["CollectionId"].AsString == this.Id, Extensions.FindOrder.Created)
                        .OrderBy(x => x["Sequence"].AsInt32).ToObject<TsuikaiEntity>();

                    // The in-progress record is kept out of the cache so it never appears in Data
                    // until Finish adds it back.
                    if (Current != null && _data.Contains(Current))
                    {
                        _data.Remove(Current);
                    }

                    // A record with no station, or a station but no backsight, cannot be used, so
                    // any such record still marked live is soft-deleted here on load.
                    var deletingList = _data.Where(x => !x.Deleted && (x.Station == null || x.Station != null && x.Backsight == null));
                    if (deletingList.Any())
                    {
                        foreach (var data in deletingList)
                        {
                            data.Deleted = true;
                        }
                        ProjectManager.ProjectDB.Update(deletingList);
                    }
                }
                // Soft-deleted entries stay in the cache (Cleanup needs them) but are hidden from
                // callers.
                return _data.Where(x => !x.Deleted).ToList();
            }
        }
        
        /// <summary>
        /// 器械点情報を管理しているインスタンス。
        /// </summary>
        public TsuikaiTraverseEntity TraverseInfo
        {
            // Lazily loads the traverse entity referenced by TraverseId; the result stays null
            // when no document is found, for example while TraverseId is still empty.
            get
            {
                CheckState();
                if (_traverseInfo == null)
                {
                    // The raw document is wrapped by assigning Document, the same way Last and All
                    // materialize collections.
                    var doc = ProjectManager.ProjectDB.FindById<TsuikaiTraverseEntity>(this.TraverseId);
                    this._traverseInfo = doc != null ? new TsuikaiTraverseEntity { Document = doc } : null;
                }

                return _traverseInfo;
            }
        }

        /// <summary>
        /// Id of the saved traverse entity; set only by Traverse when calcOnly is false, and
        /// persisted through Mapping and Unmapping.
        /// </summary>
        private string TraverseId { get; set; } = string.Empty;

        private TsuikaiTraverseEntity _traverseInfo;

        /// <summary>
        /// Cache for Conditions; loaded once and cleared only by Cleanup, so condition documents
        /// added later by other code are not seen by this instance.
        /// </summary>
        private IList<TsuikaiCondition> _conditions;
        
        /// <summary>
        /// 測点の条件リストを取得する。
        /// </summary>
        public IEnumerable<TsuikaiCondition> Conditions
        {
            // Conditions are read from TsuikaiConditionEntity documents whose ReferenceId equals
            // this collection's Id, which is how NewCollection links them.
            get
            {
                CheckState();
                if (_conditions == null)
                {
                    // Each stored integer is cast straight back to its enum, so the enum values
                    // must keep their stored numbers.
                    _conditions = ProjectManager.ProjectDB.Find<TsuikaiConditionEntity>(x => x["ReferenceId"].AsString == this.Id, Extensions.FindOrder.Created)
                        .Select(x => new TsuikaiCondition
                        {
                            PointType = (TsuikaiPointType)x["ManagedPointType"].AsInt32,
                            HorizontalCount = (TsuikaiCount)x["ManagedHorizontalCount"].AsInt32,
                            VerticalCount = (TsuikaiCount)x["ManagedVerticalCount"].AsInt32,
                            DistanceCount = (TsuikaiCount)x["ManagedDistanceCount"].AsInt32,
                        }).ToList();
                }
                // Finish uses this list to look up the condition for each observed point type;
                // AdjustmentAngle2L uses it for the maximum horizontal count.
                return _conditions;
            }
        }

        /// <summary>
        /// 対回を行っている現在の測定情報。
        /// </summary>
        public TsuikaiEntity Current { get; private set; }
        
        /// <summary>
        /// 1回
        ///
        /// 対象観測をしてない場合、0。←補正対象外
        /// </summary>
        public Angle AdjustmentAngle1r => new Angle(0);

        /// <summary>
        /// 2倒
        ///
        /// 以下全て -0°4′30″。  
        /// 規程外：対象観測無し、または対象観測1回、かつ観測回数3回以上。
        /// </summary>
        public Angle AdjustmentAngle2L => Conditions.Max(x => x.HorizontalCount) > TsuikaiCount.Two ? Angle.Revert(AngleUnitType.Second, 60 * 4) : Angle.Revert(AngleUnitType.Second, 60 * 4 + 30);

        /// <summary>
        /// 3回
        ///
        /// 以下全て 120°。  
        /// 規程外：対象観測が無い場合で1回 - (-0°5′00″)
        /// </summary>
        public Angle AdjustmentAngle3r => Angle.Revert(AngleUnitType.Degree, 120);

        /// <summary>
        /// エクスポート可能かどうかを取得する。
        /// </summary>
        public bool CanExport => Data.Any();

        /// <summary>
        /// Private so that instances come only from NewCollection or from materializing stored
        /// documents.
        /// </summary>
        private TsuikaiEntityCollection()
        {
        }
        
        /// <summary>
        /// 新規コレクションを作る。
        /// </summary>
        /// <param name="stationAssign">器械点の認識の種類。</param>
        /// <param name="conditionCollection">条件。</param>
        /// <param name="isPublic">公開設定。</param>
        /// <param name="label">ラベル。</param>
        public static TsuikaiEntityCollection NewCollection(TsuikaiConditionCollection conditionCollection, bool isPublic = false,
            TsuikaiStationAssign stationAssign = TsuikaiStationAssign.FirstSurveyedPoint, string label = "")
        {
            // Creates the collection, its condition documents and the reference-document update in
            // one transaction, so a failure part way leaves none of them behind; the exception is
            // rethrown rather than turned into a false result.
            CheckState();
            
            var inTrans = false;
            try
            {
                // BeginTrans reports whether this call opened the transaction; only then does this
                // method commit or roll back, which lets it run inside a caller's transaction.
                inTrans = ProjectManager.ProjectDB.BeginTrans();

                // The reference document is read before the insert so the new collection's Id can
                // be stored in it as the most recent collection.
                var refDoc = SurveyCollectionRef.GetDocument(ProjectManager.ProjectDB);
                // Index comes from the project's counter, so each new collection takes the next
                // number; a null label is stored as an empty string.
                var collection = new TsuikaiEntityCollection
                {
                    ManagedStationAssign = (int)stationAssign,
                    Label = label ?? string.Empty,
                    Index = ProjectManager.Current.IncrementIndex(),
                    IsPublic = isPublic,
                };
                ProjectManager.ProjectDB.Insert(collection);

                // A null condition set is allowed and leaves the collection with no conditions, in
                // which case Finish's condition lookup and AdjustmentAngle2L would throw once they
                // are reached.
                if (conditionCollection != null)
                {
                    var conditions = conditionCollection.Conditions.Select(x => new TsuikaiConditionEntity(collection, x)).ToList();
                    ProjectManager.ProjectDB.Insert(conditions);
                }

                // Marks the data cache as loaded and empty, so Data does not query the database
                // for a collection that cannot yet have records.
                collection._data = new List<TsuikaiEntity>();

                ProjectManager.Update();
                // Last reads this key to reopen the most recently created collection.
                refDoc["LastTsuikaiCollection"] = collection.Id;
                SurveyCollectionRef.UpsertDocument(ProjectManager.ProjectDB, refDoc);

                if (inTrans) ProjectManager.ProjectDB.Commit();
                return collection;
            }
            catch
            {
                if (inTrans) ProjectManager.ProjectDB.Rollback();
                throw;
            }
        }
        
        /// <summary>
        /// インスタンスを破棄する。
        /// </summary>
        ~TsuikaiEntityCollection()
        {
            // Only empties the cached lists; no database document is touched.
            _data?.Clear();
            _conditions?.Clear();
        }

        /// <inheritdoc />
        protected override void Mapping(DocumentValueCollection collection)
        {
            // Each value is read under the property's own name, so renaming one of these
            // properties changes the stored key and old documents would no longer map.
            ManagedStationAssign = collection.GetInt(nameof(ManagedStationAssign));
            Label = collection.GetString(nameof(Label));
            Index = collection.GetInt(nameof(Index));
            Deleted = collection.GetBoolean(nameof(Deleted));
            TraverseId = collection.GetString(nameof(TraverseId));
            IsPublic = collection.GetBoolean(nameof(IsPublic));
        }

        /// <inheritdoc />
        protected override DocumentValueCollection Unmapping()
        {
            // Data, Conditions, Current and the traverse entity are not written here; they live in
            // their own documents linked by Id.
            var collection = new DocumentValueCollection();
            collection.SetInt(nameof(ManagedStationAssign), ManagedStationAssign);
            collection.SetString(nameof(Label), Label);
            collection.SetInt(nameof(Index), Index);
            collection.SetBoolean(nameof(Deleted), Deleted);
            collection.SetString(nameof(TraverseId), TraverseId);
            collection.SetBoolean(nameof(IsPublic), IsPublic);
            return collection;
        }
        
        /// <summary>
        /// コレクション内のデータを整理する。
        /// </summary>
        /// <returns>整理に成功した場合はtrue。失敗していた場合はfalse。</returns>
        internal static bool Optimize()
        {
            // Permanently removes every soft-deleted collection and its children; failures are
            // logged and reported as false instead of being thrown.
            Log.Write(LogLevel.Info, nameof(TsuikaiEntityCollection) + "::" + nameof(Optimize) + "()");
            CheckState();

            var t0 = DateTime.Now;
            var inTrans = false;
            try
            {
                inTrans = ProjectManager.ProjectDB.BeginTrans();
                // Only collections whose Deleted flag is set are loaded, and each one's Cleanup
                // deletes its conditions, records and own document inside this single transaction.
                ProjectManager.ProjectDB.Find<TsuikaiEntityCollection>(x => x["Deleted"].AsBoolean, Extensions.FindOrder.Created)
                    .ToObject<TsuikaiEntityCollection>().ForEach(x => x.Cleanup());

                var t1 = (DateTime.Now - t0).TotalMilliseconds;
                Log.Write(LogLevel.Info, $"Optimize successfully. (in {t1} ms)");
                if (inTrans) ProjectManager.ProjectDB.Commit();
            }
            catch (Exception ex)
            {
                Log.Write(LogLevel.Error, $"Failed to optimize.", ex);
                if (inTrans) ProjectManager.ProjectDB.Rollback();
                return false;
            }

            return true;
        }

        /// <summary>
        /// コレクション内の登録されているデータをすべて読み込む。
        /// </summary>
        /// <returns>`TsuikaiEntityCollection`の列挙を返す。</returns>
        public static IEnumerable<TsuikaiEntityCollection> All()
        {
            // Returns only live collections, in creation order; the elapsed time is logged in
            // milliseconds.
            CheckState();
            var t0 = DateTime.Now;
            var list = ProjectManager.ProjectDB.Find<TsuikaiEntityCollection>(x => !x["Deleted"].AsBoolean, Extensions.FindOrder.Created).ToObject<TsuikaiEntityCollection>();
            var t1 = (DateTime.Now - t0).TotalMilliseconds;
            Log.Write(LogLevel.Info, $"{nameof(TsuikaiEntityCollection)}::{nameof(All)}() in {t1} ms");

            return list;
        }

        /// <summary>
        /// コレクション内の登録されているデータをすべて読み込む。
        /// </summary>
        /// <returns>`TsuikaiEntityCollection`の列挙を返すタスク。</returns>
        public static async Task<IEnumerable<TsuikaiEntityCollection>> AllAsync()
        {
            // Runs the synchronous query on the thread pool; exceptions from All surface when the
            // task is awaited.
            return await Task.Run(() => All());
        }

        /// <summary>
        /// 最後にアクセスしたプロジェクトのコレクションを読み込む。
        /// </summary>
        /// <returns></returns>
        public static TsuikaiEntityCollection Last()
        {
            CheckState();
            
            var t0 = DateTime.Now;
            // Looks up the collection Id saved under LastTsuikaiCollection; an empty or missing
            // Id, or an Id with no document, yields null.
            var refDoc = SurveyCollectionRef.GetDocument(ProjectManager.ProjectDB);
            BsonDocument doc = null;
            var id = (string)refDoc["LastTsuikaiCollection"];
            if (!string.IsNullOrEmpty(id))
            {
                doc = ProjectManager.ProjectDB.FindById<TsuikaiEntityCollection>(id);
            }
            var t1 = (DateTime.Now - t0).TotalMilliseconds;
            Log.Write(LogLevel.Info, $"{nameof(TsuikaiEntityCollection)}::{nameof(Last)}() in {t1} ms");

            return doc != null ? new TsuikaiEntityCollection { Document = doc } : null;
        }

        /// <summary>
        /// 最後にアクセスしたプロジェクトのコレクションを読み込む。
        /// </summary>
        /// <returns>`TsuikaiEntityCollection`の列挙を返すタスク。</returns>
        public static async Task<TsuikaiEntityCollection> LastAsync()
        {
            // Runs Last on the thread pool.
            return await Task.Run(() => Last());
        }

        /// <summary>
        /// コレクション内のデータを削除する。
        /// </summary>
        /// <param name="collection">対象のコレクション。</param>
        /// <returns>削除に成功した場合はtrue。失敗していた場合はfalse。</returns>
        public static bool Delete(IWorkCollection collection)
        {
            // Wraps the single collection in a one-element array so single and bulk deletes share
            // the same checks and logging.
            return DeleteMany(new[] { collection });
        }
        
        /// <summary>
        /// コレクション内のデータを削除する。
        /// </summary>
        /// <param name="collection">対象のコレクション。</param>
        /// <returns>削除に成功した場合はtrue。失敗していた場合はfalse。</returns>
        public static async Task<bool> DeleteAsync(IWorkCollection collection)
        {
            // Runs Delete on the thread pool.
            return await Task.Run(() => Delete(collection));
        }

        /// <summary>
        /// コレクション内のデータを削除する。
        /// </summary>
        /// <param name="collections">対象のコレクション。</param>
        /// <returns>削除に成功した場合はtrue。失敗していた場合はfalse。</returns>
        public static bool Delete(IEnumerable<IWorkCollection> collections)
        {
            // Same path as the single-item overload.
            return DeleteMany(collections);
        }

        /// <summary>
        /// コレクション内のデータを削除する。
        /// </summary>
        /// <param name="collections">対象のコレクション。</param>
        /// <returns>削除に成功した場合はtrue。失敗していた場合はfalse。</returns>
        public static async Task<bool> DeleteAsync(IEnumerable<IWorkCollection> collections)
        {
            // Runs the bulk Delete on the thread pool.
            return await Task.Run(() => Delete(collections));
        }

        /// <summary>
        /// Soft-deletes collections by setting Deleted; the documents stay in the database until
        /// Optimize runs, and RestoreMany can undo it.
        /// </summary>
        private static bool DeleteMany(IEnumerable<IWorkCollection> collections)
        {
            Log.Write(LogLevel.Info, $"{nameof(TsuikaiEntityCollection)}::{nameof(Delete)}()");
            CheckState();

            // A null list or any null item is rejected before any work, with an exception instead
            // of a false result.
            if (collections == null || collections.Contains(null))
            {
                throw new ArgumentNullException(nameof(collections), $@"コレクション内に'NULL'が含まれています。");
            }

            // Items that are not TsuikaiEntityCollection are dropped here, so a count mismatch on
            // the next line means the input held another collection type.
            var castedCollections = collections.Select(x => x as TsuikaiEntityCollection).Where(x => x != null);
            // Every item must also be stored and not already deleted; for example, passing one
            // live and one trashed collection throws ItemNotFoundException without changing
            // either.
            if (collections.Count() != castedCollections.Count() || castedCollections.Any(x => x.Document == null || x.Deleted))
            {
                throw new ItemNotFoundException($@"コレクション内に存在しない項目が含まれています。");
            }

            var t0 = DateTime.Now;
            var inTrans = false;
            var lCount = castedCollections.Count();

            try
            {
                inTrans = ProjectManager.ProjectDB.BeginTrans();
                foreach (var collection in castedCollections)
                {
                    collection.Deleted = true;
                }
                // All flags are written in one Update call inside the transaction.
                ProjectManager.ProjectDB.Update(castedCollections);

                var refDoc = SurveyCollectionRef.GetDocument(ProjectManager.ProjectDB);
                // After the delete, the most recently created live collection becomes the new
                // "last" one; if none remain, an empty string is stored so Last returns null.
                var last = ProjectManager.ProjectDB.Find<TsuikaiEntityCollection>(x => !x["Deleted"].AsBoolean, Extensions.FindOrder.Created).LastOrDefault();
                refDoc["LastTsuikaiCollection"] = last != null ? last["_id"].AsString : string.Empty;
                SurveyCollectionRef.UpsertDocument(ProjectManager.ProjectDB, refDoc);

                var t1 = (DateTime.Now - t0).TotalMilliseconds;
                Log.Write(LogLevel.Info, $"{lCount} collections removed successfully. (in {t1} ms)");
                if (inTrans) ProjectManager.ProjectDB.Commit();
            }
            catch (Exception ex)
            {
                Log.Write(LogLevel.Error, $"Failed to remove collections.", ex);
                if (inTrans) ProjectManager.ProjectDB.Rollback();
                // Database failures are logged and reported as false; the transaction is rolled
                // back only if this call opened it.
                return false;
            }

            // Runs only after a successful commit, so a failed delete does not update the project.
            ProjectManager.Update();
            return true;
        }

        /// <summary>
        /// ラベルを設定する。
        /// </summary>
        /// <param name="label"></param>
        public void SetLabel(string label)
        {
            // Refuses to rename a collection that has never been stored or has been removed from
            // the database.
            CheckState();
            if (Document == null)
            {
                throw new InvalidOperationException($@"対象のエンティティは既に削除されています。");
            }

            var inTrans = false;
            try
            {
                inTrans = ProjectManager.ProjectDB.BeginTrans();
                // A null label is stored as an empty string, matching NewCollection, and the
                // modification time is refreshed in UTC ticks.
                this.Label = label ?? string.Empty;
                this.ModifiedUtc = DateTime.UtcNow.Ticks;
                ProjectManager.ProjectDB.Update(this);
                if (inTrans) ProjectManager.ProjectDB.Commit();
            }
            catch
            {
                if (inTrans) ProjectManager.ProjectDB.Rollback();
                throw;
            }
        }

        /// <summary>
        /// 対回を開始する。
        /// </summary>
        /// <param name="surveyInfo">器械点情報。</param>
        /// <param name="autoDetect">自動認識情報。</param>
        public void Start(SurveyInfoEntity surveyInfo, TsuikaiAutoDetectEntity autoDetect = null)
        {
            // Begins a new record appended after the last visible record.
            CheckState();
            if (surveyInfo == null) throw new ArgumentNullException(nameof(surveyInfo));
            
            // Any session still open is closed first, so at most one record is ever in Current;
            // Finish runs in its own transaction before this one starts.
            Finish();

            var inTrans = false;
            try
            {
                inTrans = ProjectManager.ProjectDB.BeginTrans();

                var lastData = Data.LastOrDefault();
                // The new record's Sequence is one past the last visible record's, for example 4
                // becomes 5, or 0 for an empty collection.
                var sequence = lastData == null ? 0 : lastData.Sequence+1;
                // Current is inserted into the database but stays out of the data cache until
                // Finish adds it.
                Current = new TsuikaiEntity(sequence, surveyInfo, autoDetect) { CollectionId = Id };
                ProjectManager.ProjectDB.Insert(Current);
                // The auto-detect information is upserted separately, since it is stored as its
                // own document.
                if (Current.AutoDetect != null)
                {
                    ProjectManager.ProjectDB.Upsert(Current.AutoDetect);
                }

                if (inTrans) ProjectManager.ProjectDB.Commit();
            }
            catch
            {
                if (inTrans) ProjectManager.ProjectDB.Rollback();
                throw;
            }
        }

        /// <summary>
        /// 対回を開始する。
        /// </summary>
        /// <param name="parent">インシュートする場合の、基点とする測定情報。</param>
        /// <param name="surveyInfo">器械点情報。</param>
        /// <param name="autoDetect">自動認識情報。</param>
        public void Start(TsuikaiEntity parent, SurveyInfoEntity surveyInfo, TsuikaiAutoDetectEntity autoDetect = null)
        {
            // Begins a new record placed immediately before parent in the sequence; a null parent
            // falls back to appending at the end.
            CheckState();
            if (surveyInfo == null) throw new ArgumentNullException(nameof(surveyInfo));
            if (parent == null)
            {
                Start(surveyInfo, autoDetect);
                return;
            }
            // The parent must still be stored and be one of this collection's visible records.
            if (parent.Document == null)
            {
                throw new ItemNotFoundException($@"対象のエンティティは既に削除されています。");
            }
            if (!Data.Contains(parent))
            {
                throw new ItemNotFoundException($@"コレクション内に存在しません。");
            }
            
            // Closes any open session before renumbering, so the closed record takes part in the
            // renumbering below.
            Finish();

            var inTrans = false;
            try
            {
                inTrans = ProjectManager.ProjectDB.BeginTrans();

                var index = 0;
                if (Data.Any())
                {
                    var count = 0;
                    var utc = DateTime.UtcNow.Ticks;
                    // Renumbers every visible record and reserves a gap in front of parent: with
                    // records A, B, C and parent B, A gets 0, index becomes 1, B gets 2 and C gets
                    // 3, so the new record takes 1.
                    foreach (var data in Data)
                    {
                        if (data == parent) index = count++;
                        data.ModifiedUtc = utc;
                        data.Sequence = count++;
                    }
                    // Data is read again here, but it returns the same cached instances that were
                    // just renumbered.
                    ProjectManager.ProjectDB.Update(Data);
                }

                Current = new TsuikaiEntity(index, surveyInfo, autoDetect) { CollectionId = Id };
                ProjectManager.ProjectDB.Insert(Current);
                if (Current.AutoDetect != null)
                {
                    ProjectManager.ProjectDB.Upsert(Current.AutoDetect);
                }

                if (inTrans) ProjectManager.ProjectDB.Commit();
            }
            catch
            {
                if (inTrans) ProjectManager.ProjectDB.Rollback();
                throw;
            }
        }
        
        /// <summary>
        /// 対回の測定情報を追加して終了する。
        /// </summary>
        public void Finish()
        {
            // Does nothing when no session is open, which is why Start can call it
            // unconditionally.
            if (Current == null) return;

            var inTrans = false;
            try
            {
                inTrans = ProjectManager.ProjectDB.BeginTrans();

                // Starts by assuming the record is complete; each failed check clears canField,
                // which decides whether the record stays suspended.
                var canField = true;
                
                // A record without a station or backsight is unusable and is soft-deleted
                // outright, so Data will no longer show it.
                if (Current.Station == null || Current.Backsight == null)
                {
                    canField = false;
                    Current.Deleted = true;
                }

                if (Current.Backsight != null)
                {
                    // The backsight must be measured as many rounds as the highest horizontal
                    // count required among the observed point types.
                    if (Current.Observations.Any())
                    {
                        // Starts from Half and keeps the larger count by integer value; for
                        // example, observations whose conditions are One and Two give Two, which
                        // requires rounds 2r and 2L on the backsight.
                        var maxCount = TsuikaiCount.Half;
                        foreach (var observed in Current.Observations)
                        {
                            // First throws when an observed point type has no condition, which
                            // aborts Finish and rolls back its transaction.
                            var condition = Conditions.First(x => x.PointType == observed.PointType);
                            maxCount = (TsuikaiCount)Math.Max((int)maxCount, (int)condition.HorizontalCount);
                        }

                        if (maxCount == TsuikaiCount.Half && !Current.Backsight.IsMeasured1r)
                        {
                            canField = false;
                        }
                        else
                        {
                            if (maxCount == TsuikaiCount.One && (!Current.Backsight.IsMeasured1r || !Current.Backsight.IsMeasured1L))
                            {
                                canField = false;
                            }
                            else if (maxCount == TsuikaiCount.Two && (!Current.Backsight.IsMeasured2r || !Current.Backsight.IsMeasured2L))
                            {
                                canField = false;
                            }
                            else if (maxCount == TsuikaiCount.Three && (!Current.Backsight.IsMeasured3r || !Current.Backsight.IsMeasured3L))
                            {
                                canField = false;
                            }
                        }
                    }
                    else
                    {
                        // With no observations, the backsight needs both 1r and 1L to count as
                        // complete.
                        if (!Current.Backsight.IsMeasured1r || (Current.Backsight.IsMeasured1r && !Current.Backsight.IsMeasured1L))
                        {
                            canField = false;
                        }
                    }
                }
                
                // Each observation must also have every round that its own flags require; the
                // first missing one ends the check.
                foreach (var observed in Current.Observations)
                {
                    if (observed.NeedMeasure1r && !observed.IsMeasured1r)
                    {
                        canField = false;
                        break;
                    }
                    // When 1L is required, both the 1r and 1L readings must be present.
                    if (observed.NeedMeasure1L)
                    {
                        if (!observed.IsMeasured1r || !observed.IsMeasured1L)
                        {
                            canField = false;
                            break;
                        }
                    }
                    if (observed.NeedMeasure2r)
                    {
                        if (!observed.IsMeasured2r || !observed.IsMeasured2L)
                        {
                            canField = false;
                            break;
                        }
                    }
                    if (observed.NeedMeasure3L)
                    {
                        if (!observed.IsMeasured3r || !observed.IsMeasured3L)
                        {
                            canField = false;
                            break;
                        }
                    }
                }

                // A complete record leaves the suspended state, and its modification time is
                // refreshed only when it was suspended before; an incomplete one is kept as
                // suspended so Resume can reopen it.
                if (canField)
                {
                    if (Current.Suspended) Current.ModifiedUtc = DateTime.UtcNow.Ticks;
                    Current.Suspended = false;
                }
                else
                {
                    Current.Suspended = true;
                }
                ProjectManager.ProjectDB.Update(Current);

                // The record rejoins the cache only when the cache is loaded, and the cache is
                // re-sorted by Sequence so a record inserted by Start(parent) lands in its place.
                if (_data != null)
                {
                    _data.Add(Current);
                    _data = _data.OrderBy(x => x.Sequence).ToList();
                }
                // Clearing Current is what re-enables Delete, Reorder and Resume.
                Current = null;

                this.ModifiedUtc = DateTime.UtcNow.Ticks;
                ProjectManager.ProjectDB.Update(this);

                if (inTrans) ProjectManager.ProjectDB.Commit();
            }
            catch
            {
                if (inTrans) ProjectManager.ProjectDB.Rollback();
                throw;
            }
        }

        /// <summary>
        /// 対象の測定情報を再開する。
        /// </summary>
        /// <param name="target">対象の測定情報。</param>
        public void Resume(TsuikaiEntity target)
        {
            // Only one session may be open, so resuming while another record is in Current is
            // refused.
            if (Current != null)
            {
                throw new InvalidOperationException(NotAllowResumeDuringTsuikai);
            }
            if (target == null) throw new ArgumentNullException(nameof(target));
            if (target.Deleted)
            {
                throw new ItemNotFoundException($@"対象のエンティティは既に削除されています。");
            }
            // The target must be a visible record of this collection; this check also ensures the
            // cache is loaded before the Remove below.
            if (!Data.Contains(target))
            {
                throw new InvalidOperationException($@"コレクション内に管理外の項目が含まれています。");
            }

            var inTrans = false;
            try
            {
                inTrans = ProjectManager.ProjectDB.BeginTrans();

                // ResumeIndex is raised by one each time the record is reopened, for example from
                // 0 to 1 on the first resume.
                target.ResumeIndex++;
                ProjectManager.ProjectDB.Update(target);
                
                Current = target;
                // The record leaves the cache while it is Current, matching how Data excludes
                // Current; Finish puts it back.
                _data.Remove(target);

                if (inTrans) ProjectManager.ProjectDB.Commit();
            }
            catch
            {
                if (inTrans) ProjectManager.ProjectDB.Rollback();
                throw;
            }
        }
        
        /// <summary>
        /// 対象の測定情報を並び替える。
        /// </summary>
        /// <param name="dataList">測定情報のリスト。</param>
        /// <exception cref="InvalidOperationException"></exception>
        public void Reorder(IEnumerable<TsuikaiEntity> dataList)
        {
            CheckState();
            
            // Renumbering is refused while a session is open, since Current is outside Data and
            // would not take part.
            if (Current != null)
            {
                throw new InvalidOperationException(NotAllowReorderDuringTsuikai);
            }
            if (dataList == null || dataList.Contains(null))
            {
                throw new ArgumentNullException(nameof(dataList), $@"コレクション内に'NULL'が含まれています。");
            }
            // Every item must be a visible record of this collection and the counts must match, so
            // the list must cover all records Data returns.
            if (dataList.Any(x => !Data.Contains(x)))
            {
                throw new InvalidOperationException($@"コレクション内に管理外の項目が含まれています。");
            }
            if (dataList.Count() != Data.Count())
            {
                throw new InvalidOperationException($@"コレクション内に存在しない項目が含まれています。");
            }

            var inTrans = false;
            try
            {
                inTrans = ProjectManager.ProjectDB.BeginTrans();

                var index = 0;
                var utc = DateTime.UtcNow.Ticks;
                // Sequence follows the order of dataList: the first item gets 0, the next 1, and
                // so on.
                foreach (var data in dataList)
                {
                    data.ModifiedUtc = utc;
                    data.Sequence = index++;
                }
                ProjectManager.ProjectDB.Update(dataList);
                // The cache is dropped so the next Data access reloads it sorted by the new
                // Sequence values.
                _data = null;
                
                if (inTrans) ProjectManager.ProjectDB.Commit();
            }
            catch
            {
                if (inTrans) ProjectManager.ProjectDB.Rollback();
                throw;
            }
        }
        
        /// <summary>
        /// 対象の測定情報を削除する。
        /// </summary>
        /// <param name="target">対象の測定情報。</param>
        public void Delete(TsuikaiEntity target)
        {
            // Soft-deletes one record and closes the gap it leaves in the numbering.
            CheckState();
            if (Current != null)
            {
                throw new InvalidOperationException(NotAllowDeleteDuringTsuikai);
            }
            if (target == null) throw new ArgumentNullException(nameof(target));
            if (target.Deleted)
            {
                throw new ItemNotFoundException($@"対象のエンティティは既に削除されています。");
            }
            if (!Data.Contains(target))
            {
                throw new ItemNotFoundException($@"コレクション内に存在しません。");
            }

            var inTrans = false;
            try
            {
                inTrans = ProjectManager.ProjectDB.BeginTrans();
                
                target.ModifiedUtc = DateTime.UtcNow.Ticks;
                target.Deleted = true;
                // Sequence -1 puts the deleted record before every live one if it is ever loaded
                // again.
                target.Sequence = -1;
                ProjectManager.ProjectDB.Update(target);

                if (this._data != null)
                {
                    _data.Remove(target);
                }
                
                // Renumbers the remaining records; for example sequences 0, 1, 2 with 1 deleted
                // become 0, 1.
                ReorderAllData();

                // The collection's own modification time is refreshed as well, in the same
                // transaction.
                this.ModifiedUtc = DateTime.UtcNow.Ticks;
                ProjectManager.ProjectDB.Update(this);
                
                if (inTrans) ProjectManager.ProjectDB.Commit();
            }
            catch
            {
                if (inTrans) ProjectManager.ProjectDB.Rollback();
                throw;
            }
        }

        /// <summary>
        /// 始点・終点から楕円体を使った逆トラバースを行い、調整後の点を取得する。
        /// </summary>
        /// <returns></returns>
        public TsuikaiTraverseResult Traverse(TsuikaiTraverseEntity traverse, bool calcOnly = true)
        {
            // All three points are required; the exception message names the three checks.
            if (traverse == null) throw new ArgumentNullException(nameof(traverse));
            if (!traverse.HasStartPoint || !traverse.HasEndPoint || !traverse.HasBacksightPoint)
            {
                throw new InvalidOperationException($@"!{nameof(traverse)}.{nameof(traverse.HasStartPoint)} || " +
                                                    $@"!{nameof(traverse)}.{nameof(traverse.HasEndPoint)} || " +
                                                    $@"!{nameof(traverse)}.{nameof(traverse.HasBacksightPoint)}");
            }

            // The calculation always runs first; with calcOnly true nothing is saved and no
            // transaction is opened.
            var results = TsuikaiTraverseCalculator.Traverse(this, traverse);
            if (calcOnly)
            {
                return results;
            }

            var inTrans = false;
            try
            {
                inTrans = ProjectManager.ProjectDB.BeginTrans();

                // Saves the traverse link on this collection and inserts the traverse entity only
                // if it has never been stored.
                this.TraverseId = traverse.Id;
                ProjectManager.ProjectDB.Update(this);
                if (traverse.Document == null)
                {
                    ProjectManager.ProjectDB.Insert(traverse);
                }
                // Updates the cache so TraverseInfo returns this instance without another lookup.
                this._traverseInfo = traverse;

                if (inTrans) ProjectManager.ProjectDB.Commit();
                return results;
            }
            catch
            {
                if (inTrans) ProjectManager.ProjectDB.Rollback();
                throw;
            }
        }
        
        /// <summary>
        /// 削除されたコレクション内のデータをすべて読み込む。
        /// </summary>
        /// <returns>`TsuikaiEntityCollection`の列挙を返す。</returns>
        public static IEnumerable<TsuikaiEntityCollection> TrashAll()
        {
            // Returns only soft-deleted collections, in creation order, with the elapsed time
            // logged.
            CheckState();
            var t0 = DateTime.Now;
            var list = ProjectManager.ProjectDB.Find<TsuikaiEntityCollection>(x => x["Deleted"].AsBoolean, Extensions.FindOrder.Created).ToObject<TsuikaiEntityCollection>();
            var t1 = (DateTime.Now - t0).TotalMilliseconds;
            Log.Write(LogLevel.Info, $"{nameof(TsuikaiEntityCollection)}::{nameof(TrashAll)}() in {t1} ms");

            return list;
        }

        /// <summary>
        /// 削除されたコレクション内のデータをすべて読み込む。
        /// </summary>
        /// <returns>`TsuikaiEntityCollection`の列挙を返すタスク。</returns>
        public static async Task<IEnumerable<TsuikaiEntityCollection>> TrashAllAsync()
        {
            // Runs TrashAll on the thread pool.
            return await Task.Run(() => TrashAll());
        }

        /// <summary>
        /// コレクション内のデータを復元する。
        /// </summary>
        /// <param name="collection">対象のコレクション。</param>
        /// <returns>復元に成功した場合はtrue。失敗していた場合はfalse。</returns>
        public static bool Restore(IWorkCollection collection)
        {
            // Wraps the single collection in a one-element array so single and bulk restores share
            // the same checks.
            return RestoreMany(new[] { collection });
        }

        /// <summary>
        /// コレクション内のデータを復元する。
        /// </summary>
        /// <param name="collection">対象のコレクション。</param>
        /// <returns>復元に成功した場合はtrue。失敗していた場合はfalse。</returns>
        public static async Task<bool> RestoreAsync(IWorkCollection collection)
        {
            // Runs Restore on the thread pool.
            return await Task.Run(() => Restore(collection));
        }

        /// <summary>
        /// コレクション内のデータを復元する。
        /// </summary>
        /// <param name="collections">対象のコレクション。</param>
        /// <returns>復元に成功した場合はtrue。失敗していた場合はfalse。</returns>
        public static async Task<bool> RestoreAsync(IEnumerable<IWorkCollection> collections)
        {
            // Runs the bulk Restore on the thread pool.
            return await Task.Run(() => Restore(collections));
        }

        /// <summary>
        /// コレクション内のデータを復元する。
        /// </summary>
        /// <param name="collections">対象のコレクション。</param>
        /// <returns>復元に成功した場合はtrue。失敗していた場合はfalse。</returns>
        public static bool Restore(IEnumerable<IWorkCollection> collections)
        {
            // Same path as the single-item overload.
            return RestoreMany(collections);
        }

        /// <summary>
        /// Mirror of DeleteMany: clears Deleted on each collection and recomputes the "last"
        /// collection, reporting failure as false.
        /// </summary>
        private static bool RestoreMany(IEnumerable<IWorkCollection> collections)
        {
            Log.Write(LogLevel.Info, $"{nameof(TsuikaiEntityCollection)}::{nameof(Restore)}()");
            CheckState();

            if (collections == null || collections.Contains(null))
            {
                throw new ArgumentNullException(nameof(collections), $@"コレクション内に'NULL'が含まれています。");
            }

            var castedCollections = collections.Select(x => x as TsuikaiEntityCollection).Where(x => x != null);
            // Every item must be a stored TsuikaiEntityCollection that is currently deleted; any
            // live or foreign item makes the whole call throw without changes.
            if (collections.Count() != castedCollections.Count() || castedCollections.Any(x => x.Document == null || !x.Deleted))
            {
                throw new ItemNotFoundException($@"コレクション内に存在しない項目が含まれています。");
            }

            var t0 = DateTime.Now;
            var inTrans = false;
            var lCount = castedCollections.Count();
            try
            {
                inTrans = ProjectManager.ProjectDB.BeginTrans();
                foreach (var collection in castedCollections)
                {
                    collection.Deleted = false;
                }
                ProjectManager.ProjectDB.Update(castedCollections);

                var refDoc = SurveyCollectionRef.GetDocument(ProjectManager.ProjectDB);
                // A restored collection created after the current last one becomes the new last
                // collection, because the choice is by creation order.
                var last = ProjectManager.ProjectDB.Find<TsuikaiEntityCollection>(x => !x["Deleted"].AsBoolean, Extensions.FindOrder.Created).LastOrDefault();
                refDoc["LastTsuikaiCollection"] = last != null ? last["_id"].AsString : string.Empty;
                SurveyCollectionRef.UpsertDocument(ProjectManager.ProjectDB, refDoc);

                var t1 = (DateTime.Now - t0).TotalMilliseconds;
                Log.Write(LogLevel.Info, $"{lCount} collections restores successfully. (in {t1} ms)");
                if (inTrans) ProjectManager.ProjectDB.Commit();
            }
            catch (Exception ex)
            {
                Log.Write(LogLevel.Error, $"Failed to restore collections.", ex);
                if (inTrans) ProjectManager.ProjectDB.Rollback();
                return false;
            }

            // Runs only after a successful commit.
            ProjectManager.Update();
            return true;
        }

        /// <summary>
        /// Renumbers visible records to 0, 1, 2, … in their current cache order, stamping them all
        /// with one shared modification time.
        /// </summary>
        private void ReorderAllData()
        {
            if (Data.Any())
            {
                var index = 0;
                var utc = DateTime.UtcNow.Ticks;
                foreach (var data in Data)
                {
                    data.ModifiedUtc = utc;
                    data.Sequence = index++;
                }
                ProjectManager.ProjectDB.Update(Data);
            }
        }
        
        /// <summary>
        /// Permanently deletes this collection's condition documents, its records and its own
        /// document; called by Optimize inside its transaction.
        /// </summary>
        internal override void Cleanup()
        {
            ProjectManager.ProjectDB.Delete(nameof(TsuikaiConditionEntity),
                ProjectManager.ProjectDB.Find<TsuikaiConditionEntity>(x => x["ReferenceId"].AsString == this.Id, Extensions.FindOrder.Created));
            // Clears the condition cache so a stale list is not returned after the documents are
            // gone.
            _conditions = null;

            // Reading Data forces the cache to load, so _data holds every record of the
            // collection, soft-deleted ones included, for the loop below.
            var _ = Data;
            // Each record removes its own dependent documents through its Cleanup.
            _data?.ForEach(x => x.Cleanup());
            _data = null;

            ProjectManager.ProjectDB.Delete(this);
        }

        /// <summary>
        /// Guard shared by most entry points: both the database and an open project are required
        /// before ProjectManager.ProjectDB is used.
        /// </summary>
        private static void CheckState()
        {
            if (!Database.IsInitialized)
            {
                throw new InvalidOperationException(@"データベースが初期化されていません。");
            }
            if (!ProjectManager.IsOpened)
            {
                throw new InvalidOperationException(@"プロジェクトが開かれていません。");
            }
        }
    }
}
