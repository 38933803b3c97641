using GARTEBEX.Model.Raw;

namespace GARTEBEX.DataStore.Entity.Survey.Tsuikai
{
    /// <summary>
    /// 追加区間向けの器械点を表します。
    /// </summary>
    public sealed class TsuikaiStationEntity : BaseEntity
    {
        /// <summary>
        /// -1 means no number is linked.
        /// </summary>
        public long No { get; private set; } = -1L;

        public string Name { get; private set; } = string.Empty;

        /// <summary>
        /// 器械高を取得します。
        /// </summary>
        public Distance Height { get; private set; } = Distance.NaN;

        internal TsuikaiStationEntity() { }

        internal TsuikaiStationEntity(string name, Distance height)
        {
            Name = name ?? string.Empty;
            Height = height;
        }

        internal TsuikaiStationEntity(long no, string name, Distance height) : this(name, height)
        {
            No = no;
        }

        protected override void Mapping(DocumentValueCollection collection)
        {
            No = collection.GetLong(nameof(No));
            Name = collection.GetString(nameof(Name)) ?? string.Empty;
            Height = collection.GetDistance(nameof(Height));
        }

        protected override DocumentValueCollection Unmapping()
        {
            var collection = new DocumentValueCollection();
            collection.SetLong(nameof(No), No);
            collection.SetString(nameof(Name), Name);
            collection.SetDistance(nameof(Height), Height);
            return collection;
        }
    }
}
