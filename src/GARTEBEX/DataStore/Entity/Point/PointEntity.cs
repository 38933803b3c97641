using GARTEBEX.Model.Geometry;
using GARTEBEX.Model.Raw;

namespace GARTEBEX.DataStore.Entity.Point
{
    /// <summary>
    /// プロジェクトの測量ポイントを表します。
    /// </summary>
    public sealed class PointEntity : BaseEntity
    {
        /// <summary>
        /// Characters that would break a comma-separated line of the export formats.
        /// </summary>
        private static readonly char[] InvalidChars = { ',', '\r', '\n' };

        [Indexes]
        public long No { get; set; }

        [Indexes]
        public string Name { get; set; } = string.Empty;

        public string Code { get; set; } = string.Empty;

        public PointType PointType { get; set; } = PointType.Unspecified;

        /// <summary>
        /// X, Y and Z are the values being edited; Northing, Easting and Elevation are the values
        /// last stored, and PointManager compares both to tell a changed point.
        /// </summary>
        public Distance X { get; set; } = Distance.NaN;

        public Distance Y { get; set; } = Distance.NaN;

        public Distance Z { get; set; } = Distance.NaN;

        internal Distance Northing { get; set; } = Distance.NaN;

        internal Distance Easting { get; set; } = Distance.NaN;

        internal Distance Elevation { get; set; } = Distance.NaN;

        internal int ManagedPointType { get; set; }

        internal string ManagedCode { get; set; } = string.Empty;

        internal string ProjectId { get; set; } = string.Empty;

        public bool HasXY => !Distance.IsNaN(X) && !Distance.IsNaN(Y);

        public bool HasZ => !Distance.IsNaN(Z);

        public PointEntity() { }

        public PointEntity(long no, string name)
        {
            No = no;
            Name = name ?? string.Empty;
        }

        public Point3 ToPoint3() => new Point3(X, Y, Z);

        public Point2 ToPoint2() => new Point2(X, Y);

        /// <summary>
        /// Returns <paramref name="name"/> with each character that a text export cannot hold
        /// replaced by <paramref name="replaceChar"/>; null stays null.
        /// </summary>
        public static string ReplaceInvalidChar(string name, char replaceChar)
        {
            if (name == null) return null;
            foreach (var c in InvalidChars) name = name.Replace(c, replaceChar);
            return name;
        }

        protected override void Mapping(DocumentValueCollection collection)
        {
            No = collection.GetLong(nameof(No));
            Name = collection.GetString(nameof(Name)) ?? string.Empty;
            Code = collection.GetString(nameof(Code)) ?? string.Empty;
            ProjectId = collection.GetString(nameof(ProjectId)) ?? string.Empty;
            ManagedPointType = collection.GetInt(nameof(ManagedPointType));
            ManagedCode = collection.GetString(nameof(ManagedCode)) ?? string.Empty;
            Northing = collection.GetDistance(nameof(Northing));
            Easting = collection.GetDistance(nameof(Easting));
            Elevation = collection.GetDistance(nameof(Elevation));
            PointType = (PointType)ManagedPointType;
            X = Northing;
            Y = Easting;
            Z = Elevation;
        }

        protected override DocumentValueCollection Unmapping()
        {
            var collection = new DocumentValueCollection();
            collection.SetLong(nameof(No), No);
            // Kept as text so that a number can be searched for by a part of its digits.
            collection.SetString("NoExpression", $"{No}");
            collection.SetString(nameof(Name), Name);
            collection.SetString(nameof(Code), Code);
            collection.SetString(nameof(ProjectId), ProjectId);
            collection.SetInt(nameof(ManagedPointType), ManagedPointType);
            collection.SetString(nameof(ManagedCode), ManagedCode);
            collection.SetDistance(nameof(Northing), Northing);
            collection.SetDistance(nameof(Easting), Easting);
            collection.SetDistance(nameof(Elevation), Elevation);
            return collection;
        }
    }
}
