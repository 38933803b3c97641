/*
 * Lets correction data produced elsewhere be pushed into the driver. The class stores two
 * delegates from its creator and forwards each call to them unchanged. The handling of the bytes
 * and of resets lives in the code that built the object.
 */
using TorvaDor.Interfaces.Gnss.Rtk;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
    public class LinkParameterExternalCorrectionDataSettings : ILinkParameterExternalCorrectionDataSettings
    {
        private LinkParameterExternalCorrectionDataSettings.InputCorrectionDataDelegate _inputCorrectionData;
        private LinkParameterExternalCorrectionDataSettings.ResetCorrectionDataDelegate _resetCorrectionData;

        public LinkParameterExternalCorrectionDataSettings(
          LinkParameterExternalCorrectionDataSettings.InputCorrectionDataDelegate inputCorrectionData,
          LinkParameterExternalCorrectionDataSettings.ResetCorrectionDataDelegate resetCorrectionData)
        {
            this._inputCorrectionData = inputCorrectionData;
            this._resetCorrectionData = resetCorrectionData;
        }

        /// <summary>
        /// Uses the whole array, so a 12-byte array is passed on with length 12. A null array
        /// throws before the delegate runs.
        /// </summary>
        public void InputCorrectionData(byte[] data) => this._inputCorrectionData(data, (uint)data.Length);

        /// <summary>
        /// The length is passed through without being checked against data.Length.
        /// </summary>
        public void InputCorrectionData(byte[] data, uint length) => this._inputCorrectionData(data, length);

        public void ResetCorrectionData() => this._resetCorrectionData();

        public TorvaDor.Interfaces.Gnss.Rtk.LinkParameterType Type
        {
            get => TorvaDor.Interfaces.Gnss.Rtk.LinkParameterType.ExternalCorrectionData;
        }

        public delegate void InputCorrectionDataDelegate(byte[] data, uint length);

        public delegate void ResetCorrectionDataDelegate();
    }
}
