/*
 * Carries one Unicode string value as a binary record. Write hands the field to the value's own
 * Write. Read fills the field through TypeCodes.ReadInto and sets Kind to Loaded, or to Faulted
 * before rethrowing. WireId, PayloadSize and Version return fixed constants whatever the string
 * holds, and equality depends only on the exact runtime type and the field.
 */
using System ;
using System . IO ;

namespace Messages
{
    [ Root ]
    internal class AddressMessage : BinaryRecord
    {
        public const ushort TypeCode = 0xFD07 ;
        private UnicodeStringValue address ;
        public AddressMessage ( )
        {
            address = new UnicodeStringValue ( ) ;
        }
        public AddressMessage ( UnicodeStringValue initialAddress )
        {
            address = initialAddress ;
        }
        public UnicodeStringValue Address
        {
            get { return address ; }
            set { address = value ; }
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
                // Fixed at 2 and not computed from the string's length.
                return 2 ;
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
            // Every instance returns 0, so any two instances that Equals treats as equal always
            // share a hash code.
            return 0 ;
        }

        public override bool Equals ( object obj )
        {
            if ( ! ( obj != null ) )
            {
                return false ;
            }

            int typeMatch ;
            // An exact GetType check: an instance of a subclass skips the field comparison and
            // goes to base.Equals.
            if ( obj . GetType ( ) == typeof ( AddressMessage ) )
            {
                typeMatch = 0 ;
            }
            else
            {
                typeMatch = 1 ;
            }

            if ( typeMatch == 0 )
            {
                AddressMessage other = ( AddressMessage ) obj ;
                if ( ! address . Equals ( other . address ) )
                {
                    return false ;
                }

                return true ;
            }

            return base . Equals ( obj ) ;
        }
        public static bool operator == ( AddressMessage left , AddressMessage right )
        {
            // The casts to object compare references, so this operator does not call itself. Two
            // nulls are equal.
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

            // left is non-null here, and Equals returns false if right is null.
            return left . Equals ( right ) ;
        }

        public static bool operator != ( AddressMessage left , AddressMessage right )
        {
            return ! ( left == right ) ;
        }

        public override void Write ( BinaryWriter writer )
        {
            try
            {
                address . Write ( writer ) ;
            }
            catch ( Exception )
            {
                // A bare throw rethrows the original exception with its stack trace.
                throw ;
            }
        }

        public override void Read ( BinaryReader reader , int length )
        {
            try
            {
                TypeCodes . ReadInto < UnicodeStringValue > ( reader , out address ) ;
                // Reached only after ReadInto returns, so Kind is Loaded only when the field was
                // read without an exception.
                Kind = PacketKind . Loaded ;
            }
            catch ( Exception )
            {
                Kind = PacketKind . Faulted ;
                throw ;
            }
        }
    }
}
