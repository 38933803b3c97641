/*
 * Stores the setup of a level: a backsight point referenced by id and observation type, the
 * instrument height, and the backsight's X and Z copied at creation. Mapping and Unmapping
 * round-trip these five values through a DocumentValueCollection using the same keys on both
 * sides. Backsight reloads the point from the project database, choosing the entity type from the
 * stored observation type. ToPoint3 takes that point, or the cached X and Z when it is not found,
 * and adds the height to Z. Unlike the direct and indirect setups, the lookup here also accepts
 * level points.
 */
using LiteDB;
using System;
using System.Text;

namespace GARTEBEX.DataStore.Entity.Survey.Odan
{
    /// <summary>
    /// レベルの器械高を設定するための器械高情報のエンティティを表すクラス
    /// </summary>
    public sealed class OdanSetupByLevelEntity : BaseEntity, IOdanSetupInfoEntity
    {
        /// <summary>
        /// 後視点のドキュメントIDを取得します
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
            // Stored as a plain int for SetInt and GetInt and cast to the enum without validation.
            // A value with no case in Backsight makes Backsight return null.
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
                return (OdanObservationType)ManagedObservationType;
            }
        }

        /// <summary>
        /// 距離を取得します
        /// </summary>
        private Model.Raw.Distance ManagedHeight
        {
            get;
            set;
        } = Model.Raw.Distance.NaN;

        /// <summary>
        /// Returns the height given to the constructor or read by Mapping. It is NaN on an instance
        /// that was neither constructed with a height nor mapped.
        /// </summary>
        public Model.Raw.Distance Height
        {
            get
            {
                return this.ManagedHeight;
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
        /// X and Z are snapshots of the backsight taken at construction or mapping. They do not
        /// follow later changes to the backsight document, whereas ToPoint3 rereads it.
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
        internal OdanSetupByLevelEntity()
        {

        }

        /// <summary>
        /// 後視点と器械高によるインスタンスを初期化します
        /// </summary>
        public OdanSetupByLevelEntity(IOdanPointEntity backsight, Model.Raw.Distance height)
        {
            // A null backsight throws here because its members are read. The backsight's Y is not
            // kept, so the fallback in ToPoint3 uses 0 for Y.
            this.BacksightId = backsight.Id;
            this.ManagedObservationType = (int)backsight.ObservationType;
            this.ManagedHeight = height;
            var p3 = backsight.ToPoint3();
            this.Northing = p3.X;
            this.Elevation = p3.Z;
        }

        /// <summary>
        /// ドキュメントからローカルプロパティへのマッピングを行います
        /// </summary>
        protected override void Mapping(DocumentValueCollection collection)
        {
            // Each key must match the one written in Unmapping; a value saved under a different
            // key would not be read back.
            this.BacksightId = collection.GetString("BacksightId");
            this.ManagedObservationType = collection.GetInt("ManagedObservationType");
            this.ManagedHeight = collection.GetDistance("ManagedHeight");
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
            collection.SetDistance("ManagedHeight", this.ManagedHeight);
            collection.SetDistance("Northing", this.Northing);
            collection.SetDistance("Elevation", this.Elevation);
            return collection;
        }

        /// <summary>
        /// このインスタンスを点に変換します
        /// </summary>
        public Model.Geometry.Point3 ToPoint3()
        {
            // Reading Backsight runs CheckCurrentSituation, so this throws
            // InvalidOperationException when no project is open. The cached coordinates are used
            // only when the backsight document is not found.
            var backsight = this.Backsight;
            var p3 = backsight == null ? new Model.Geometry.Point3(this.Northing, (Model.Raw.Distance)0.0, this.Elevation) : backsight.ToPoint3();
            // Only Z changes. For example, a backsight at Z 25.30 with height 1.20 gives Z 26.50,
            // and X and Y are unchanged.
            return p3 + new Model.Geometry.Point3((Model.Raw.Distance)0.0, (Model.Raw.Distance)0.0, this.ManagedHeight);
        }

        /// <summary>
        /// Runs before every database lookup in Backsight. The database check comes first, so an
        /// uninitialized database reports that error even if no project is open.
        /// </summary>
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
                // Each read queries the database again; the entity type passed to FindById must
                // match the type the backsight was stored as. Unknown types yield null.
                var document = this.ObservationType switch
                {
                    OdanObservationType.TotalStation => ProjectManager.ProjectDB.FindById<OdanPointTotalStationEntity>(this.BacksightId),
                    OdanObservationType.Pole => ProjectManager.ProjectDB.FindById<OdanPointPoleEntity>(this.BacksightId),
                    OdanObservationType.Level => ProjectManager.ProjectDB.FindById<OdanPointLevelEntity>(this.BacksightId),
                    OdanObservationType.Keyin => ProjectManager.ProjectDB.FindById<OdanPointKeyinEntity>(this.BacksightId),
                    _ => null
                };
                if (document == null)
                {
                    return null;
                }
                // Builds a fresh entity around the found document on every read, so each case here
                // must pair with the same case in the lookup above.
                return this.ObservationType switch
                {
                    OdanObservationType.TotalStation => new OdanPointTotalStationEntity() { Document = document },
                    OdanObservationType.Pole => new OdanPointPoleEntity() { Document = document },
                    OdanObservationType.Level => new OdanPointLevelEntity() { Document = document },
                    OdanObservationType.Keyin => new OdanPointKeyinEntity() { Document = document },
                    _ => null
                };
            }
        }
    }
}
