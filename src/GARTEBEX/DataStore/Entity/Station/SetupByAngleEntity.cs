/*
 * Holds an instrument setup fixed by the angle method: a backsight direction angle plus the
 * instrument's northing, easting and elevation, all persisted through Mapping and Unmapping. The
 * public constructor sets only the direction, and the coordinates start as NaN and are set only
 * from internal code. Until they are set, ToPoint3 and ToPoint2 return NaN components.
 */
using LiteDB;
using GARTEBEX.Model.Geometry;
using GARTEBEX.Model.Raw;

namespace GARTEBEX.DataStore.Entity.Station {
    /// <summary>
    /// 角度法で設置した器械座標を管理するクラス。
    /// </summary>
    public sealed class SetupByAngleEntity : BaseEntity, ISetupInfoEntity {
        #region フィールド初期化

        /// <summary>
        /// 測量原点から<see cref="Easting"/>および<see cref="Northing"/>で与えたXY座標の器械座標に対するバックサイトの方向角を捕捉します。
        /// </summary>
        /// <value>角度法の方向角を表す角値です。</value>
        Angle ManagedDirection { get; set; } = Angle.NaN;

        #endregion

        #region プロパティ

        /// <summary>
        /// 角度法の方向角を取得します。
        /// </summary>
        /// <value>角度法の方向角を表す角値です。</value>
        public Angle Direction {

            get {
                // Callers get a new Angle built from the stored value rather than the backing
                // property itself.
                return new Angle(this.ManagedDirection);
            }
        }

        /// <summary>
        /// 器械座標の北距を捕捉します。X原点は測量原点です。
        /// </summary>
        /// <value>器械点の北距を表す距離です。</value>
        internal Distance Northing { get; set; } = Distance.NaN;

        /// <summary>
        /// 器械座標の東距を捕捉します。Y原点は測量原点です。
        /// </summary>
        /// <value>器械点の東距を表す距離です。</value>      
        internal Distance Easting { get; set; } = Distance.NaN;

        /// <summary>
        ///器械座標の標高を捕捉します。Z原点は測量原点です。
        /// </summary>
        /// <value>器械点の標高を表す距離です。</value>
        internal Distance Elevation { get; set; } = Distance.NaN;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        internal SetupByAngleEntity() {
        }

        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="direction">方向角を表す<see cref="Angle"/>構造体のインスタンス。</param>
        public SetupByAngleEntity(Angle direction) {
            // Only the direction is set here, so Northing, Easting and Elevation remain NaN.
            this.ManagedDirection = direction;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// <see cref="Point3"/>クラスで測量原点からの位置ベクトルであるXYZ座標を返します。
        /// </summary>
        /// <returns>{X=Northing,Y=Easting,Z=Elevation}の座標。</returns>
        public Point3 ToPoint3() {
            // Northing goes to X and Easting to Y, the same axis order that
            // ResectionMeasurementEntity uses for its coordinates.
            return new Point3(this.Northing, this.Easting, this.Elevation);
        }

        /// <summary>
        /// <see cref="Point2"/>クラスで測量原点からの位置ベクトルであるXY座標を返します。
        /// </summary>
        /// <returns>{X=Northing,Y=Easting}の座標。</returns>
        public Point2 ToPoint2() {
            return new Point2(this.Northing, this.Easting);
        }

        /// <summary>
        /// BSON文書からのマッピングを行います。
        /// </summary>
        /// <param name="collection">マッピングする値を持つ<see cref="DocumentValueCollection"/>クラスのインスタンス。</param>
        protected override void Mapping(DocumentValueCollection collection) {
            // Neither Mapping nor Unmapping calls the base implementation, so these four keys are
            // all that is read and written. The keys here must stay the same as those in
            // Unmapping.
            this.ManagedDirection = collection.GetAngle(nameof(this.ManagedDirection));
            this.Northing = collection.GetDistance(nameof(this.Northing));
            this.Easting = collection.GetDistance(nameof(this.Easting));
            this.Elevation = collection.GetDistance(nameof(this.Elevation));
        }

        /// <summary>
        /// BSON文書へのマッピングを行います。
        /// </summary>
        /// <returns>{_id}以外のデータを含んだ<see cref="DocumentValueCollection"/>インスタンスを返します。</returns>
        protected override DocumentValueCollection Unmapping() {

            // A fresh collection is built here, so no base-class fields are included in the stored
            // document.
            var collection = new DocumentValueCollection();

            collection.SetAngle(nameof(this.ManagedDirection), this.ManagedDirection);
            collection.SetDistance(nameof(this.Northing), this.Northing);
            collection.SetDistance(nameof(this.Easting), this.Easting);
            collection.SetDistance(nameof(this.Elevation), this.Elevation);

            return collection;
        }

        #endregion
    }
}
