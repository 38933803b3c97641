/*
 * Carries a signed byte value followed by an unsigned byte value as one binary record. Write emits
 * the network settings, then the timing settings, and Read consumes them in the same order through
 * TypeCodes.ReadInto, so the layout depends on both methods keeping that order. Kind is set to
 * Loaded only when both reads finish and to Faulted before any exception is rethrown. The code,
 * payload size and version are constants, and Equals needs the exact type and both values equal.
 */
using System ;
using System . IO ;

namespace Messages
{
    [ Root ]
    internal class PairedSettingsMessage : BinaryRecord
    {
        public const ushort TypeCode = 0xFD06 ;
        private SByteValue networkSettings ;
        private ByteValue timingSettings ;
        public PairedSettingsMessage ( )
        {
            networkSettings = new SByteValue ( ) ;
            // Both values start fresh. The two-argument constructor keeps the caller's instances.
            timingSettings = new ByteValue ( ) ;
        }
        public PairedSettingsMessage ( SByteValue network , ByteValue timing )
        {
            networkSettings = network ;
            timingSettings = timing ;
        }
        public SByteValue NetworkSettings
        {
            get { return networkSettings ; }
            set { networkSettings = value ; }
        }
        public ByteValue TimingSettings
        {
            get { return timingSettings ; }
            set { timingSettings = value ; }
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
                // Constant 16, not derived from the two fields.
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
            // Constant 0 for all instances, so equal records share a hash.
            return 0 ;
        }

        public override bool Equals ( object obj )
        {
            if ( ! ( obj != null ) )
            {
                return false ;
            }

            int typeMatch ;
            if ( obj . GetType ( ) == typeof ( PairedSettingsMessage ) )
            {
                typeMatch = 0 ;
            }
            else
            {
                typeMatch = 1 ;
            }

            if ( typeMatch == 0 )
            {
                PairedSettingsMessage other = ( PairedSettingsMessage ) obj ;
                // networkSettings is compared first, and a mismatch returns false before
                // timingSettings is checked.
                if ( ! networkSettings . Equals ( other . networkSettings ) )
                {
                    return false ;
                }

                if ( ! timingSettings . Equals ( other . timingSettings ) )
                {
                    return false ;
                }

                return true ;
            }

            // Other types, subclasses included, fall back to base.Equals.
            return base . Equals ( obj ) ;
        }
        public static bool operator == ( PairedSettingsMessage left , PairedSettingsMessage right )
        {
            // The object casts give reference tests without re-entering this operator. Both null
            // is equal, and a lone null left is not.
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

        public static bool operator != ( PairedSettingsMessage left , PairedSettingsMessage right )
        {
            return ! ( left == right ) ;
        }

        public override void Write ( BinaryWriter writer )
        {
            try
            {
                networkSettings . Write ( writer ) ;
                // Must stay after networkSettings to match the read order.
                timingSettings . Write ( writer ) ;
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
                TypeCodes . ReadInto < SByteValue > ( reader , out networkSettings ) ;
                // Skipped if the first read throws, so Kind is never Loaded after a partial read.
                TypeCodes . ReadInto < ByteValue > ( reader , out timingSettings ) ;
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
