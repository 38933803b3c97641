/*
 * Holds a capture-image-manual request of five fields and converts it to and from a binary stream.
 * Write emits the transfer mode as an enum, then config, scale, extra and mode through their own
 * Write methods. Read consumes them in exactly that order and records the outcome in Kind. The
 * parameterless constructor fills every field with a default, so a fresh instance can be written
 * at once. The other constructor stores whatever references it is given.
 */
namespace Messages
{
    [System.Obsolete]
    [Sequence]
    internal class CaptureImageManualMessage : ValueRecord<CaptureImageManualMessage>
    {
        private TransferMode target;

        private DataPairRecord config;

        private SingleValue scale;

        private UInt32Value extra;

        private AngleTriple mode;

        public const byte MessageCode = 1;

        public CaptureImageManualMessage()
        {
            target = TransferMode.Idle;
            config = new DataPairRecord();
            // Scale starts at 1 and extra at 100, so a message built with this constructor writes
            // those values unless the properties are changed.
            scale = new SingleValue(1f);
            extra = new UInt32Value(100u);
            mode = new AngleTriple();
        }

        /// <summary>
        /// References are stored as given with no null check; a null object argument makes Write
        /// throw NullReferenceException when it reaches that field.
        /// </summary>
        public CaptureImageManualMessage(TransferMode target, DataPairRecord config, SingleValue scale, UInt32Value extra, AngleTriple mode)
        {
            this.target = target;
            this.config = config;
            this.scale = scale;
            this.extra = extra;
            this.mode = mode;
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

        public DataPairRecord Config
        {
            get
            {
                return config;
            }

            set
            {
                config = value;
            }
        }

        public SingleValue Scale
        {
            get
            {
                return scale;
            }

            set
            {
                scale = value;
            }
        }

        public UInt32Value Extra
        {
            get
            {
                return extra;
            }

            set
            {
                extra = value;
            }
        }

        public AngleTriple Mode
        {
            get
            {
                return mode;
            }

            set
            {
                mode = value;
            }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => MessageCode;

        public override string Label => "CaptureImageManual";

        public override byte Level => 27;

        public override UInt16Value Descriptor => (UInt16Value)60;

        public override void Write(System.IO.BinaryWriter writer)
        {
            // The order of these five writes is the wire layout. It must stay identical to the
            // order in Read, or a peer reading the stream will misassign every later field.
            try
            {
                SerializableObject.WriteEnum<TransferMode>(target, writer);
                config.Write(writer);
                scale.Write(writer);
                extra.Write(writer);
                mode.Write(writer);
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
                // Fields are overwritten one by one, so if a later read throws, the fields already
                // read keep their new values. For example, a failure on scale leaves target and
                // config updated but extra and mode unchanged.
                target = (TransferMode)SerializableObject.ReadEnum<TransferMode>(reader);
                TypeCodes.ReadInstance(reader, out config);
                TypeCodes.ReadInstance(reader, out scale);
                TypeCodes.ReadInstance(reader, out extra);
                TypeCodes.ReadInstance(reader, out mode);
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
