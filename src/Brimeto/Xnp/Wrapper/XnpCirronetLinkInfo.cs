using System;
using Brimeto.Xnp.XnpClient.Interop;

namespace Brimeto.Xnp.Wrapper
{
    /// <summary>
    /// Cirronet Link specific implementation
    /// </summary>
    internal class XnpCirronetLinkInfo : XnpLinkInfo
    {
        /// <summary>
        /// Min value for network number (different zone)
        /// </summary>
        public const SByte NetworkNumberMin = 0;
        /// <summary>
        /// Max value for network number (different zone)
        /// </summary>
        public const SByte NetworkNumberMax = 63;

        /// <summary>
        /// Min value for cirronet lockout key
        /// </summary>
        public const byte LockoutKeyMin = 0;
        /// <summary>
        /// Max value for cirronet lockout key
        /// </summary>
        public const byte LockoutKeyMax = 255;

        /// <summary>
        /// Connection DCD/RING settings for Cirronet packet radio
        /// </summary>
        internal enum CarrierDetect
        {
            /// <summary>
            /// Use DCD signaling for connection detection
            /// </summary>
            DCD = 0,
            /// <summary>
            /// Use RING signaling for connection detection
            /// </summary>
            RING = 1
        }

        /// <summary>
        /// Cirronet Com port name for usage
        /// </summary>
        public string ComPortName { get; private set; }
        /// <summary>
        /// Cirronet radio network number allows to separate different radio networks to operate at the same place
        /// </summary>
        public SByte NetworkNumber { get; private set; }
        /// <summary>
        /// Lockout key of the Cirronet device
        /// </summary>
        public byte LockoutKey { get; private set; }

        /// <summary>
        /// Casting it to XnpClientCirronetCarrierDetectMethod depends on the numeric values DCD = 0
        /// and RING = 1 lining up with that type.
        /// </summary>
        public CarrierDetect CarrierDetectMethod { get; private set; }

        /// <summary>
        /// For example "CirronetLink to COM3".
        /// </summary>
        public override string Description
        {
            get { return string.Format("{0} to {1}", LinkType, ComPortName); }
        }

        public override uint ConnectionTimeoutMs
        {
            get { return 30000; }
        }

        /// <summary>
        /// Defaults to RING detection when the method is not given.
        /// </summary>
        [Obsolete("Specify which Carrier detect method should be used as the fourth parameter")]
        public XnpCirronetLinkInfo(string comPortName, SByte networkNumber, byte lockoutKey)
            : this(comPortName, networkNumber, lockoutKey, CarrierDetect.RING)
        {
        }

        public XnpCirronetLinkInfo(string comPortName, SByte networkNumber, byte lockoutKey, CarrierDetect carrierDetectMethod)
            : base("CirronetLink")
        {
            // Only 0 to 63 is accepted; because the type is SByte, negative values throw.
            if ((networkNumber < NetworkNumberMin) || (NetworkNumberMax < networkNumber)) throw new ArgumentOutOfRangeException("networkNumber");
            // With LockoutKeyMin at 0 and LockoutKeyMax at 255, a byte always falls in range, so
            // this check can never throw.
            if ((lockoutKey < LockoutKeyMin) || (LockoutKeyMax < lockoutKey)) throw new ArgumentOutOfRangeException("lockoutKey");

            // comPortName is not checked, so a null name only shows up later in Description or in
            // the native call.
            ComPortName = comPortName;
            NetworkNumber = networkNumber;
            LockoutKey = lockoutKey;
            CarrierDetectMethod = carrierDetectMethod;

            // The radio link sets an offset of 5. The TCP link keeps 0.
            TimeoutOffset = 5;
        }

        public override int ConnectLink(uint connectTimeout, XnpClientApi.XnpEventCallback eventCallback, XnpClientApi.XnpConnectCallback connectCallback, ref uint linkHandle, ref uint clientAddress, uint pingTimeout)
        {
            // This is a direct numeric cast with no mapping, so enum values must stay in step with
            // the interop enum.
            var carrierDetectMethod = (XnpClientCirronetCarrierDetectMethod) CarrierDetectMethod;
            return XnpClientApi.CallXnpConnectLinkCirronet(ComPortName, NetworkNumber, LockoutKey, connectTimeout,
                                                           eventCallback, connectCallback, ref linkHandle, ref clientAddress, pingTimeout, carrierDetectMethod);
        }

        /// <summary>
        /// The same parameters and cast as ConnectLink, but no connect timeout and no client
        /// address.
        /// </summary>
        public override int CreateLink(XnpClientApi.XnpEventCallback eventCallback, XnpClientApi.XnpConnectCallback connectCallback, ref uint linkHandle, uint pingTimeout)
        {
            var carrierDetectMethod = (XnpClientCirronetCarrierDetectMethod) CarrierDetectMethod;
            return XnpClientApi.CallXnpCreateLinkCirronet(ComPortName, NetworkNumber, LockoutKey, eventCallback, connectCallback, ref linkHandle, pingTimeout, carrierDetectMethod);
        }

        /// <summary>
        /// Switches an existing handle over to this radio port and reuses the same radio settings.
        /// </summary>
        public override int SwitchTo(uint linkHandle, uint connectTimeout, uint pingTimeout)
        {
            var carrierDetectMethod = (XnpClientCirronetCarrierDetectMethod)CarrierDetectMethod;
            return XnpClientApi.CallSwitchLinkToCirronet(linkHandle, ComPortName, NetworkNumber, LockoutKey, connectTimeout, pingTimeout, carrierDetectMethod);
        }

    }
}
