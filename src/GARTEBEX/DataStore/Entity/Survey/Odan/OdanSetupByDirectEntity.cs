/*
 * Stores the setup of an instrument placed directly over a known point: the point's id and
 * observation type, an instrument height, and the point's X and Z copied when the setup is
 * created. Mapping and Unmapping move these five values to and from a DocumentValueCollection
 * under matching keys. Station reloads the point from the project database by id, choosing the
 * entity type from the stored observation type. ToPoint3 uses that reloaded point when it is
 * found, otherwise the cached X and Z, and then raises Z by the height. Reading Station or calling
 * ToPoint3 requires an initialized database and an open project.
 */
using LiteDB;
using System;
using System.Text;

namespace GARTEBEX.DataStore.Entity.Survey.Odan
{
    /// <summary>
    /// トータルステーションの器械高を直接的に設定するための器械高情報のエンティティを表すクラス
    /// </summary>
    public sealed class OdanSetupByDirectEntity : BaseEntity, IOdanSetupInfoEntity
    {
        /// <summary>
        /// 基準点のドキュメントIDを取得します
        /// </summary>
        private string StationId
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// 管理されている観測種別を取得します
        /// </summary>
        private int ManagedObservationType
        {
            // Stored as a plain int so it can be written with SetInt. Any value is accepted here,
            // including one outside the enum; it is only checked when Station switches on it.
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
        /// Returns the height given to the constructor or read by Mapping. It stays NaN on an
        /// instance that was neither constructed with a height nor mapped.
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
        /// X and Z are snapshots of the station taken when the setup was created or mapped. They
        /// are not refreshed if the station document changes later, whereas ToPoint3 rereads the
        /// station.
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
        internal OdanSetupByDirectEntity()
        {

        }

        /// <summary>
        /// 基準点と器械高によるインスタンスを初期化します
        /// </summary>
        public OdanSetupByDirectEntity(IOdanPointEntity station, Model.Raw.Distance height)
        {
            // A null station throws here because its members are read. The station's Y component
            // is not kept, so the fallback in ToPoint3 rebuilds the point with Y as 0.
            this.StationId = station.Id;
            this.ManagedObservationType = (int)station.ObservationType;
            this.ManagedHeight = height;
            var p3 = station.ToPoint3();
            this.Northing = p3.X;
            this.Elevation = p3.Z;
        }
        /// <summary>
        /// ドキュメントからローカルプロパティへのマッピングを行います
        /// </summary>
        protected override void Mapping(DocumentValueCollection collection)
        {
            // These keys must match the ones written in Unmapping; a value saved under a renamed
            // key would no longer be read back.
            this.StationId = collection.GetString("StationId");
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
            collection.SetString("StationId", this.StationId);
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
            // Station runs CheckCurrentSituation, so this throws InvalidOperationException when no
            // project is open instead of using the cached values. The fallback only covers a
            // station whose document is not found.
            var station = this.Station;
            var p3 = station == null ? new Model.Geometry.Point3(this.Northing, (Model.Raw.Distance)0.0, this.Elevation) : station.ToPoint3();
            // Only Z is shifted. For example, a station at Z 10.0 with height 1.5 gives Z 11.5,
            // and X and Y are unchanged.
            return p3 + new Model.Geometry.Point3((Model.Raw.Distance)0.0, (Model.Raw.Distance)0.0, this.ManagedHeight);
        }

        /// <summary>
        /// Guards every database read. The database check comes first, so an uninitialized database
        /// reports that error even when no project is open either.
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

        public IOdanPointEntity Station
        {
            get
            {
                this.CheckCurrentSituation();
                // Each read queries the database again and returns a fresh entity. The lookup type
                // must match the type the station was stored as; Level and unknown types fall
                // through to null.
                var document = this.ObservationType switch
                {
                    OdanObservationType.TotalStation => ProjectManager.ProjectDB.FindById<OdanPointTotalStationEntity>(this.StationId),
                    OdanObservationType.Pole => ProjectManager.ProjectDB.FindById<OdanPointPoleEntity>(this.StationId),
                    OdanObservationType.Keyin => ProjectManager.ProjectDB.FindById<OdanPointKeyinEntity>(this.StationId),
                    _ => null
                };
                if (document == null)
                {
                    return null;
                }
                // Wraps the document found above in a new entity of the same type, so both
                // switches must list the same cases in the same way.
                return this.ObservationType switch
                {
                    OdanObservationType.TotalStation => new OdanPointTotalStationEntity() { Document = document },
                    OdanObservationType.Pole => new OdanPointPoleEntity() { Document = document },
                    OdanObservationType.Keyin => new OdanPointKeyinEntity() { Document = document },
                    _ => null
                };
            }
        }
    }
}
