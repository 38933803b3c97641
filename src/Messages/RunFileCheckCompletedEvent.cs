#pragma warning disable 1591

namespace Messages
{
    /// <summary>
    /// Completion event on port 1 carrying a single value.
    /// </summary>
    [Messages.ElementAttribute()]
    internal class RunFileCheckCompletedEvent : Messages.ValueKindTwo<RunFileCheckCompletedEvent>
    {
        private Messages.SingleValue _FileData;
        public const byte Identifier = 1;
        
        public RunFileCheckCompletedEvent()
        {
            _FileData = new Messages.SingleValue();
        }
        
        /// <summary>
        /// The value is stored as given; a null fails when Write calls it.
        /// </summary>
        public RunFileCheckCompletedEvent(Messages.SingleValue fileData)
        {
            _FileData = fileData;
        }
        
        public Messages.SingleValue FileData
        {
            get
            {
                return this._FileData;
            }
            set
            {
                this._FileData = value;
            }
        }
        
        public override byte Port
        {
            get
            {
                return Identifier;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        public override string Label
        {
            get
            {
                return "RunFileCheckCompleted";
            }
        }

        public override byte Level
        {
            get
            {
                return 254;
            }
        }

        /// <summary>
        /// The whole body is one field, so Read must consume exactly that one value.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                _FileData.Write(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        
        public override void Read(System.IO.BinaryReader reader, int totalLen)
        {
            try
            {
                Messages.TypeCodes.ReadInstance(reader, out _FileData);
                // Loaded is set after the read succeeds; on failure Kind is Faulted and the
                // exception is rethrown.
                this.Kind = Messages.PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = Messages.PacketKind.Faulted;
                throw;
            }
        }
    }
}
