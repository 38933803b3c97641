/*
 * Keeps the current white balance type next to the list of supported types. The list is stored as
 * passed and returned by ListSupportedWhiteBalanceTypes, and IsSupported searches it. The
 * WhiteBalanceType property, set first by the constructor's default, is held independently of that
 * list.
 */
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.Vision.CaptureParameter;
using TorvaDor.Interfaces.Vision.Image;

namespace TorvaDor.DriverCommon.Interfaces.Vision
{
    public class CaptureParameterWhiteBalance : ICaptureParameterWhiteBalance
    {
        #region Fields

        private readonly IEnumerable<WhiteBalanceType> _supportedTypes;
        private WhiteBalanceType _whiteBalance;

        #endregion

        #region Constructor

        public CaptureParameterWhiteBalance(IEnumerable<WhiteBalanceType> supportedTypes, WhiteBalanceType defaultWhiteBalance)
        {
            _supportedTypes = supportedTypes;
            WhiteBalanceType = defaultWhiteBalance;
        }

        #endregion

        #region Properties

        public CaptureParameterType Type { get { return CaptureParameterType.WhiteBalance; } }

        #endregion

        #region Public functions

        public IEnumerable<WhiteBalanceType> ListSupportedWhiteBalanceTypes()
        {
            return _supportedTypes;
        }

        public bool IsSupported(WhiteBalanceType whiteBalanceType)
        {
            // Contains walks the stored sequence on each call, so a lazily produced sequence is
            // re-evaluated each time; a type matches when the enum values are equal.
            return ListSupportedWhiteBalanceTypes().Contains(whiteBalanceType);
        }

        public WhiteBalanceType WhiteBalanceType
        {
            get { return _whiteBalance; }
            set { _whiteBalance = value; }
        }

        #endregion

    }
}
