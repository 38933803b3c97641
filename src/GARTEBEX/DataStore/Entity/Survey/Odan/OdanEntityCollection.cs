/*
 * Stores one cross-section survey collection as a document in the project's LiteDB database, and
 * manages its sections, its survey condition and its place in the project. Static methods create,
 * list, soft-delete, restore and finally purge collections, and each public write runs in a
 * transaction. Deleting only sets the Deleted flag: All and TrashAll filter on that flag, and
 * Optimize later removes flagged collections together with their sections. NewCollection, Delete
 * and Restore also rewrite the LastOdanCollectionKey entry that Last reads. Sections and Condition
 * are loaded lazily and cached in private fields, and every section shares the collection's
 * condition instance.
 */
#region Using Directives

using LiteDB;
using GARTEBEX.Core;
using GARTEBEX.Model.Raw;
using GARTEBEX.Model.Unit;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

#endregion

namespace GARTEBEX.DataStore.Entity.Survey.Odan
{
	/// <summary>
	/// 横断測量の収集結果のコレクションのデータを格納します。
	/// </summary>
	public sealed class OdanEntityCollection : BaseEntity, IWorkCollection
	{
		#region Properties

		/// <summary>
		/// 削除済みかどうかを取得または設定します。
		/// </summary>
		[Indexes]
		internal bool Deleted { get; set; }

		/// <summary>
		/// コレクションの名前を取得します。
		/// </summary>
		public string Label { get; private set; }

		/// <summary>
		/// 連番を取得します。
		/// </summary>
		public int Index { get; private set; }

		/// <summary>
		/// 収集区画のリストを取得します。
		/// </summary>
		public IEnumerable<OdanSectionEntity> Sections
		{
			// The getter loads from the database once and then serves the cache. The cache also
			// keeps deleted sections, and only the returned list drops them, so each call builds a
			// new list that cannot change the cache.
			get
			{
				CheckState();

				// This null test makes the load happen only once. NewCollection and Cleanup set
				// the field directly, either to skip the query or to drop the cache.
				if (this._sections == null)
				{
					//--> 所属するノードをロード
					this._sections = new List<BsonDocument>(ProjectManager.ProjectDB.Find<OdanSectionEntity>(
						x => x[nameof(OdanSectionEntity.CollectionId)].AsString == this.Id, Extensions.FindOrder.Created)).ToObject<OdanSectionEntity>();
					// Handing each section the collection's own Condition object means all
					// sections share one instance. If that instance is not cached yet, the
					// Condition getter loads it here.
					this._sections.ForEach(x => x.Condition = this.Condition);	//--> 該当状況を先起の該当状況にする
				}

				return this._sections.Where(x => !x.Deleted).ToList();
			}
		}

		/// <summary>
		/// コレクションの測量条件を取得します。
		/// </summary>
		public OdanSectionConditionEntity Condition
		{
			// Resolves ConditionId to a condition entity on first use. If no document has that id,
			// the result is null, and because null is not cached the lookup runs again on the next
			// access.
			get
			{
				CheckState();

				//--> 該当状況
				if (this._condition == null)
				{
					var doc = ProjectManager.ProjectDB.FindById<OdanSectionConditionEntity>(this.ConditionId);
					this._condition = doc != null ? new OdanSectionConditionEntity() { Document = doc } : null;
				}
				return this._condition;
			}
		}

		/// <summary>
		/// 現在、データ出力可能な状態かどうかを取得します。
		/// </summary>
		public bool CanExport
		{
			// Returns true as soon as one live section has key-ins and its Sort yields at least
			// one point on the left or right side. An empty collection gives false, and so do
			// sections whose key-ins sort to nothing on both sides.
			get
			{
				if (!this.Sections.Any())
					return false;

				foreach (var section in this.Sections)
				{
					if (section.Keyins.Any())
					{
						var l = section.Sort(OdanPointDirection.Left, false);
						var r = section.Sort(OdanPointDirection.Right, false);

						if (l.Any() || r.Any())
						{
							return true;
						}
					}
				}
				return false;
			}
		}

		#endregion

		#region Fields

		/// <summary>
		/// 最終状況のID
		/// </summary>
		private string ConditionId { get; set; } = string.Empty;

