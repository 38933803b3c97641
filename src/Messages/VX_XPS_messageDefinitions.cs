using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    //---------- PVarClear - Response ----------------//
    /// <summary>
    /// PVarClear
    /// </summary>
    [Mapping]
    internal class PVarClear : ReadableValue<PVarClear>
    {
        /// <summary>
        /// message type code
        /// </summary>
        public const Byte TypeCode = 235;

        /// <summary>
        /// default class constructor
        /// </summary>
        public PVarClear()
        {
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        public override byte Port
        {
            get
            {
                return TypeCode;
            }
        }

        /// <summary>
        /// command name
        /// </summary>
        public override string Label
        {
            get
            {
                return "PVarClear";
            }
        }

        public override Byte Level
        {
            get
            {
                return 25;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return (UInt16Value)2;
            }
        }

        /// <summary>
        /// This reply has no payload, so writing emits zero bytes; Read must stay symmetric and
        /// consume nothing.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Deserialize the bytes passed in to the message
        /// </summary>
        /// <param name="reader">BinaryReader containing the bytes in the message</param>
        /// <param name="length">number of bytes coded in the message</param>
        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                // Setting Kind is the only step, so in practice the catch never runs; it keeps the
                // same Loaded/Faulted pattern as the messages that do read fields.
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    //---------- PVarStore - Request -----------------//
    /// <summary>
    /// PVarStore
    /// </summary>
    [Sequence]
    internal class PVarStore : ValueRecord<PVarStore>
    {
        /// <summary>
        /// Request and reply share type code 236 with PVarStoreDescriptor; the attribute on each
        /// class, not the code, tells the request apart from its reply.
        /// </summary>
        private ItemList<SessionInfo> m_array;

        /// <summary>
        /// message type code
        /// </summary>
        public const Byte TypeCode = 236;

        /// <summary>
        /// default class constructor
        /// </summary>
        public PVarStore()
        {
            m_array = new ItemList<SessionInfo>();
        }

        /// <summary>
        /// The list is stored by reference, not copied, so later changes by the caller show up in
        /// what Write sends.
        /// </summary>
        public PVarStore(ItemList<SessionInfo> array)
        {
            m_array = array;
        }

        /// <summary>
        /// The Var array
        /// </summary>
        public SessionInfo[] Items
        {
            get {
                // Items and the constructors go through conversion operators between ItemList and
                // array; whether these copy depends on ItemList, so do not assume edits to the
                // returned array reach m_array.
                return (SessionInfo[])m_array;
            }
            set { m_array = (ItemList<SessionInfo>)value; }
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        public override byte Port
        {
            get
            {
                return TypeCode;
            }
        }

        /// <summary>
        /// command name
        /// </summary>
        public override string Label
        {
            get
            {
                return "PVarStore";
            }
        }

        public override Byte Level
        {
            get
            {
                return 25;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return (UInt16Value)2;
            }
        }

        /// <summary>
        /// Serialize the message to the bytes
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                // m_array must not be null here; assigning null through Items or the constructor
                // makes Write throw instead of sending an empty list.
                m_array.Write(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deserialize the bytes passed in to the message
        /// </summary>
        /// <param name="reader">BinaryReader containing the bytes in the message</param>
        /// <param name="length">number of bytes coded in the message</param>
        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                // ReadInstance replaces m_array with a new instance, so any list passed to the
                // constructor is dropped once a message is read into this object.
                TypeCodes.ReadInstance<ItemList<SessionInfo>>(reader, out m_array);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                // Kind is set to Faulted before the exception is rethrown, so a caller that
                // catches it can still see the half-read message as failed.
                this.Kind = PacketKind.Faulted;
                
                throw;
            }
        }

    }

    //---------- PVarStore - Response ----------------//
    /// <summary>
    /// PVarStore
    /// </summary>
    [Mapping]
    internal class PVarStoreDescriptor : ReadableValue<PVarStoreDescriptor>
    {
        /// <summary>
        /// message type code
        /// </summary>
        public const Byte TypeCode = 236;

        /// <summary>
        /// default class constructor
        /// </summary>
        public PVarStoreDescriptor()
        {
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        public override byte Port
        {
            get
            {
                return TypeCode;
            }
        }

        /// <summary>
        /// command name
        /// </summary>
        public override string Label
        {
            get
            {
                return "PVarStore";
            }
        }

        public override Byte Level
        {
            get
            {
                return 25;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return (UInt16Value)2;
            }
        }

        public override void Write(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Deserialize the bytes passed in to the message
        /// </summary>
        /// <param name="reader">BinaryReader containing the bytes in the message</param>
        /// <param name="length">number of bytes coded in the message</param>
        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    //--------- TVarGetIdList - Request -----------//
    /// <summary>
    /// TVarGetIdList
    /// </summary>
    [Sequence]
    internal class TVarGetIdList : ValueRecord<TVarGetIdList>
    {
        /// <summary>
        /// The one id field is the whole request payload, written and read in the same single step.
        /// </summary>
        private UInt16Value m_id;

        /// <summary>
        /// message type code
        /// </summary>
        public const Byte TypeCode = 237;

        /// <summary>
        /// Default class constructor
        /// </summary>
        public TVarGetIdList()
        {
            m_id = new UInt16Value();
        }

        /// <summary>
        /// The given id is kept by reference; a null id makes Write throw.
        /// </summary>
        public TVarGetIdList(UInt16Value id)
        {
            m_id = id;
        }

        /// <summary>
        /// get/set Id
        /// </summary>
        public UInt16Value Id
        {
            get { return m_id; }
            set { m_id = value; }
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        public override byte Port
        {
            get
            {
                return TypeCode;
            }
        }

        /// <summary>
        /// command name
        /// </summary>
        public override string Label
        {
            get
            {
                return "TVarGetIdList";
            }
        }

        public override Byte Level
        {
            get
            {
                return 25;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return (UInt16Value)2;
            }
        }

        /// <summary>
        /// Serialize the message to the bytes
        /// </summary>
        public override void Write( BinaryWriter writer)
        {
            try
            {
                m_id.Write( writer );
            }
            catch (System.Exception)
            {
                throw;
	        }  
        }	

        /// <summary>
        /// Deserialize the bytes passed in to the message
        /// </summary>
        /// <param name="reader">BinaryReader containing the bytes in the message</param>
        /// <param name="length">number of bytes coded in the message</param>
        public override void Read( BinaryReader reader, int length)
        {
            try
            {
                // The id comes from the stream through ReadInstance, so the instance made in the
                // default constructor is replaced.
                TypeCodes.ReadInstance<UInt16Value>( reader, out m_id );
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }

        }

    }
    
    //---------- TVarGetIdList - Response -------------//
    /// <summary>
    /// TVarGetIdList
    /// </summary>
    [Mapping]
    internal class TVarGetIdListDescriptor : ReadableValue<TVarGetIdListDescriptor>
    {
        private ItemList<UInt16Value> m_array;

        /// <summary>
        /// message type code
        /// </summary>
        public const Byte TypeCode = 237;

        /// <summary>
        /// Default class constructor
        /// </summary>
        public TVarGetIdListDescriptor()
        {
            m_array = new ItemList<UInt16Value>();
        }

        public TVarGetIdListDescriptor(ItemList<UInt16Value> array)
        {
            m_array = array;
        }

        /// <summary>
        /// get/set VarIds array
        /// </summary>
        public UInt16Value[] Ids
        {
            get { return (UInt16Value[])m_array; }
            set { m_array = (ItemList<UInt16Value>)value; }
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        public override byte Port
        {
            get
            {
                return TypeCode;
            }
        }

        /// <summary>
        /// command name
        /// </summary>
        public override string Label
        {
            get
            {
                return "TVarGetIdList";
            }
        }

        public override Byte Level
        {
            get
            {
                return 25;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return (UInt16Value)2;
            }
        }

        /// <summary>
        /// Serialize the message to the bytes
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                m_array.Write(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deserialize the bytes passed in to the message
        /// </summary>
        /// <param name="reader">BinaryReader containing the bytes in the message</param>
        /// <param name="length">number of bytes coded in the message</param>
        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                // The list's length is taken from the stream by ReadInstance, not from the length
                // argument; an empty list on the wire gives an empty Ids array.
                TypeCodes.ReadInstance<ItemList<UInt16Value>>(reader, out m_array);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    //---------- PtVarClearCommit - Request -------------//
    /// <summary>
    /// PtVarClearCommit
    /// </summary>
    [Sequence]
    internal class PtVarClearCommit : ValueRecord<PtVarClearCommit>
    {
        /// <summary>
        /// Ids to clear; an empty list still sends a request, and what the device does with it is
        /// up to the device.
        /// </summary>
        private ItemList<UInt16Value> m_array;

        /// <summary>
        /// message type code
        /// </summary>
        public const Byte TypeCode = 238;

        /// <summary>
        /// default class constructor
        /// </summary>
        public PtVarClearCommit()
        {
            m_array = new ItemList<UInt16Value>();
        }

        public PtVarClearCommit(ItemList<UInt16Value> array)
        {
            m_array = array;
        }

        /// <summary>
        /// The Var id array
        /// </summary>
        public UInt16Value[] Ids
        {
            get
            {
                return (UInt16Value[])m_array;
            }
            set { m_array = (ItemList<UInt16Value>)value; }
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        public override byte Port
        {
            get
            {
                return TypeCode;
            }
        }

        /// <summary>
        /// command name
        /// </summary>
        public override string Label
        {
            get
            {
                return "PtVarClearCommit";
            }
        }

        public override Byte Level
        {
            get
            {
                return 25;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return (UInt16Value)2;
            }
        }

        /// <summary>
        /// Serialize the message to the bytes
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                m_array.Write(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deserialize the bytes passed in to the message
        /// </summary>
        /// <param name="reader">BinaryReader containing the bytes in the message</param>
        /// <param name="length">number of bytes coded in the message</param>
        public override void Read(BinaryReader reader, int length)
        {
            // A read that fails partway leaves m_array at whatever it held before the failure,
            // with Kind set to Faulted.
            try
            {
                TypeCodes.ReadInstance<ItemList<UInt16Value>>(reader, out m_array);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
    
    //---------- PtVarClearCommit - Response ----------------//
    /// <summary>
    /// PtVarClearCommit
    /// </summary>
    [Mapping]
    internal class PtVarClearCommitDescriptor : ReadableValue<PtVarClearCommitDescriptor>
    {
        /// <summary>
        /// message type code
        /// </summary>
        public const Byte TypeCode = 238;

        /// <summary>
        /// default class constructor
        /// </summary>
        public PtVarClearCommitDescriptor()
        {
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        public override byte Port
        {
            get
            {
                return TypeCode;
            }
        }

        /// <summary>
        /// command name
        /// </summary>
        public override string Label
        {
            get
            {
                return "PtVarClearCommit";
            }
        }

        public override Byte Level
        {
            get
            {
                return 25;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return (UInt16Value)2;
            }
        }

        public override void Write(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Deserialize the bytes passed in to the message
        /// </summary>
        /// <param name="reader">BinaryReader containing the bytes in the message</param>
        /// <param name="length">number of bytes coded in the message</param>
        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    //---------- TVarGet - Request -------------//
    /// <summary>
    /// TVarGet
    /// </summary>
    [Sequence]
    internal class TVarGet : ValueRecord<TVarGet>
    {
        /// <summary>
        /// Variable id to fetch; TVarGetFull echoes an id back beside the data.
        /// </summary>
        private UInt16Value m_id;

        /// <summary>
        /// message type code
        /// </summary>
        public const Byte TypeCode = 239;

        /// <summary>
        /// Default class constructor
        /// </summary>
        public TVarGet()
        {
            m_id = new UInt16Value();
        }

        public TVarGet(UInt16Value id)
        {
            m_id = id;
        }

        /// <summary>
        /// get/set Var id
        /// </summary>
        public UInt16Value Id
        {
            get { return m_id; }
            set { m_id = value; }
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        public override byte Port
        {
            get
            {
                return TypeCode;
            }
        }

        /// <summary>
        /// command name
        /// </summary>
        public override string Label
        {
            get
            {
                return "TVarGet";
            }
        }

        public override Byte Level
        {
            get
            {
                return 25;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return (UInt16Value)2;
            }
        }

        /// <summary>
        /// Serialize the message to the bytes
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                m_id.Write(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deserialize the bytes passed in to the message
        /// </summary>
        /// <param name="reader">BinaryReader containing the bytes in the message</param>
        /// <param name="length">number of bytes coded in the message</param>
        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                TypeCodes.ReadInstance<UInt16Value>(reader, out m_id);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }

        }

    }

    //---------- TVarGet - Response -------------//
    /// <summary>
    /// TVarGet
    /// </summary>
    [Mapping]
    internal class TVarGetFull : ReadableValue<TVarGetFull>
    {
        /// <summary>
        /// Wire order is header, id, body; Write and Read must keep these three in the same order
        /// or every later field is read from the wrong bytes.
        /// </summary>
        private DataPairRecord m_header;
        private UInt16Value m_id;
        private SessionInfo m_body;

        /// <summary>
        /// message type code
        /// </summary>
        public const Byte TypeCode = 239;

        /// <summary>
        /// Default class constructor
        /// </summary>
        public TVarGetFull()
        {
            m_header = new DataPairRecord();
            m_id = new UInt16Value();
            m_body = new SessionInfo();
        }

        /// <summary>
        /// All three parts are stored by reference; any of them null makes Write throw at that
        /// field, after the earlier fields have already gone to the writer.
        /// </summary>
        public TVarGetFull(DataPairRecord header, UInt16Value id, SessionInfo body)
        {
            m_header = header;
            m_id = id;
            m_body = body;
        }

        public DataPairRecord Header
        {
            get { return m_header; }
            set { m_header = value; }
        }

        public UInt16Value Id
        {
            get { return m_id; }
            set { m_id = value; }
        }

        public SessionInfo Body
        {
            get { return m_body; }
            set { m_body = value; }
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        public override byte Port
        {
            get
            {
                return TypeCode;
            }
        }

        /// <summary>
        /// command name
        /// </summary>
        public override string Label
        {
            get
            {
                return "TVarGet";
            }
        }

        public override Byte Level
        {
            get
            {
                return 25;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return (UInt16Value)2;
            }
        }

        /// <summary>
        /// Serialize the message to the bytes
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                // The fields are written straight to the writer, so a failure on id or body leaves
                // the header bytes already in the stream.
                m_header.Write(writer);
                m_id.Write(writer);
                m_body.Write(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deserialize the bytes passed in to the message
        /// </summary>
        /// <param name="reader">BinaryReader containing the bytes in the message</param>
        /// <param name="length">number of bytes coded in the message</param>
        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                // Each ReadInstance reads from where the previous one stopped, so the order must
                // match Write exactly.
                TypeCodes.ReadInstance<DataPairRecord>(reader, out m_header);
                TypeCodes.ReadInstance<UInt16Value>(reader, out m_id);
                TypeCodes.ReadInstance<SessionInfo>(reader, out m_body);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    #region InternalVarMessages
    /// <summary>
    /// A internal Var store to hold Progam parameter data
    /// </summary>
    [Brimeto.Types.Data]
    internal class DataRecord : SerializableValue
    {
        private UInt64Value header;
        private BlobValue body;

        /// <summary>
        /// type code
        /// </summary>
        public const ushort TypeCode = 0xFE02;

        /// <summary>
        /// Default class constructor
        /// </summary>
        public DataRecord()
        {
            this.header = new UInt64Value();
            this.body = new BlobValue();
        }
        /// <summary>
        /// class constructor
        /// </summary>
        public DataRecord(UInt64Value Header, BlobValue Body)
        {
            this.header = Header;
            this.body = Body;
        }

        /// <summary>
        /// get/set Header
        /// </summary>
        public UInt64Value Header
        {
            get { return this.header; }
            set { this.header = value; }
        }

        /// <summary>
        /// get/set Body
        /// </summary>
        public BlobValue Body
        {
            get { return this.body; }
            set { this.body = value; }
        }

        public override UInt16 TypeId
        {
            get
            {
                return TypeCode;
            }
        }

        /// <summary>
        /// Returning a constant keeps equal records with equal hash codes as Equals requires, but
        /// every record lands in one hash bucket, so hashed lookups scale linearly.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Overridden Equals method
        /// </summary>
        /// <param name="obj">object to be compared</param>
        /// <returns>true if objects are equal else false</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Only the exact type is compared field by field; a subclass falls through to
            // base.Equals, so a DataRecord and a derived one may compare differently from each
            // side.
            if (obj.GetType() == typeof(DataRecord))
            {
                DataRecord cobj = (DataRecord)obj;
                if (!this.header.Equals(cobj.header))
                    return false;

                if (!this.body.Equals(cobj.body))
                    return false;

                return true;
            }

            return base.Equals(obj);
        }

       
        /// <summary>
        /// Overridden equality comparer
        /// </summary>
        /// <param name="obj1">object1</param>
        /// <param name="obj2">object2</param>
        /// <returns>Returns true if objects are equal else false</returns>
        public static bool operator ==(DataRecord obj1, DataRecord obj2)
        {
            // The casts to object avoid calling this operator again, which would recurse forever.
            if ((object)obj1 == null && (object)obj2 == null)
                return true;
            else if ((object)obj1 == null)
                return false;
            else
                return obj1.Equals(obj2);
        }

        /// <summary>
        /// Overrirdden inequality operator
        /// </summary>
        /// <param name="obj1">object1</param>
        /// <param name="obj2">object2</param>
        /// <returns> Returns false if objects are equal else returns true</returns>
        public static bool operator !=(DataRecord obj1, DataRecord obj2)
        {
            return !(obj1 == obj2);
        }



        public override void Write(BinaryWriter writer)
        {
            try
            {
                header.Write(writer);
                body.Write(writer);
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
                // Header is read first and then the blob, in the same order Write uses.
                TypeCodes.ReadInstance<UInt64Value>(reader, out header);
                TypeCodes.ReadInstance<BlobValue>(reader, out body);

                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;

                throw;
            }
        }


    }
   
    #endregion
}
