/*
 * Carries one LinkedRecord as a binary record. Write delegates to the record's own Write. Read
 * refills it through TypeCodes.ReadInto, then sets Kind to Loaded, or to Faulted before
 * rethrowing. WireId, PayloadSize and Version are constants. Two messages are equal when their
 * exact types match and their LinkedRecord values are equal.
 */
using System ;
using System . IO ;

namespace Messages
{
    [ Root ]
    internal class StatusMessage2 : BinaryRecord
    {
        public const ushort TypeCode = 0xFD04 ;
        private LinkedRecord status ;
        public StatusMessage2 ( )
        {
            // Starts from a fresh LinkedRecord. The other constructor stores the given one.
            status = new LinkedRecord ( ) ;
        }
        public StatusMessage2 ( LinkedRecord initialStatus )
        {
            status = initialStatus ;
        }
        public LinkedRecord Status
        {
            get { return status ; }
            set { status = value ; }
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
                // Fixed at 2, not computed from the linked record.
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
            // Constant hash across all instances, consistent with Equals.
            return 0 ;
        }

        public override bool Equals ( object obj )
        {
            if ( ! ( obj != null ) )
            {
                return false ;
            }

            int typeMatch ;
            // Exact type only, so derived types go to base.Equals.
            if ( obj . GetType ( ) == typeof ( StatusMessage2 ) )
            {
                typeMatch = 0 ;
            }
            else
            {
                typeMatch = 1 ;
            }

            if ( typeMatch == 0 )
            {
                StatusMessage2 other = ( StatusMessage2 ) obj ;
                if ( ! status . Equals ( other . status ) )
                {
                    return false ;
                }

                return true ;
            }

            return base . Equals ( obj ) ;
        }
        public static bool operator == ( StatusMessage2 left , StatusMessage2 right )
        {
            // The object casts compare references, so this operator does not recurse. Two nulls
            // are equal.
            if ( ( object ) left == null )
            {
                if ( ( object ) right == null )
                {
                    return true ;
                }
            }

            // A null left with a non-null right is unequal.
            if ( ( object ) left == null )
            {
                return false ;
            }

            return left . Equals ( right ) ;
        }

        public static bool operator != ( StatusMessage2 left , StatusMessage2 right )
        {
            return ! ( left == right ) ;
        }

        public override void Write ( BinaryWriter writer )
        {
            try
            {
                // Exceptions from the nested write pass through unchanged.
                status . Write ( writer ) ;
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
                // Kind becomes Loaded only after ReadInto returns.
                TypeCodes . ReadInto < LinkedRecord > ( reader , out status ) ;
                Kind = PacketKind . Loaded ;
            }
            catch ( Exception )
            {
                // Faulted is stored before the exception propagates.
                Kind = PacketKind . Faulted ;
                throw ;
            }
        }
    }
}
