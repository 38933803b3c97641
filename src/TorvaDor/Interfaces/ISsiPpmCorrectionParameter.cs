namespace TorvaDor.Interfaces
{
    /// <summary>
    /// The instrument values an atmospheric ppm correction is computed from.
    /// </summary>
    public interface ISsiPpmCorrectionParameter : ISsiInterface
    {
        double CarrierWaveLength { get; }

        double RefractiveIndex { get; }
    }
}
