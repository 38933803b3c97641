/*
 * Holds three ASCII string values and serializes them in a fixed order. Write emits the first,
 * second and third blocks one after another, and Read consumes them in the same order through
 * TypeCodes.ReadInto. Read sets Kind to Loaded after all three, or to Faulted before rethrowing.
 * The overridden getters return constants: port 25 from MessageId, a fixed label, level 253 and a
 * zero descriptor.
 */
using System ;
using System . IO ;
using System . ComponentModel ;

namespace Messages
{
    [ Mapping ]
    internal class ModuleInfoMessage : ReadableValue < ModuleInfoMessage >
    {
        #region "Response Members"
        private AsciiStringValue firstBlock ;
        private AsciiStringValue secondBlock ;
        private AsciiStringValue thirdBlock ;
        public const byte MessageId = 25 ;
        public ModuleInfoMessage ( )
        {
            firstBlock = new AsciiStringValue ( ) ;
            secondBlock = new AsciiStringValue ( ) ;
            // Each block starts as a fresh value. The three-argument constructor stores the given
            // instances as they are.
            thirdBlock = new AsciiStringValue ( ) ;
        }
        public ModuleInfoMessage ( AsciiStringValue first , AsciiStringValue second , AsciiStringValue third )
        {
            firstBlock = first ;
            secondBlock = second ;
            thirdBlock = third ;
        }

        public AsciiStringValue FirstBlock
        {
            get { return firstBlock ; }
            set { firstBlock = value ; }
        }

        public AsciiStringValue SecondBlock
        {
            get { return secondBlock ; }
            set { secondBlock = value ; }
        }

        public AsciiStringValue ThirdBlock
        {
            get { return thirdBlock ; }
            set { thirdBlock = value ; }
        }

        /// <summary>
        /// The attribute only declares false as the default for component-model designers and
        /// serializers, and the getter returns false itself.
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
                return MessageId ;
            }
        }

        public override string Label
        {
            get
            {
                return "GetHalowModuleInfo" ;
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
                // Zero, converted by a cast to UInt16Value on each get.
                return ( UInt16Value ) 0x0 ;
            }
        }
        #endregion "Response Members"
        #region "Packet Methods"
        public override void Write ( BinaryWriter writer )
        {
            try
            {
                firstBlock . Write ( writer ) ;
                secondBlock . Write ( writer ) ;
                // Written last, and Read must consume the blocks in this same order to recover
                // each one.
                thirdBlock . Write ( writer ) ;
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
                TypeCodes . ReadInto < AsciiStringValue > ( reader , out firstBlock ) ;
                // If this read throws, thirdBlock is never read and Kind ends as Faulted.
                TypeCodes . ReadInto < AsciiStringValue > ( reader , out secondBlock ) ;
                TypeCodes . ReadInto < AsciiStringValue > ( reader , out thirdBlock ) ;
                Kind = PacketKind . Loaded ;
            }
            catch ( Exception )
            {
                // Faulted is set before rethrowing, whichever of the three reads failed.
                Kind = PacketKind . Faulted ;
                throw ;
            }
        }
        #endregion "Packet Methods"
    }
}
