/*
 * Persists one instrument setup inside a survey section, with the setup details and the observed
 * points that belong to it. It stores only ids, the setup type as an integer, a running sequence
 * counter and a deleted flag. It loads the section, the setup info, the line checker and the
 * points from the project database by id on first access and caches them. Every change runs in a
 * database transaction that is committed or rolled back only if this call opened it, and then
 * calls the section's UpdateCollection. Points are soft-deleted and renumbered, and Cleanup
 * hard-deletes the setup info, the points and this record.
 */
using LiteDB;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using GARTEBEX.Core;
using GARTEBEX.DataStore.Computation.Data;
using GARTEBEX.Model.Raw;

namespace GARTEBEX.DataStore.Entity.Survey.Odan
{
	/// <summary>
	/// 小谷式トータルステーションの、単一作業内での単一機械据え付け状況とその機械で観測した点群の実装。
	/// </summary>
	/// <remarks>
	/// 内部使用のみ。
	/// </remarks>
	public sealed class OdanStationSetupEntity : BaseEntity
	{
		[Indexes]
		internal String SectionId { get; private set; }
		[Indexes]
		internal String SetupId { get; set; }
		[Indexes]
		internal String LineCheckerId { get; private set; }
		
		/// <summary>
		/// Holds the OdanSetupType as an integer so it can be stored, and decides which entity type
		/// SetupInfo and Cleanup load from SetupId.
		/// </summary>
		private Int32 ManagedSetupType { get; set; }

		/// <summary>
		/// 登録上の整準の種類を取得します。
		/// </summary>
		public OdanSetupType SetupType { get { return (OdanSetupType)this.ManagedSetupType; } }
		
		/// <summary>
		/// The sequence number the next added point will get. It starts at 1, advances by one on
		/// each add, and is reset after a removal.
		/// </summary>
		private Int32 LastSequence { get; set; } = 1;

		internal Boolean Deleted { get; set; }

		/// <summary>
		/// Cache for SetupInfo. It stays null until first read, or it can be filled by other code
		/// in this assembly.
		/// </summary>
		internal IOdanSetupInfoEntity InternalSetupInfo;

		/// <summary>
		/// 整準の情報を取得します。
		/// </summary>
		public IOdanSetupInfoEntity SetupInfo
		{
			get
			{
				// The project must be open before the lookup; otherwise this throws
				// InvalidOperationException.
				this.CheckCurrentSituation();
				// The lookup runs only while the cache is empty. A missing document leaves the
				// cache null, so the next read queries the database again.
				if (this.InternalSetupInfo == null)
				{
					switch (this.SetupType)
					{
					case OdanSetupType.Direct:
						{
							var document = ProjectManager.ProjectDB.FindById<OdanSetupByDirectEntity>(this.SetupId);
							this.InternalSetupInfo = document == null ? null : new OdanSetupByDirectEntity { Document = document };
						}
						break;
					case OdanSetupType.Indirect:
						{
							var document = ProjectManager.ProjectDB.FindById<OdanSetupByIndirectEntity>(this.SetupId);
							this.InternalSetupInfo = document == null ? null : new OdanSetupByIndirectEntity { Document = document };
						}
						break;
					case OdanSetupType.Level:
						{
							var document = ProjectManager.ProjectDB.FindById<OdanSetupByLevelEntity>(this.SetupId);
							this.InternalSetupInfo = document == null ? null : new OdanSetupByLevelEntity { Document = document };
						}
						break;
					}
				}
				return this.InternalSetupInfo;
			}
		}

		/// <summary>
		/// Cache of the non-deleted points of all three kinds. It is null until Observations is
		/// first read and is kept in step by AddObservation and RemoveObservation.
		/// </summary>
		private IList<IOdanPointEntity> _observations;

