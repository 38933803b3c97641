/*
 * Holds one condition record for a section: a name and a pitch distance, plus a collection id and
 * a deleted flag. The public constructor sets only the name and pitch. CollectionId and Deleted
 * are assigned internally, and all four values round-trip through Mapping and Unmapping.
 */
using GARTEBEX.Model.Raw;

namespace GARTEBEX.DataStore.Entity.Survey.Odan
{
    /// <summary>
    /// 区間条件附帯情報を表します。
    /// </summary>
    public sealed class OdanSectionConditionEntity : BaseEntity
    {
        /// <summary>
        /// Indexed id of the owning collection. The public constructor does not set it, so it stays
        /// null until assigned.
        /// </summary>
        [Indexes]
        internal string CollectionId { get; set; }

        /// <summary>
        /// A persisted flag with no side effects; it is written only when the entity is saved.
        /// </summary>
        internal bool Deleted { get; set; }

        public string AdditionalName { get; private set; }

        /// <summary>
        /// 区間コンクリート標裏面から区間内コンクリート標裏面までの長さを取得します。
        /// </summary>
        private Distance ManagedPitch { get; set; } = Distance.NaN;

        /// <summary>
        /// 区間コンクリート標裏面から区間内コンクリート標裏面までの長さを取得します。
        /// </summary>
        public Distance Pitch
        {
            get { return ManagedPitch; }
        }

        internal OdanSectionConditionEntity()
        {
            // empty
        }

        /// <summary>
        /// The name is stored as given, null included; Deleted starts false.
        /// </summary>
        public OdanSectionConditionEntity(string additionalName, Distance pitch)
        {
            AdditionalName = additionalName;
            ManagedPitch = pitch;
        }

        /// <summary>
        /// データベースの情報を元にエンティティのプロパティに値をセットします。
        /// </summary>
        /// <param name="collection">すべてのプロパティ情報を保持しているオブジェクト。</param>
        protected override void Mapping(DocumentValueCollection collection)
        {
            // The keys come from nameof and must match the four keys written by Unmapping.
            CollectionId = collection.GetString(nameof(CollectionId));
            Deleted = collection.GetBoolean(nameof(Deleted));
            ManagedPitch = collection.GetDistance(nameof(ManagedPitch));
            AdditionalName = collection.GetString(nameof(AdditionalName));
        }

        /// <summary>
        /// エンティティの情報からデータベースと連携が可能なオブジェクトに変換します。
        /// </summary>
        /// <returns>データベースの情報を表すオブジェクト。</returns>
        protected override DocumentValueCollection Unmapping()
        {
            DocumentValueCollection collection = new DocumentValueCollection();

            collection.SetString(nameof(CollectionId), CollectionId);
            collection.SetBoolean(nameof(Deleted), Deleted);
            collection.SetDistance(nameof(ManagedPitch), ManagedPitch);
            collection.SetString(nameof(AdditionalName), AdditionalName);

            return collection;
        }
    }
}
