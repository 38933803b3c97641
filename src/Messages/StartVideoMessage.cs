/*
 * Holds a start-video request made of a transfer mode and a 32-bit settings value, and writes or
 * reads it as a binary record. Write emits the mode as an enum and then settings. Read takes them
 * in the same order and marks Kind as Loaded, or as Faulted before rethrowing on any exception.
 */
namespace Messages
{
    [System.Obsolete]
    [Sequence]
    internal class StartVideoMessage : ValueRecord<StartVideoMessage>
    {
        private TransferMode target;

        private UInt32Value settings;

        public const byte MessageCode = 2;

        public StartVideoMessage()
        {
            target = TransferMode.Idle;
            // A new instance starts Idle with an empty-constructed settings wrapper, so it can be
            // written with no further setup.
            settings = new UInt32Value();
        }

        /// <summary>
        /// Both arguments are stored as given; a null settings makes Write throw
        /// NullReferenceException after the mode has already been written.
        /// </summary>
        public StartVideoMessage(TransferMode target, UInt32Value settings)
        {
            this.target = target;
            this.settings = settings;
        }

        public TransferMode Target
        {
            get
            {
                return target;
            }

            set
            {
                target = value;
            }
        }

        public UInt32Value Settings
        {
            get
            {
                return settings;
            }

            set
            {
                settings = value;
            }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => MessageCode;

        public override string Label => "StartVideo";

        public override byte Level => 27;

        public override UInt16Value Descriptor => (UInt16Value)10;

        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                SerializableObject.WriteEnum<TransferMode>(target, writer);
                settings.Write(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader reader, int size)
        {
            try
            {
                // If reading settings fails, target already holds the newly read mode, and Kind is
                // set to Faulted before the exception propagates.
                target = (TransferMode)SerializableObject.ReadEnum<TransferMode>(reader);
                TypeCodes.ReadInstance(reader, out settings);
                Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
