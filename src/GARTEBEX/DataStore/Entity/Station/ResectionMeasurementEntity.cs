/*
 * Stores one resection observation toward a starting point. The base class holds the angles, the
 * optional slope distance and the target, while this class keeps a snapshot of the point's id,
 * number, name and coordinates plus the per-observation error settings used in the resection. The
 * snapshot is taken from a PointEntity or a bare Point3 at construction. Later, Name, HasPoint and
 * Point look the point up again in ProjectManager.ProjectDB by id, number or name, and
 * UpdatePointInfo copies its current coordinates back. Mapping and Unmapping move every field to
 * and from the stored document under keys taken from nameof, so the two must change together.
 */
using System;
using LiteDB;
using GARTEBEX.DataStore.Computation.Data;
using GARTEBEX.DataStore.Computation.Survey.Resection;
using GARTEBEX.DataStore.Entity.Point;
using GARTEBEX.DataStore.Entity.Survey;
using GARTEBEX.Model.Geometry;
using GARTEBEX.Model.Raw;

namespace GARTEBEX.DataStore.Entity.Station {
    /// <summary>
    /// 後方交会測量によって取得した出発点のデータを管理するクラス。
    /// </summary>
    public sealed class ResectionMeasurementEntity : BaseMeasurementEntity {
        #region フィールド初期化

        /// <summary>
        /// 任意作成の出発点名を捕捉します。
        /// </summary>
        /// <value>任意作成の出発点名を表す識別名です。</value>
        string ManagedName { get; set; } = String.Empty;

        /// <summary>
        /// IDを捕捉します。
        /// </summary>
        /// <value>出発点に付与されたIDを表す識別名です。</value>
        string PointId { get; set; } = String.Empty;

        /// <summary>
        /// 出発点のポイントNoを捕捉します。
        /// </summary>
        /// <value>出発点の識別名です。</value>
        public Int64 No { get; private set; } = -1;

        /// <summary>
        /// 出発点の北距を捕捉します。
        /// </summary>
        /// <value>出発点の北距を表す距離です。</value>
        Distance Northing { get; set; } = Distance.NaN;

        /// <summary>
        /// 出発点の東距を捕捉します。
        /// </summary>
        /// <value>出発点の東距を表す距離です。</value>      
        Distance Easting { get; set; } = Distance.NaN;

        /// <summary>
        /// 出発点の標高を捕捉します。
        /// </summary>
        /// <value>出発点の標高を表す距離です。</value>      
        Distance Elevation { get; set; } = Distance.NaN;

        /// <summary>
        /// データの使用可否を捕捉します。
        /// </summary>
        /// <value>後方交会法の計算時に使用するか否かを捕捉します。</value>
        public Boolean InUse { get; internal set; } = true;

        /// <summary>
        /// 精度管理用：観測データ毎の、器械据付け誤差以外による水平角誤差が疑われる場合に、その誤差のホモセダスを捕捉します。
        /// </summary>
        /// <value>水平角の追加誤差を捕捉します。</value>
        internal Double HorizCircleReadingWithoutCenteringError { get; set; } = 2.3513424748718008E-11;

