/*
 * Holds the horizontal and vertical detection limits for automatic detection as two Angle values,
 * written by Unmapping and read by Mapping under the backing members' names. The public getters do
 * not return the stored angles directly. They build new Angle values from them with the second as
 * the unit.
 */
using GARTEBEX.Model.Raw;

namespace GARTEBEX.DataStore.Entity.Survey.Tsuikai
{
    /// <summary>
    /// 自動検出時の検出限界等を格納するエンティティを定義します。
    /// </summary>
    public sealed class TsuikaiAutoDetectEntity : BaseEntity
    {
        /// <summary>
        /// These private values are what gets persisted; the second-based Angle built by the public
        /// getters is never what Unmapping writes.
        /// </summary>
        private Angle ManagedDetectLimitHorizontal { get; set; } = Angle.NaN;
        private Angle ManagedDetectLimitVertical { get; set; } = Angle.NaN;

        /// <summary>
        /// 水平方向の検出限界を取得します。
        /// </summary>
        public Angle DetectLimitHorizontal => new(ManagedDetectLimitHorizontal, Model.Unit.AngleUnitType.Second);
        /// <summary>
        /// 垂直方向の検出限界を取得します。
        /// </summary>
        public Angle DetectLimitVertical => new(ManagedDetectLimitVertical, Model.Unit.AngleUnitType.Second);

        #region Constructors

        /// <summary>
        /// This constructor leaves both limits at NaN until Mapping fills them.
        /// </summary>
        internal TsuikaiAutoDetectEntity() { }

        /// <summary>
        /// 引数で指定された既定の値で、 <see cref="TsuikaiAutoDetectEntity"/> 型の新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="detectLimitHorizontal">データベースに登録する水平方向の検出限界。</param>
        /// <param name="detectLimitVertical">データベースに登録する垂直方向の検出限界。</param>
        public TsuikaiAutoDetectEntity(Angle detectLimitHorizontal, Angle detectLimitVertical)
        {
            ManagedDetectLimitHorizontal = detectLimitHorizontal;
            ManagedDetectLimitVertical = detectLimitVertical;
        }

        #endregion

        #region Mapping/Unmapping

        protected override void Mapping(DocumentValueCollection collection)
        {
            ManagedDetectLimitHorizontal = collection.GetAngle(nameof(ManagedDetectLimitHorizontal));
            ManagedDetectLimitVertical = collection.GetAngle(nameof(ManagedDetectLimitVertical));
        }

        protected override DocumentValueCollection Unmapping()
        {
            var collection = new DocumentValueCollection();

            // The keys are the backing members' names, the same ones Mapping reads, so renaming
            // either member changes where its value is stored.
            collection.SetAngle(nameof(ManagedDetectLimitHorizontal), ManagedDetectLimitHorizontal);
            collection.SetAngle(nameof(ManagedDetectLimitVertical), ManagedDetectLimitVertical);

            return collection;
        }

        #endregion

    }
}
