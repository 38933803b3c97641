/*
 * Describes a survey target by type, constant and height, stored as an integer code and two
 * Distance values, plus an IsDefault flag. Unmapping also writes a derived Name used as an index
 * key. Mapping never reads Name back, because it is rebuilt from the other fields.
 */
using GARTEBEX.Model.Raw;

namespace GARTEBEX.DataStore.Entity.Survey
{
    /// <summary>
    /// 測定に用いたターゲットの情報を格納するエンティティを定義します。
    /// </summary>
    public sealed class TargetEntity : BaseEntity
    {
        /// <summary>
        /// Name has the form TargetType='&lt;type&gt;':Constant='&lt;raw
        /// constant&gt;':Height='&lt;raw height&gt;', so targets with equal type, raw constant and
        /// raw height share one key.
        /// </summary>
        [Indexes]
        internal string Name => $"{nameof(TargetType)}='{TargetType}':{nameof(Constant)}='{ManagedConstant.Raw}':{nameof(Height)}='{ManagedHeight.Raw}'";

        internal int ManagedTargetType { get; private set; }

        /// <summary>
        /// Both default to NaN for an instance made by the parameterless constructor before Mapping
        /// fills them.
        /// </summary>
        internal Distance ManagedConstant { get; private set; } = Distance.NaN;
        internal Distance ManagedHeight { get; private set; } = Distance.NaN;

        /// <summary>
        /// Only code inside the assembly can set this flag, and it is stored and restored with the
        /// other fields.
        /// </summary>
        public bool IsDefault { get; internal set; } = false;

        /// <summary>
        /// ターゲットの型を取得します。
        /// </summary>
        public TargetType TargetType => (TargetType)ManagedTargetType;
        /// <summary>
        /// ターゲットの定数を取得します。
        /// </summary>
        public Distance Constant => ManagedConstant;
        /// <summary>
        /// プリズムの場合はポールの高さもしくはトータルステーションの高さ、デジタルレベルの場合は標尺の長さを取得します。
        /// </summary>
        public Distance Height => ManagedHeight;

        internal TargetEntity() { }

        internal TargetEntity(TargetType target, Distance constant, Distance height)
        {
            ManagedTargetType = (int)target;
            ManagedConstant = constant;
            ManagedHeight = height;
        }

        protected override void Mapping(DocumentValueCollection collection)
        {
            ManagedTargetType = collection.GetInt(nameof(ManagedTargetType));
            ManagedConstant = collection.GetDistance(nameof(ManagedConstant));
            ManagedHeight = collection.GetDistance(nameof(ManagedHeight));
            IsDefault = collection.GetBoolean(nameof(IsDefault));
        }

        protected override DocumentValueCollection Unmapping()
        {
            var collection = new DocumentValueCollection();

            collection.SetString(nameof(Name), Name);

            collection.SetInt(nameof(ManagedTargetType), ManagedTargetType);
            collection.SetDistance(nameof(ManagedConstant), ManagedConstant);
            collection.SetDistance(nameof(ManagedHeight), ManagedHeight);
            collection.SetBoolean(nameof(IsDefault), IsDefault);

            return collection;
        }
    }
}
