/*
 * Exposes instrument correction values from an SSI interface, supporting only the IMU centering
 * alignment error. The constructor and each method throw NotConnectedException when the sensor
 * reports Disconnected, before any proxy call is made. Other connection states pass the check.
 */
using TorvaDor.Connection;
using TorvaDor.DriverCommon.Interfaces.Corrections;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Bridge.Features.CorrectionValues;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.Interfaces.Corrections;

namespace CorrectionSources
{
    internal class SsiCorrectionValues : SsiCorrectionValuesBase
    {
        private readonly ProxySensor _proxySensor;

        private readonly ISsiCorrectionValuesProxy _proxyObject;

        public SsiCorrectionValues(ProxySensor proxySensor, ISsiInterfaceProxy interfaceProxy)
        {
            _proxySensor = proxySensor;
            if (_proxySensor.ConnectionState == ConnectionState.Disconnected)
            {
                throw new TorvaDor.NotConnectedException();
            }
            _proxyObject = ISsiCorrectionValuesProxy.getSsiCorrectionValues(interfaceProxy);
        }

        public override bool IsSupported<TInstrumentError>()
        {
            if (_proxySensor.ConnectionState == ConnectionState.Disconnected)
            {
                throw new TorvaDor.NotConnectedException();
            }
            // Any error type other than IImuCenteringAlignmentError reports false instead of
            // throwing, unlike GetError.
            if (typeof(TInstrumentError) == typeof(IImuCenteringAlignmentError))
            {
                return _proxyObject.isSupported(CorrectionValueTypeProxy.IMUCenteringAlignmentError);
            }

            return false;
        }

        public override TInstrumentError GetError<TInstrumentError>()
        {
            if (_proxySensor.ConnectionState == ConnectionState.Disconnected)
            {
                throw new TorvaDor.NotConnectedException();
            }
            if (typeof(TInstrumentError) == typeof(IImuCenteringAlignmentError))
            {
                var errorProxy = _proxyObject.getError(CorrectionValueTypeProxy.IMUCenteringAlignmentError);
                // A null answer from the proxy yields default, which is null when the error type
                // is a reference type such as the interface.
                if (errorProxy == null)
                {
                    return default(TInstrumentError);
                }

                // The double cast through object is needed because C# cannot convert a concrete
                // class straight to an unconstrained type parameter.
                return (TInstrumentError)(object)new TorvaDor.DriverProxy.Common.Bridge.Features.CorrectionValues.ImuCenteringAlignmentError(errorProxy);
            }

            throw new System.NotSupportedException();
        }
    }
}