		/// <summary>
		/// 該当状況
		/// </summary>
		private OdanSectionConditionEntity _condition;

		/// <summary>
		/// 収集区画
		/// </summary>
		private IList<OdanSectionEntity> _sections = null;

		#endregion

		#region Methods

		/// <summary>
		/// コンストラクタ
		/// </summary>
		private OdanEntityCollection() : base() { }

		/// <summary>
		/// 横断測量コレクションを新規生成して返します。
		/// </summary>
		/// <param name="condition">条件インスタンス</param>
		/// <param name="label">コレクションラベル</param>
		/// <returns>横断測量コレクション</returns>
		public static OdanEntityCollection NewCollection(OdanSectionConditionEntity condition, string label = "")
		{
			// State and argument checks run before any transaction opens, so these exceptions
			// leave the database untouched.
			CheckState();

			if (condition == null)
				throw new ArgumentNullException(nameof(condition));

			bool cont = false;
			// cont is true only when BeginTrans started a transaction for this call. Commit and
			// Rollback are guarded by it, so a caller that already holds a transaction keeps
			// control of its outcome.
			try
			{
				//--> トランザクション
				cont = ProjectManager.ProjectDB.BeginTrans();

				var surveyCollectionRef = SurveyCollectionRef.GetDocument(ProjectManager.ProjectDB);

				// Index is drawn from the project-wide counter, which AddSection also uses for
				// sections, so collections and sections share one sequence.
				var entity = new OdanEntityCollection()
				{
					Label = label ?? string.Empty,
					Index = ProjectManager.Current.IncrementIndex()
				};

				entity.ConditionId = condition.Id;
				// Caches the passed condition so that the Condition getter does not look it up
				// again.
				entity._condition = condition;

				//--> 保存
				ProjectManager.ProjectDB.Insert(condition);
				ProjectManager.ProjectDB.Insert(entity);
				// An empty list marks the sections as already loaded, because a new collection has
				// none; the first Sections read then skips the query.
				entity._sections = new List<OdanSectionEntity>();
				ProjectManager.Update();

				//--> 最終コレクション
				surveyCollectionRef[SurveyCollectionRef.LastOdanCollectionKey] = entity.Id;
				SurveyCollectionRef.UpsertDocument(ProjectManager.ProjectDB, surveyCollectionRef);

				//--> トランザクション成功
				if (cont)
					ProjectManager.ProjectDB.Commit();

				return entity;
			}
			catch
			{
				//--> トランザクション失敗
				if (cont)
					ProjectManager.ProjectDB.Rollback();
				// Rethrows after the rollback so the caller sees the original exception, whereas
				// Delete, Restore and Optimize report failure as false.
				throw;
			}
		}

		/// <summary>
		/// クリーンアップ処理を行います。
		/// </summary>
		~OdanEntityCollection()
		{
			// Only the cached list is emptied; nothing in the database changes.
			this._sections?.Clear();
		}

		/// <summary>
		/// マッピング処理をオーバーライドします。
		/// </summary>
		/// <param name="collection">ドキュメントバリューコレクション</param>
		protected override void Mapping(DocumentValueCollection collection)
		{
			// These keys match the ones Unmapping writes. Because they come from nameof, renaming
			// a property also changes the key that is read from existing documents.
			this.Label = collection.GetString(nameof(OdanEntityCollection.Label));
			this.Index = collection.GetInt(nameof(OdanEntityCollection.Index));
			this.Deleted = collection.GetBoolean(nameof(OdanEntityCollection.Deleted));
			// ConditionId is private but persisted, and it is the only link from a stored
			// collection to its condition.
			this.ConditionId = collection.GetString(nameof(OdanEntityCollection.ConditionId));
		}

		/// <summary>
		/// アンマッピング処理をオーバーライドします。
		/// </summary>
		/// <returns>ドキュメント</returns>
		protected override DocumentValueCollection Unmapping()
		{
			var collection = new DocumentValueCollection();

			collection.SetString(nameof(OdanEntityCollection.Label), this.Label);
			collection.SetInt(nameof(OdanEntityCollection.Index), this.Index);
			collection.SetBoolean(nameof(OdanEntityCollection.Deleted), this.Deleted);
			collection.SetString(nameof(OdanEntityCollection.ConditionId), this.ConditionId);

			return collection;
		}

