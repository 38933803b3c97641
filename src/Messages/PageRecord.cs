/*
 * Carries four unsigned 16-bit values and serializes them in the order first, second, third,
 * fourth, reading them back in that same order. A fresh instance starts from 58, 56, 48 and 46
 * rather than from empty wrappers. Equality compares all four values, and Read reports Loaded or
 * Faulted through Kind.
 */
using Brimeto.Types;
using System;

namespace Messages
{
    /// <summary>
    /// TypeId reports TypeCode 6934 for this record.
    /// </summary>
    [Data]
    internal class PageRecord : SerializableValue
    {
        //
        // Constants
        //

        public const ushort TypeCode = 6934;
        
        //
        // Fields
        //
        
        private UInt16Value _first;
        private UInt16Value _second;
        private UInt16Value _third;
        private UInt16Value _fourth;
        /// <summary>
        /// These are the values a record carries when nothing else is supplied, and Write emits
        /// them unchanged if no setter runs first.
        /// </summary>
        public PageRecord()
        {
            _first = new UInt16Value(58);
            _second = new UInt16Value(56);
            _third = new UInt16Value(48);
            _fourth = new UInt16Value(46);
        }
        
        /// <summary>
        /// Takes the four values in the same order Write emits them and stores them without checks.
        /// </summary>
        public PageRecord(
                                    UInt16Value First, 
                                    UInt16Value Second, 
                                    UInt16Value Third, 
                                    UInt16Value Fourth)
        {
            _first = First;
            _second = Second;
            _third = Third;
            _fourth = Fourth;
        }
        
        public UInt16Value First
        {
            get 
            { 
                return _first; 
            }
            set
            {
                _first = value;
            } 
        }
        
        public UInt16Value Second
        {
            get 
            { 
                return _second; 
            }
            set
            {
                _second = value;
            } 
        }
        
        public UInt16Value Third
        {
            get 
            { 
                return _third; 
            }
            set
            {
                _third = value;
            } 
        }
        
        public UInt16Value Fourth
        {
            get 
            { 
                return _fourth; 
            }
            set
            {
                _fourth = value;
            } 
        }
        public override ushort TypeId
        {
            get { return TypeCode; }
        }

        /// <summary>
        /// A constant 0 keeps the hash consistent with Equals even after setters change a value.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        
        /// <summary>
        /// Checks first through fourth and stops at the first difference; a default record and one
        /// whose third value is 50 differ only at that check.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            
            // Runtime types other than exactly PageRecord, subclasses included, fall back to
            // base.Equals.
            if (obj.GetType() != typeof(PageRecord))
            {
                return base.Equals(obj);
            }
            
            PageRecord pagerecordObj = (PageRecord)obj;
            
            if (!_first.Equals(pagerecordObj._first))
            {
                return false;
            }
            
            if (!_second.Equals(pagerecordObj._second))
            {
                return false;
            }
            
            if (!_third.Equals(pagerecordObj._third))
            {
                return false;
            }
            
            if (!_fourth.Equals(pagerecordObj._fourth))
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// The object casts keep the null tests from calling this operator again; two nulls are
        /// equal, and one null is unequal.
        /// </summary>
        public static bool operator==(PageRecord obj1, PageRecord obj2)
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
                return obj1.Equals(obj2);
            }
        }
        
        public static bool operator!=(PageRecord obj1, PageRecord obj2)
        {
            return !(obj1 == obj2);
        }

        /// <summary>
        /// Four values go out in fixed order, and Read relies on exactly this order.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                _first.Write(writer);
                _second.Write(writer);
                _third.Write(writer);
                _fourth.Write(writer);
            }
            catch (System.Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads back the four values Write emitted, in the same order, ignoring dataLen.
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int dataLen)
        {
            try
            {
                TypeCodes.ReadInto<UInt16Value>(reader, out _first);
                TypeCodes.ReadInto<UInt16Value>(reader, out _second);
                TypeCodes.ReadInto<UInt16Value>(reader, out _third);
                TypeCodes.ReadInto<UInt16Value>(reader, out _fourth);
                // Reached only when all four reads succeed.
                Kind = PacketKind.Loaded;
            }
            catch (System.Exception e)
            {
                // Records the failure in Kind, then rethrows the original exception.
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
