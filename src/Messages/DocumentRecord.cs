/*
 * Holds eleven values: four unsigned and two signed 16-bit wrappers, four nested record values and
 * a VisibilityState. It moves them through a BinaryWriter or BinaryReader in one fixed sequence.
 * Write emits the fields from image height to status, and Read consumes them in the same sequence,
 * so the two lists must change together or every later field is misread. Read sets Kind to Loaded
 * on success, or to Faulted before rethrowing. Equals compares all eleven fields, and the == and
 * != operators route through it after their own null checks.
 */
using Brimeto.Types;
using System;

namespace Messages
{
    /// <summary>
    /// TypeId reports TypeCode 6933, which is distinct from the 6934 and 6935 used by the other two
    /// records in this folder.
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
        
        private UInt16Value     _imageHeight;
        /// <summary>
        /// Each wrapper field is read into directly by Read through an out argument, so
        /// deserializing replaces these instances rather than filling them in.
        /// </summary>
        private UInt16Value     _imageWidth;
        private Int16Value      _sourceColumn;
        private Int16Value      _sourceRow;
        private UInt16Value     _sourceHeight;
        private UInt16Value     _sourceWidth;
        private RecordPair      _listBlock;
        private FixRecord       _distance;
        private FlashRangeMessage _flags;
        private WrappedRecord   _tags;
        private VisibilityState _status;
        /// <summary>
        /// Gives every wrapper field a fresh instance, so Write and Equals can call into each field
        /// straight after construction; status starts as Hidden.
        /// </summary>
        public DocumentRecord()
        {
            _imageHeight = new UInt16Value();
            _imageWidth = new UInt16Value();
            _sourceColumn = new Int16Value();
            _sourceRow = new Int16Value();
            _sourceHeight = new UInt16Value();
            _sourceWidth = new UInt16Value();
            _listBlock = new RecordPair();
            _distance = new FixRecord();
            _flags = new FlashRangeMessage();
            _tags = new WrappedRecord();
            _status = VisibilityState.Hidden;
        }
        
        /// <summary>
        /// Stores each argument straight into its field without any checks, so the caller supplies
        /// the full state in the same order that Write later uses.
        /// </summary>
        public DocumentRecord(
                                UInt16Value ImageHeight, 
                                UInt16Value ImageWidth, 
                                Int16Value SourceColumn, 
                                Int16Value SourceRow, 
                                UInt16Value SourceHeight, 
                                UInt16Value SourceWidth, 
                                RecordPair ListBlock, 
                                FixRecord Distance, 
                                FlashRangeMessage Flags, 
                                WrappedRecord Tags, 
                                VisibilityState Status)
        {
            _imageHeight = ImageHeight;
            _imageWidth = ImageWidth;
            _sourceColumn = SourceColumn;
            _sourceRow = SourceRow;
            _sourceHeight = SourceHeight;
            _sourceWidth = SourceWidth;
            _listBlock = ListBlock;
            _distance = Distance;
            _flags = Flags;
            _tags = Tags;
            _status = Status;
        }
        
        public UInt16Value ImageHeight
        {
            get 
            { 
                return _imageHeight; 
            }
            set
            {
                _imageHeight = value;
            } 
        }
        
        public UInt16Value ImageWidth
        {
            get 
            { 
                return _imageWidth; 
            }
            set
            {
                _imageWidth = value;
            } 
        }
        
        public Int16Value SourceColumn
        {
            get 
            { 
                return _sourceColumn; 
            }
            set
            {
                _sourceColumn = value;
            } 
        }
        
        public Int16Value SourceRow
        {
            get 
            { 
                return _sourceRow; 
            }
            set
            {
                _sourceRow = value;
            } 
        }
        
        public UInt16Value SourceHeight
        {
            get 
            { 
                return _sourceHeight; 
            }
            set
            {
                _sourceHeight = value;
            } 
        }
        
