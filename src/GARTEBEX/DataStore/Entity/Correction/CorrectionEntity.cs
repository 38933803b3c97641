namespace GARTEBEX.DataStore.Entity.Correction
{
    /// <summary>
    /// The setting of one distance correction recorded for an entity. Weather remarks hold
    /// "temperature:pressure".
    /// </summary>
    public sealed class CorrectionEntity : BaseEntity
    {
        [Indexes]
        internal string ReferenceId { get; private set; } = string.Empty;

        internal int ManagedCorrectionType { get; private set; }

        internal double ManagedCoefficient { get; private set; } = double.NaN;

        internal string Remarks { get; private set; } = string.Empty;

        public CorrectionType CorrectionType => (CorrectionType)ManagedCorrectionType;

        public double Coefficient => ManagedCoefficient;

        public CorrectionEntity() { }

        internal CorrectionEntity(BaseEntity reference, CorrectionType correctionType, double coefficient, string remarks)
        {
            ReferenceId = reference.Id;
            ManagedCorrectionType = (int)correctionType;
            ManagedCoefficient = coefficient;
            Remarks = remarks ?? string.Empty;
        }

        protected override void Mapping(DocumentValueCollection collection)
        {
            ReferenceId = collection.GetString(nameof(ReferenceId)) ?? string.Empty;
            ManagedCorrectionType = collection.GetInt(nameof(ManagedCorrectionType));
            ManagedCoefficient = collection.GetDouble(nameof(ManagedCoefficient));
            Remarks = collection.GetString(nameof(Remarks)) ?? string.Empty;
        }

        protected override DocumentValueCollection Unmapping()
        {
            var collection = new DocumentValueCollection();
            collection.SetString(nameof(ReferenceId), ReferenceId);
            collection.SetInt(nameof(ManagedCorrectionType), ManagedCorrectionType);
            collection.SetDouble(nameof(ManagedCoefficient), ManagedCoefficient);
            collection.SetString(nameof(Remarks), Remarks);
            return collection;
        }
    }
}