		/// <summary>
		/// 観測点を列挙します。
		/// </summary>
		public IEnumerable<IOdanPointEntity> Observations
		{
			get
			{
				this.CheckCurrentSituation();
				if (this._observations == null)
				{
					// Point documents are matched on their own "SetupId" field against this
					// entity's Id, not against the SetupId property. Soft-deleted points are
					// dropped here.
					var pointsOfTotalStation = ProjectManager.ProjectDB.Find<OdanPointTotalStationEntity>(x => x["SetupId"].AsString == this.Id).ToObject<OdanPointTotalStationEntity>().Where(x => !x.Deleted).ToList();
					// Sets the back-reference on each loaded point so it resolves this exact
					// instance rather than loading a new one.
					pointsOfTotalStation.ForEach(x => x.InternalSetup = this);
					var pointsOfPole = ProjectManager.ProjectDB.Find<OdanPointPoleEntity>(x => x["SetupId"].AsString == this.Id).ToObject<OdanPointPoleEntity>().Where(x => !x.Deleted).ToList();
					pointsOfPole.ForEach(x => x.InternalSetup = this);
					var pointsOfLevel = ProjectManager.ProjectDB.Find<OdanPointLevelEntity>(x => x["SetupId"].AsString == this.Id).ToObject<OdanPointLevelEntity>().Where(x => !x.Deleted).ToList();
					pointsOfLevel.ForEach(x => x.InternalSetup = this);
					this._observations = pointsOfTotalStation.Concat(pointsOfPole.Cast<IOdanPointEntity>()).Concat(pointsOfLevel.Cast<IOdanPointEntity>()).ToList();
				}
				// Each read returns a fresh list ordered by Sequence, so callers can change it
				// without touching the cache.
				return this._observations.OrderBy(x => x.Sequence).ToList();
			}
		}

		internal OdanSectionEntity InternalSection;

		/// <summary>
		/// 観測作業を取得します。
		/// </summary>
		public OdanSectionEntity Section
		{
			get
			{
				// Unlike the other lazy properties, this one does not check that the project is
				// open before querying.
				if (this.InternalSection == null)
				{
					var document = ProjectManager.ProjectDB.FindById<OdanSectionEntity>(this.SectionId);
					this.InternalSection = document == null ? null : new OdanSectionEntity { Document = document };
				}
				return this.InternalSection;
			}
		}

		private OdanMeasurementEntity _lineChecker;

		internal OdanMeasurementEntity LineChecker
		{
			get
			{
				this.CheckCurrentSituation();
				if (this._lineChecker == null)
				{
					var document = ProjectManager.ProjectDB.FindById<OdanMeasurementEntity>(this.LineCheckerId);
					this._lineChecker = document == null ? null : new OdanMeasurementEntity { Document = document };
				}
				return this._lineChecker;
			}
		}

		/// <summary>
		/// 視準線誤差補正を行うかを取得します。
		/// </summary>
		public Boolean CheckerEnabled
		{
			get
			{
				// Correction counts as enabled whenever an id is stored. DisableLineChecker clears
				// it to an empty string, which reads as disabled.
				return !String.IsNullOrEmpty(this.LineCheckerId);
			}
		}

		#region Constructor
		internal OdanStationSetupEntity() { }

		/// <summary>
		/// Takes the id of an already created setup-info entity. LastSequence keeps its default of
		/// 1, and no line checker is set.
		/// </summary>
		internal OdanStationSetupEntity(OdanSectionEntity reference, OdanSetupType setupType, BaseEntity setupInfo)
		{
			this.InternalSection = reference;
			this.SectionId = reference.Id;
			this.SetupId = setupInfo.Id;
			this.ManagedSetupType = (Int32)setupType;
		}

		~OdanStationSetupEntity()
		{
			this._observations?.Clear();
		}
		#endregion

