namespace GARTEBEX.DataStore.Entity.Point
{
    /// <summary>
    /// 観測中に番号を予約された測量ポイントを表します。
    /// </summary>
    public sealed class ReservedPointEntity : BaseEntity
    {
        [Indexes]
        public long No { get; private set; }

        public string Name { get; private set; } = string.Empty;

        public ReservedPointEntity() { }

        internal ReservedPointEntity(long no, string name)
        {
            No = no;
            Name = name ?? string.Empty;
        }

        protected override void Mapping(DocumentValueCollection collection)
        {
            No = collection.GetLong(nameof(No));
            Name = collection.GetString(nameof(Name)) ?? string.Empty;
        }

        protected override DocumentValueCollection Unmapping()
        {
            var collection = new DocumentValueCollection();
            collection.SetLong(nameof(No), No);
            collection.SetString("NoExpression", $"{No}");
            collection.SetString(nameof(Name), Name);
            return collection;
        }
    }
}
