/*
 * Carries one Bounds value as a binary record, serialized through the generic SerializableObject
 * helpers instead of the field's own Write. Read casts the ReadObject result back to Bounds and
 * marks Kind Loaded, or Faulted before rethrowing on failure. WireId, PayloadSize and Version are
 * fixed constants, and equality rests on the exact runtime type and the Bounds value.
 */
using System ;
using System . IO ;

namespace Messages
{
    [ Root ]
    internal class BlobMessage : BinaryRecord
    {
        public const ushort TypeCode = 0xFD0A ;
        private Bounds blob ;
        public BlobMessage ( )
        {
            // Starts from Bounds.Undefined instead of a constructed value.
            blob = Bounds . Undefined ;
        }
        public BlobMessage ( Bounds initialBlob )
        {
            blob = initialBlob ;
        }
        public Bounds Blob
        {
            get { return blob ; }
            set { blob = value ; }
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
                // Fixed at 16 regardless of the Bounds value.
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
            // Constant 0 for every instance, which stays consistent with Equals however blob
            // compares.
            return 0 ;
        }

        public override bool Equals ( object obj )
        {
            if ( ! ( obj != null ) )
            {
                return false ;
            }

            int typeMatch ;
            // Only an exact BlobMessage matches, and derived types fall through to base.Equals.
            if ( obj . GetType ( ) == typeof ( BlobMessage ) )
            {
                typeMatch = 0 ;
            }
            else
            {
                typeMatch = 1 ;
            }

            if ( typeMatch == 0 )
            {
                BlobMessage other = ( BlobMessage ) obj ;
                if ( ! blob . Equals ( other . blob ) )
                {
                    return false ;
                }

                return true ;
            }

            return base . Equals ( obj ) ;
        }
        public static bool operator == ( BlobMessage left , BlobMessage right )
        {
            // Reference checks through object avoid re-entering this operator. Both null gives
            // true, and a null left alone gives false.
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

            return left . Equals ( right ) ;
        }

        public static bool operator != ( BlobMessage left , BlobMessage right )
        {
            return ! ( left == right ) ;
        }

        public override void Write ( BinaryWriter writer )
        {
            try
            {
                // WriteObject here and ReadObject in Read both take Bounds as the type argument,
                // so the write and read sides stay paired.
                SerializableObject . WriteObject < Bounds > ( blob , writer ) ;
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
                // The cast fixes the result to Bounds, and Kind turns Loaded only if both the read
                // and the cast succeed.
                blob = ( Bounds ) SerializableObject . ReadObject < Bounds > ( reader ) ;
                Kind = PacketKind . Loaded ;
            }
            catch ( Exception )
            {
                // Marked Faulted before the rethrow so the record's state shows the failed read.
                Kind = PacketKind . Faulted ;
                throw ;
            }
        }
    }
}