		/// <summary>
		/// データベースの最適化処理を行います。
		/// </summary>
		/// <returns>最適化に成功ならtrue</returns>
		internal static bool Optimize()
		{
			// Permanently removes every collection flagged Deleted, with its sections, inside one
			// transaction. Failures are logged and returned as false rather than thrown.
			Log.Write(LogLevel.Info, nameof(OdanEntityCollection) + "::Optimize()");
			CheckState();
			var time = DateTime.Now;

			bool cont = false;
			try
			{
				//--> トランザクション
				cont = ProjectManager.ProjectDB.BeginTrans();

				var tC = ProjectManager.ProjectDB.Find<OdanEntityCollection>(x => x[nameof(OdanEntityCollection.Deleted)].AsBoolean, Extensions.FindOrder.Created).ToObject<OdanEntityCollection>();
				// Cleanup loads each collection's sections, cleans them up, and then deletes the
				// collection document itself.
				tC.ForEach(x => x.Cleanup());

				var ms = (DateTime.Now - time).TotalMilliseconds;
				Log.Write(LogLevel.Info, $"Optimize successfully. (in {ms} ms)");

				//--> トランザクション成功
				if (cont)
					ProjectManager.ProjectDB.Commit();
			}
			catch (Exception ex)
			{
				Log.Write(LogLevel.Error, "Failed to optimize.", ex);

				//--> トランザクション失敗
				if (cont)
					ProjectManager.ProjectDB.Rollback();

				return false;
			}

			return true;
		}

		/// <summary>
		/// すべてのコレクションを呼び出します。
		/// </summary>
		/// <returns>コレクション一覧</returns>
		public static IEnumerable<OdanEntityCollection> All()
		{
			CheckState();
			var time = DateTime.Now;

			// Returns only collections whose Deleted flag is false, in creation order.
			var tmp = ProjectManager.ProjectDB.Find<OdanEntityCollection>(x => !x[nameof(OdanEntityCollection.Deleted)].AsBoolean, Extensions.FindOrder.Created).ToObject<OdanEntityCollection>();

			var ms = (DateTime.Now - time).TotalMilliseconds;
			Log.Write(LogLevel.Info, $"{nameof(OdanEntityCollection)}::{nameof(All)}() in {ms} ms");
			return tmp;
		}

		/// <summary>
		/// すべてのコレクションを呼び出します。
		/// </summary>
		/// <returns>コレクション一覧</returns>
		public static async Task<IEnumerable<OdanEntityCollection>> AllAsync()
			=> await Task.Run(() => All());

		/// <summary>
		/// 最後に修正されたコレクションを取り出します。
		/// </summary>
		/// <returns>コレクション</returns>
		public static OdanEntityCollection Last()
		{
			CheckState();
			var time = DateTime.Now;

			// Last reads the stored id rather than searching. An empty id, or an id whose document
			// no longer exists, gives null.
			var refc = SurveyCollectionRef.GetDocument(ProjectManager.ProjectDB);
			var info = (string)refc[SurveyCollectionRef.LastOdanCollectionKey];
			var doc = !string.IsNullOrEmpty(info) ? ProjectManager.ProjectDB.FindById<OdanEntityCollection>(info) : null;

			var ms = (DateTime.Now - time).TotalMilliseconds;
			Log.Write(LogLevel.Info, $"{nameof(OdanEntityCollection)}::{nameof(Last)}() in {ms} ms");

			if (doc == null)
				return null;
			return new OdanEntityCollection() { Document = doc };
		}

		/// <summary>
		/// 最後に修正されたコレクションを取り出します。
		/// </summary>
		/// <returns>コレクション</returns>
		public static async Task<OdanEntityCollection> LastAsync()
			=> await Task.Run(() => Last());

		/// <summary>
		/// コレクションを削除します。コレクションを削除しても原簿名が重複しない考慮はされません。
		/// </summary>
		/// <param name="collection">削除するコレクション</param>
		public static bool Delete(IWorkCollection collection)
			=> DeleteMany(new IWorkCollection[] { collection });

