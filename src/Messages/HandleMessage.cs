/*
 * Wraps one Unicode string value in a binary record with a fixed code, payload size and version.
 * Serialization is delegated: Write calls the value's Write, and Read uses TypeCodes.ReadInto.
 * Read then records the outcome in Kind, Loaded on success and Faulted before rethrowing. Equality
 * looks only at the exact type and the handle value.
 */
using System ;
using System . IO ;

namespace Messages
{
    [ Root ]
    internal class HandleMessage : BinaryRecord
    {
        public const ushort TypeCode = 0xFD0E ;
        private UnicodeStringValue handle ;
        public HandleMessage ( )
        {
            // A fresh value by default. The other constructor keeps the caller's instance.
            handle = new UnicodeStringValue ( ) ;
        }
        public HandleMessage ( UnicodeStringValue initialHandle )
        {
            handle = initialHandle ;
        }
        public UnicodeStringValue Handle
        {
            get { return handle ; }
            set { handle = value ; }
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
                // Constant 16 regardless of the handle's content.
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
            // All instances hash to 0, which stays consistent with Equals.
            return 0 ;
        }

        public override bool Equals ( object obj )
        {
            if ( ! ( obj != null ) )
            {
                return false ;
            }

            int typeMatch ;
            // An exact type match is required before the fields are compared. Other types defer to
            // base.Equals.
            if ( obj . GetType ( ) == typeof ( HandleMessage ) )
            {
                typeMatch = 0 ;
            }
            else
            {
                typeMatch = 1 ;
            }

            if ( typeMatch == 0 )
            {
                HandleMessage other = ( HandleMessage ) obj ;
                if ( ! handle . Equals ( other . handle ) )
                {
                    return false ;
                }

                return true ;
            }

            return base . Equals ( obj ) ;
        }
        public static bool operator == ( HandleMessage left , HandleMessage right )
        {
            // Casting to object keeps these as reference tests and avoids recursion into this
            // operator.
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

            // left is known to be non-null, and Equals returns false for a null right.
            return left . Equals ( right ) ;
        }

        public static bool operator != ( HandleMessage left , HandleMessage right )
        {
            return ! ( left == right ) ;
        }

        public override void Write ( BinaryWriter writer )
        {
            try
            {
                // Failures propagate unchanged through the bare rethrow below.
                handle . Write ( writer ) ;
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
                // handle is assigned through out before Kind is set to Loaded.
                TypeCodes . ReadInto < UnicodeStringValue > ( reader , out handle ) ;
                Kind = PacketKind . Loaded ;
            }
            catch ( Exception )
            {
                // Faulted is set before the exception leaves the method.
                Kind = PacketKind . Faulted ;
                throw ;
            }
        }
    }
}
