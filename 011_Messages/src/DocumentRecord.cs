using Brimeto.Types;
using System;

namespace Messages
{
    /// <summary>
    /// Message record with tag 6933. Its wire form is the eleven fields below in declaration order,
    /// with the status value last, and Read expects exactly that order.
    /// </summary>
    [Data]
    internal class DocumentRecord : SerializableValue
    {
        //
        // Constants
        //

        public const ushort TypeCode = 6933;
        
        //
        // Fields
        //
        
        private UInt16Value     _header;
        private UInt16Value     _valueBlock;
        private Int16Value      _indexBlock;
        private Int16Value      _footerBlock;
        private UInt16Value     _entryBlock;
        private UInt16Value     _trailerBlock;
        private RecordPair      _listBlock;
        private FixRecord       _metaBlock;
        private FlashRangeMessage _flags;
        private WrappedRecord   _tags;
        private VisibilityState _status;
        /// <summary>
        /// Every field starts non-null so that Write and Equals can run on a freshly built record.
        /// The status starts as Hidden.
        /// </summary>
        public DocumentRecord()
        {
            _header = new UInt16Value();
            _valueBlock = new UInt16Value();
            _indexBlock = new Int16Value();
            _footerBlock = new Int16Value();
            _entryBlock = new UInt16Value();
            _trailerBlock = new UInt16Value();
            _listBlock = new RecordPair();
            _metaBlock = new FixRecord();
            _flags = new FlashRangeMessage();
            _tags = new WrappedRecord();
            _status = VisibilityState.Hidden;
        }
        
        /// <summary>
        /// Stores the given instances without copying them, so the caller and this record share the
        /// same field objects. Passing null makes Equals and Write throw when they reach that
        /// field.
        /// </summary>
        public DocumentRecord(
                                UInt16Value Header, 
                                UInt16Value ValueBlock, 
                                Int16Value IndexBlock, 
                                Int16Value FooterBlock, 
                                UInt16Value EntryBlock, 
                                UInt16Value TrailerBlock, 
                                RecordPair ListBlock, 
                                FixRecord MetaBlock, 
                                FlashRangeMessage Flags, 
                                WrappedRecord Tags, 
                                VisibilityState Status)
        {
            _header = Header;
            _valueBlock = ValueBlock;
            _indexBlock = IndexBlock;
            _footerBlock = FooterBlock;
            _entryBlock = EntryBlock;
            _trailerBlock = TrailerBlock;
            _listBlock = ListBlock;
            _metaBlock = MetaBlock;
            _flags = Flags;
            _tags = Tags;
            _status = Status;
        }
        
        public UInt16Value Header
        {
            get 
            { 
                return _header; 
            }
            set
            {
                _header = value;
            } 
        }
        
        public UInt16Value ValueBlock
        {
            get 
            { 
                return _valueBlock; 
            }
            set
            {
                _valueBlock = value;
            } 
        }
        
        public Int16Value IndexBlock
        {
            get 
            { 
                return _indexBlock; 
            }
            set
            {
                _indexBlock = value;
            } 
        }
        
        public Int16Value FooterBlock
        {
            get 
            { 
                return _footerBlock; 
            }
            set
            {
                _footerBlock = value;
            } 
        }
        
        public UInt16Value EntryBlock
        {
            get 
            { 
                return _entryBlock; 
            }
            set
            {
                _entryBlock = value;
            } 
        }
        
        public UInt16Value TrailerBlock
        {
            get 
            { 
                return _trailerBlock; 
            }
            set
            {
                _trailerBlock = value;
            } 
        }
        
        public RecordPair ListBlock
        {
            get 
            { 
                return _listBlock; 
            }
            set
            {
                _listBlock = value;
            } 
        }
        
        public FixRecord MetaBlock
        {
            get 
            { 
                return _metaBlock; 
            }
            set
            {
                _metaBlock = value;
            } 
        }
        
        public FlashRangeMessage Flags
        {
            get 
            { 
                return _flags; 
            }
            set
            {
                _flags = value;
            } 
        }
        
        public WrappedRecord Tags
        {
            get 
            { 
                return _tags; 
            }
            set
            {
                _tags = value;
            } 
        }
        
        public VisibilityState Status
        {
            get 
            { 
                return _status; 
            }
            set
            {
                _status = value;
            } 
        }
        public override ushort TypeId
        {
            get { return TypeCode; }
        }