		/// <summary>
		/// コレクションを非同期で削除します。コレクションを削除しても原簿名が重複しない考慮はされません。
		/// </summary>
		/// <param name="collection">削除するコレクション</param>
		public static async Task<bool> DeleteAsync(IWorkCollection collection)
			=> await Task.Run(() => Delete(collection));

		/// <summary>
		/// コレクションを削除します。コレクションを削除しても原簿名が重複しない考慮はされません。
		/// </summary>
		/// <param name="collections">削除するコレクション</param>
		public static bool Delete(IEnumerable<IWorkCollection> collections)
			=> DeleteMany(collections);

		/// <summary>
		/// コレクションを非同期で削除します。コレクションを削除しても原簿名が重複しない考慮はされません。
		/// </summary>
		/// <param name="collections">削除するコレクション</param>
		public static async Task<bool> DeleteAsync(IEnumerable<IWorkCollection> collections)
			=> await Task.Run(() => Delete(collections));

		/// <summary>
		/// コレクションを削除します。コレクションを削除しても原簿名が重複しない考慮はされません。
		/// </summary>
		/// <param name="collections">削除するコレクション</param>
		private static bool DeleteMany(IEnumerable<IWorkCollection> collections)
		{
			// State and argument errors throw before the transaction starts, and only failures
			// inside the transaction become false. An empty sequence passes both checks and just
			// recomputes the last-collection pointer.
			Log.Write(LogLevel.Info, nameof(OdanEntityCollection) + "::Delete()");
			CheckState();

			//--> 例外
			if (collections == null || collections.Contains(null))
				throw new ArgumentNullException(nameof(collections), "コレクション内に'NULL'が含まれています。");

			// tmpC is a lazy query, so it is evaluated again by each Count, Any, foreach and
			// Update below.
			var tmpC = collections.Select(x => x as OdanEntityCollection).Where(x => x != null);

			//--> 例外
			if (collections.Count() != tmpC.Count() || tmpC.Any(x => x.Document == null || x.Deleted))
				throw new ItemNotFoundException("コレクション内に存在しない項目が含まれています。");

			var time = DateTime.Now;
			bool cont = false;
			var cnt = tmpC.Count();
			try
			{
				//--> トランザクション
				cont = ProjectManager.ProjectDB.BeginTrans();

				//--> 削除
				foreach (var t in tmpC) t.Deleted = true;
				ProjectManager.ProjectDB.Update(tmpC);

				//--> 最後のコレクションのrefを変更
				var surveyCollectionRef = SurveyCollectionRef.GetDocument(ProjectManager.ProjectDB);

				// The pointer moves to the most recently created collection that is still live,
				// not to the one edited last. If none remain, it becomes empty, which Last turns
				// into null.
				var last = ProjectManager.ProjectDB.Find<OdanEntityCollection>(
					x => !x[nameof(OdanEntityCollection.Deleted)].AsBoolean, Extensions.FindOrder.Created)
					.LastOrDefault();
				surveyCollectionRef[SurveyCollectionRef.LastOdanCollectionKey] = last != null ? last["_id"].AsString : string.Empty;
				SurveyCollectionRef.UpsertDocument(ProjectManager.ProjectDB, surveyCollectionRef);

				var ms = (DateTime.Now - time).TotalMilliseconds;
				Log.Write(LogLevel.Info, $"{cnt} collections removed successfully. (in {ms} ms)");

				//--> トランザクション成功
				if (cont)
					ProjectManager.ProjectDB.Commit();
			}
			catch (Exception ex)
			{
				Log.Write(LogLevel.Error, "Failed to remove collections.", ex);

				//--> トランザクション失敗
				if (cont)
					ProjectManager.ProjectDB.Rollback();

				return false;
			}

			// Runs only on the success path, after the commit.
			ProjectManager.Update();
			return true;
		}

