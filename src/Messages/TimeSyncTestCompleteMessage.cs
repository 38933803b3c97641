/*
 * Carries one BoolValue with the result of a time sync test and moves it to and from a binary
 * stream. Write hands the writer to that value, and Read refills it through
 * TypeCodes.ReadInstance. Read then sets Kind to Loaded, or sets it to Faulted before rethrowing.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    #region TimeSyncTestCompleteMessage

    /// <summary>
    /// This message carries the outcome of a time sync test.
    /// </summary>
    [Element]
    internal class TimeSyncTestCompleteMessage : ValueKindTwo<TimeSyncTestCompleteMessage>
    {
        #region Fields

        private BoolValue report;

        /// <summary>
        /// Port returns this code. Code 4 also belongs to StopBounceAllMessage and
        /// StopBounceAllTemplate, which derive from other bases.
        /// </summary>
        public const byte MessageCode = 4;

        #endregion
        #region Constructors

        public TimeSyncTestCompleteMessage()
        {
            // A fresh BoolValue gives Write something to emit before any result is assigned.
            report = new BoolValue();
        }

        public TimeSyncTestCompleteMessage(BoolValue report)
        {
            this.report = report;
        }

        #endregion
        #region Properties

        public BoolValue Report
        {
            get { return report; }
            set { report = value; }
        }

        #endregion
        #region Overrides

        public override Byte Port { get { return MessageCode; } }

        #region MessageHeader w/Custom Attributes

        [DefaultValue(false)]
        public override Boolean IsDefault { get { return false; } }

        public override String Label { get { return "TimeSyncTestComplete"; } }

        /// <summary>
        /// Same level 26 as the bounce messages.
        /// </summary>
        public override Byte Level { get { return 26; } }

        #endregion

        /// <summary>
        /// The body is the single BoolValue with nothing around it, so Read consumes exactly that
        /// one value.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                report.Write(writer);
            }
            catch (Exception ex)
            {
                // A bare throw keeps the original exception and its stack trace.
                throw;
            }
        }

        public override void Read(BinaryReader reader, int messageSize)
        {
            try
            {
                TypeCodes.ReadInstance(reader, out report);

                // Set only after report has been read.
                Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                // Read has only one field, so on failure report is either replaced or untouched.
                // Faulted records the failure either way before rethrowing.
                Kind = PacketKind.Faulted;
                throw;
            }
        }

        #endregion
    }

    #endregion
}
