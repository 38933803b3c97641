#pragma warning disable 1591

namespace Messages
{
    /// <summary>
    /// Record pairing a lock state with a text payload, identified on the wire by Code.
    /// </summary>
    [Brimeto.Types.Data()]
    internal class DeviceStatusRecord : Messages.SerializableValue
    {
        private Messages.LockState _State;
        private Messages.UnicodeStringValue _Payload;
        public const ushort Code = 65030;
        
        public DeviceStatusRecord()
        {
            // The default state is LockState.None, not a null, so an unset record still writes a
            // valid enum.
            _State = Messages.LockState.None;
            _Payload = new Messages.UnicodeStringValue();
        }
        
        public DeviceStatusRecord(Messages.LockState state, Messages.UnicodeStringValue payload)
        {
            _State = state;
            _Payload = payload;
        }
        
        public Messages.LockState State
        {
            get
            {
                return this._State;
            }
            set
            {
                this._State = value;
            }
        }
        
        public Messages.UnicodeStringValue Payload
        {
            get
            {
                return this._Payload;
            }
            set
            {
                this._Payload = value;
            }
        }
        
        public override ushort TypeId
        {
            get
            {
                return Code;
            }
        }

        /// <summary>
        /// A constant hash keeps GetHashCode consistent with Equals, though every instance hashes
        /// alike.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object o)
        {
            if (null != o)
            {
                if (o.GetType() == typeof(DeviceStatusRecord))
                {
                    DeviceStatusRecord other = (DeviceStatusRecord)o;
                    if (!_State.Equals(other._State)) { return false; }
                    if (!_Payload.Equals(other._Payload)) { return false; }
                    return true;
                }
                else
                {
                    return base.Equals(o);
                }
            }
            return false;
        }

        /// <summary>
        /// Both null counts as equal; one null counts as unequal; otherwise Equals decides.
        /// </summary>
        public static bool operator ==(DeviceStatusRecord left, DeviceStatusRecord right) 
        {
            if ((!((object)(left) == null)) || (!((object)(right) == null)))
            {
                if (((object)(left) == null) || ((object)(right) == null))
                {
                    return false;
                }
                return left.Equals(right);
            }
            else
            {
                return true;
            }
        }
        
        public static bool operator != (DeviceStatusRecord left, DeviceStatusRecord right) 
        {
            return !(left == right);
        }
        
        /// <summary>
        /// The state goes through WriteEnum first, then the payload; Read must consume them in the
        /// same order.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                Messages.SerializableObject.WriteEnum<Messages.LockState>(_State, writer);
                _Payload.Write(writer);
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
                // ReadEnum's result is cast back to LockState; the value is taken as read, with no
                // range check here.
                _State = (Messages.LockState)Messages.SerializableObject.ReadEnum<Messages.LockState>(reader);
                Messages.TypeCodes.ReadInstance(reader, out _Payload);
                // Loaded is set only after both fields are read; a failure sets Faulted and
                // rethrows.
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
