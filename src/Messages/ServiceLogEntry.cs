/*
 * Defines a service log entry element made of a ConfigurationMessage header followed by a blob
 * body. Write has the header serialize itself and then the body. Read fills both back through
 * TypeCodes.ReadInto in the same order, setting Kind to Loaded only when both succeed and to
 * Faulted before rethrowing otherwise. Unlike the request and response messages here, it uses
 * TypeCode 2, derives from ValueKindTwo and overrides no Descriptor.
 */
using System;
using System.ComponentModel;
using System.IO;


namespace Messages
{
    [Element]
    class ServiceLogEntry : ValueKindTwo<ServiceLogEntry>
    {
        private ConfigurationMessage _header;
        private BlobValue _body;
        public const byte TypeCode = 2;

        /// <summary>
        /// Both parts start as fresh instances, so a new entry can be written without null fields.
        /// </summary>
        public ServiceLogEntry()
        {
            _header = new ConfigurationMessage();
            _body = new BlobValue();
        }

        public ServiceLogEntry(ConfigurationMessage header, BlobValue body)
        {
            _header = header;
            _body = body;
        }

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        public ConfigurationMessage Header
        {
            get { return _header; }
            set { _header = value; }
        }
        public BlobValue Body
        {
            get { return _body; }
            set { _body = value; }
        }

        #region XnpMessage Members

        public override byte Port
        {
            get { return TypeCode; }
        }

        public override string Label
        {
            get { return "ServiceLogEntry"; }
        }

        public override byte Level
        {
            get
            {
                return 2;
            }
        }

        public override void Write(System.IO.BinaryWriter writer)
        {
            try
           {
                _header.Write(writer);
                _body.Write(writer);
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
                // The header is read first because Write emits it first, and the body's bytes
                // follow it on the stream.
                TypeCodes.ReadInto(reader, out _header);
                TypeCodes.ReadInto(reader, out _body);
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
