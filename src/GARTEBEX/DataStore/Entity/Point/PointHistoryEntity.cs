using GARTEBEX.Model.Raw;

namespace GARTEBEX.DataStore.Entity.Point
{
    /// <summary>
    /// 測量ポイントの変更履歴を表します。
    /// </summary>
    public sealed class PointHistoryEntity : BaseEntity
    {
        [Indexes]
        public string PointId { get; private set; } = string.Empty;

        public long No { get; private set; }

        public string Name { get; private set; } = string.Empty;

        public string Code { get; private set; } = string.Empty;

        public PointType PointType { get; private set; }

        public Distance X { get; private set; } = Distance.NaN;

        public Distance Y { get; private set; } = Distance.NaN;

        public Distance Z { get; private set; } = Distance.NaN;

        public PointHistoryEntity() { }

        internal PointHistoryEntity(PointEntity point)
        {
            PointId = point.Id;
            No = point.No;
            Name = point.Name;
            Code = point.Code;
            PointType = point.PointType;
            X = point.X;
            Y = point.Y;
            Z = point.Z;
        }

        protected override void Mapping(DocumentValueCollection collection)
        {
            PointId = collection.GetString(nameof(PointId)) ?? string.Empty;
            No = collection.GetLong(nameof(No));
            Name = collection.GetString(nameof(Name)) ?? string.Empty;
            Code = collection.GetString(nameof(Code)) ?? string.Empty;
            PointType = (PointType)collection.GetInt(nameof(PointType));
            X = collection.GetDistance(nameof(X));
            Y = collection.GetDistance(nameof(Y));
            Z = collection.GetDistance(nameof(Z));
        }

        protected override DocumentValueCollection Unmapping()
        {
            var collection = new DocumentValueCollection();
            collection.SetString(nameof(PointId), PointId);
            collection.SetLong(nameof(No), No);
            collection.SetString(nameof(Name), Name);
            collection.SetString(nameof(Code), Code);
            collection.SetInt(nameof(PointType), (int)PointType);
            collection.SetDistance(nameof(X), X);
            collection.SetDistance(nameof(Y), Y);
            collection.SetDistance(nameof(Z), Z);
            return collection;
        }
    }
}
