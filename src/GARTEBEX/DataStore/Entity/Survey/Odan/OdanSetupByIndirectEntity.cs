/*
 * Stores an indirect instrument setup that refers to a backsight point by id and observation type
 * and keeps that point's X and Z from creation time; unlike the direct and level setups, it holds
 * no instrument height. Mapping and Unmapping round-trip these four values through a
 * DocumentValueCollection. Backsight rereads the point from the project database, and ToPoint3
 * returns that point's position unchanged, falling back to the cached X and Z. Measurement finds
 * the most recently created measurement entity whose ReferenceId equals this entity's Id. Every
 * database read requires an initialized database and an open project.
 */
using LiteDB;
using System;
using System.Text;

namespace GARTEBEX.DataStore.Entity.Survey.Odan
{
    /// <summary>
    /// トータルステーションの器械高を間接的に設定するための器械高情報のエンティティを表すクラス
    /// </summary>
    public sealed class OdanSetupByIndirectEntity : BaseEntity, IOdanSetupInfoEntity
    {
        /// <summary>
        /// Cache for Measurement. It is filled only once a matching measurement is found, so while
        /// none exists, every access repeats the query.
        /// </summary>
        private OdanIndirectMeasurementEntity _measurement;

        /// <summary>
        /// 後視点のドキュメント ID を取得します
        /// </summary>
        private string BacksightId
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// 管理されている観測種別を取得します
        /// </summary>
        private int ManagedObservationType
        {
            // Kept as an int for SetInt and GetInt. It is cast to the enum without validation, and
            // a value with no case in Backsight makes Backsight return null.
            get;
            set;
        }

        /// <summary>
        /// 観測種別を取得します
        /// </summary>
        private OdanObservationType ObservationType
        {
            get
            {
                return (OdanObservationType)this.ManagedObservationType;
            }
        }

        /// <summary>
        /// N 座標を取得します
        /// </summary>
        private Model.Raw.Distance Northing
        {
            get;
            set;
        } = Model.Raw.Distance.NaN;

        /// <summary>
        /// Cached at construction or mapping and never updated from the backsight afterwards.
        /// </summary>
        public Model.Raw.Distance X
        {
            get
            {
                return this.Northing;
            }
        }

        /// <summary>
        /// 標高を取得します
        /// </summary>
        private Model.Raw.Distance Elevation
        {
            get;
            set;
        } = Model.Raw.Distance.NaN;

        public Model.Raw.Distance Z
        {
            get
            {
                return this.Elevation;
            }
        }

        /// <summary>
        /// 将来のマルチバージョンに備えて設定しているコンストラクタ
        /// </summary>
        internal OdanSetupByIndirectEntity()
        {

        }

        /// <summary>
        /// 後視点によるインスタンスを初期化します
        /// </summary>
        public OdanSetupByIndirectEntity(IOdanPointEntity backsight)
        {
            // A null backsight throws here. The backsight's Y is discarded, which is why the
            // fallback point in ToPoint3 uses 0 for Y.
            this.BacksightId = backsight.Id;
            this.ManagedObservationType = (int)backsight.ObservationType;
            var p3 = backsight.ToPoint3();
            this.Northing = p3.X;
            this.Elevation = p3.Z;
        }

        /// <summary>
        /// ドキュメントからローカルプロパティへのマッピングを行います
        /// </summary>
        protected override void Mapping(DocumentValueCollection collection)
        {
            // Reads the same four keys that Unmapping writes; this setup type has no height key.
            this.BacksightId = collection.GetString("BacksightId");
            this.ManagedObservationType = collection.GetInt("ManagedObservationType");
            this.Northing = collection.GetDistance("Northing");
            this.Elevation = collection.GetDistance("Elevation");
        }

        /// <summary>
        /// ローカルプロパティからドキュメントへのマッピングを行います
        /// </summary>
        protected override DocumentValueCollection Unmapping()
        {
            DocumentValueCollection collection = new DocumentValueCollection();
            collection.SetString("BacksightId", this.BacksightId);
            collection.SetInt("ManagedObservationType", this.ManagedObservationType);
            collection.SetDistance("Northing", this.Northing);
            collection.SetDistance("Elevation", this.Elevation);
            return collection;
        }

        /// <summary>
        /// このインスタンスを点に変換します
        /// </summary>
        public Model.Geometry.Point3 ToPoint3()
        {
            // Reading Backsight throws InvalidOperationException when no project is open. The
            // cached coordinates are used only when the backsight document is missing.
            var backsight = this.Backsight;
            var p3 = backsight == null ? new Model.Geometry.Point3(this.Northing, (Model.Raw.Distance)0.0, this.Elevation) : backsight.ToPoint3();
            // No height offset is added, so the result is the backsight position itself; for
            // example, a backsight at Z 10.0 yields Z 10.0.
            return p3;
        }

        private void CheckCurrentSituation()
        {
            if (!Database.IsInitialized)
            {
                throw new InvalidOperationException("データベースが初期化されていません。");
            }
            if (!ProjectManager.IsOpened)
            {
                throw new InvalidOperationException("プロジェクトが開かれていません。");
            }
        }

        public IOdanPointEntity Backsight
        {
            get
            {
                this.CheckCurrentSituation();
                // Level has no case here, so a backsight recorded with the Level type resolves to
                // null.
                var document = this.ObservationType switch
                {
                    OdanObservationType.TotalStation => ProjectManager.ProjectDB.FindById<OdanPointTotalStationEntity>(this.BacksightId),
                    OdanObservationType.Pole => ProjectManager.ProjectDB.FindById<OdanPointPoleEntity>(this.BacksightId),
                    OdanObservationType.Keyin => ProjectManager.ProjectDB.FindById<OdanPointKeyinEntity>(this.BacksightId),
                    _ => null
                };
                if (document == null)
                {
                    return null;
                }
                // Wraps the found document in a fresh entity on each read, so this switch and the
                // one above must stay in step.
                return this.ObservationType switch
                {
                    OdanObservationType.TotalStation => new OdanPointTotalStationEntity() { Document = document },
                    OdanObservationType.Pole => new OdanPointPoleEntity() { Document = document },
                    OdanObservationType.Keyin => new OdanPointKeyinEntity() { Document = document },
                    _ => null
                };
            }
        }

        public OdanIndirectMeasurementEntity Measurement
        {
            get
            {
                // The state check runs on every access, even when the measurement is already
                // cached.
                this.CheckCurrentSituation();
                if (this._measurement == null)
                {
                    // When several measurements reference this setup, the one last in creation
                    // order is chosen.
                    var document = ProjectManager.ProjectDB.FindLast<OdanIndirectMeasurementEntity>(x => x["ReferenceId"].AsString == this.Id, Extensions.FindOrder.Created);
                    this._measurement = document == null ? null : new OdanIndirectMeasurementEntity() { Document = document };
                }
                return this._measurement;
            }
        }
    }
}
