/*
 * Represents a known point entered by hand for an Odan section, with a name, an offset distance, a
 * height, a pile length and a left/right direction. Each public setter first calls
 * CheckCurrentSituation, writes the value into a private backing property and then updates this
 * entity in the project database at once. Its sequence, point type, observation type and
 * continuity are fixed values. ToPoint3 turns the offset and height into a cross-section point.
 * Mapping fills the backing properties directly, so loading a document never triggers a database
 * write.
 */
namespace GARTEBEX.DataStore.Entity.Survey.Odan
{
    using System;
    using GARTEBEX.Model.Geometry;
    using GARTEBEX.Model.Raw;

    /// <summary>
    ///     既知点のデータベース格納用エンティティを表します。
    /// </summary>
    public sealed class OdanPointKeyinEntity : BaseEntity, IOdanPointEntity
    {
        /// <summary>
        ///     この観測の参照を取得します。
        /// </summary>
        [Indexes]
        internal string SectionId { get; private set; }

        /// <summary>
        ///     観測の方向を取得します。
        /// </summary>
        private int ManagedDirection { get; set; }

        /// <summary>
        ///     削除フラグを取得または指定します。
        /// </summary>
        internal bool Deleted { get; set; }

        /// <summary>
        ///     順序を返します。
        /// </summary>
        public int Sequence => default;

        /// <summary>
        ///     観測点属性を返します。
        /// </summary>
        public OdanPointType PointType => OdanPointType.Keyin;

        /// <summary>
        ///     観測タイプを返します。
        /// </summary>
        public OdanObservationType ObservationType => OdanObservationType.Keyin;

        /// <summary>
        ///     観測の連続可否を返します。
        /// </summary>
        public bool IsContinuas => false;

        /// <summary>
        ///     名称を取得または指定します。
        /// </summary>
        public string Name
        {
            get => ManagedName;
            set
            {
                CheckCurrentSituation();

                IOdanPointEntity point;

                // A name must be unique within the section unless it is empty or null. A match on
                // this same entity is allowed, so renaming a point to its current name succeeds.
                // Section must be assigned before a non-empty name is set, because it is
                // dereferenced here.
                if (!string.IsNullOrEmpty(value) && Section.IsExistSameName(value, out point) && point.Id != Id)
                    throw new InvalidOperationException("対象のエンティティはすでに登録されています。");

                // A null value is stored as an empty string, so this setter never stores null.
                ManagedName = value ?? string.Empty;
                ProjectManager.ProjectDB.Update(this);
            }
        }

        /// <summary>
        ///     X座標を取得または指定します。
        /// </summary>
        public Distance Distance
        {
            get => ManagedDistance;
            set
            {
                CheckCurrentSituation();

                ManagedDistance = value;
                ProjectManager.ProjectDB.Update(this);
            }
        }

        /// <summary>
        ///     Z座標を取得または指定します。
        /// </summary>
        public Distance Height
        {
            get => ManagedHeight;
            set
            {
                CheckCurrentSituation();

                ManagedHeight = value;
                ProjectManager.ProjectDB.Update(this);
            }
        }

        /// <summary>
        ///     杭長を取得または指定します。
        /// </summary>
        public Distance PileLength
        {
            get => ManagedPileLength;
            set
            {
                CheckCurrentSituation();

                ManagedPileLength = value;
                ProjectManager.ProjectDB.Update(this);
            }
        }

        /// <summary>
        ///     観測点の左右方向を取得または指定します。
        /// </summary>
        public OdanPointDirection Direction
        {
            // Direction is persisted as an int and cast back here; a stored number outside the
            // enum still casts without error.
            get => (OdanPointDirection) ManagedDirection;
            set
            {
                CheckCurrentSituation();

                ManagedDirection = (int) value;
                ProjectManager.ProjectDB.Update(this);
            }
        }

        /// <summary>
        ///     丹観測区間を取得または指定します。
        /// </summary>
        internal OdanSectionEntity Section { get; set; }

        /// <summary>
        ///     観測名称を取得します。
        /// </summary>
        private string ManagedName { get; set; } = string.Empty;

        /// <summary>
        ///     杭長を取得します。
        /// </summary>
        private Distance ManagedPileLength { get; set; } = (Distance) 0.0;

        /// <summary>
        ///     水平距離を取得します。
        /// </summary>
        private Distance ManagedDistance { get; set; } = (Distance) 0.0;

        /// <summary>
        ///     高さを取得します。
        /// </summary>
        private Distance ManagedHeight { get; set; } = (Distance) 0.0;

        /// <summary>
        ///     <see cref="OdanPointKeyinEntity"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        internal OdanPointKeyinEntity()
        {
        }

        /// <summary>
        ///     <see cref="OdanPointKeyinEntity"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        internal OdanPointKeyinEntity(OdanSectionEntity odan, string name = "")
        {
            // Only the section's id is kept, not the section itself. Section must be set
            // separately before Name can be changed to a non-empty value, and a null odan throws
            // here.
            SectionId = odan.Id;
            ManagedName = name;
        }

        /// <summary>
        ///     データベース上の文章へのマッピング時に行う処理です。
        /// </summary>
        protected override void Mapping(DocumentValueCollection collection)
        {
            // Section is not restored from the document; only SectionId is.
            SectionId = collection.GetString("SectionId");
            ManagedName = collection.GetString("ManagedName");
            ManagedPileLength = collection.GetDistance("ManagedPileLength");
            ManagedDistance = collection.GetDistance("ManagedDistance");
            ManagedHeight = collection.GetDistance("ManagedHeight");
            ManagedDirection = collection.GetInt("ManagedDirection");
            Deleted = collection.GetBoolean("Deleted");
        }

        /// <summary>
        ///     データベース上の文章へのアンマッピング時に行う処理です。
        /// </summary>
        protected override DocumentValueCollection Unmapping()
        {
            var collection = new DocumentValueCollection();

            collection.SetString("SectionId", SectionId);
            collection.SetString("ManagedName", ManagedName);
            collection.SetDistance("ManagedPileLength", ManagedPileLength);
            collection.SetDistance("ManagedDistance", ManagedDistance);
            collection.SetDistance("ManagedHeight", ManagedHeight);
            collection.SetInt("ManagedDirection", ManagedDirection);
            collection.SetBoolean("Deleted", Deleted);

            return collection;
        }

        /// <summary>
        ///     削除時にエンティティに適用する処理です。
        /// </summary>
        internal override void Cleanup()
        {
            // Unlike the level and pole points, no measurement records are removed before this
            // entity is deleted.
            ProjectManager.ProjectDB.Delete(this);
        }

        /// <summary>
        ///     観測点を <see cref="Point3"/> 構造体に変換します。
        /// </summary>
        public Point3 ToPoint3()
        {
            // Left puts the point on the negative X side, any other direction on the positive
            // side, and Y is always 0. For example, Distance 5.0, Height 12.0 and Left give (-5.0,
            // 0.0, 12.0).
            return new Point3(
                Distance.Comp * (Direction == OdanPointDirection.Left ? -1 : 1), 0.0,
                Height.Comp);
        }

        /// <summary>
        ///     データベースとプロジェクトの状態を確認します。
        /// </summary>
        private void CheckCurrentSituation()
        {
            // Throws InvalidOperationException before any change when the database has not been
            // initialized or no project is open.
            if (!Database.IsInitialized)
                throw new InvalidOperationException("データベースが初期化されていません。");
            if (!ProjectManager.IsOpened)
                throw new InvalidOperationException("プロジェクトが開かれていません。");
        }
    }
}
