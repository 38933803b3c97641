/*
 * Carries a Unicode string followed by a blob value as one binary record. Write emits payload,
 * then settings, and Read consumes them in that same order, so the two methods must change
 * together to keep the layout readable. Kind is set to Loaded only after both reads succeed and to
 * Faulted on any exception, which is rethrown. The code, payload size and version are constants,
 * and Equals needs the exact type and both fields equal.
 */
using System ;
using System . IO ;

namespace Messages
{
    [ Root ]
    internal class DeviceConfigMessage : BinaryRecord
    {
        public const ushort TypeCode = 0xFD03 ;
        private UnicodeStringValue payload ;
        private BlobValue settings ;
        public DeviceConfigMessage ( )
        {
            // Both fields start as fresh values. The two-argument constructor stores the caller's
            // values as given.
            payload = new UnicodeStringValue ( ) ;
            settings = new BlobValue ( ) ;
        }
        public DeviceConfigMessage ( UnicodeStringValue initialPayload , BlobValue initialSettings )
        {
            payload = initialPayload ;
            settings = initialSettings ;
        }
        public UnicodeStringValue Payload
        {
            get { return payload ; }
            set { payload = value ; }
        }
        public BlobValue Settings
        {
            get { return settings ; }
            set { settings = value ; }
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
                // Constant 16, independent of how long the string or the blob is.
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
            // Constant hash, consistent with Equals for any field values.
            return 0 ;
        }

        public override bool Equals ( object obj )
        {
            if ( ! ( obj != null ) )
            {
                return false ;
            }

            int typeMatch ;
            if ( obj . GetType ( ) == typeof ( DeviceConfigMessage ) )
            {
                typeMatch = 0 ;
            }
            else
            {
                typeMatch = 1 ;
            }

            if ( typeMatch == 0 )
            {
                DeviceConfigMessage other = ( DeviceConfigMessage ) obj ;
                // payload is checked first, and a mismatch returns false without looking at
                // settings. Both fields must match for true.
                if ( ! payload . Equals ( other . payload ) )
                {
                    return false ;
                }

                if ( ! settings . Equals ( other . settings ) )
                {
                    return false ;
                }

                return true ;
            }

            // Types other than DeviceConfigMessage, subclasses included, defer to base.Equals.
            return base . Equals ( obj ) ;
        }
        public static bool operator == ( DeviceConfigMessage left , DeviceConfigMessage right )
        {
            // The object casts keep this a reference check. Both null is equal, and a null left
            // alone is not.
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

        public static bool operator != ( DeviceConfigMessage left , DeviceConfigMessage right )
        {
            return ! ( left == right ) ;
        }

        public override void Write ( BinaryWriter writer )
        {
            try
            {
                payload . Write ( writer ) ;
                // Written after payload, the order Read expects.
                settings . Write ( writer ) ;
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
                TypeCodes . ReadInto < UnicodeStringValue > ( reader , out payload ) ;
                // Runs only if the payload read succeeded. An exception in either read skips the
                // Loaded assignment.
                TypeCodes . ReadInto < BlobValue > ( reader , out settings ) ;
                Kind = PacketKind . Loaded ;
            }
            catch ( Exception )
            {
                // Faulted is recorded before the exception propagates.
                Kind = PacketKind . Faulted ;
                throw ;
            }
        }
    }
}