		/// <summary>
		/// 原簿名を変更します。
		/// </summary>
		/// <param name="label">変更する原簿名</param>
		public void SetLabel(string label)
		{
			CheckState();

			//--> 例外
			if (this.Document == null)
				throw new InvalidOperationException("対象のエンティティは既に削除されています。");

			bool cont = false;
			try
			{
				//--> トランザクション
				cont = ProjectManager.ProjectDB.BeginTrans();

				// A null label is stored as an empty string, the same as in NewCollection.
				this.Label = label ?? string.Empty;
				this.ModifiedUtc = DateTime.UtcNow.Ticks;
				ProjectManager.ProjectDB.Update(this);

				//--> トランザクション成功
				if (cont)
					ProjectManager.ProjectDB.Commit();
			}
			catch
			{
				//--> トランザクション失敗
				if (cont)
					ProjectManager.ProjectDB.Rollback();

				throw;
			}
		}

		/// <summary>
		/// 測点名称を作成して返します。
		/// </summary>
		/// <param name="pitch">測線ピッチ</param>
		/// <param name="distance">オーバーフロー可能な距離</param>
		/// <returns>新規作成した名前</returns>
		public static string CreateName(Distance pitch, Distance distance)
			=> CreateName(pitch, distance, Distance.Unit);

		/// <summary>
		/// 測点名称を作成して返します。
		/// </summary>
		/// <param name="pitch">測線ピッチ</param>
		/// <param name="distance">オーバーフロー可能な距離</param>
		/// <param name="distanceUnit">単位</param>
		/// <returns>新規作成した名前</returns>
		public static string CreateName(Distance pitch, Distance distance, DistanceUnitType distanceUnit)
		{
			// Builds a station name in the form "pitches+remainder". The whole number of pitches
			// goes into step and any leftover distance becomes the part after "+". A distance of
			// zero returns "0" straight away.
			if (distance == 0)
				return "0";

			Distance cg = pitch;
			Distance current = distance;
			int step = 0;

			//--> 計算
			do
			{
				// Each pass moves current one pitch toward zero and counts that pitch in step.
				current += distance > 0 ? -cg : cg;
				step++;

				//--> ピッタリ計算
				if (current == 0) break;

				//--> ズレ補正
				if (distance > 0 && current < 0)
				{
					// Positive distances must stop below the next pitch, so this undoes the
					// overshoot. With pitch 20 and distance 45, current goes 25, 5, -15, then back
					// to 5 with step 2, giving "2+" followed by 5. A distance of 5 gives step 0
					// and "0+" followed by 5.
					step--;
					current += cg;
					break;
				}
			}
			while (!(distance < 0 && current > 0));

			double dist = current.Comp;
			if (dist != 0)
			{
				string goap = new Distance(dist, distanceUnit).ToDoubleString() ?? "";
				return (distance > 0 ? "" : "-") + $"{step}+{goap}";
			}
			return (distance > 0 ? "" : "-") + $"{step}";
		}

		/// <summary>
		/// 測点名称を作成して返します。
		/// </summary>
		/// <param name="distance">測点から距離</param>
		/// <returns>新規作成した名前</returns>
		public string CreateName(Distance distance)
			=> CreateName(this.Condition.Pitch, distance, Distance.Unit);

		/// <summary>
		/// 測点名称を作成して返します。
		/// </summary>
		/// <param name="distance">測点から距離</param>
		/// <param name="distanceUnit">単位</param>
		/// <returns>新規作成した名前</returns>
		public string CreateName(Distance distance, DistanceUnitType distanceUnit)
			=> CreateName(this.Condition.Pitch, distance, distanceUnit);