        /// <summary>
        /// 精度管理用：観測データ毎の、器械据付け誤差以外による水平距離誤差が疑われる場合に、その誤差のホモセダスを捕捉します。
        /// </summary>
        /// <value>水平距離の追加誤差を捕捉します。</value>
        internal Double HorizDistanceWithoutCenteringError { get; set; } = Double.NaN;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        internal ResectionMeasurementEntity() {
        }

        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="resection">補正情報を捕捉する<see cref="ResectionEntity"/>クラスのインスタンス。</param>
        /// <param name="point">計算に使用する出発点のデータを持つ<see cref="PointEntity"/>クラスのインスタンス。</param>
        /// <param name="angles">観測した水平角と鉛直角のデータを持つ<see cref="Angles"/>クラスのインスタンス。</param>
        /// <param name="target">観測時の目標物情報を捕捉する<see cref="TargetEntity"/>クラスのインスタンス。</param>
        internal ResectionMeasurementEntity(ResectionEntity resection, PointEntity point, Angles angles, TargetEntity target) : base(resection, angles.HorizontalAngle, angles.VerticalAngle, target) {
            // Every constructor records the owning resection's Id and the flag bits as an Int32.
            // It then replaces the error defaults from the field initializers with the values from
            // ResectionDefine.
            this.CorrectionId = resection.Id;
            this.ManagedFlags = (Int32)angles.Flags;
            // The PointId, No and ManagedName copied here are what HasPoint, Point and Name later
            // use to find the point again. The copied coordinates serve as the fallback when it
            // cannot be found.
            this.PointId = point.Id;
            this.No = point.No;
            this.ManagedName = point.Name;
            this.Northing = point.Northing;
            this.Easting = point.Easting;
            this.Elevation = point.Elevation;
            this.HorizCircleReadingWithoutCenteringError = ResectionDefine.HorizCircleReadingWithoutCenteringError;
            this.HorizDistanceWithoutCenteringError = ResectionDefine.HorizDistanceWithoutCenteringError;
        }

        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="resection">補正情報を捕捉する<see cref="ResectionEntity"/>クラスのインスタンス。</param>
        /// <param name="point">計算に使用する出発点のデータを持つ<see cref="PointEntity"/>クラスのインスタンス。</param>
        /// <param name="measurements">観測した水平角と鉛直角および斜距離のデータを持つ<see cref="IMeasurements"/>インターフェースを実装したクラスのインスタンス。</param>
        /// <param name="target">観測時の目標物情報を捕捉する<see cref="TargetEntity"/>クラスのインスタンス。</param>
        internal ResectionMeasurementEntity(ResectionEntity resection, PointEntity point, IMeasurements measurements, TargetEntity target) : base(resection, measurements.HorizontalAngle, measurements.VerticalAngle, measurements.SlopeDistanceRaw, target) {
            // This works like the Angles overload, except that the base also receives the raw
            // slope distance.
            this.CorrectionId = resection.Id;
            this.ManagedFlags = (Int32)measurements.Flags;
            this.PointId = point.Id;
            this.No = point.No;
            this.ManagedName = point.Name;
            this.Northing = point.Northing;
            this.Easting = point.Easting;
            this.Elevation = point.Elevation;
            this.HorizCircleReadingWithoutCenteringError = ResectionDefine.HorizCircleReadingWithoutCenteringError;
            this.HorizDistanceWithoutCenteringError = ResectionDefine.HorizDistanceWithoutCenteringError;
        }

        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="resection">補正情報を捕捉する<see cref="ResectionEntity"/>クラスのインスタンス。</param>
        /// <param name="point">計算に使用する出発点の座標値を持つ<see cref="Point3"/>クラスのインスタンス。</param>
        /// <param name="angles">観測した水平角と鉛直角のデータを持つ<see cref="Angles"/>クラスのインスタンス。</param>
        /// <param name="target">観測時の目標物情報を捕捉する<see cref="TargetEntity"/>クラスのインスタンス。</param>
        internal ResectionMeasurementEntity(ResectionEntity resection, Point3 point, Angles angles, TargetEntity target) : base(resection, angles.HorizontalAngle, angles.VerticalAngle, target) {
            // Only coordinates are kept here: PointId and ManagedName stay empty and No stays -1.
            // Once the id lookup in HasPoint fails, it returns false through the No < 0 branch,
            // and ToPoint3 then uses these values.
            this.CorrectionId = resection.Id;
            this.ManagedFlags = (Int32)angles.Flags;
            // Point3 X, Y and Z map to northing, easting and elevation in that order, and the X, Y
            // and Z properties and ToPoint3 map them back the same way.
            this.Northing = point.X;
            this.Easting = point.Y;
            this.Elevation = point.Z;
            this.HorizCircleReadingWithoutCenteringError = ResectionDefine.HorizCircleReadingWithoutCenteringError;
            this.HorizDistanceWithoutCenteringError = ResectionDefine.HorizDistanceWithoutCenteringError;
        }

        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="resection">補正情報を捕捉する<see cref="ResectionEntity"/>クラスのインスタンス。</param>
        /// <param name="point">計算に使用する出発点の座標値を持つ<see cref="Point3"/>クラスのインスタンス。</param>
        /// <param name="measurements">観測した水平角と鉛直角および斜距離のデータを持つ<see cref="IMeasurements"/>インターフェースを実装したクラスのインスタンス。</param>
        /// <param name="target">観測時の目標物情報を捕捉する<see cref="TargetEntity"/>クラスのインスタンス。</param>
        internal ResectionMeasurementEntity(ResectionEntity resection, Point3 point, IMeasurements measurements, TargetEntity target) : base(resection, measurements.HorizontalAngle, measurements.VerticalAngle, measurements.SlopeDistanceRaw, target) {
            // This is the Point3 counterpart of the IMeasurements overload, and as above it keeps
            // no reference to a stored point.
            this.CorrectionId = resection.Id;
            this.ManagedFlags = (Int32)measurements.Flags;
            this.Northing = point.X;
            this.Easting = point.Y;
            this.Elevation = point.Z;
            this.HorizCircleReadingWithoutCenteringError = ResectionDefine.HorizCircleReadingWithoutCenteringError;
            this.HorizDistanceWithoutCenteringError = ResectionDefine.HorizDistanceWithoutCenteringError;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 観測順序を取得または設定します。
        /// </summary>
        /// <value>観測の順番を表す番号です。</value>
        internal Int32 Sequence { get; set; }

        /// <summary>
        /// 基準となる観測データであるかを取得します。
        /// </summary>
        /// <value>基準となる観測データであるかを表す論理値です。</value>
        public Boolean IsReference { get; internal set; }

        /// <summary>
        /// 組込み名を取得します。
        /// </summary>
        /// <value>
        /// ポイントNoの指定があれば<see cref="No"/>で検索した出発点名、見つからない場合やポイントNoの指定がない場合は任意作成の出発点名が返ります。
        /// </value>
        public String Name {
            get {

                // Only a positive No triggers a database search. A No of 0, or the default -1 that
                // the Point3 constructors leave in place, returns the stored ManagedName directly.
                if (this.No > 0) {

                    this.CheckCurrentSituation();

                    // For example, with No = 12 the name of a stored point whose No is 12 is
                    // returned. If no such point exists, control falls through to ManagedName.
                    var ret = ProjectManager.ProjectDB.FindOne<PointEntity>(x => x["No"].AsInt64 == this.No, Extensions.FindOrder.Created);

                    if (ret != null) {

                        return ret["Name"].AsString;
                    }
                }

                return this.ManagedName;
            }
        }

        /// <summary>
        /// IDの指定があるかを取得します。
        /// </summary>
        /// <value>IDの指定があるかを表す論理値です。</value>
        public Boolean HasPointReference => !String.IsNullOrEmpty(this.PointId);

        /// <summary>
        /// 出発点の指定があるかを取得します。
        /// </summary>
        /// <value>出発点の指定があるかを表す論理値です。</value>
        public Boolean HasPoint {

            get {

                // CheckCurrentSituation is called before every ProjectManager.ProjectDB access in
                // this class.
                this.CheckCurrentSituation();

                // The checks run in order. An exact id match wins; otherwise a negative No means
                // no point, No == 0 falls back to matching ManagedName, and a positive No matches
                // by number. For example, with No = 0 and ManagedName "A1", the result is true if
                // any stored point is named A1.
                if (ProjectManager.ProjectDB.Any<PointEntity>(x => x["_id"].AsString == this.PointId)) {

                    return true;

                } else if (this.No < 0) {

                    return false;

                } else if (this.No <= 0) {

                    return ProjectManager.ProjectDB.Any<PointEntity>(x => x["Name"].AsString == this.ManagedName);

                } else {

                    return ProjectManager.ProjectDB.Any<PointEntity>(x => x["No"].AsInt64 == this.No);
                }
            }
        }

        /// <summary>
        /// 出発点を取得します。
        /// </summary>
        /// <value>
        /// 出発点が見つからない場合は{null}です。
        /// </value>
        /// <exception cref="System.InvalidOperationException">
        /// <see cref="BaseEntity.ProjectManager"/>が{null}のとき。
        /// </exception>
        public PointEntity Point {

            get {
                this.CheckCurrentSituation();

                // HasPoint runs the same lookups first, so null here means that no id, name or
                // number matched.
                if (this.HasPoint == false) {

                    return null;
                }

                // An id match takes priority. The fallback below is reached only when HasPoint
                // succeeded without an id match, which means No is 0 (search by name) or positive
                // (search by number).
                var doc = ProjectManager.ProjectDB.FindById<PointEntity>(this.PointId);

                if (doc == null) {

                    // When several documents match, FindLast with Created order chooses one of
                    // them.
                    doc  = (this.No <= 0) ? ProjectManager.ProjectDB.FindLast<PointEntity>(x => x["Name"].AsString == this.ManagedName, Extensions.FindOrder.Created)
                                          : ProjectManager.ProjectDB.FindLast<PointEntity>(x => x["No"].AsInt64 == this.No, Extensions.FindOrder.Created);
                }

                // The found BSON document is wrapped in a new PointEntity instead of being
                // returned raw.
                return (doc == null) ? null : new PointEntity() {
                    Document = doc
                };
            }
        }

        /// <summary>
        /// 出発点の北距を取得します。X原点は測量原点です。
        /// </summary>
        /// <value>出発点の北距を表す距離です。</value>
        public Distance X {

            get {
                return this.Northing;
            }
        }

        /// <summary>
        /// 出発点の東距を取得します。Y原点は測量原点です。
        /// </summary>
        /// <value>出発点の東距を表す距離です。</value>
        public Distance Y {

            get {
                return this.Easting;
            }
        }

        /// <summary>
        /// 出発点の標高を取得します。Z原点は測量原点です。
        /// </summary>
        /// <value>出発点の標高を表す距離です。</value>
        public Distance Z {

            get {
                return this.Elevation;
            }
        }

        /// <summary>
        /// 成果データ用：後方交会観測データに対する不確定さの指標を取得または設定します。
        /// </summary>
        /// <value>主に標準誤差を扱います。</value>
        public ResectionError StandardError { get; internal set; }

        #endregion

        #region メソッド

        /// <summary>
        /// <see cref="Point3"/>クラスで測量原点からの位置ベクトルであるXYZ座標を返します。
        /// </summary>
        /// <returns>出発点があればその座標値、値が{NaN}の成分や出発点がない場合は保持している座標値。</returns>
        public Point3 ToPoint3() {

            // Without a resolvable point, the stored snapshot is returned as it is, including any
            // NaN components.
            if (this.HasPoint == false) {

                return new Point3(this.X, this.Y, this.Z);
            }

            var point = this.Point.ToPoint3();

            // Each component falls back on its own. For example, if the stored point has Z = NaN
            // and this entity holds 35.2 m, the result takes the point's X and Y with Z = 35.2 m.
            point.X = Distance.IsNaN(point.X) ? this.X : point.X;
            point.Y = Distance.IsNaN(point.Y) ? this.Y : point.Y;
            point.Z = Distance.IsNaN(point.Z) ? this.Z : point.Z;

            return point;
        }

        /// <summary>
        /// 出発点が見つからなければIDを消去して座標値を{NaN}にし、出発点があればその座標値を適用します。
        /// </summary>
        /// <exception cref="System.InvalidOperationException">
        /// <see cref="BaseEntity.ProjectManager"/>が{null}のとき。
        /// </exception>
        public void UpdatePointInfo() {

            // When the point cannot be found, the id and coordinates are cleared while No and
            // ManagedName stay. This branch returns before the database update, so only the
            // in-memory values change.
            if (this.HasPoint == false) {

                this.PointId = String.Empty;
                this.Northing = Distance.NaN;
                this.Easting = Distance.NaN;
                this.Elevation = Distance.NaN;

                return;
            }

            // HasPoint was true, so Point resolves by id, name or number as described there.
            var point = this.Point;

            this.Northing = point.Northing;
            this.Easting = point.Easting;
            this.Elevation = point.Elevation;

            // Only an entity already bound to a stored document is written back. A new, unsaved
            // entity just keeps the refreshed coordinates.
            if (this.Document != null) {

                this.CheckCurrentSituation();

                ProjectManager.ProjectDB.Update(this);
            }
        }

        /// <summary>
        /// BSON文書からのマッピングを行います。
        /// </summary>
        /// <param name="collection">マッピングする値を持つ<see cref="DocumentValueCollection"/>クラスのインスタンス。</param>
        protected override void Mapping(DocumentValueCollection collection) {

            // The base class reads its own fields first. Each key here must match the one written
            // in Unmapping, and renaming a property changes its nameof key, so existing documents
            // would no longer supply that value.
            base.Mapping(collection);

            this.PointId = collection.GetString(nameof(PointId));
            this.Sequence = collection.GetInt(nameof(Sequence));
            this.No = collection.GetLong(nameof(No));
            this.ManagedName = collection.GetString(nameof(ManagedName));
            this.Northing = collection.GetDistance(nameof(Northing));
            this.Easting = collection.GetDistance(nameof(Easting));
            this.Elevation = collection.GetDistance(nameof(Elevation));
            this.IsReference = collection.GetBoolean(nameof(this.IsReference));
            this.InUse = collection.GetBoolean(nameof(InUse));
            // Both error values are read from the document, replacing the ResectionDefine values
            // set in the constructors.
            this.HorizCircleReadingWithoutCenteringError = collection.GetDouble(nameof(this.HorizCircleReadingWithoutCenteringError));
            this.HorizDistanceWithoutCenteringError = collection.GetDouble(nameof(this.HorizDistanceWithoutCenteringError));
        }

        /// <summary>
        /// BSON文書へのマッピングを行います。
        /// </summary>
        /// <returns>{_id}以外のデータを含んだ<see cref="DocumentValueCollection"/>クラスのインスタンスを返します。</returns>
        protected override DocumentValueCollection Unmapping() {

            // This starts from the base collection so the angle, distance and target fields are
            // saved alongside these.
            var collection = base.Unmapping();

            collection.SetString(nameof(PointId), this.PointId);
            collection.SetInt(nameof(Sequence), this.Sequence);
            collection.SetLong(nameof(this.No), this.No);
            collection.SetString(nameof(ManagedName), this.ManagedName);
            collection.SetDistance(nameof(Northing), this.Northing);
            collection.SetDistance(nameof(Easting), this.Easting);
            collection.SetDistance(nameof(Elevation), this.Elevation);
            collection.SetBoolean(nameof(this.IsReference), this.IsReference);
            collection.SetBoolean(nameof(InUse), this.InUse);
            collection.SetDouble(nameof(this.HorizCircleReadingWithoutCenteringError), this.HorizCircleReadingWithoutCenteringError);
            collection.SetDouble(nameof(this.HorizDistanceWithoutCenteringError), this.HorizDistanceWithoutCenteringError);

            // The collection is returned without _id, because that value is not set in this
            // method.
            return collection;
        }

        #endregion
    }
}
