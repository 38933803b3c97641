using System;
using LiteDB;
using GARTEBEX.Core;

namespace GARTEBEX.DataStore.Entity
{
    /// <summary>
    /// データベースに格納されるエンティティの基底クラスを表します。
    /// </summary>
    public abstract class BaseEntity
    {
        private static long _lastTicks;

        private BsonDocument _document;

        /// <summary>
        /// Given at construction, so a new entity can be referenced before it is stored.
        /// </summary>
        public string Id { get; internal set; } = Misc.CreateGuid();

        /// <summary>
        /// UTC ticks. Each new entity gets a later value than the one before, so creation order
        /// is kept even within one clock tick.
        /// </summary>
        public long CreatedUtc { get; internal set; }

        public long ModifiedUtc { get; internal set; }

        public DateTime Created => new DateTime(CreatedUtc, DateTimeKind.Utc).ToLocalTime();

        public DateTime Modified => new DateTime(ModifiedUtc, DateTimeKind.Utc).ToLocalTime();

        /// <summary>
        /// The stored document; null while the entity is not stored. Setting a document reads
        /// every value of the entity from it; the entity counts as stored only after that, so
        /// setters that write a stored entity back do not write while it is being read.
        /// </summary>
        internal BsonDocument Document
        {
            get => _document;
            set
            {
                if (value == null)
                {
                    _document = null;
                    return;
                }

                Id = value["_id"].AsString;
                CreatedUtc = value["CreatedUtc"].AsInt64;
                ModifiedUtc = value["ModifiedUtc"].AsInt64;

                var collection = new DocumentValueCollection();
                foreach (var key in value.Keys)
                {
                    if (key == "_id" || key == "CreatedUtc" || key == "ModifiedUtc") continue;
                    collection.SetValue(key, new DocumentValue(value[key]));
                }
                Mapping(collection);
                _document = value;
            }
        }

        protected BaseEntity()
        {
            lock (typeof(BaseEntity))
            {
                var ticks = DateTime.UtcNow.Ticks;
                _lastTicks = ticks > _lastTicks ? ticks : _lastTicks + 1;
                CreatedUtc = ModifiedUtc = _lastTicks;
            }
        }

        /// <summary>
        /// Builds the document to store and keeps it as this entity's document.
        /// </summary>
        internal BsonDocument ToDocument()
        {
            var doc = new BsonDocument
            {
                ["_id"] = Id,
                ["CreatedUtc"] = CreatedUtc,
                ["ModifiedUtc"] = ModifiedUtc,
            };

            var collection = Unmapping();
            foreach (var pair in collection.Dictionary)
            {
                doc[pair.Key] = ToBsonValue(pair.Value);
            }
            GC.KeepAlive(collection);

            _document = doc;
            return doc;
        }

        /// <summary>
        /// Marks the entity as no longer stored.
        /// </summary>
        internal void Delete()
        {
            _document = null;
        }

        /// <summary>
        /// Releases references held by the entity and removes what it owns.
        /// </summary>
        internal virtual void Cleanup()
        {
        }

        protected abstract void Mapping(DocumentValueCollection collection);

        protected abstract DocumentValueCollection Unmapping();

        internal static BsonValue ToBsonValue(DocumentValue value)
        {
            if (value == null) return BsonValue.Null;

            switch (value.Type)
            {
                case DocumentType.Int32: return value.AsInt32;
                case DocumentType.Int64: return value.AsInt64;
                case DocumentType.Double: return value.AsDouble;
                case DocumentType.Boolean: return value.AsBoolean;
                default: return value.AsString;
            }
        }
    }
}
