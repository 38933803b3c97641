using LiteDB;
using GARTEBEX.Model.Raw;
using GARTEBEX.Model.Unit;

namespace GARTEBEX.DataStore.Entity.Survey.Kyokai
{

    /// <summary>
    /// 境界条件 機能の測定条件のエンティティです。
    /// </summary>
    public sealed class KyokaiConditionEntity : BaseEntity
    {

        #region primitive property

        /// <summary>
        /// 校正対象の Id を保持したプロパティです。
        /// </summary>
        [Indexes]
        internal string ReferenceId { get; set; } = string.Empty;

        /// <summary>
        /// 測定された測定値同士の範囲を保持したプロパティです。
        /// </summary>
        public int Range { get; private set; }

        /// <summary>
        /// 定数値を保持した非プリミティブプロパティです。
        /// </summary>
        private Distance ManagedFixed { get; set; }

        /// <summary>
        /// 測定周囲温度を保持した非プリミティブプロパティです。
        /// </summary>
        private Temperature ManagedTemperature { get; set; }

        /// <summary>
        /// 線膨張係数を保持したプロパティです。
        /// </summary>
        public double Expansion { get; private set; }

        /// <summary>
        /// 定数値を保持した非プリミティブプロパティです。
        /// </summary>
        private Distance ManagedConstant { get; set; }

        #endregion

        #region raw property

        /// <summary>
        /// 定数値を提供するプロパティです。
        /// </summary>
        public Distance Fixed => ManagedFixed;

        /// <summary>
        /// 測定周囲温度を提供するプロパティです。
        /// </summary>
        public Temperature Temperature => ManagedTemperature;

        /// <summary>
        /// 距離に関する定数値を提供するプロパティです。
        /// </summary>
        public Distance Constant
        {
            // Returns a new Distance built from ManagedConstant with the default unit Distance.Unit, so
            // callers get the constant in the default unit rather than the stored instance.
            get { return new Distance(ManagedConstant, Distance.Unit); }
        }

        #endregion

        #region constructor

        /// <summary>
        /// Parameterless constructor for loading from the store; every value is filled in
        /// afterwards by Mapping.
        /// </summary>
        internal KyokaiConditionEntity()
        { }

        /// <summary>
        /// インスタンスを初期化するコンストラクタです。
        /// </summary>
        /// <param name="range">測定された測定値同士の範囲の間隔です。</param>
        /// <param name="fixed">定数値の長さです。</param>
        /// <param name="temperature">測定周囲温度の定めた温度です。</param>
        /// <param name="expansion">線膨張係数の値です。</param>
        /// <param name="constant">距離に関する定数値です。</param>
        public KyokaiConditionEntity(int range, Distance @fixed, Temperature temperature, double expansion,
            Distance constant)
        {
            Range = range;
            ManagedFixed = @fixed;
            ManagedTemperature = temperature;
            Expansion = expansion;
            ManagedConstant = constant;
        }
        
        #endregion
        
        #region mapping / unmapping
        
        
        /// <summary>
        /// Key strings must match those written in Unmapping exactly, or a saved field reads back
        /// under the wrong name and the round trip loses it.
        /// </summary>
        protected override void Mapping(DocumentValueCollection collection)
        {
            // ReferenceId is stored with the record so that each condition can be found again
            // through the item it belongs to.
            ReferenceId = collection.GetString("ReferenceId");
            
            Range = collection.GetInt("Range");
            ManagedFixed = collection.GetDistance("ManagedFixed");
            ManagedTemperature = collection.GetTemperature("ManagedTemperature");
            Expansion = collection.GetDouble("Expansion");
            ManagedConstant = collection.GetDistance("ManagedConstant");
        }

        protected override DocumentValueCollection Unmapping()
        {
            var collection = new DocumentValueCollection();

            // ReferenceId goes into the document alongside the measurement values, so a reload
            // restores the link as well as the conditions.
            collection.SetString("ReferenceId", ReferenceId);

            collection.SetInt("Range", Range);
            // The stored fields are written rather than the public Fixed, Temperature and
            // Constant, so the values reload exactly as they were stored.
            collection.SetDistance("ManagedFixed", ManagedFixed);
            collection.SetTemperature("ManagedTemperature", ManagedTemperature);
            collection.SetDouble("Expansion", Expansion);
            collection.SetDistance("ManagedConstant", ManagedConstant);

            return collection;
        }
        
        
        #endregion
        
   
    }
}
