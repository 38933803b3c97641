/*
 * Holds one tape measurement: two readings A and B, a temperature and a distance, plus the
 * correction records that apply to it. Creating an instance through the public constructor inserts
 * a projection and/or scale correction record into the project database according to the current
 * global settings, then sets CorrectionId to the entity's Id, the value Corrections matches
 * against each record's ReferenceId. Corrections reads those records once, turns each scale or
 * projection record into a correction object and caches the list. Mapping and Unmapping persist
 * the ids and measured values, and Clone produces a copy under a new Id.
 */
using System.Collections.Generic;
using LiteDB;
using GARTEBEX.Core;
using GARTEBEX.DataStore.Computation.Correction;
using GARTEBEX.DataStore.Entity.Correction;
using GARTEBEX.Model.Raw;

namespace GARTEBEX.DataStore.Entity.Survey.Kyokai
{
    /// <summary>
    /// 距離測量値エンティティを表します。
    /// </summary>
    public sealed class KyokaiTapeMeasurementEntity : BaseEntity
    {
        #region プロパティ

        /// <summary>
        /// 測定値を参照するための ID
        /// </summary>
        [Indexes]
        internal string ReferenceId { get; set; } = string.Empty;

        /// <summary>
        /// 補正値を参照するための ID
        /// </summary>
        private string CorrectionId { get; set; } = string.Empty;

        /// <summary>
        /// 測定値 A を表す生値を取得します。
        /// </summary>
        private Distance ManagedHeightA { get; set; } = Distance.NaN;

        /// <summary>
        /// 測定値 A を表す値を取得します。
        /// </summary>
        public Distance HeightA => ManagedHeightA;

        /// <summary>
        /// 測定値 B を表す値を取得します。
        /// </summary>
        private Distance ManagedHeightB { get; set; } = Distance.NaN;

        /// <summary>
        /// 測定値 B を表す値を取得します。
        /// </summary>
        public Distance HeightB => ManagedHeightB;

        /// <summary>
        /// 温度を表す生値を取得します。
        /// </summary>
        private Temperature ManagedTemperature { get; set; } = Temperature.NaN;

        /// <summary>
        /// 温度を表す値を取得します。
        /// </summary>
        public Temperature Temperature => ManagedTemperature;

        /// <summary>
        /// 距離を表す生値を取得します。
        /// </summary>
        private Distance ManagedDistance { get; set; } = Distance.NaN;

        /// <summary>
        /// 距離を表す値を取得します。
        /// </summary>
        public Distance Distance => ManagedDistance;

        /// <summary>
        /// 補正値のコレクションを取得します。
        /// </summary>
        internal IEnumerable<ITSCorrection> Corrections
        {
            get
            {
                // Built on first access and cached; correction records added or removed later are
                // not seen by this instance.
                if (_corrections is null)
                {
                    _corrections = new List<ITSCorrection>();

                    // Matches correction records whose ReferenceId equals CorrectionId, in
                    // creation order, so the list follows the order the records were created.
                    foreach (var correction in ProjectManager.ProjectDB.Find<CorrectionEntity>(x => x["ReferenceId"].AsString == CorrectionId, Extensions.FindOrder.Created))
                    {
                        // Type and coefficient are read by their stored field names, so these
                        // strings must stay in step with the keys CorrectionEntity persists.
                        var type = (CorrectionType)correction["ManagedCorrectionType"].AsInt32;
                        var factor = correction["ManagedCoefficient"].AsDouble;
                        // Only Scale and Projection become correction objects; a record of any
                        // other type is skipped without error.
                        switch (type)
                        {
                            case CorrectionType.Scale:
                                _corrections.Add(new ScaleCorrection(factor));
                                break;
                            case CorrectionType.Projection:
                                _corrections.Add(new ProjectionCorrection(factor));
                                break;
                        }
                    }
                }

                return _corrections;
            }
        }

        #endregion

        #region フィールド

        /// <summary>
        /// 補正値用のコレクションを参照します。
        /// </summary>
        private IList<ITSCorrection> _corrections;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// <see cref="KyokaiTapeMeasurementEntity"/> クラスの新しいインスタンスを生成します。
        /// </summary>
        private KyokaiTapeMeasurementEntity()
        {
        }

