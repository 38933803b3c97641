/*
 * Describes an empty response body: Write emits nothing, and Read consumes no bytes and only sets
 * Kind to Loaded. Its port 26 and its label match those of WlanPasskeyMessage, and the other
 * getters return constants. With no fields there is nothing to compare or store, so the whole
 * result of a read is the Kind change.
 */
using System ;
using System . IO ;
using System . ComponentModel ;

namespace Messages
{
    [ Mapping ]
    internal class WlanPasskeyAckMessage : ReadableValue < WlanPasskeyAckMessage >
    {
        #region "Response Members"
        public const byte PasskeyMessageId = 26 ;
        public WlanPasskeyAckMessage ( )
        {
        }
        /// <summary>
        /// Attribute metadata only; the getter itself always returns false.
        /// </summary>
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
                // Holds the same value, 26, as MessageId in WlanPasskeyMessage.
                return PasskeyMessageId ;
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
                return ( UInt16Value ) 0x0 ;
            }
        }
        #endregion "Response Members"
        #region "Packet Methods"
        /// <summary>
        /// No fields, so nothing is written to the stream.
        /// </summary>
        public override void Write ( BinaryWriter writer )
        {
        }

        /// <summary>
        /// Reads nothing from reader, and marking Kind Loaded is the entire result.
        /// </summary>
        public override void Read ( BinaryReader reader , int length )
        {
            try
            {
                Kind = PacketKind . Loaded ;
            }
            catch ( Exception )
            {
                Kind = PacketKind . Faulted ;
                throw ;
            }
        }
        #endregion "Packet Methods"
    }
}