		internal override void Cleanup()
		{
			#region Setup
			// Unknown types throw before anything is deleted, so a failed cleanup leaves the
			// database untouched.
			switch (this.SetupType)
			{
			case OdanSetupType.Direct:
				ProjectManager.ProjectDB.Delete(this.SetupInfo as OdanSetupByDirectEntity);
				break;
			case OdanSetupType.Indirect:
				ProjectManager.ProjectDB.Delete(this.SetupInfo as OdanSetupByIndirectEntity);
				break;
			case OdanSetupType.Level:
				ProjectManager.ProjectDB.Delete(this.SetupInfo as OdanSetupByLevelEntity);
				break;
			default:
				throw new InvalidOperationException("不明な作業種別を使用することはできません。");
			}
			#endregion
			#region Observations
			//インスタンスを事前に処理
			ProjectManager.ProjectDB.Find<OdanPointTotalStationEntity>(x => x["SetupId"].AsString == this.Id).ToObject<OdanPointTotalStationEntity>().ForEach(x => x.Cleanup());
			// These queries have no Deleted filter, so soft-deleted points are also cleaned up.
			ProjectManager.ProjectDB.Find<OdanPointPoleEntity>(x => x["SetupId"].AsString == this.Id).ToObject<OdanPointPoleEntity>().ForEach(x => x.Cleanup());
			ProjectManager.ProjectDB.Find<OdanPointLevelEntity>(x => x["SetupId"].AsString == this.Id).ToObject<OdanPointLevelEntity>().ForEach(x => x.Cleanup());

			//インスタンスの開放
			this._observations = null;

			// This record is deleted last, after the records that point to it.
			ProjectManager.ProjectDB.Delete(this);
			#endregion
		}

		#region Serializer
		/// <summary>
		/// ドキュメントからプロパティへデータを変換します。
		/// </summary>
		/// <param name="collection">プロパティと型情報のコレクション。</param>
		protected override void Mapping(DocumentValueCollection collection)
		{
			// Key names here must match the ones written in Unmapping, or a field will not survive
			// a save and load.
			this.SectionId = collection.GetString("SectionId");
			this.SetupId = collection.GetString("SetupId");
			this.LineCheckerId = collection.GetString("LineCheckerId");
			this.LastSequence = collection.GetInt("LastSequence");
			this.ManagedSetupType = collection.GetInt("ManagedSetupType");
			this.Deleted = collection.GetBoolean("Deleted");
		}

		/// <summary>
		/// プロパティからドキュメントにデータを変換します。
		/// </summary>
		/// <returns>プロパティと型情報のコレクション。</returns>
		protected override DocumentValueCollection Unmapping()
		{
			var collection = new DocumentValueCollection();
			collection.SetString("SectionId", this.SectionId);
			collection.SetString("SetupId", this.SetupId);
			collection.SetString("LineCheckerId", this.LineCheckerId);
			collection.SetInt("LastSequence", this.LastSequence);
			collection.SetInt("ManagedSetupType", this.ManagedSetupType);
			collection.SetBoolean("Deleted", this.Deleted);
			return collection;
		}
		#endregion
		#region Method