		/// <summary>
		/// 収集区画を追加します。
		/// </summary>
		/// <param name="additionalDistance">測線距離</param>
		/// <param name="surveyInfo">測量情報</param>
		/// <returns>収集区画</returns>
		public OdanSectionEntity AddSection(Distance additionalDistance, SurveyInfoEntity surveyInfo)
		{
			CheckState();

			//--> 例外
			bool err0 = false;
			// Reading Sections here also fills _sections, which the Add below relies on. Only live
			// sections count as duplicates, so a distance held by a deleted section can be added
			// again.
			if (this.Sections != null && this.Sections.Any(x => x.AdditionalDistance == additionalDistance))
			{
				err0 = true;
			}
			if (err0)
				throw new InvalidOperationException("対象のエンティティはすでに登録されています。");

			//--> 例外
			if (surveyInfo == null)
				throw new ArgumentNullException(nameof(surveyInfo));

			bool cont = false;
			try
			{
				//--> トランザクション
				cont = ProjectManager.ProjectDB.BeginTrans();

				//--> 登録
				var tmp = new OdanSectionEntity(additionalDistance, surveyInfo)
				{
					CollectionId = this.Id,
					Condition = this.Condition,
					Index = ProjectManager.Current.IncrementIndex()
				};
				ProjectManager.ProjectDB.Insert(tmp);
				// Adds the new section to the cache so it stays in step with the database without
				// a reload.
				this._sections.Add(tmp);

				// Updating the collection's ModifiedUtc records the change on the parent as well
				// as inserting the child.
				this.ModifiedUtc = DateTime.UtcNow.Ticks;
				ProjectManager.ProjectDB.Update(this);

				//--> トランザクション成功
				if (cont)
					ProjectManager.ProjectDB.Commit();

				return tmp;
			}
			catch
			{
				//--> トランザクション失敗
				if (cont)
					ProjectManager.ProjectDB.Rollback();

				throw;
			}
		}

		/// <summary>
		/// 収集区画を削除します。
		/// </summary>
		/// <param name="target">対象の収集区画</param>
		public void DeleteSection(OdanSectionEntity target)
		{
			CheckState();

			//--> 例外
			if (target == null)
				throw new ArgumentNullException(nameof(target));

			//--> 例外
			if (target.Deleted)
				throw new ItemNotFoundException("対象のエンティティは既に削除されています。");

			//--> 例外
			if (!this.Sections.Contains(target))
				throw new ItemNotFoundException("コレクション内に存在しません。");

			bool cont = false;
			try
			{
				//--> トランザクション
				cont = ProjectManager.ProjectDB.BeginTrans();

				//--> 削除
				target.ModifiedUtc = DateTime.UtcNow.Ticks;
				// The section is only flagged, not removed; Cleanup deletes it later through its
				// collection.
				target.Deleted = true;
				ProjectManager.ProjectDB.Update(target);

				this.ModifiedUtc = DateTime.UtcNow.Ticks;
				ProjectManager.ProjectDB.Update(this);

				// Removing the entry keeps _sections in step, although the Sections getter would
				// already hide it by its Deleted flag.
				if (this._sections != null)
					this._sections.Remove(target);

				//--> トランザクション成功
				if (cont)
					ProjectManager.ProjectDB.Commit();
			}
			catch
			{
				//--> トランザクション失敗
				if (cont)
					ProjectManager.ProjectDB.Rollback();

				throw;
			}
		}

		/// <summary>
		/// ゴミ箱のすべてのコレクションを呼び出します。
		/// </summary>
		/// <returns>ゴミ箱のコレクション一覧</returns>
		public static IEnumerable<OdanEntityCollection> TrashAll()
		{
			CheckState();
			var time = DateTime.Now;

			// Returns only flagged collections, in creation order. These are the ones that Restore
			// accepts and Optimize purges.
			var tmp = ProjectManager.ProjectDB.Find<OdanEntityCollection>(x => x[nameof(OdanEntityCollection.Deleted)].AsBoolean, Extensions.FindOrder.Created).ToObject<OdanEntityCollection>();

			var ms = (DateTime.Now - time).TotalMilliseconds;
			Log.Write(LogLevel.Info, $"{nameof(OdanEntityCollection)}::{nameof(TrashAll)}() in {ms} ms");
			return tmp;
		}

		/// <summary>
		/// ゴミ箱のすべてのコレクションを呼び出します。
		/// </summary>
		/// <returns>ゴミ箱のコレクション一覧</returns>
		public static async Task<IEnumerable<OdanEntityCollection>> TrashAllAsync()
			=> await Task.Run(() => TrashAll());

		/// <summary>
		/// 指定のコレクションを復元させます
		/// </summary>
		/// <param name="collection">復元させるコレクション</param>
		public static bool Restore(IWorkCollection collection)
			=> RestoreMany(new IWorkCollection[] { collection });

