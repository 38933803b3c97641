/*
 * Holds two request and reply message pairs, for command codes 1 and 2, all at level 39 with
 * descriptor 0. A request and its reply share CommandCode, returned from Port, and the same Label,
 * which is how the two sides of each pair match. Each Write emits its fields in a fixed order:
 * Source through SerializableObject.WriteEnum, then each nested value through its own Write. Read
 * takes the fields back in that order through ReadEnum and TypeCodes.ReadInstance, and sets Kind
 * to Loaded on success or Faulted before rethrowing. The replies carry either the Options value
 * alone or nothing.
 */
using System;
using System.IO;

namespace Messages
{

    /// <summary>
    /// Request on command code 1, level 39, descriptor 0. On the wire it is the Source enum, then
    /// Options, then the nested SyncState.
    /// </summary>
    [Obsolete]
    [Sequence]
    internal class SyncTestRequest
        : ValueRecord<SyncTestRequest>
    {
        /// <summary>
        /// Source is an enum value, not a reference, so it is never null; it has no Write method of
        /// its own and goes through WriteEnum instead.
        /// </summary>
        private TransferMode SourceField;
        private UInt32Value OptionsField;
        /// <summary>
        /// The nested SyncState goes on the wire after Options, and its own four fields follow in
        /// its own order.
        /// </summary>
        private SyncState StateField;
        /// <summary>
        /// The value 1 is shared with SyncTestResponse.CommandCode and is returned from Port.
        /// </summary>
        public const byte CommandCode = 1;

        public SyncTestRequest()
        {
            // Source starts as TransferMode.Idle, so a default-built request writes that enum
            // value first.
            SourceField = TransferMode.Idle;
            // Options defaults to 10 rather than zero, so a request built with the default
            // constructor sends 10.
            OptionsField = new UInt32Value(10u);
            // A fresh SyncState has a false flag and default-built values, so this request can be
            // written without setting any property first.
            StateField = new SyncState();
        }

        /// <summary>
        /// References are stored as given; a null options or state makes Write throw.
        /// </summary>
        public SyncTestRequest(TransferMode source , UInt32Value options , SyncState state)
        {
            this.SourceField =  source;
            this.OptionsField =  options;
            this.StateField =  state;
        }

        /// <summary>
        /// The setters store whatever they are given without checks, so assigning null to Options
        /// or State is accepted here and only fails later, in Write.
        /// </summary>
        public TransferMode Source 
        {   
            get
            {
                return SourceField;
            }   
            set
            {   
                SourceField = value;
            }   
        }
        public UInt32Value Options 
        {   
            get
            {
                return OptionsField;
            }   
            set
            {   
                OptionsField = value;
            }   
        }
        public SyncState State 
        {   
            get
            {
                return StateField;
            }   
            set
            {   
                StateField = value;
            }   
        }
        /// <summary>
        /// IsDefault is false for every message in this file, whatever its fields hold.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
               return false;
            }
        }
        public override byte Port
        {
            get
            {
               return CommandCode;
            }
        }
        public override string Label
        {
            get
            {
               // The label must stay the same as the one in SyncTestResponse so the two stay
               // paired.
               return "SyncTest";
            }
        }
        public override byte Level
        {
            get
            {
               // Level 39 is the same for all four messages here.
               return 39;
            }
        }
        public override UInt16Value Descriptor
        {
            get
            {
               // Descriptor is always 0 for this message.
               return (UInt16Value)0;
            }
        }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                // The enum goes first, so Read must take it first too, before any ReadInstance
                // call.
                SerializableObject.WriteEnum<TransferMode>(SourceField, writer);
                OptionsField.Write(writer);
                StateField.Write(writer);
            }
            catch (System.Exception)
            {
                // The catch only rethrows, so a failure in Options or State leaves the enum bytes
                // already in the stream.
                throw;
            }
        }

        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                // Read order must match Write: enum first, then Options, then State. Kind is set
                // to Loaded only once all three are read.
                SourceField = (TransferMode)SerializableObject.ReadEnum<TransferMode>(reader);
                TypeCodes.ReadInstance(reader, out OptionsField);
                TypeCodes.ReadInstance(reader, out StateField);
                Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                // If ReadEnum throws, SourceField keeps its old value. If a later ReadInstance
                // throws, the fields read before it have already been replaced.
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    };

    /// <summary>
    /// Reply to command code 1: only the Options value, with level and descriptor matching the
    /// request.
    /// </summary>
    [Obsolete]
    [Mapping]
    internal class SyncTestResponse
        : ReadableValue<SyncTestResponse>
    {
        /// <summary>
        /// Options is the whole payload of this reply.
        /// </summary>
        private UInt32Value OptionsField;
        public const byte CommandCode = 1;

        public SyncTestResponse()
        {
            // Unlike the request, Options here uses the default constructor rather than 10.
            OptionsField = new UInt32Value();
        }

        /// <summary>
        /// The value is stored as given. A null makes Write fail, because Write calls
        /// OptionsField.Write directly.
        /// </summary>
        public SyncTestResponse(UInt32Value options)
        {
            this.OptionsField =  options;
        }

        public UInt32Value Options 
        {   
            get
            {
                return OptionsField;
            }   
            set
            {   
                OptionsField = value;
            }   
        }
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
               return false;
            }
        }
        public override byte Port
        {
            get
            {
               return CommandCode;
            }
        }
        public override string Label
        {
            get
            {
               return "SyncTest";
            }
        }
        public override byte Level
        {
            get
            {
               return 39;
            }
        }
        public override UInt16Value Descriptor
        {
            get
            {
               return (UInt16Value)0;
            }
        }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                // The reply is exactly one UInt32Value on the wire, with no enum or nested state.
                OptionsField.Write(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                // Only Options is read. The reply has no Source, so its layout differs from the
                // request even though the command code is the same.
                TypeCodes.ReadInstance(reader, out OptionsField);
                Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    };

    /// <summary>
    /// Request on command code 2: the Source enum followed by a SyncState, with no Options field
    /// between them.
    /// </summary>
    [Obsolete]
    [Sequence]
    internal class SetExposureRequest
        : ValueRecord<SetExposureRequest>
    {
        private TransferMode SourceField;
        /// <summary>
        /// Unlike SyncTestRequest, there is no Options field, so the state follows the enum
        /// directly.
        /// </summary>
        private SyncState StateField;
        public const byte CommandCode = 2;

        public SetExposureRequest()
        {
            SourceField = TransferMode.Idle;
            StateField = new SyncState();
        }

        /// <summary>
        /// The state reference is stored as given. A null state makes Write throw after the enum is
        /// already written.
        /// </summary>
        public SetExposureRequest(TransferMode source , SyncState state)
        {
            this.SourceField =  source;
            this.StateField =  state;
        }

        public TransferMode Source 
        {   
            get
            {
                return SourceField;
            }   
            set
            {   
                SourceField = value;
            }   
        }
        public SyncState State 
        {   
            get
            {
                return StateField;
            }   
            set
            {   
                StateField = value;
            }   
        }
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
               return false;
            }
        }
        public override byte Port
        {
            get
            {
               return CommandCode;
            }
        }
        public override string Label
        {
            get
            {
               return "SetExposure";
            }
        }
        public override byte Level
        {
            get
            {
               return 39;
            }
        }
        public override UInt16Value Descriptor
        {
            get
            {
               return (UInt16Value)0;
            }
        }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                // The layout is the SyncTestRequest layout without Options. Bytes written by one
                // request type therefore do not read correctly as the other.
                SerializableObject.WriteEnum<TransferMode>(SourceField, writer);
                StateField.Write(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                SourceField = (TransferMode)SerializableObject.ReadEnum<TransferMode>(reader);
                // The state is read straight after the enum, matching the order in Write.
                TypeCodes.ReadInstance(reader, out StateField);
                Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                // On failure, a SourceField already replaced by ReadEnum keeps its new value.
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    };

    /// <summary>
    /// Reply to command code 2 with no payload.
    /// </summary>
    [Obsolete]
    [Mapping]
    internal class SetExposureResponse
        : ReadableValue<SetExposureResponse>
    {
        /// <summary>
        /// The value 2 matches SetExposureRequest.CommandCode; the response has no fields at all.
        /// </summary>
        public const byte CommandCode = 2;

        public SetExposureResponse()
        {
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
               return false;
            }
        }
        public override byte Port
        {
            get
            {
               return CommandCode;
            }
        }
        public override string Label
        {
            get
            {
               return "SetExposure";
            }
        }
        public override byte Level
        {
            get
            {
               // This shares level 39 and descriptor 0 with its request, so only the command code
               // and label set this pair apart from the SyncTest pair.
               return 39;
            }
        }
        public override UInt16Value Descriptor
        {
            get
            {
               return (UInt16Value)0;
            }
        }

        /// <summary>
        /// Writes nothing; Read likewise consumes no bytes.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
        }

        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                // Nothing is read, so Kind is always Loaded and the Faulted branch cannot be
                // reached.
                Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    };
	
}
