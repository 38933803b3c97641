/*
 * Models the register-device response as a message with no payload: Write sends nothing, and Read
 * consumes no bytes and only marks the instance as loaded. Its port, label, level and descriptor
 * hold the same values as the request's.
 */
using System;

namespace Messages
{
    #region Register Device
    [Mapping]
    internal class RegisterDeviceResponse : ReadableValue<RegisterDeviceResponse>
    {
        public const byte ResponseOpcode = 3;

        public RegisterDeviceResponse()
        {
        }

        #region public overrides
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault { get { return false; } }

        public override byte Port { get { return ResponseOpcode; } }

        public override string Label { get { return "RegisterDevice"; } }

        public override byte Level { get { return 255; } }

        public override UInt16Value Descriptor { get { return (UInt16Value)3; } }
        #endregion
        #region IMessageFormatter stuff
        public override void Write(System.IO.BinaryWriter SendStream)
        {
        }

        /// <summary>
        /// Bytes is ignored and nothing is read, so the stream position is left unchanged.
        /// </summary>
        public override void Read(System.IO.BinaryReader ResponseStream, int Bytes)
        {
            try
            {
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }
    #endregion
}