		/// <summary>
		/// 指定のコレクションを復元させます
		/// </summary>
		/// <param name="collection">復元させるコレクション</param>
		public static async Task<bool> RestoreAsync(IWorkCollection collection)
			=> await Task.Run(() => Restore(collection));

		/// <summary>
		/// 指定のコレクションを復元させます
		/// </summary>
		/// <param name="collections">復元させるコレクション</param>
		public static async Task<bool> RestoreAsync(IEnumerable<IWorkCollection> collections)
			=> await Task.Run(() => Restore(collections));

		/// <summary>
		/// 指定のコレクションを復元させます
		/// </summary>
		/// <param name="collections">復元させるコレクション</param>
		public static bool Restore(IEnumerable<IWorkCollection> collections)
			=> RestoreMany(collections);

		/// <summary>
		/// 指定のコレクションを復元させます
		/// </summary>
		/// <param name="collections">復元させるコレクション</param>
		private static bool RestoreMany(IEnumerable<IWorkCollection> collections)
		{
			// Mirrors DeleteMany, except that every item must currently be deleted and the flags
			// are cleared instead of set.
			Log.Write(LogLevel.Info, nameof(OdanEntityCollection) + "::Restore()");
			CheckState();

			//--> 例外
			if (collections == null || collections.Contains(null))
				throw new ArgumentNullException(nameof(collections), "コレクション内に'NULL'が含まれています。");

			var tmpC = collections.Select(x => x as OdanEntityCollection).Where(x => x != null);

			//--> 例外
			if (collections.Count() != tmpC.Count() || tmpC.Any(x => x.Document == null || !x.Deleted))
				throw new ItemNotFoundException("コレクション内に存在しない項目が含まれています。");

			var time = DateTime.Now;
			bool cont = false;
			var cnt = tmpC.Count();
			try
			{
				//--> トランザクション
				cont = ProjectManager.ProjectDB.BeginTrans();

				//--> 復元
				foreach (var t in tmpC) t.Deleted = false;
				ProjectManager.ProjectDB.Update(tmpC);

				//--> 最後のコレクションのrefを変更
				var surveyCollectionRef = SurveyCollectionRef.GetDocument(ProjectManager.ProjectDB);

				// After a restore, the pointer again goes to the newest live collection, which may
				// be a restored one if it was created last.
				var last = ProjectManager.ProjectDB.Find<OdanEntityCollection>(
					x => !x[nameof(OdanEntityCollection.Deleted)].AsBoolean, Extensions.FindOrder.Created)
					.LastOrDefault();
				surveyCollectionRef[SurveyCollectionRef.LastOdanCollectionKey] = last != null ? last["_id"].AsString : string.Empty;
				SurveyCollectionRef.UpsertDocument(ProjectManager.ProjectDB, surveyCollectionRef);

				var ms = (DateTime.Now - time).TotalMilliseconds;
				Log.Write(LogLevel.Info, $"{cnt} collections restores successfully. (in {ms} ms)");

				//--> トランザクション成功
				if (cont)
					ProjectManager.ProjectDB.Commit();
			}
			catch (Exception ex)
			{
				Log.Write(LogLevel.Error, "Failed to restore collections.", ex);

				//--> トランザクション失敗
				if (cont)
					ProjectManager.ProjectDB.Rollback();

				return false;
			}

			ProjectManager.Update();
			return true;
		}

		/// <summary>
		/// 自身が扱う情報をクリアします。
		/// </summary>
		internal override void Cleanup()
		{
			//--> ロード
			var nn = this.Sections;

			//--> 子クリーンアップ
			this._sections?.ForEach(x => x.Cleanup());

			//--> 参照解放
			this._sections = null;

			// The collection document is deleted only after its sections have been cleaned up.
			ProjectManager.ProjectDB.Delete(this);
		}

		/// <summary>
		/// 状態をチェックします。
		/// </summary>
		private static void CheckState()
		{
			//--> 例外
			if (!Database.IsInitialized)
				throw new InvalidOperationException("データベースが初期化されていません。");

			//--> 例外
			if (!ProjectManager.IsOpened)
				throw new InvalidOperationException("プロジェクトが開かれていません。");
		}

		#endregion
	}
}
