/*
 * An empty-bodied reply with code 43 and descriptor 0, matching RunJtagRequest in both values.
 * Write emits no bytes, and Read reads none and marks the packet Loaded.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Xml.Serialization;

using Brimeto.Core.FileTransfer;

namespace Messages
{
    [Mapping]
    internal class RunJtagReply
        : ReadableValue<RunJtagReply>
    {
        /// <summary>
        /// This is the same value as RunJtagRequest.CommandCode, and Port returns it.
        /// </summary>
        public const byte CommandCode = 43;

                        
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
            get { return "RunJtag"; }
        }

        public override byte Level
        {
            get { return 50; }
        }

        public override UInt16Value Descriptor
        {
            get { return (UInt16Value)0; }
        }

        /// <summary>
        /// There is nothing to write, because the body is empty.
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
                
                // There are no fields, so the reply becomes Loaded without reading from the
                // stream.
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
