#pragma warning disable 1591

namespace Messages
{
    /// <summary>
    /// Serializable record identified on the wire by Code; fields are written and read in
    /// declaration order, so Write and Read must keep the same sequence.
    /// </summary>
    [Brimeto.Types.Data()]
    internal class DeviceConfiguration : Messages.SerializableValue
    {
        private Messages.AsciiStringValue _Descriptor;
        private Messages.UnicodeStringValue _Block;
        private Messages.UnicodeStringValue _Extra;
        private ItemList<Messages.ByteValue> _Items;
        private Messages.UInt32Value _FirstValue;
        private Messages.UInt32Value _SecondValue;
        private Messages.UInt32Value _ThirdValue;
        private Messages.UInt32Value _FourthValue;
        public const ushort Code = 65029;
        
        /// <summary>
        /// Every field starts as an empty value object rather than null, so Write and Equals can
        /// run on a freshly built instance.
        /// </summary>
        public DeviceConfiguration()
        {
            _Descriptor = new Messages.AsciiStringValue();
            _Block = new Messages.UnicodeStringValue();
            _Extra = new Messages.UnicodeStringValue();
            _Items = new ItemList<Messages.ByteValue>();
            _FirstValue = new Messages.UInt32Value();
            _SecondValue = new Messages.UInt32Value();
            _ThirdValue = new Messages.UInt32Value();
            _FourthValue = new Messages.UInt32Value();
        }
        
        /// <summary>
        /// Arguments are stored as given with no null check; a null argument fails later in Write
        /// or Equals with a NullReferenceException.
        /// </summary>
        public DeviceConfiguration(Messages.AsciiStringValue descriptor, 
                Messages.UnicodeStringValue block, 
                Messages.UnicodeStringValue extra, 
                ItemList<Messages.ByteValue> items, 
                Messages.UInt32Value firstValue, 
                Messages.UInt32Value secondValue, 
                Messages.UInt32Value thirdValue, 
                Messages.UInt32Value fourthValue)
        {
            _Descriptor = descriptor;
            _Block = block;
            _Extra = extra;
            _Items = items;
            _FirstValue = firstValue;
            _SecondValue = secondValue;
            _ThirdValue = thirdValue;
            _FourthValue = fourthValue;
        }
        
        public Messages.AsciiStringValue Descriptor
        {
            get
            {
                return this._Descriptor;
            }
            set
            {
                this._Descriptor = value;
            }
        }
        
        public Messages.UnicodeStringValue Block
        {
            get
            {
                return this._Block;
            }
            set
            {
                this._Block = value;
            }
        }
        
        public Messages.UnicodeStringValue Extra
        {
            get
            {
                return this._Extra;
            }
            set
            {
                this._Extra = value;
            }
        }
        
        /// <summary>
        /// Exposes the list as an array through conversions in both directions; assigning here
        /// replaces the stored list rather than editing it.
        /// </summary>
        public Messages.ByteValue[] Items
        {
            get
            {
                return (Messages.ByteValue[])this._Items;
            }
            set
            {
                this._Items = (ItemList<Messages.ByteValue>)value;
            }
        }
        
        public Messages.UInt32Value FirstValue
        {
            get
            {
                return this._FirstValue;
            }
            set
            {
                this._FirstValue = value;
            }
        }
        
        public Messages.UInt32Value SecondValue
        {
            get
            {
                return this._SecondValue;
            }
            set
            {
                this._SecondValue = value;
            }
        }
        
        public Messages.UInt32Value ThirdValue
        {
            get
            {
                return this._ThirdValue;
            }
            set
            {
                this._ThirdValue = value;
            }
        }
        
        public Messages.UInt32Value FourthValue
        {
            get
            {
                return this._FourthValue;
            }
            set
            {
                this._FourthValue = value;
            }
        }
        
        public override ushort TypeId
        {
            get
            {
                return Code;
            }
        }

        /// <summary>
        /// A constant hash keeps GetHashCode consistent with the field-by-field Equals, at the cost
        /// of every instance landing in one hash bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object o)
        {
            if (null != o)
            {
                // Only an exact type match compares fields; a derived type falls through to the
                // base comparison.
                if (o.GetType() == typeof(DeviceConfiguration))
                {
                    DeviceConfiguration other = (DeviceConfiguration)o;
                    if (!_Descriptor.Equals(other._Descriptor)) { return false; }
                    if (!_Block.Equals(other._Block)) { return false; }
                    if (!_Extra.Equals(other._Extra)) { return false; }
                    // The list is compared with its own c method rather than Equals.
                    if (!_Items.IsEqualTo(other._Items)) { return false; }
                    if (!_FirstValue.Equals(other._FirstValue)) { return false; }
                    if (!_SecondValue.Equals(other._SecondValue)) { return false; }
                    if (!_ThirdValue.Equals(other._ThirdValue)) { return false; }
                    if (!_FourthValue.Equals(other._FourthValue)) { return false; }
                    return true;
                }
                else
                {
                    return base.Equals(o);
                }
            }
            return false;
        }

        public static bool operator ==(DeviceConfiguration left, DeviceConfiguration right) 
        {
            // Both null counts as equal; exactly one null counts as unequal; otherwise Equals
            // decides.
            if ((!((object)(left) == null)) || (!((object)(right) == null)))
            {
                if (((object)(left) == null) || ((object)(right) == null))
                {
                    return false;
                }
                return left.Equals(right);
            }
            else
            {
                return true;
            }
        }
        
        public static bool operator != (DeviceConfiguration left, DeviceConfiguration right) 
        {
            return !(left == right);
        }
        
        /// <summary>
        /// Field order here is the wire layout and must match the reads in Read one for one.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                _Descriptor.Write(writer);
                _Block.Write(writer);
                _Extra.Write(writer);
                // The list is written with its own d method, matching the ReadInstance call for
                // _Items in Read.
                _Items.Write(writer);
                _FirstValue.Write(writer);
                _SecondValue.Write(writer);
                _ThirdValue.Write(writer);
                _FourthValue.Write(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// totalLen is not consulted; each field reads exactly what its own encoding says.
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int totalLen)
        {
            try
            {
                Messages.TypeCodes.ReadInstance(reader, out _Descriptor);
                Messages.TypeCodes.ReadInstance(reader, out _Block);
                Messages.TypeCodes.ReadInstance(reader, out _Extra);
                Messages.TypeCodes.ReadInstance(reader, out _Items);
                Messages.TypeCodes.ReadInstance(reader, out _FirstValue);
                Messages.TypeCodes.ReadInstance(reader, out _SecondValue);
                Messages.TypeCodes.ReadInstance(reader, out _ThirdValue);
                Messages.TypeCodes.ReadInstance(reader, out _FourthValue);
                // Kind becomes Loaded only after all eight fields are read; any failure marks it
                // Faulted and rethrows, so a partly read instance never looks loaded.
                this.Kind = Messages.PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = Messages.PacketKind.Faulted;
                throw;
            }
        }
    }
}