        public UInt16Value SourceWidth
        {
            get 
            { 
                return _sourceWidth; 
            }
            set
            {
                _sourceWidth = value;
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
        
        public FixRecord Distance
        {
            get 
            { 
                return _distance; 
            }
            set
            {
                _distance = value;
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
        /// Every instance hashes to 0, which keeps the hash consistent with Equals however the
        /// setters change the fields.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        
        /// <summary>
        /// Compares the fields in declaration order and returns false at the first mismatch, so
        /// with image heights 10 and 12 no later field is examined; each step delegates to that
        /// field's own Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            
            // An object whose runtime type is not exactly DocumentRecord, including a subclass,
            // gets base.Equals instead of a field comparison.
            if (obj.GetType() != typeof(DocumentRecord))
            {
                return base.Equals(obj);
            }
            
            DocumentRecord documentrecordObj = (DocumentRecord)obj;
            
            if (!_imageHeight.Equals(documentrecordObj._imageHeight))
            {
                return false;
            }
            
            if (!_imageWidth.Equals(documentrecordObj._imageWidth))
            {
                return false;
            }
            
            if (!_sourceColumn.Equals(documentrecordObj._sourceColumn))
            {
                return false;
            }
            
            if (!_sourceRow.Equals(documentrecordObj._sourceRow))
            {
                return false;
            }
            
            if (!_sourceHeight.Equals(documentrecordObj._sourceHeight))
            {
                return false;
            }
            
            if (!_sourceWidth.Equals(documentrecordObj._sourceWidth))
            {
                return false;
            }
            
            if (!_listBlock.Equals(documentrecordObj._listBlock))
            {
                return false;
            }
            
            if (!_distance.Equals(documentrecordObj._distance))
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
            
            // Status is an enum, so this compares the two enum values rather than calling a
            // wrapper's Equals.
            if (!_status.Equals(documentrecordObj._status))
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// The casts to object make the null tests compare references instead of re-entering this
        /// operator, which would recurse without end.
        /// </summary>
        public static bool operator==(DocumentRecord obj1, DocumentRecord obj2)
        {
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
                // Both sides are non-null here, so the result is the field-by-field comparison in
                // Equals.
                return obj1.Equals(obj2);
            }
        }
        
        /// <summary>
        /// Defined as the negation of ==, so the null rules and field comparison stay identical for
        /// both operators.
        /// </summary>
        public static bool operator!=(DocumentRecord obj1, DocumentRecord obj2)
        {
            return !(obj1 == obj2);
        }

        /// <summary>
        /// The write order here is the wire layout; Read must consume the same fields in the same
        /// order.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                _imageHeight.Write(writer);
                _imageWidth.Write(writer);
                _sourceColumn.Write(writer);
                _sourceRow.Write(writer);
                _sourceHeight.Write(writer);
                _sourceWidth.Write(writer);
                _listBlock.Write(writer);
                _distance.Write(writer);
                _flags.Write(writer);
                _tags.Write(writer);
                // Status is an enum, so it goes through the generic helper instead of a Write
                // method of its own.
                SerializableObject.WriteObject<VisibilityState>(_status, writer);
            }
            catch (System.Exception e)
            {
                // A bare throw rethrows the original exception with its stack trace intact.
                throw;
            }
        }

        /// <summary>
        /// Consumes fields in exactly the order Write produced them; dataLen is not consulted, so
        /// each field's reader decides how many bytes it takes.
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int dataLen)
        {
            try
            {
                TypeCodes.ReadInto<UInt16Value>(reader, out _imageHeight);
                TypeCodes.ReadInto<UInt16Value>(reader, out _imageWidth);
                TypeCodes.ReadInto<Int16Value>(reader, out _sourceColumn);
                TypeCodes.ReadInto<Int16Value>(reader, out _sourceRow);
                TypeCodes.ReadInto<UInt16Value>(reader, out _sourceHeight);
                TypeCodes.ReadInto<UInt16Value>(reader, out _sourceWidth);
                TypeCodes.ReadInto<RecordPair>(reader, out _listBlock);
                TypeCodes.ReadInto<FixRecord>(reader, out _distance);
                TypeCodes.ReadInto<FlashRangeMessage>(reader, out _flags);
                TypeCodes.ReadInto<WrappedRecord>(reader, out _tags);
                // ReadObject's result is cast back to VisibilityState before it is stored.
                _status = (VisibilityState)SerializableObject.ReadObject<VisibilityState>(reader);
                // Kind becomes Loaded only after all eleven fields have been read without an
                // exception.
                Kind = PacketKind.Loaded;
            }
            catch (System.Exception e)
            {
                // Marks the record Faulted before rethrowing, so the caller still sees the
                // exception and the record shows the failed load.
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
