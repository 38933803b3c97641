/*
 * Carries a single UInt16Value target as a ValueRecord and moves it to and from a binary stream.
 * Write hands the writer to target, and Read refills it through TypeCodes.ReadInstance. Read then
 * sets Kind to Loaded, or sets it to Faulted and rethrows if the read fails.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    #region StopBounceMessage

    [Sequence]
    internal class StopBounceMessage : ValueRecord<StopBounceMessage>
    {
        #region Fields

        private UInt16Value target;

        /// <summary>
        /// Code 2 is shared with StopBounceTemplate and BounceCompleteMessage.
        /// </summary>
        public const byte MessageCode = 2;

        #endregion
        #region Constructors

        public StopBounceMessage()
        {
            // A fresh value lets Write run on a message that was never given a target.
            target = new UInt16Value();
        }

        public StopBounceMessage(UInt16Value target)
        {
            this.target = target;
        }

        #endregion
        #region Properties

        public UInt16Value Target
        {
            get { return target; }
            set { target = value; }
        }

        #endregion
        #region Overrides

        [DefaultValue(false)]
        public override Boolean IsDefault { get { return false; } }

        public override Byte Port { get { return MessageCode; } }

        public override String Label { get { return "StopBounce"; } }

        public override Byte Level { get { return 26; } }

        /// <summary>
        /// A zero UInt16Value, converted on each get, as in the other ValueRecord classes here.
        /// </summary>
        public override UInt16Value Descriptor { get { return (UInt16Value)0; } }

        /// <summary>
        /// The whole body is the one target value, with nothing written before or after it.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                target.Write(writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int messageSize)
        {
            try
            {
                // The out argument assigns target directly once the value has been read.
                TypeCodes.ReadInstance(reader, out target);

                Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                // The exception still propagates after Kind is set to Faulted.
                Kind = PacketKind.Faulted;
                throw;
            }
        }

        #endregion
    }

    #endregion
}
