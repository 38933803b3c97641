/*
 * Holds one ASCII string value as a binary record. Write delegates to the string's own Write. Read
 * fills the field through TypeCodes.ReadInto and then sets Kind to Loaded, or to Faulted before
 * rethrowing. The identifiers and sizes are constants, and Equals compares only the flag, after
 * checking for an exact FlagMessage.
 */
using System ;
using System . IO ;

namespace Messages
{
    [ Root ]
    internal class FlagMessage : BinaryRecord
    {
        public const ushort TypeCode = 0xFD0D ;
        private AsciiStringValue flag ;
        public FlagMessage ( )
        {
            flag = new AsciiStringValue ( ) ;
        }
        public FlagMessage ( AsciiStringValue initialFlag )
        {
            flag = initialFlag ;
        }
        public AsciiStringValue Flag
        {
            get { return flag ; }
            set { flag = value ; }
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
                // Constant 16 whatever the string's length.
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
            // Every instance hashes to 0, so equal records share a hash.
            return 0 ;
        }

        public override bool Equals ( object obj )
        {
            if ( ! ( obj != null ) )
            {
                return false ;
            }

            int typeMatch ;
            // Requires the exact type. Anything else, a subclass included, goes to base.Equals.
            if ( obj . GetType ( ) == typeof ( FlagMessage ) )
            {
                typeMatch = 0 ;
            }
            else
            {
                typeMatch = 1 ;
            }

            if ( typeMatch == 0 )
            {
                FlagMessage other = ( FlagMessage ) obj ;
                if ( ! flag . Equals ( other . flag ) )
                {
                    return false ;
                }

                return true ;
            }

            return base . Equals ( obj ) ;
        }
        public static bool operator == ( FlagMessage left , FlagMessage right )
        {
            // References are compared through object to avoid calling this operator again. Two
            // nulls are equal.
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

        public static bool operator != ( FlagMessage left , FlagMessage right )
        {
            return ! ( left == right ) ;
        }

        public override void Write ( BinaryWriter writer )
        {
            try
            {
                // The bare throw in the catch rethrows the original exception unchanged.
                flag . Write ( writer ) ;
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
                // Kind becomes Loaded only after ReadInto has assigned flag through its out
                // parameter.
                TypeCodes . ReadInto < AsciiStringValue > ( reader , out flag ) ;
                Kind = PacketKind . Loaded ;
            }
            catch ( Exception )
            {
                // Faulted marks the failed read before the exception reaches the caller.
                Kind = PacketKind . Faulted ;
                throw ;
            }
        }
    }
}
