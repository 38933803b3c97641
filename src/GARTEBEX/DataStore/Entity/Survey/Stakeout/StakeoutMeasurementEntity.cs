/*
 * Stores one stakeout measurement taken against a design point, adding a soft-delete flag to the
 * fields the base measurement class persists. The design point is linked through ReferenceId and
 * is only loaded from the project database when Residual is first read. Residual passes that point
 * and the station position to StakeoutCalculator six times and collects each direction and
 * remaining amount into one StakeoutResidual. Cleanup removes the correction documents that
 * reference this measurement and then deletes the measurement document itself.
 */
using System;
using System.Collections.Generic;

using LiteDB;

using GARTEBEX.Core;
using GARTEBEX.Model.Geometry;
using GARTEBEX.Model.Raw;
using GARTEBEX.DataStore.Computation;
using GARTEBEX.DataStore.Computation.Data;
using GARTEBEX.DataStore.Computation.Survey.Stakeout;
using GARTEBEX.DataStore.Entity.Correction;

namespace GARTEBEX.DataStore.Entity.Survey.Stakeout
{
    /// <summary>
    /// 実施調査における、ポイントの計測結果を表すクラスです。
    /// このクラスは継承することができません。
    /// </summary>
    public sealed class StakeoutMeasurementEntity : BaseMeasurementEntity
    {
        /// <summary>
        /// 対象の設計点です。
        /// </summary>
        private StakeoutPointEntity _point;

        /// <summary>
        /// ドキュメントが削除されているかどうかを取得または設定します。
        /// </summary>
        /// <value><c>true</c> if deleted; otherwise, <c>false</c>.</value>
        internal bool Deleted { get; set; }
        /// <summary>
        /// 対象の設計点と、計測点から算出した残差情報を取得します。
        /// </summary>
        /// <value>残差情報。</value>
        public StakeoutResidual Residual
        {
            // The design point is resolved first; each later calculation depends on it, so nothing
            // is computed when it cannot be found.
            get
            {
                // The results pair up as d1/a1 horizontal angle, d2/a2 vertical angle, d3/l1
                // horizontal distance, d4/l2 vertical distance, d5/l3 width and d6/l4 depth: each
                // Direction is a call's return value and each Angle or Distance is its out value.
                Point3 p;
                Point3 s;
                Angle a1;
                Direction d1;
                Angle a2;
                Direction d2;
                Direction d3;
                Distance l1;
                Direction d4;
                Distance l2;
                Direction d5;
                Distance l3;
                Direction d6;
                Distance l4;

                // Only the first read queries the database. A point that is found stays cached in
                // _point, while a missing one leaves _point null, so the next read queries again.
                if (_point == null)
                {
                    BsonDocument doc = Extensions.FindById<StakeoutPointEntity>(ProjectManager.ProjectDB, this.ReferenceId);

                    _point = doc != null ? new StakeoutPointEntity() { Document = doc } : null;
                }

                // Without a design point there is nothing to compare the measurement against, so
                // the property yields null instead of a residual.
                if (_point == null)
                    return null;

                // p is the design point and s the station position, and every calculation below
                // takes them in that order.
                p   = _point.ToPoint3();
                s   = Station.ToPoint3();

                d1  = StakeoutCalculator.CalcDirectionHorizontalAngle(p, s,
                          this.HorizontalAngle, out a1);

                // The vertical angle and vertical distance calculations also take the station and
                // target heights; the horizontal ones do not.
                d2  = StakeoutCalculator.CalcDirectionVerticalAngle(p, s,
                          Station.Height, Target.Height,
                          this.VerticalAngle, out a2);

                d3  = StakeoutCalculator.CalcDirectionHorizontalDistance(p, s,
                          this.HorizontalDistance, out l1);

                d4  = StakeoutCalculator.CalcDirectionVerticalDistance(p, s,
                          Station.Height, Target.Height,
                          this.VerticalDistance, out l2);

                d5  = StakeoutCalculator.CalcDirectionWidth(p, s,
                          this.HorizontalAngle, out l3);

                // Depth uses both the horizontal angle and the horizontal distance, while width
                // just above uses only the angle.
                d6  = StakeoutCalculator.CalcDirectionDepth(p, s, 
                          this.HorizontalAngle, this.HorizontalDistance,
                          out l4);

                return
                    new StakeoutResidual()
                    {
                        DirectionHorizontalAngle = d1,
                        DirectionVerticalAngle = d2,
                        DirectionHorizontalDistance = d3,
                        DirectionVerticalDistance = d4,
                        DirectionWidth = d5,
                        DirectionDepth = d6,
                        RemainHorizontalAngle = a1,
                        RemainVerticalAngle = a2,
                        RemainHorizontalDistance = l1,
                        RemainVerticalDistance = l2,
                        RemainWidth = l3,
                        RemainDepth = l4
                    };
            }
        }

