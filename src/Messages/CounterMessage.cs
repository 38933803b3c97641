/*
 * Wraps a single UInt16Value as a binary record. Write lets the value serialize itself, and Read
 * refills it through TypeCodes.ReadInto, setting Kind to Loaded on success and to Faulted before
 * rethrowing on failure. The record's code, payload size and version come from constants. Two
 * records are equal when they are the same exact type and their counters are equal.
 */
using System ;
using System . IO ;

namespace Messages
{
    [ Root ]
    internal class CounterMessage : BinaryRecord
    {
        public const ushort TypeCode = 0xFD09 ;
        private UInt16Value counter ;
        public CounterMessage ( )
        {
            // A fresh UInt16Value, so a record built with the default constructor has a counter to
            // write and compare.
            counter = new UInt16Value ( ) ;
        }
        public CounterMessage ( UInt16Value initialCounter )
        {
            counter = initialCounter ;
        }
        public UInt16Value Counter
        {
            get { return counter ; }
            set { counter = value ; }
        }
        public override ushort WireId
        {
            get
            {
                return TypeCode ;
            }
        }
        public override ushort PayloadSize
        {
            get
            {
                // A constant 16, not derived from the counter.
                return 16 ;
            }
        }
        public override byte Version
        {
            get
            {
                return 253 ;
            }
        }
        public override int GetHashCode ( )
        {
            // The same hash for every instance, which never contradicts Equals.
            return 0 ;
        }

        public override bool Equals ( object obj )
        {
            if ( ! ( obj != null ) )
            {
                return false ;
            }

            int typeMatch ;
            // Exact type test. For any other type, subclasses included, the result comes from
            // base.Equals.
            if ( obj . GetType ( ) == typeof ( CounterMessage ) )
            {
                typeMatch = 0 ;
            }
            else
            {
                typeMatch = 1 ;
            }

            if ( typeMatch == 0 )
            {
                CounterMessage other = ( CounterMessage ) obj ;
                if ( ! counter . Equals ( other . counter ) )
                {
                    return false ;
                }

                return true ;
            }

            return base . Equals ( obj ) ;
        }
        public static bool operator == ( CounterMessage left , CounterMessage right )
        {
            // Casting to object compares references without recursing into this operator.
            if ( ( object ) left == null )
            {
                if ( ( object ) right == null )
                {
                    return true ;
                }
            }

            if ( ( object ) left == null )
            {
                return false ;
            }

            // With left non-null, Equals handles a null right by returning false.
            return left . Equals ( right ) ;
        }

        public static bool operator != ( CounterMessage left , CounterMessage right )
        {
            return ! ( left == right ) ;
        }

        public override void Write ( BinaryWriter writer )
        {
            try
            {
                // Exceptions pass to the caller unchanged through the bare rethrow.
                counter . Write ( writer ) ;
            }
            catch ( Exception )
            {
                throw ;
            }
        }

        public override void Read ( BinaryReader reader , int length )
        {
            try
            {
                // ReadInto assigns counter through its out parameter before Kind is marked Loaded.
                TypeCodes . ReadInto < UInt16Value > ( reader , out counter ) ;
                Kind = PacketKind . Loaded ;
            }
            catch ( Exception )
            {
                // Any read failure leaves Kind as Faulted, and the exception still propagates.
                Kind = PacketKind . Faulted ;
                throw ;
            }
        }
    }
}