        /// <summary>
        /// <see cref="KyokaiTapeMeasurementEntity"/> クラスの新しいインスタンスを生成します。
        /// </summary>
        public KyokaiTapeMeasurementEntity(Distance heightA, Distance heightB, Temperature temperature, Distance distance)
        {
            // Values are stored as given, without validation.
            ManagedHeightA = heightA;
            ManagedHeightB = heightB;
            ManagedTemperature = temperature;
            ManagedDistance = distance;
            // Runs in the constructor, so creating an instance writes correction records whenever
            // either correction is enabled; the private parameterless constructor, used by Clone,
            // does not.
            LoadFromCorrectionSetting();
        }

        #endregion

        #region BaseEntity メンバ

        /// <summary>
        /// JSON マッピングを行います。
        /// </summary>
        protected override void Mapping(DocumentValueCollection collection)
        {
            // _corrections is not reset here, so an instance whose Corrections was already read
            // keeps its earlier cache.
            ReferenceId = collection.GetString(nameof(ReferenceId));
            CorrectionId = collection.GetString(nameof(CorrectionId));
            ManagedHeightA = collection.GetDistance(nameof(ManagedHeightA));
            ManagedHeightB = collection.GetDistance(nameof(ManagedHeightB));
            ManagedTemperature = collection.GetTemperature(nameof(ManagedTemperature));
            ManagedDistance = collection.GetDistance(nameof(ManagedDistance));
        }

        /// <summary>
        /// Writes the same six keys Mapping reads; the correction list itself is not persisted,
        /// only CorrectionId.
        /// </summary>
        protected override DocumentValueCollection Unmapping()
        {
            var collection = new DocumentValueCollection();
            collection.SetString(nameof(ReferenceId), ReferenceId);
            collection.SetString(nameof(CorrectionId), CorrectionId);
            collection.SetDistance(nameof(ManagedHeightA), ManagedHeightA);
            collection.SetDistance(nameof(ManagedHeightB), ManagedHeightB);
            collection.SetTemperature(nameof(ManagedTemperature), ManagedTemperature);
            collection.SetDistance(nameof(ManagedDistance), ManagedDistance);
            return collection;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 複製した距離測量値エンティティを返します。
        /// </summary>
        public KyokaiTapeMeasurementEntity Clone()
        {

            // Uses the private constructor, so no correction records are inserted; the copy is
            // built from this instance's Document and then gets a fresh Id from Misc.CreateGuid so
            // it does not share this entity's Id.
            var tapeMeasurement = new KyokaiTapeMeasurementEntity { Document = Document };
            tapeMeasurement.Id = Misc.CreateGuid();

            return tapeMeasurement;
        }

        /// <summary>
        /// Setting クラスの内容をリロードします。
        /// </summary>
        private void LoadFromCorrectionSetting()
        {
            // 補正値を登録する
            var correctionDocuments = new List<CorrectionEntity>();
            // 投影補正
            if (ProjectionCorrection.Enabled)
            {
                // Each enabled correction becomes one record built from the current global
                // setting; projection takes ProjectionCorrection.Elevation.Comp as its value.
                correctionDocuments.Add(new CorrectionEntity(this, CorrectionType.Projection, ProjectionCorrection.Elevation.Comp, ""));
            }
            // 縮尺補正
            if (ScaleCorrection.Enabled)
            {
                // Scale takes ScaleCorrection.ScaleFactor; with neither enabled the list stays
                // empty, nothing is inserted, and Corrections later returns an empty list.
                correctionDocuments.Add(new CorrectionEntity(this, CorrectionType.Scale, ScaleCorrection.ScaleFactor, ""));
            }
            // 登録
            if (correctionDocuments.Any())
            {
                // Records whether this call opened the transaction, so it commits or rolls back
                // only what it started.
                var transact = false;
                try
                {
                    // When BeginTrans returns false, commit and rollback are left to whoever
                    // opened the transaction.
                    transact = ProjectManager.ProjectDB.BeginTrans();
                    ProjectManager.ProjectDB.Insert(correctionDocuments);
                    if (transact)
                    {
                        ProjectManager.ProjectDB.Commit();
                    }
                }
                catch
                {
                    // Rolls back only a transaction this call opened, then rethrows so
                    // construction fails before CorrectionId is set.
                    if (transact)
                    {
                        ProjectManager.ProjectDB.Rollback();
                    }
                    throw;
                }
            }
            // 紐づけ
            CorrectionId = Id;
        }

        #endregion
    }
}
