/*
 * Stores one pole-point measurement: an adjusted horizontal distance and vertical difference
 * linked to a parent pole point through ReferenceId. Both distances are fixed at construction and
 * are exposed only through getters. Mapping and Unmapping carry them, together with the reference,
 * to and from the database document.
 */
using GARTEBEX.Model.Raw;

namespace GARTEBEX.DataStore.Entity.Survey.Odan
{
    /// <summary>
    /// ふりモードでの補点の観測情報です。
    /// </summary>
    public sealed class OdanPoleMeasurementEntity : BaseEntity
    {
        /// <summary>
        /// The Id of the parent pole point, indexed so it can be looked up. It holds an empty
        /// string when no parent was given.
        /// </summary>
        [Indexes]
        internal string ReferenceId { get; private set; } = string.Empty;

        /// <summary>
        /// 補点の水平距離（観測値整正済み）を取得します。
        /// </summary>
        private Distance ManagedHorizontalDistance { get; set; } = Distance.NaN;

        /// <summary>
        /// 補点の交高差（観測値整正済み）を取得します。
        /// </summary>
        private Distance ManagedVerticalDistance { get; set; } = Distance.NaN;

        /// <summary>
        /// 補点の水平距離（観測値整正済み）を取得します。
        /// </summary>
        public Distance HorizontalDistance
        {
            get { return ManagedHorizontalDistance; }
        }

        /// <summary>
        /// 補点の交高差（観測値整正済み）を取得します。
        /// </summary>
        public Distance VerticalDistance
        {
            get { return ManagedVerticalDistance; }
        }

        /// <summary>
        /// Leaves the NaN defaults; values come in through Mapping.
        /// </summary>
        internal OdanPoleMeasurementEntity()
        {
            // empty
        }

        /// <summary>
        /// <see cref="OdanPoleMeasurementEntity"/>情報を初期化します。
        /// </summary>
        /// <param name="reference">親になるポイント。</param>
        /// <param name="horizontalDistance">補点の水平距離（観測値整正済み）。</param>
        /// <param name="verticalDistance">補点の交高差（観測値整正済み）。</param>
        internal OdanPoleMeasurementEntity(OdanPointPoleEntity reference, Distance horizontalDistance, Distance verticalDistance)
        {
            // A null reference is stored as an empty string rather than null.
            ReferenceId = reference?.Id ?? string.Empty;
            ManagedHorizontalDistance = horizontalDistance;
            ManagedVerticalDistance = verticalDistance;
        }

        /// <summary>
        /// データベースの情報を元にエンティティのプロパティに値をセットします。
        /// </summary>
        /// <param name="collection">すべてのプロパティ情報を保持しているオブジェクト。</param>
        protected override void Mapping(DocumentValueCollection collection)
        {
            // The keys come from nameof and must stay identical to those written in Unmapping.
            ReferenceId = collection.GetString(nameof(ReferenceId));
            ManagedHorizontalDistance = collection.GetDistance(nameof(ManagedHorizontalDistance));
            ManagedVerticalDistance = collection.GetDistance(nameof(ManagedVerticalDistance));
        }

        /// <summary>
        /// エンティティの情報からデータベースと連携が可能なオブジェクトに変換します。
        /// </summary>
        /// <returns>データベースの情報を表すオブジェクト。</returns>
        protected override DocumentValueCollection Unmapping()
        {
            // Writes exactly the three values that Mapping reads back.
            DocumentValueCollection collection = new DocumentValueCollection();

            collection.SetString(nameof(ReferenceId), ReferenceId);
            collection.SetDistance(nameof(ManagedHorizontalDistance), ManagedHorizontalDistance);
            collection.SetDistance(nameof(ManagedVerticalDistance), ManagedVerticalDistance);

            return collection;
        }
    }
}
