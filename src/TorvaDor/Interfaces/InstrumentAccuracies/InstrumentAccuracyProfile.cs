namespace TorvaDor.Interfaces.InstrumentAccuracies
{
    /// <summary>
    /// Measuring conditions an accuracy is given for.
    /// Normal and Reflectorless are the older names of the default and direct reflex profiles.
    /// </summary>
    public enum InstrumentAccuracyProfile
    {
        IAP_Default,
        IAP_Prism,
        IAP_PrismTracking,
        IAP_DirectReflex,
        IAP_DirectReflexTracking,
        HighPrecision,
        LowPrecision,
        ListeningMode,
        Normal = IAP_Default,
        Reflectorless = IAP_DirectReflex
    }
}