        /// <summary>
        /// Returns the same constant for every instance, so this hash stays consistent with the
        /// field-by-field Equals even when fields are replaced. The cost is that all instances
        /// share one hash bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            
            // An argument of any other runtime type, including a subclass, is passed to the base
            // comparison instead of being matched field by field.
            if (obj.GetType() != typeof(DocumentRecord))
            {
                return base.Equals(obj);
            }
            
            DocumentRecord documentrecordObj = (DocumentRecord)obj;
            
            // Fields are compared in wire order, and the first mismatch returns false. The nested
            // records are compared through their own Equals overrides.
            if (!_header.Equals(documentrecordObj._header))
            {
                return false;
            }
            
            if (!_valueBlock.Equals(documentrecordObj._valueBlock))
            {
                return false;
            }
            
            if (!_indexBlock.Equals(documentrecordObj._indexBlock))
            {
                return false;
            }
            
            if (!_footerBlock.Equals(documentrecordObj._footerBlock))
            {
                return false;
            }
            
            if (!_entryBlock.Equals(documentrecordObj._entryBlock))
            {
                return false;
            }
            
            if (!_trailerBlock.Equals(documentrecordObj._trailerBlock))
            {
                return false;
            }
            
            if (!_listBlock.Equals(documentrecordObj._listBlock))
            {
                return false;
            }
            
            if (!_metaBlock.Equals(documentrecordObj._metaBlock))
            {
                return false;
            }
            
            if (!_flags.Equals(documentrecordObj._flags))
            {
                return false;
            }
            
            if (!_tags.Equals(documentrecordObj._tags))
            {
                return false;
            }
            
            if (!_status.Equals(documentrecordObj._status))
            {
                return false;
            }
            
            return true;
        }

        public static bool operator==(DocumentRecord obj1, DocumentRecord obj2)
        {
            // Both operands are cast to object so that the null checks do not call this operator
            // again and recurse.
            if ((((object)obj1 == null) && ((object)obj2 == null)))
            {
                return true;
            }
            else if (((object)obj1 == null) || ((object)obj2 == null))
            {
                return false;
            }
            else
            {
                return obj1.Equals(obj2);
            }
        }
        
        public static bool operator!=(DocumentRecord obj1, DocumentRecord obj2)
        {
            return !(obj1 == obj2);
        }

        /// <summary>
        /// The order of these writes defines the byte layout that Read consumes. Reordering, adding
        /// or removing a field changes the format on both sides.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                _header.Write(writer);
                _valueBlock.Write(writer);
                _indexBlock.Write(writer);
                _footerBlock.Write(writer);
                _entryBlock.Write(writer);
                _trailerBlock.Write(writer);
                _listBlock.Write(writer);
                _metaBlock.Write(writer);
                _flags.Write(writer);
                _tags.Write(writer);
                // The status is written through the generic object writer, not through a value
                // wrapper like the other fields.
                SerializableObject.WriteObject<VisibilityState>(_status, writer);
            }
            catch (System.Exception e)
            {
                // Rethrows with the original stack trace. A failed write may already have put a
                // partial record into the writer's stream.
                throw;
            }
        }

        /// <summary>
        /// dataLen is not used here, so the read length comes only from the field types. Kind
        /// becomes Loaded only after all eleven fields have been read.
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int dataLen)
        {
            try
            {
                TypeCodes.ReadInto<UInt16Value>(reader, out _header);
                TypeCodes.ReadInto<UInt16Value>(reader, out _valueBlock);
                TypeCodes.ReadInto<Int16Value>(reader, out _indexBlock);
                TypeCodes.ReadInto<Int16Value>(reader, out _footerBlock);
                TypeCodes.ReadInto<UInt16Value>(reader, out _entryBlock);
                TypeCodes.ReadInto<UInt16Value>(reader, out _trailerBlock);
                TypeCodes.ReadInto<RecordPair>(reader, out _listBlock);
                TypeCodes.ReadInto<FixRecord>(reader, out _metaBlock);
                TypeCodes.ReadInto<FlashRangeMessage>(reader, out _flags);
                TypeCodes.ReadInto<WrappedRecord>(reader, out _tags);
                // The status must be read last, matching the last write in Write.
                _status = (VisibilityState)SerializableObject.ReadObject<VisibilityState>(reader);
                Kind = PacketKind.Loaded;
            }
            catch (System.Exception e)
            {
                // Fields read before the failure keep their new values, so a Faulted record can
                // hold a mix of new and old data.
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
