namespace GARTEBEX.DataStore.Entity.Station
{
    public sealed partial class BenchmarkEntity
    {
        /// <summary>
        /// 最後に記録されたベンチマークの測定値を取得します。
        /// </summary>
        public BenchmarkMeasurementEntity Measurement
        {
            get
            {
                CheckCurrentSituation();
                if (_measurement == null)
                {
                    var document = ProjectManager.ProjectDB.FindLast<BenchmarkMeasurementEntity>(x => x["ReferenceId"].AsString == Id, Extensions.FindOrder.Created);
                    _measurement = document == null ? null : new BenchmarkMeasurementEntity { Document = document };
                }
                return _measurement;
            }
        }
    }
}
