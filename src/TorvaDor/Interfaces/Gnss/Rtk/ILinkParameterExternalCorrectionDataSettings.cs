namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Correction data fed in by the application.
    /// </summary>
    public interface ILinkParameterExternalCorrectionDataSettings : ILinkParameter
    {
        void InputCorrectionData(byte[] data);
        void InputCorrectionData(byte[] data, uint length);
        void ResetCorrectionData();
    }
}
