/*
 * Carries one Unicode string value as a request record under port 26, with a fixed label, level
 * 253 and a zero descriptor. Write hands the string to its own Write. Read fills it through
 * TypeCodes.ReadInto before setting Kind to Loaded, or to Faulted when reading throws.
 */
using System ;
using System . IO ;
using System . ComponentModel ;

namespace Messages
{
    [ Sequence ]
    internal class WlanPasskeyMessage : ValueRecord < WlanPasskeyMessage >
    {
        #region "Request Members"
        private UnicodeStringValue passkeyBlock ;
        /// <summary>
        /// Same number as PasskeyMessageId in WlanPasskeyAckMessage, and Port returns it.
        /// </summary>
        public const byte MessageId = 26 ;
        public WlanPasskeyMessage ( )
        {
            // A fresh value by default. The other constructor stores the given instance.
            passkeyBlock = new UnicodeStringValue ( ) ;
        }
        public WlanPasskeyMessage ( UnicodeStringValue passkey )
        {
            passkeyBlock = passkey ;
        }

        public UnicodeStringValue PasskeyBlock
        {
            get { return passkeyBlock ; }
            set { passkeyBlock = value ; }
        }

        [ DefaultValue ( false ) ]
        public override bool IsDefault
        {
            get
            {
                return false ;
            }
        }
        public override byte Port
        {
            get
            {
                return MessageId ;
            }
        }

        public override string Label
        {
            get
            {
                return "SetWlanPasskey" ;
            }
        }
        public override byte Level
        {
            get
            {
                return 253 ;
            }
        }
        public override UInt16Value Descriptor
        {
            get
            {
                // Zero, cast to UInt16Value on every get.
                return ( UInt16Value ) 0x0 ;
            }
        }
        #endregion "Request Members"
        #region "Packet Methods"
        public override void Write ( BinaryWriter writer )
        {
            try
            {
                // The catch rethrows the original exception unchanged.
                passkeyBlock . Write ( writer ) ;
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
                TypeCodes . ReadInto < UnicodeStringValue > ( reader , out passkeyBlock ) ;
                Kind = PacketKind . Loaded ;
            }
            catch ( Exception )
            {
                // Set before rethrowing, so the record shows the failed read.
                Kind = PacketKind . Faulted ;
                throw ;
            }
        }
        #endregion "Packet Methods"
    }
}
