/*
 * A measurement record that adds an indexed string Key to the inherited measurement data and
 * carries it through the document mapping round trip. Constructors fill absent angles and
 * distances with NaN, substitute the default target, and store the flags as an int.
 */
namespace GARTEBEX.DataStore.Entity.Survey.Kyokai
{
    using GARTEBEX.Core;
    using GARTEBEX.DataStore.Entity.Survey.Tsuikai;
    using GARTEBEX.Model.Raw;

    public sealed class KyokaiMeasurementEntity : TsuikaiMeasurementEntity
    {
        [Indexes]
        internal string Key { get; set; }

        internal KyokaiMeasurementEntity()
        {
        }

        /// <summary>
        /// Only a horizontal angle is given, so the vertical angle and both slope distances become
        /// NaN and the default target is used.
        /// </summary>
        public KyokaiMeasurementEntity(Angle horizontalAngle, DataFlags flags = DataFlags.None)
            : base(horizontalAngle, Angle.NaN, Distance.NaN, Distance.NaN, TargetManager.Default)
        {
            ManagedFlags = (int)flags;
        }

        /// <summary>
        /// A null target falls back to TargetManager.Default.
        /// </summary>
        public KyokaiMeasurementEntity(Angle horizontalAngle, Angle verticalAngle, Distance slopeDistance1, Distance slopeDistance2, TargetEntity target = null, DataFlags flags = DataFlags.None)
            : base(horizontalAngle, verticalAngle, slopeDistance1, slopeDistance2, target ?? TargetManager.Default)
        {
            ManagedFlags = (int)flags;
        }

        /// <summary>
        /// The new instance gets only Document and a fresh Id from Misc.CreateGuid.
        /// </summary>
        public KyokaiMeasurementEntity Clone()
        {
            return new KyokaiMeasurementEntity
            {
                Document = Document,
                Id = Misc.CreateGuid()
            };
        }

        protected override void Mapping(DocumentValueCollection collection)
        {
            // Inherited fields are read before Key.
            base.Mapping(collection);

            Key = collection.GetString("Key");
        }

        protected override DocumentValueCollection Unmapping()
        {
            DocumentValueCollection collection = base.Unmapping();

            // "Key" matches the name Mapping reads, so the value survives a save and load.
            collection.SetString("Key", Key);

            return collection;
        }
    }
}
