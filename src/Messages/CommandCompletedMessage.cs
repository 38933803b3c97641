/*
 * Carries a completion result as a 32-bit value plus a CompletionStatus, and converts them to and
 * from a binary stream. Write emits the result and then the status, and Read consumes them in that
 * same order, so the two methods must change together for a round trip to work. Port, Label and
 * Level are fixed for the class. Read sets Kind to Loaded once both fields are read, or to Faulted
 * before rethrowing any failure.
 */
using System;
using System.IO;

namespace Messages
{
    [Element]
    internal class CommandCompletedMessage : ValueKindTwo<CommandCompletedMessage>
    {
        #region Members
        private UInt32Value result;
        private CompletionStatus status;
        public const byte OpCode = 2;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public CommandCompletedMessage()
        {
            this.result = new UInt32Value();
            // A new message starts with status None and an empty result, so Write has a value for
            // both fields without the caller setting either.
            this.status = CompletionStatus.None;
        }

        /// <summary>
        /// Parameter constructor
        /// </summary>
        /// <param name="result">result value</param>
        /// <param name="status">completion status</param>
        public CommandCompletedMessage(UInt32Value result, CompletionStatus status)
        {
            this.result = result;
            this.status = status;
        }
        #endregion

        #region Public_Properties
        public UInt32Value Result
        {
            get { return result; }
            set { result = value; }
        }

        public CompletionStatus Status
        {
            get { return status; }
            set { status = value; }
        }

        /// <summary>
        /// Identifer applicable to this message (returns OpCode)
        /// </summary>
        public override byte Port
        {
            get { return OpCode; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        public override string Label
        {
            get
            {
                return "CommandCompleted";
            }
        }

        public override byte Level
        {
            get { return 251; }
        }
        #endregion

        #region Public_Methods
        /// <summary>
        /// Serialize to array of bytes.
        /// </summary>
        /// <param name="writer">Raw data sink for output.</param>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                result.Write(writer);
                // The status goes through the enum helper rather than a value object, so Read must
                // call the matching ReadEnum at the same position.
                SerializableObject.WriteEnum<CompletionStatus>(status, writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deserialize from raw bytes.
        /// </summary>
        /// <param name="reader">binary data</param>
        /// <param name="size">Size of the data.</param>
        public override void Read(BinaryReader reader, int size)
        {
            try
            {
                TypeCodes.ReadInstance<UInt32Value>(reader, out result);
                status = (CompletionStatus)SerializableObject.ReadEnum<CompletionStatus>(reader);
                // Placed after both reads, so a failed status read leaves Kind as Faulted even
                // though result already holds the value just read.
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }
}
