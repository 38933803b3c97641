/*
 * Models the register-device request as three wire fields: a byte target id, a 32-bit descriptor
 * and an ASCII credentials string, plus fixed routing values given by overridden properties. Write
 * emits the fields in that order and Read fills them back in the same order, so the two methods
 * must change together. Read also records in Kind whether the load completed.
 */
using System;

namespace Messages
{
    #region Register Device
    [Sequence]
    internal class RegisterDeviceRequest : ValueRecord<RegisterDeviceRequest>
    {
        private ByteValue targetId;
        private UInt32Value descriptor2;
        private AsciiStringValue credentials;

        public const byte RegisterDeviceOpcode = 3;

        /// <summary>
        /// Starts every field with a fresh empty value so that Write can run on an instance that
        /// was never filled in.
        /// </summary>
        public RegisterDeviceRequest()
        {
            targetId = new ByteValue();
            descriptor2 = new UInt32Value();
            credentials = new AsciiStringValue();
        }

        /// <summary>
        /// Uses the three given values directly; nothing here checks or replaces them.
        /// </summary>
        public RegisterDeviceRequest(ByteValue myTargetId, UInt32Value myDescriptor, AsciiStringValue myCredentials)
        {
            targetId = myTargetId;
            descriptor2 = myDescriptor;
            credentials = myCredentials;
        }

        #region properties
        public ByteValue TargetId
        {
            get { return targetId; }
            set { targetId = value; }
        }

        public UInt32Value Descriptor2
        {
            get { return descriptor2; }
            set { descriptor2 = value; }
        }

        public AsciiStringValue Credentials
        {
            get { return credentials; }
            set { credentials = value; }
        }
        #endregion
        #region public overrides
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault { get { return false; } }

        public override byte Port { get { return RegisterDeviceOpcode; } }

        public override string Label { get { return "RegisterDevice"; } }

        public override byte Level { get { return 255; } }

        public override UInt16Value Descriptor { get { return (UInt16Value)3; } }
        #endregion
        #region IMessageFormatter stuff
        public override void Write(System.IO.BinaryWriter SendStream)
        {
            try
            {
                targetId.Write(SendStream);
                descriptor2.Write(SendStream);
                credentials.Write(SendStream);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader ResponseStream, int Bytes)
        {
            try
            {
                // The read order must mirror Write: byte first, then the 32-bit value, then the
                // string, since any other order would shift every later field.
                TypeCodes.ReadInstance<ByteValue>(ResponseStream, out targetId);
                TypeCodes.ReadInstance<UInt32Value>(ResponseStream, out descriptor2);
                TypeCodes.ReadInstance<AsciiStringValue>(ResponseStream, out credentials);

                // Loaded is set only after all three reads succeed; a failure in any of them sets
                // Faulted instead and passes the exception on to the caller.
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
