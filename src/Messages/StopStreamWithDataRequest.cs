/*
 * Defines the StopStreamWithData request, whose payload is one 32-bit value. Write emits the
 * value, and Read restores it through TypeCodes.ReadInto, setting Kind to Loaded on success or to
 * Faulted before rethrowing. StopStreamWithDataResponse shares TypeCode 212, Label, Level and
 * Descriptor but carries no body.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [Sequence]
    class StopStreamWithDataRequest : ValueRecord<StopStreamWithDataRequest>
    {
        private UInt32Value _data;
        public const byte TypeCode = 212;

        public StopStreamWithDataRequest()
        {
            // A fresh value lets a new request be written without assigning Data first.
            _data = new UInt32Value(); 
        }

        /// <summary>
        /// The given value is stored as passed; a null one throws only when Write calls into it.
        /// </summary>
        public StopStreamWithDataRequest(UInt32Value data) 
        {
            _data = data; 
        }

        public UInt32Value Data
        {
            get { return _data; }
            set { _data = value; }
        }

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        #region XnpMessage Members

        public override byte Port
        {
            get { return TypeCode; }
        }

        public override string Label
        {
            get { return "StopStreamWithData"; }
        }

        public override byte Level
        {
            get
            {
                return 2;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return (UInt16Value)2;
            }
        }

        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                _data.Write(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader reader, int version)
        {
            try
            {
                // The single value is the whole body, so Kind is set to Loaded as soon as it has
                // been read.
                TypeCodes.ReadInto(reader, out _data); 
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }

        #endregion
    }
}
