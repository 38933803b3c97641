using System.Collections.Generic;
using LiteDB;

namespace GARTEBEX.DataStore.Entity.Setting
{
    /// <summary>
    /// A setting stored by <see cref="DependentSettingManager"/>: one document per setting type,
    /// holding the values kept in <see cref="Values"/>.
    /// </summary>
    public abstract class BaseDependentSetting
    {
        protected DocumentValueCollection Values { get; } = new DocumentValueCollection();

        internal IEnumerable<string> Keys => Values.Keys;

        internal void SetDocumentValue(string key, BsonValue value)
        {
            Values.SetValue(key, new DocumentValue(value));
        }

        internal void AddValue(string key, BsonDocument document)
        {
            document[key] = BaseEntity.ToBsonValue(Values.GetValue(key));
        }
    }
}
