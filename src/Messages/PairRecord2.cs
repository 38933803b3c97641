/*
 * Pairs two DoubleValue wrappers, left then right, and writes and reads them in that order.
 * Default construction gives both sides fresh wrappers. Equality compares left and then right, and
 * Read sets Kind to Loaded after both values arrive or to Faulted before rethrowing.
 */
using Brimeto.Types;
using System;

namespace Messages
{
    /// <summary>
    /// TypeId reports TypeCode 6935 for this record.
    /// </summary>
    [Data]
    internal class PairRecord2 : SerializableValue
    {
        //
        // Constants
        //

        public const ushort TypeCode = 6935;
        
        //
        // Fields
        //
        
        private DoubleValue _left;
        private DoubleValue _right;
        /// <summary>
        /// Fresh wrappers on both sides let Write and Equals run on a newly built pair.
        /// </summary>
        public PairRecord2()
        {
            _left = new DoubleValue();
            _right = new DoubleValue();
        }
        
        /// <summary>
        /// Stores left and right as given, in the order Write emits them.
        /// </summary>
        public PairRecord2(DoubleValue Left, DoubleValue Right)
        {
            _left = Left;
            _right = Right;
        }
        
        public DoubleValue Left
        {
            get 
            { 
                return _left; 
            }
            set
            {
                _left = value;
            } 
        }
        
        public DoubleValue Right
        {
            get 
            { 
                return _right; 
            }
            set
            {
                _right = value;
            } 
        }
        public override ushort TypeId
        {
            get { return TypeCode; }
        }

        /// <summary>
        /// Returns 0 for every pair, consistent with Equals whatever values the setters assign.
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
            
            // Only an object of exactly this runtime type is compared by value; anything else
            // defers to base.Equals.
            if (obj.GetType() != typeof(PairRecord2))
            {
                return base.Equals(obj);
            }
            
            PairRecord2 pairrecord2Obj = (PairRecord2)obj;
            
            if (!_left.Equals(pairrecord2Obj._left))
            {
                return false;
            }
            
            if (!_right.Equals(pairrecord2Obj._right))
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// The casts to object keep the null tests from recursing into this operator.
        /// </summary>
        public static bool operator==(PairRecord2 obj1, PairRecord2 obj2)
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
        
        public static bool operator!=(PairRecord2 obj1, PairRecord2 obj2)
        {
            return !(obj1 == obj2);
        }

        /// <summary>
        /// Left is written before right, and Read expects that order.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                _left.Write(writer);
                _right.Write(writer);
            }
            catch (System.Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads left and then right to mirror Write; dataLen is not used.
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int dataLen)
        {
            try
            {
                TypeCodes.ReadInto<DoubleValue>(reader, out _left);
                TypeCodes.ReadInto<DoubleValue>(reader, out _right);
                Kind = PacketKind.Loaded;
            }
            catch (System.Exception e)
            {
                // Flags the failed load in Kind, then rethrows the original exception.
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
