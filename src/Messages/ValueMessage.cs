/*
 * Holds one UInt16Value, exposed as Value, as a binary record with a constant code, payload size
 * and version. Write lets the value serialize itself. Read refills it through TypeCodes.ReadInto,
 * setting Kind to Loaded on success or to Faulted before rethrowing. Equality needs the exact
 * ValueMessage type and an equal stored value.
 */
using System ;
using System . IO ;

namespace Messages
{
    [ Root ]
    internal class ValueMessage : BinaryRecord
    {
        public const ushort TypeCode = 0xFD08 ;
        private UInt16Value storedValue ;
        public ValueMessage ( )
        {
            // A fresh value by default. The other constructor stores the caller's instance.
            storedValue = new UInt16Value ( ) ;
        }
        public ValueMessage ( UInt16Value initialValue )
        {
            storedValue = initialValue ;
        }
        public UInt16Value Value
        {
            get { return storedValue ; }
            set { storedValue = value ; }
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
                // Constant 16, independent of the stored number.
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
            // All instances hash to 0, so equal messages always share a hash.
            return 0 ;
        }

        public override bool Equals ( object obj )
        {
            if ( ! ( obj != null ) )
            {
                return false ;
            }

            int typeMatch ;
            // Requires the exact type, and anything else uses base.Equals.
            if ( obj . GetType ( ) == typeof ( ValueMessage ) )
            {
                typeMatch = 0 ;
            }
            else
            {
                typeMatch = 1 ;
            }

            if ( typeMatch == 0 )
            {
                ValueMessage other = ( ValueMessage ) obj ;
                if ( ! storedValue . Equals ( other . storedValue ) )
                {
                    return false ;
                }

                return true ;
            }

            return base . Equals ( obj ) ;
        }
        public static bool operator == ( ValueMessage left , ValueMessage right )
        {
            // Reference checks through object avoid recursion into this operator. Both null gives
            // true.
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

            // left is non-null here, and Equals returns false when right is null.
            return left . Equals ( right ) ;
        }

        public static bool operator != ( ValueMessage left , ValueMessage right )
        {
            return ! ( left == right ) ;
        }

        public override void Write ( BinaryWriter writer )
        {
            try
            {
                // The bare rethrow keeps the original exception and stack trace.
                storedValue . Write ( writer ) ;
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
                // Kind is set to Loaded only after storedValue has been read.
                TypeCodes . ReadInto < UInt16Value > ( reader , out storedValue ) ;
                Kind = PacketKind . Loaded ;
            }
            catch ( Exception )
            {
                // Faulted records the failure, then the exception continues to the caller.
                Kind = PacketKind . Faulted ;
                throw ;
            }
        }
    }
}