		#region Point
		/// <summary>
		/// 観測点を追加します。
		/// </summary>
		public IOdanPointEntity AddObservation(OdanObservationType observationType, String name = "")
		{
			// Duplicate names are rejected only when a name is given, so any number of unnamed
			// points can be added.
			if (!String.IsNullOrEmpty(name) && this.Observations.Any(x => x.Name == name))
				throw new InvalidOperationException("対象のエンティティはすでに登録されています。");
			Boolean transaction = false;
			try
			{
				// BeginTrans returns false when a transaction is already open. In that case the
				// caller keeps commit and rollback, and this flag is also passed to
				// UpdateCollection.
				transaction = ProjectManager.ProjectDB.BeginTrans();
				IOdanPointEntity entity = null;
				if (observationType == OdanObservationType.TotalStation)
				{
					// The postfix increment gives the point the current counter. For example, with
					// LastSequence 4 the point gets 4 and the counter becomes 5.
					var added = new OdanPointTotalStationEntity(this, name) { ManagedSequence = LastSequence++ };
					ProjectManager.ProjectDB.Insert(added);
					entity = added;
				}
				else if (observationType == OdanObservationType.Pole)
				{
					var added = new OdanPointPoleEntity(this, name) { ManagedSequence = LastSequence++ };
					ProjectManager.ProjectDB.Insert(added);
					entity = added;
				}
				else if (observationType == OdanObservationType.Level)
				{
					var added = new OdanPointLevelEntity(this, name) { Sequence = LastSequence++ };
					ProjectManager.ProjectDB.Insert(added);
					entity = added;
				}
				// If the cache was never loaded, nothing is added; the next Observations read
				// loads the new point from the database.
				if (this._observations != null)
				{
					this._observations.Add(entity);
					// Sets the back-reference on every cached point again, including the one just
					// added.
					foreach (var observation in this._observations)
					{
						if (observation is OdanPointTotalStationEntity) (observation as OdanPointTotalStationEntity).InternalSetup = this;
						if (observation is OdanPointPoleEntity) (observation as OdanPointPoleEntity).InternalSetup = this;
						if (observation is OdanPointLevelEntity) (observation as OdanPointLevelEntity).InternalSetup = this;
					}
				}
				this.ModifiedUtc = DateTime.UtcNow.Ticks;
				// Saves the advanced LastSequence together with the new point.
				ProjectManager.ProjectDB.Update(this);
				this.Section.UpdateCollection(transaction);
				if (transaction)
					ProjectManager.ProjectDB.Commit();
				return entity;
			}
			catch
			{
				// The catch rolls back only a transaction this call opened and always rethrows the
				// exception.
				if (transaction)
					ProjectManager.ProjectDB.Rollback();
				throw;
			}
		}

		/// <summary>
		/// 観測点を削除します。
		/// </summary>
		/// <param name="observation">削除する観測点。</param>
		/// <remarks>
		/// 見つからない場合は無効な操作を返します。
		/// <br/>
		/// GIVEN  : オブジェクトが見つかりました。
		/// <br/>
		/// WHEN   : Remove(readonly T entity) が呼び出されました。
		/// <br/>
		/// THEN   : データベースからデータが削除されました。
		/// <br/>
		/// AND    : 現在のオブジェクトが状態が変更されました。
		/// <br/>
		/// AND IF : コレクション内に指定したオブジェクトを含んでいない場合は数値が変化しません。
		/// </remarks>
		public void RemoveObservation(IOdanPointEntity observation)
		{
			if (observation == null)
				throw new ArgumentNullException(nameof(observation));
			// Contains compares against the current Observations list, which also fills the cache.
			// An object that was never stored, or that belongs to another setup, is rejected here.
			if (!(observation is BaseEntity baseEntity) || baseEntity.Document == null || !this.Observations.Contains(observation))
				throw new ItemNotFoundException("コレクション内に存在しない項目が含まれています。");

			Boolean transaction = false;
			try
			{
				transaction = ProjectManager.ProjectDB.BeginTrans();
				this._observations?.Remove(observation);
				// The point is only marked Deleted and updated, not removed, so Cleanup can still
				// find it later.
				if (observation.ObservationType == OdanObservationType.TotalStation)
				{
					(observation as OdanPointTotalStationEntity).Deleted = true;
					ProjectManager.ProjectDB.Update(observation as OdanPointTotalStationEntity);
				}
				if (observation.ObservationType == OdanObservationType.Pole)
				{
					(observation as OdanPointPoleEntity).Deleted = true;
					ProjectManager.ProjectDB.Update(observation as OdanPointPoleEntity);
				}
				if (observation.ObservationType == OdanObservationType.Level)
				{
					(observation as OdanPointLevelEntity).Deleted = true;
					ProjectManager.ProjectDB.Update(observation as OdanPointLevelEntity);
				}
				//順番を並び替えて上書き
				var sequence = 1;
				foreach (var point in this.Observations)
				{
					if (point is OdanPointTotalStationEntity) (point as OdanPointTotalStationEntity).Sequence = sequence++;
					if (point is OdanPointPoleEntity) (point as OdanPointPoleEntity).Sequence = sequence++;
					if (point is OdanPointLevelEntity) (point as OdanPointLevelEntity).Sequence = sequence++;
				}
				this.LastSequence = sequence;
				this.ModifiedUtc = DateTime.UtcNow.Ticks;
				ProjectManager.ProjectDB.Update(this);
				this.Section.UpdateCollection(transaction);
				if (transaction)
					ProjectManager.ProjectDB.Commit();
			}
			catch
			{
				if (transaction)
					ProjectManager.ProjectDB.Rollback();
				throw;
			}
		}
		#endregion
		#region LineChecker
		/// <summary>
		/// 視準線誤差補正を無効化します。
		/// </summary>
		public void DisableLineChecker()
		{
			Boolean transaction = false;
			try
			{
				transaction = ProjectManager.ProjectDB.BeginTrans();
				// Only the id and the cache are cleared; the earlier measurement record stays in
				// the database.
				this.LineCheckerId = String.Empty;
				this._lineChecker = null;
				// Saves only when this entity has already been stored. An unsaved entity just
				// keeps the change in memory.
				if (this.Document != null)
				{
					this.ModifiedUtc = DateTime.UtcNow.Ticks;
					ProjectManager.ProjectDB.Upsert(this);
				}
				this.Section.UpdateCollection(transaction);
				if (transaction)
					ProjectManager.ProjectDB.Commit();
			}
			catch
			{
				if (transaction)
					ProjectManager.ProjectDB.Rollback();
				throw;
			}
		}

