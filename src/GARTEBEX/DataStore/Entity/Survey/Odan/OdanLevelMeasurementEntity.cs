/*
 * Holds one level reading, a horizontal distance and a height difference, tied to a level point
 * through ReferenceId, which is indexed so a point can look up its readings by that field. Both
 * distances start as Distance.NaN until the constructor sets them or Mapping reads them back.
 * Mapping and Unmapping use the same three keys, so a document written by Unmapping reads back to
 * the same values.
 */
namespace GARTEBEX.DataStore.Entity.Survey.Odan
{
    using System;
    using GARTEBEX.Model.Raw;

    /// <summary>
    ///     レベル観測実績のデータベース格納用エンティティを表します。
    /// </summary>
    public sealed class OdanLevelMeasurementEntity : BaseEntity
    {
        /// <summary>
        ///     水平距離を返します。
        /// </summary>
        public Distance HorizontalDistance => ManagedHorizontalDistance;

        /// <summary>
        ///     高低差を返します。
        /// </summary>
        public Distance VerticalDistance => ManagedVerticalDistance;

        /// <summary>
        ///     この観測点の参照を取得します。
        /// </summary>
        [Indexes]
        internal string ReferenceId { get; private set; } = string.Empty;

        /// <summary>
        ///     水平距離を取得します。
        /// </summary>
        private Distance ManagedHorizontalDistance { get; set; } = Distance.NaN;

        /// <summary>
        ///     高低差を取得します。
        /// </summary>
        private Distance ManagedVerticalDistance { get; set; } = Distance.NaN;

        /// <summary>
        ///     <see cref="OdanLevelMeasurementEntity"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        internal OdanLevelMeasurementEntity()
        {
        }

        /// <summary>
        ///     <see cref="OdanLevelMeasurementEntity"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        internal OdanLevelMeasurementEntity(OdanPointLevelEntity reference, Distance horizontalDistance, Distance verticalDistance)
        {
            // A null reference leaves ReferenceId empty instead of throwing, so the reading is
            // stored without a link to any point.
            ReferenceId = reference?.Id ?? string.Empty;
            ManagedHorizontalDistance = horizontalDistance;
            ManagedVerticalDistance = verticalDistance;
        }

        /// <summary>
        ///     データベース上の文章へのマッピング時に行う処理です。
        /// </summary>
        protected override void Mapping(DocumentValueCollection collection)
        {
            // Keys must match the ones written in Unmapping; renaming a key on one side only
            // breaks the round trip for that field.
            ReferenceId = collection.GetString("ReferenceId");
            ManagedHorizontalDistance = collection.GetDistance("ManagedHorizontalDistance");
            ManagedVerticalDistance = collection.GetDistance("ManagedVerticalDistance");
        }

        /// <summary>
        ///     データベース上の文章へのアンマッピング時に行う処理です。
        /// </summary>
        protected override DocumentValueCollection Unmapping()
        {
            var collection = new DocumentValueCollection();

            // ReferenceId is the key that OdanPointLevelEntity.Measurements queries on, so it must
            // keep this name.
            collection.SetString("ReferenceId", ReferenceId);
            collection.SetDistance("ManagedHorizontalDistance", ManagedHorizontalDistance);
            collection.SetDistance("ManagedVerticalDistance", ManagedVerticalDistance);

            return collection;
        }

        /// <summary>
        ///     データベースとプロジェクトの状態を確認します。
        /// </summary>
        private void CheckCurrentSituation()
        {
            if (!Database.IsInitialized)
                throw new InvalidOperationException("データベースが初期化されていません。");
            if (!ProjectManager.IsOpened)
                throw new InvalidOperationException("プロジェクトが開かれていません。");
        }
    }
}
