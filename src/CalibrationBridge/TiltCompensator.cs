/*
 * Switches the instrument's tilt compensator on or off and reports whether it is on. It forwards
 * to a compensator proxy fetched once at construction. Every operation first checks that the
 * owning total station is connected and throws NotConnectedException if it is not. Enable and
 * disable share one lock so that two switches cannot interleave, while the state read takes no
 * lock.
 */
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Tilt;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.TotalStation.Wrapper;

namespace CalibrationBridge
{
    internal class TiltCompensator : SsiTiltCompensatorBase
    {
        private readonly ProxyTotalStation mOwnerTotalStation;
        private readonly ISsiTiltCompensatorProxy mTiltCompProxy;
        /// <summary>
        /// Taken only by EnableCompensator and DisableCompensator, so that one thread's switch
        /// finishes before another's begins.
        /// </summary>
        private readonly object mSwitchingTiltCompLocker = new object();

        public TiltCompensator(ProxyTotalStation owner, ISsiInterfaceProxy iSynworksInterfaceProxy)
        {
            mOwnerTotalStation = owner;
            if (mOwnerTotalStation.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            mTiltCompProxy = ISsiTiltCompensatorProxy.getSsiTiltCompensator(iSynworksInterfaceProxy);
        }

        public override bool IsCompensatorEnabled
        {
            get
            {
                if (mOwnerTotalStation.ConnectionState != ConnectionState.Connected)
                {
                    throw new NotConnectedException();
                }

                return mTiltCompProxy.getEnabled();
            }
        }

        public override void EnableCompensator()
        {
            lock (mSwitchingTiltCompLocker)
            {
                // The connection check sits inside the lock, so the check and the following set
                // form one step with respect to the opposite call.
                if (mOwnerTotalStation.ConnectionState != ConnectionState.Connected)
                {
                    throw new NotConnectedException();
                }

                mTiltCompProxy.setEnabled(true);
            }
        }

        public override void DisableCompensator()
        {
            lock (mSwitchingTiltCompLocker)
            {
                if (mOwnerTotalStation.ConnectionState != ConnectionState.Connected)
                {
                    throw new NotConnectedException();
                }

                mTiltCompProxy.setEnabled(false);
            }
        }
    }
}