		/// <summary>
		/// 視準線誤差補正を有効化します。
		/// </summary>
		/// <param name="direction">視準線誤差に関する観測値。</param>
		/// <remarks>
		/// 見つからない場合は無効な操作を返します。
		/// <br/>
		/// GIVEN  : オブジェクトが見つかりました。
		/// <br/>
		/// WHEN   : Add(readonly T entity) が呼び出されました。
		/// <br/>
		/// THEN   : データベースにデータが追加されました。
		/// <br/>
		/// AND    : 現在のオブジェクトが状態が変更されました。
		/// </remarks>
		public void EnableLineChecker(IMeasurements direction, TargetEntity target = null)
		{
			if (direction == null)
				throw new ArgumentNullException(nameof(direction));
			Boolean transaction = false;
			try
			{
				transaction = ProjectManager.ProjectDB.BeginTrans();
				// With no target given, it uses TargetManager.Default. The measurement's
				// CorrectionId is the section id, not this setup's id.
				var lineChecker = new OdanMeasurementEntity(this, direction, target ?? TargetManager.Default) { CorrectionId = this.SectionId };
				// The measurement is inserted first so its Id exists before it is stored in
				// LineCheckerId.
				ProjectManager.ProjectDB.Insert(lineChecker);
				this.LineCheckerId = lineChecker.Id;
				this._lineChecker = lineChecker;
				if (this.Document != null)
				{
					this.ModifiedUtc = DateTime.UtcNow.Ticks;
					ProjectManager.ProjectDB.Upsert(this);
				}
				this.Section.UpdateCollection(transaction);
				if (transaction)
					ProjectManager.ProjectDB.Commit();
			}
			catch
			{
				if (transaction)
					ProjectManager.ProjectDB.Rollback();
				throw;
			}
		}
		#endregion
		#region Sort
		/// <summary>
		/// MLIT-OasysTSに適合する順序で格納します。
		/// </summary>
		public IEnumerable<IOdanPointEntity> Sort(OdanPointDirection direction, Boolean containsAuxiliary = false)
		{
			// Builds a list with the station (direct setup) or the backsight (indirect or level
			// setup) first, then the points on the requested side.
			var list = new List<IOdanPointEntity>();
			{
				//後視、または器械点
				if (this.SetupType == OdanSetupType.Direct)
				{
					var entity = this.SetupInfo as OdanSetupByDirectEntity;
					list.Add(entity.Station);
				}
				if (this.SetupType == OdanSetupType.Indirect)
				{
					var entity = this.SetupInfo as OdanSetupByIndirectEntity;
					list.Add(entity.Backsight);
				}
				if (this.SetupType == OdanSetupType.Level)
				{
					var entity = this.SetupInfo as OdanSetupByLevelEntity;
					list.Add(entity.Backsight);
				}
				//観測点
				list = list.Concat(this.Observations.Where(x =>
				{
					// Auxiliary points are left out unless containsAuxiliary is true.
					if (!containsAuxiliary && x.PointType.HasFlag(OdanPointType.Auxiliary))
						return false;
					// Points with X exactly 0 pass on both sides. For example, X values 5, -2, 0
					// and 3 keep 5, 0 and 3 for Right, and -2 and 0 for Left.
					if (direction == OdanPointDirection.Right)
						return x.ToPoint3().X >= 0;
					return x.ToPoint3().X <= 0;
				})).ToList();
			}
			// Non-continuous points are ordered outward from zero. Right sorts by X, giving 0, 3,
			// 5. Left sorts by -X, giving 0, then -2.
			var normal = list.Where(x => !x.IsContinuas).OrderBy(x =>
			{
				if (direction == OdanPointDirection.Right) return x.ToPoint3().X;
				return -x.ToPoint3().X;
			}).ToList();
			var special = list.Where(x => x.IsContinuas);
			// Continuous points are placed after the nearest earlier point in Observations order
			// that is already in the result. For example, with A, c1, c2, c1 goes after A, then c2
			// walks back to c1 and goes after it.
			foreach (var point in special)
			{
				var index = this.Observations.GetPosition(point);
				// A continuous first observation has no earlier point, so it goes right after the
				// station or backsight when that point is in the result.
				if (index == 0)
				{
					IOdanPointEntity possibleInsert = null;
					if (this.SetupType == OdanSetupType.Direct)
					{
						var entity = this.SetupInfo as OdanSetupByDirectEntity;
						possibleInsert = entity.Station;
					}
					if (this.SetupType == OdanSetupType.Indirect)
					{
						var entity = this.SetupInfo as OdanSetupByIndirectEntity;
						possibleInsert = entity.Backsight;
					}
					if (this.SetupType == OdanSetupType.Level)
					{
						var entity = this.SetupInfo as OdanSetupByLevelEntity;
						possibleInsert = entity.Backsight;
					}
					if (possibleInsert != null && normal.Contains(possibleInsert))
					{
						var target = normal.GetPosition(possibleInsert);
						normal.Insert(target + 1, point);
					}
				}
				else
				{
					IOdanPointEntity possibleInsert = null;
					// Walks back one position at a time, stopping at the first earlier point
					// already placed or at index 0.
					while (true)
					{
						if (index == 0)
							break;
						possibleInsert = this.Observations.ElementAt(--index);
						if (normal.Contains(possibleInsert))
							break;
					}
					if (possibleInsert != null)
					{
						var target = normal.GetPosition(possibleInsert);
						normal.Insert(target + 1, point);
					}
				}
			}
			return normal;
		}
		#endregion

		#endregion
		#region Support methods
		/// <summary>
		/// Guards database reads. It throws InvalidOperationException with a message when the
		/// database is not initialized or no project is open.
		/// </summary>
		void CheckCurrentSituation()
		{
			if (!Database.IsInitialized)
				throw new InvalidOperationException("データベースが初期化されていません。");
			if (!ProjectManager.IsOpened)
				throw new InvalidOperationException("プロジェクトが開かれていません。");
		}
		#endregion
	}
}
