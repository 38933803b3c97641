/*
 * An empty-bodied reply with code 15 and descriptor 3, matching FwUpdateRequest in both values.
 * Write emits no bytes, and Read reads none and sets the packet state to Loaded.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Xml.Serialization;

using Brimeto.Core.FileTransfer;

namespace Messages
{
    [Mapping]
    internal class FwUpdateReply
        : ReadableValue<FwUpdateReply>
    {
        public const byte CommandCode = 15;

                        
        //------------------------------------------------------------------        
        // public properties
        //------------------------------------------------------------------


        public override byte Port
        {
            get { return CommandCode; }
        }
    
        [DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        public override string Label
        {
            get { return "FwUpdate"; }
        }

        public override byte Level
        {
            get { return 50; }
        }

        public override UInt16Value Descriptor
        {
            // Descriptor 3 matches FwUpdateRequest, while the other messages in this folder use 0
            // or 2.
            get { return (UInt16Value)3; }
        }

        /// <summary>
        /// There are no fields, so nothing is written to the stream.
        /// </summary>
        public override void Write(System.IO.BinaryWriter w)
        {
            try
            {
            }
            catch(System.Exception)
            {
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader r, int bodyLength)
        {
            try
            {
                
                // No fields are read, so Kind goes straight to Loaded.
                Kind = PacketKind.Loaded;
            }
            catch(System.Exception)
            {
                Kind = PacketKind.Faulted;

                throw;
            }
        }
    
    }
}
