namespace GARTEBEX.DataStore.Entity.Instrument
{
    /// <summary>
    /// システムデータベースに登録された観測機を表します。
    /// </summary>
    public sealed class InstrumentEntity : BaseEntity
    {
        public string Model { get; private set; } = string.Empty;

        public string Serial { get; private set; } = string.Empty;

        /// <summary>
        /// The instrument stored or changed most recently; null before the database is initialized
        /// or while none is stored.
        /// </summary>
        public static InstrumentEntity Latest
        {
            get
            {
                if (!Database.IsInitialized) return null;
                var document = Database.SystemDB.FindLast<InstrumentEntity>(Extensions.FindOrder.Modified);
                return document == null ? null : new InstrumentEntity { Document = document };
            }
        }

        public InstrumentEntity() { }

        public InstrumentEntity(string model, string serial)
        {
            Model = model ?? string.Empty;
            Serial = serial ?? string.Empty;
        }

        protected override void Mapping(DocumentValueCollection collection)
        {
            Model = collection.GetString(nameof(Model)) ?? string.Empty;
            Serial = collection.GetString(nameof(Serial)) ?? string.Empty;
        }

        protected override DocumentValueCollection Unmapping()
        {
            var collection = new DocumentValueCollection();
            collection.SetString(nameof(Model), Model);
            collection.SetString(nameof(Serial), Serial);
            return collection;
        }
    }
}
