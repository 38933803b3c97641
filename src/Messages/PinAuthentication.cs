/*
 * Wraps the device's PIN and PUK calls in a BeginOperation / ExitBusyState bracket. Any failure is
 * rethrown through the driver's LogAndThrowException as a SensorException. Both getters share one
 * device read that returns PIN and PUK together, and each keeps only the value it needs.
 */
using System;
using TorvaDor;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Authentication;
namespace Messages
{
    internal class PinAuthentication : SsiAuthenticationBase
    {
        private readonly VisionDriver _device;
        public PinAuthentication(VisionDriver device)
        {
            _device = device;
        }
        public override void SetAuthenticationPin(string pin)
        {
            // Only the length is checked, so a four-character value such as "12ab" passes through
            // to the device.
            if (pin.Length != 4)
                throw new InvalidParameterException(string.Format("The PIN length must be {0} digits.", 4));

            _device.BeginOperation("SetAuthenticationPin");
            try
            {
                _device.Device.SetPin(pin);
            }
            catch (Exception ex)
            {
                _device.LogAndThrowException(Logger.GetMethodName("SetAuthenticationPin"), new SensorException("Failed to set Authentication PIN.", ex), "", new object[] { "" });
            }
            finally
            {
                // Running in finally, the busy state is left even when LogAndThrowException throws
                // from the catch block.
                _device.ExitBusyState();
            }
        }

        public override string GetAuthenticationPin()
        {
            string pin;
            string puk;
            // The PUK is read as well but discarded.
            _GetAuthentication("GetAuthenticationPin", out pin, out puk);
            return pin;
        }

        public override string GetAuthenticationPuk()
        {
            string pin;
            string puk;
            _GetAuthentication("GetAuthenticationPuk", out pin, out puk);
            return puk;
        }

        private void _GetAuthentication(string methodName, out string pin, out string puk)
        {
            _device.BeginOperation(methodName);
            try
            {
                _device.Device.GetPinAndPuk(out pin, out puk);
            }
            catch (Exception ex)
            {
                // Out parameters must be definitely assigned before the catch block ends, so empty
                // strings are set even though an exception is raised next.
                pin = string.Empty;
                puk = string.Empty;
                // The log name is always "GetAuthentication", whichever public getter made the
                // call.
                _device.LogAndThrowException(Logger.GetMethodName("GetAuthentication"), new SensorException("Failed to get Authentication.", ex), "", new object[] { "" });
            }
            finally
            {
                _device.ExitBusyState();
            }
        }
    }
}
