/*
 * Wraps a single Unicode string value in a binary record whose code, payload size and version are
 * constants. Write calls the value's own Write. Read fills the field through TypeCodes.ReadInto
 * and records the outcome in Kind, Loaded on success and Faulted before rethrowing. Equals
 * compares the string after requiring the exact RecordMessage type.
 */
using System ;
using System . IO ;

namespace Messages
{
    [ Root ]
    internal class RecordMessage : BinaryRecord
    {
        public const ushort TypeCode = 0xFD0B ;
        private UnicodeStringValue record ;
        public RecordMessage ( )
        {
            // A fresh value by default. The other constructor keeps the given instance.
            record = new UnicodeStringValue ( ) ;
        }
        public RecordMessage ( UnicodeStringValue initialRecord )
        {
            record = initialRecord ;
        }
        public UnicodeStringValue Record
        {
            get { return record ; }
            set { record = value ; }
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
                // Constant 16 whatever the string holds.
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
            // Every instance hashes to 0, which never disagrees with Equals.
            return 0 ;
        }

        public override bool Equals ( object obj )
        {
            if ( ! ( obj != null ) )
            {
                return false ;
            }

            int typeMatch ;
            // The exact-type check sends subclasses and unrelated types to base.Equals.
            if ( obj . GetType ( ) == typeof ( RecordMessage ) )
            {
                typeMatch = 0 ;
            }
            else
            {
                typeMatch = 1 ;
            }

            if ( typeMatch == 0 )
            {
                RecordMessage other = ( RecordMessage ) obj ;
                if ( ! record . Equals ( other . record ) )
                {
                    return false ;
                }

                return true ;
            }

            return base . Equals ( obj ) ;
        }
        public static bool operator == ( RecordMessage left , RecordMessage right )
        {
            // Casting to object tests references without calling this operator again. Two nulls
            // are equal.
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

            // Reached with a non-null left, and Equals returns false for a null right.
            return left . Equals ( right ) ;
        }

        public static bool operator != ( RecordMessage left , RecordMessage right )
        {
            return ! ( left == right ) ;
        }

        public override void Write ( BinaryWriter writer )
        {
            try
            {
                // The catch rethrows the original exception unchanged.
                record . Write ( writer ) ;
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
                // record is assigned through out before Kind becomes Loaded.
                TypeCodes . ReadInto < UnicodeStringValue > ( reader , out record ) ;
                Kind = PacketKind . Loaded ;
            }
            catch ( Exception )
            {
                // Marked Faulted before rethrowing.
                Kind = PacketKind . Faulted ;
                throw ;
            }
        }
    }
}
