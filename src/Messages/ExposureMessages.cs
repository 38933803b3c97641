/*
 * Defines the request and response for the GetExposure command: the request carries a single
 * TransferMode and the response carries a SyncState. Both classes report the same port code 3,
 * label, level 39 and descriptor 0. Write sends the payload to a BinaryWriter and Read restores
 * it. Read marks the packet Loaded on success, or Faulted before rethrowing any exception.
 */
using System;
using System.IO;

namespace Messages
{

    [Obsolete]
    [Sequence]
    internal class GetExposureRequest
        : ValueRecord<GetExposureRequest>
    {
        private TransferMode SourceField;
        public const byte CommandCode = 3;

        public GetExposureRequest()
        {
            // Without an argument the source defaults to TransferMode.Idle.
            SourceField = TransferMode.Idle;
        }

        public GetExposureRequest(TransferMode source)
        {
            this.SourceField =  source;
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
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
               return false;
            }
        }
        /// <summary>
        /// Port returns the shared CommandCode, so request and response both report the value 3.
        /// </summary>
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
               return "GetExposure";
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

        /// <summary>
        /// The payload is only the source enum, and the bare rethrow passes any writer exception up
        /// unchanged.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                SerializableObject.WriteEnum<TransferMode>(SourceField, writer);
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
                // Read restores the one field that Write emits. Kind becomes Loaded only after the
                // enum has been read; on any exception it is set to Faulted and the exception is
                // rethrown.
                SourceField = (TransferMode)SerializableObject.ReadEnum<TransferMode>(reader);
                Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    };

    [Obsolete]
    [Mapping]
    internal class GetExposureResponse
        : ReadableValue<GetExposureResponse>
    {
        private SyncState StateField;
        public const byte CommandCode = 3;

        public GetExposureResponse()
        {
            // A fresh SyncState holds false and default-constructed values, so Write has a state
            // to emit straight away.
            StateField = new SyncState();
        }

        public GetExposureResponse(SyncState state)
        {
            this.StateField =  state;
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
               return "GetExposure";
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
                // Delegates to SyncState.Write, which emits its four fields in declaration order.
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
                // Replaces the current state with one read through TypeCodes.ReadInstance. Kind
                // follows the same Loaded/Faulted rule as the request.
                TypeCodes.ReadInstance(reader, out StateField);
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
