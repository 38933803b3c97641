using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    #region InternalData
    /// <summary>
    /// PulseRecord
    /// </summary>
    [Root]
    internal class PulseRecord : BinaryRecord
    {
        private UInt32Value m_data;

        /// <summary>
        /// record type code
        /// </summary>
        public const ushort TypeCode = 6401;

        /// <summary>
        /// Default class constructor
        /// </summary>
        public PulseRecord()
        {
            // A new record starts at 42 rather than 0, so an unset record is not the default
            // UInt32Value.
            m_data = new UInt32Value(42u);
        }

        /// <summary>
        /// class constructor
        /// </summary>
        public PulseRecord(UInt32Value data)
        {
            m_data = data;
        }

        public UInt32Value Data
        {
            get { return m_data; }
            set { m_data = value; }
        }

        public override ushort WireId
        {
            get
            {
                return TypeCode;
            }
        }

        /// <summary>
        /// The payload size stays 32 however many values are held, including in PulseRecordList.
        /// </summary>
        public override ushort PayloadSize
        {
            get
            {
                return 32;
            }
        }

        public override Byte Version
        {
            get
            {
                return 25;
            }
        }

        /// <summary>
        /// Constant hash for the same reason as DataRecord: Equals compares m_data, so any hash
        /// from a mutable field would break set lookups after a change.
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
            if (obj.GetType() == typeof(PulseRecord))
            {
                PulseRecord cobj = (PulseRecord)obj;
                if (!this.m_data.Equals(cobj.m_data))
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
        public static bool operator ==(PulseRecord obj1, PulseRecord obj2)
        {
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
        public static bool operator !=(PulseRecord obj1, PulseRecord obj2)
        {
            return !(obj1 == obj2);
        }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                m_data.Write(writer);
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
                TypeCodes.ReadInstance<UInt32Value>(reader, out m_data);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// PulseAckRecord
    /// </summary>
    [Root]
    internal class PulseAckRecord : BinaryRecord
    {
        private UInt32Value m_data;

        /// <summary>
        /// record type code
        /// </summary>
        public const ushort TypeCode = 6402;

        /// <summary>
        /// Default class constructor
        /// </summary>
        public PulseAckRecord()
        {
            // The default value 84 differs from PulseRecord's 42, so default-built records of the
            // two types hold different data.
            m_data = new UInt32Value(84u);
        }

        /// <summary>
        /// class constructor
        /// </summary>
        public PulseAckRecord(UInt32Value data)
        {
            m_data = data;
        }

        public UInt32Value Data
        {
            get { return m_data; }
            set { m_data = value; }
        }

        public override ushort WireId
        {
            get
            {
                return TypeCode;
            }
        }

        public override ushort PayloadSize
        {
            get
            {
                return 32;
            }
        }

        public override Byte Version
        {
            get
            {
                return 25;
            }
        }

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
            if (obj.GetType() == typeof(PulseAckRecord))
            {
                PulseAckRecord cobj = (PulseAckRecord)obj;
                if (!this.m_data.Equals(cobj.m_data))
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
        public static bool operator ==(PulseAckRecord obj1, PulseAckRecord obj2)
        {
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
        public static bool operator !=(PulseAckRecord obj1, PulseAckRecord obj2)
        {
            return !(obj1 == obj2);
        }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                m_data.Write(writer);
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
                TypeCodes.ReadInstance<UInt32Value>(reader, out m_data);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// PulseRecordList
    /// </summary>
    [Root]
    internal class PulseRecordList : BinaryRecord
    {
        private ItemList<UInt32Value> m_records;

        /// <summary>
        /// record type code
        /// </summary>
        public const ushort TypeCode = 6404;

        /// <summary>
        /// Default class constructor
        /// </summary>
        public PulseRecordList()
        {
            m_records = new ItemList<UInt32Value>();
        }

        /// <summary>
        /// class constructor
        /// </summary>
        public PulseRecordList(ItemList<UInt32Value> records)
        {
            m_records = records;
        }

        public UInt32Value[] Records
        {
            get { return (UInt32Value[])m_records; }
            set { m_records = (ItemList<UInt32Value>)value; }
        }

        public override ushort WireId
        {
            get
            {
                return TypeCode;
            }
        }

        public override ushort PayloadSize
        {
            get
            {
                return 32;
            }
        }

        public override Byte Version
        {
            get
            {
                return 25;
            }
        }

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
            if (obj.GetType() == typeof(PulseRecordList))
            {
                PulseRecordList cobj = (PulseRecordList)obj;
                // ItemsEqual compares the contents, so two separately built lists with the same
                // values are equal.
                if (!this.m_records.IsEqualTo(cobj.m_records))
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
        public static bool operator ==(PulseRecordList obj1, PulseRecordList obj2)
        {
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
        public static bool operator !=(PulseRecordList obj1, PulseRecordList obj2)
        {
            return !(obj1 == obj2);
        }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                m_records.Write(writer);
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
                // The count comes from the stream, not from the length argument.
                TypeCodes.ReadInstance<ItemList<UInt32Value>>(reader, out m_records);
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
    #region CommandResponse
    //---------- SetPin - Request-------------//
    /// <summary>
    /// SetPin
    /// </summary>
    [Sequence]
    internal class SetPin : ValueRecord<SetPin>
    {
        /// <summary>
        /// The PIN goes on the wire as an ASCII string value; its size limits are set by
        /// AsciiStringValue and the device, not here.
        /// </summary>
        private AsciiStringValue m_pin;

        /// <summary>
        /// message type code
        /// </summary>
        public const Byte TypeCode = 1;

        /// <summary>
        /// Default class constructor
        /// </summary>
        public SetPin()
        {
            m_pin = new AsciiStringValue();
        }

        /// <summary>
        /// class constructor
        /// </summary>
        public SetPin(AsciiStringValue pin)
        {
            m_pin = pin;
        }

        /// <summary>
        /// Pin to set
        /// </summary>
        public AsciiStringValue Pin
        {
            get { return this.m_pin; }
            set { this.m_pin = value; }
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }
        public override byte Port
        {
            get { return TypeCode; }
        }
        public override string Label
        {
            get
            {
                return "SetPin";
            }
        }
        public override Byte Level
        {
            get
            {
                // The PIN and PUK messages all use level 248, while the variable messages use 25.
                return 248;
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
                 m_pin.Write(writer);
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
                TypeCodes.ReadInstance<AsciiStringValue>(reader, out m_pin);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }

    }

    //---------- SetPin - Response----------------//
    /// <summary>
    /// SetPin
    /// </summary>
    [Mapping]
    internal class SetPinDescriptor : ReadableValue<SetPinDescriptor>
    {
        /// <summary>
        /// message type code
        /// </summary>
        public const Byte TypeCode = 1;

        /// <summary>
        /// default class constructor
        /// </summary>
        public SetPinDescriptor()
        {
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }
        public override byte Port
        {
            get { return TypeCode; }
        }
        public override string Label
        {
            get
            {
                return "SetPin";
            }
        }
        public override Byte Level
        {
            get
            {
                return 248;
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

    //---------- GetPinPukStatus - Request----------------//
    /// <summary>
    /// GetPinPukStatus
    /// </summary>
    [Sequence]
    internal class GetPinPukStatus : ValueRecord<GetPinPukStatus>
    {
        /// <summary>
        /// message type code
        /// </summary>
        public const Byte TypeCode = 2;

        /// <summary>
        /// default class constructor
        /// </summary>
        public GetPinPukStatus()
        {
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }
        public override byte Port
        {
            get { return TypeCode; }
        }
        public override string Label
        {
            get
            {
                return "GetPinPukStatus";
            }
        }
        public override Byte Level
        {
            get
            {
                return 248;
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

     //---------- GetPinPukStatus - Response-------------//
    /// <summary>
    /// GetPinPukStatus
    /// </summary>
    [Mapping]
    internal class GetPinPukStatusDescriptor : ReadableValue<GetPinPukStatusDescriptor>
    {
        /// <summary>
        /// Status is a plain enum rather than a value wrapper, so it goes through
        /// WriteEnum/ReadEnum and not ReadInstance.
        /// </summary>
        private PinStatus m_status;
        private ByteValue m_details;

        /// <summary>
        /// message type code
        /// </summary>
        public const Byte TypeCode = 2;

        /// <summary>
        /// default class constructor
        /// </summary>
        public GetPinPukStatusDescriptor()
        {
            // Unknown is the starting state until a reply is read.
            m_status = PinStatus.Unknown;
            m_details = new ByteValue();
        }

        /// <summary>
        /// class constructor
        /// </summary>
        public GetPinPukStatusDescriptor(PinStatus status, ByteValue details)
        {
            m_status = status;
            m_details = details;
        }

        /// <summary>
        /// Pin status
        /// </summary>
        public PinStatus Status
        {
            get { return this.m_status; }
            set { this.m_status = value; }
        }

        public ByteValue Details
        {
            get { return this.m_details; }
            set { this.m_details = value; }
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }
        public override byte Port
        {
            get { return TypeCode; }
        }
        public override string Label
        {
            get
            {
                return "GetPinPukStatus";
            }
        }
        public override Byte Level
        {
            get
            {
                return 248;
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
                // Status comes before details on the wire; Read uses the same order.
                SerializableObject.WriteEnum<PinStatus>(m_status, writer);
                m_details.Write(writer);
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
                // The result is cast to PinStatus; a value the device sends outside the declared
                // members is not rejected here.
                m_status = (PinStatus)SerializableObject.ReadEnum<PinStatus>(reader);
                TypeCodes.ReadInstance<ByteValue>(reader, out m_details);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }

    }

    //---------- GetPinPuk - Request-------------//
    /// <summary>
    /// GetPinPuk
    /// </summary>
    [Sequence]
    internal class GetPinPuk : ValueRecord<GetPinPuk>
    {
        /// <summary>
        /// message type code
        /// </summary>
        public const Byte TypeCode = 3;

        /// <summary>
        /// default class constructor
        /// </summary>
        public GetPinPuk()
        {
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }
        public override byte Port
        {
            get { return TypeCode; }
        }
        public override string Label
        {
            get
            {
                return "GetPinPuk";
            }
        }
        public override Byte Level
        {
            get
            {
                return 248;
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

    //---------- GetPinPuk - Response-------------//
    /// <summary>
    /// GetPinPuk
    /// </summary>
    [Mapping]
    internal class GetPinPukDescriptor : ReadableValue<GetPinPukDescriptor>
    {
        /// <summary>
        /// Fields named newPin/newPuk back the Pin and Puk properties; both are written as ASCII
        /// strings, PIN first.
        /// </summary>
        private AsciiStringValue m_newPin;
        private AsciiStringValue m_newPuk;

        /// <summary>
        /// message type code
        /// </summary>
        public const Byte TypeCode = 3;

        /// <summary>
        /// default class constructor
        /// </summary>
        public GetPinPukDescriptor()
        {
            m_newPin = new AsciiStringValue();
            m_newPuk = new AsciiStringValue();
        }

        /// <summary>
        /// class constructor
        /// </summary>
        public GetPinPukDescriptor(AsciiStringValue pin, AsciiStringValue puk)
        {
            m_newPin = pin;
            m_newPuk = puk;
        }

        /// <summary>
        /// pin
        /// </summary>
        public AsciiStringValue Pin
        {
            get { return this.m_newPin; }
            set { this.m_newPin = value; }
        }

        /// <summary>
        /// puk
        /// </summary>
        public AsciiStringValue Puk
        {
            get { return this.m_newPuk; }
            set { this.m_newPuk = value; }
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }
        public override byte Port
        {
            get { return TypeCode; }
        }
        public override string Label
        {
            get
            {
                return "GetPinPuk";
            }
        }
        public override Byte Level
        {
            get
            {
                return 248;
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
                this.m_newPin.Write(writer);
                this.m_newPuk.Write(writer);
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
                // PIN then PUK, matching Write; swapping them would quietly exchange the two
                // codes.
                TypeCodes.ReadInstance<AsciiStringValue>(reader, out m_newPin);
                TypeCodes.ReadInstance<AsciiStringValue>(reader, out m_newPuk);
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