        /// <summary>
        /// 対象のドキュメントのフィールド情報を格納した、コレクション クラスのインスタンスを元に、
        /// 当該クラスのインスタンスへ値をマッピングします。
        /// </summary>
        /// <param name="collection">値が格納されているコレクション クラスのインスタンス。</param>
        protected override void Mapping(DocumentValueCollection collection)
        {
            // The base fields are read first, and the Deleted flag is added on top of them.
            base.Mapping(collection);

            Deleted = collection.GetBoolean(nameof(Deleted));
        }

        /// <summary>
        /// マッピングクラスのインスタンスの値を、コレクション クラスのインスタンスに対して、
        /// 対象のフィールドキーで関連付けます。
        /// </summary>
        /// <returns>値が関連付けられたコレクションクラスのインスタンス。</returns>
        protected override DocumentValueCollection Unmapping()
        {
            DocumentValueCollection collection = base.Unmapping();

            // nameof(Deleted) produces the same key that Mapping reads, so the flag survives a
            // save and reload.
            collection.SetBoolean(nameof(Deleted), Deleted);

            return collection;
        }

        /// <summary>
        /// ライブラリ外からインスタンス化することを制限する。
        /// </summary>
        internal StakeoutMeasurementEntity()
        {}

        /// <summary>
        /// 設計点と計測値、ターゲットを指定して、新しいインスタンスを作成します。
        /// </summary>
        /// <param name="reference">対象の設計点。</param>
        /// <param name="measurements">計測値。</param>
        /// <param name="target">ターゲット。</param>
        internal StakeoutMeasurementEntity(StakeoutPointEntity reference, IMeasurements measurements, TargetEntity target)
            : base(reference, measurements.HorizontalAngle, measurements.VerticalAngle, measurements.SlopeDistanceRaw, target)
        {
            // The measurement flags are stored as their integer value and are set before
            // LoadFromMeasurements runs.
            ManagedFlags = (int)measurements.Flags;
            LoadFromMeasurements(measurements);
        }

        /// <summary>
        /// クラスのインスタンスを解放時に使用されます。
        /// </summary>
        ~StakeoutMeasurementEntity()
        {
            // The finalizer only drops the cached design point reference.
            _point = null;
        }

        /// <summary>
        /// ドキュメントを完全に廃棄処理します。
        /// </summary>
        internal override void Cleanup()
        {
            base.Cleanup();

            // Clearing the cache means a later Residual read would go back to the database for the
            // point.
            _point = null;

            // 関連する補正情報を削除
            IEnumerable<BsonDocument> corrections =
                Extensions.Find<CorrectionEntity>(
                    ProjectManager.ProjectDB,
                    x => x["ReferenceId"].AsString == this.Id,
                    Extensions.FindOrder.Created);

            // Corrections whose ReferenceId equals this measurement's Id are deleted before the
            // measurement itself, so no correction is left pointing at a removed document.
            Extensions.Delete(ProjectManager.ProjectDB, "CorrectionEntity", corrections);

            // 削除
            Extensions.Delete<StakeoutMeasurementEntity>(ProjectManager.ProjectDB, this);
        }
    }
}
