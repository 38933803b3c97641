/*
 * Carries one PacketBatch as a binary record. Write delegates to the batch's own Write, and Read
 * rebuilds it through TypeCodes.ReadInto, marking Kind Loaded on success and Faulted before
 * rethrowing. The code, payload size and version are fixed. Equals compares the batch only after
 * an exact ListMessage type check, so the result depends on how PacketBatch defines Equals.
 */
using System ;
using System . IO ;

namespace Messages
{
    [ Root ]
    internal class ListMessage : BinaryRecord
    {
        public const ushort TypeCode = 0xFD0C ;
        private PacketBatch list ;
        public ListMessage ( )
        {
            // Starts with a fresh batch. The other constructor stores the given one as is.
            list = new PacketBatch ( ) ;
        }
        public ListMessage ( PacketBatch initialList )
        {
            list = initialList ;
        }
        public PacketBatch List
        {
            get { return list ; }
            set { list = value ; }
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
                // Constant 16, not computed from the batch contents.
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
            // Constant hash, consistent with Equals.
            return 0 ;
        }

        public override bool Equals ( object obj )
        {
            if ( ! ( obj != null ) )
            {
                return false ;
            }

            int typeMatch ;
            // Exact type comparison. Subclasses and other types go to base.Equals.
            if ( obj . GetType ( ) == typeof ( ListMessage ) )
            {
                typeMatch = 0 ;
            }
            else
            {
                typeMatch = 1 ;
            }

            if ( typeMatch == 0 )
            {
                ListMessage other = ( ListMessage ) obj ;
                if ( ! list . Equals ( other . list ) )
                {
                    return false ;
                }

                return true ;
            }

            return base . Equals ( obj ) ;
        }
        public static bool operator == ( ListMessage left , ListMessage right )
        {
            // Reference comparisons through object avoid calling this operator recursively. Both
            // null gives true.
            if ( ( object ) left == null )
            {
                if ( ( object ) right == null )
                {
                    return true ;
                }
            }

            // A null left with a non-null right gives false.
            if ( ( object ) left == null )
            {
                return false ;
            }

            return left . Equals ( right ) ;
        }

        public static bool operator != ( ListMessage left , ListMessage right )
        {
            return ! ( left == right ) ;
        }

        public override void Write ( BinaryWriter writer )
        {
            try
            {
                // The catch below rethrows with a bare throw, keeping the original exception.
                list . Write ( writer ) ;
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
                // Kind becomes Loaded only after the batch has been read without an exception.
                TypeCodes . ReadInto < PacketBatch > ( reader , out list ) ;
                Kind = PacketKind . Loaded ;
            }
            catch ( Exception )
            {
                // Faulted is recorded, then the exception is rethrown.
                Kind = PacketKind . Faulted ;
                throw ;
            }
        }
    }
}
