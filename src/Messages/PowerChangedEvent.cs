/*
 * Models a power-change notification that carries only the instrument's DeviceStatus. Write
 * serializes that status object and Read rebuilds it, setting Kind to Loaded on success or to
 * Faulted before rethrowing. It uses port 1 and level 96 and, unlike the command and response
 * classes, overrides no Descriptor.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    /// <summary>Event PowerChanged
    /// </summary>
    [Element]
    internal class PowerChangedEvent : ValueKindTwo<PowerChangedEvent>
	{
		#region Properties and member variables
		private DeviceStatus _status;
		/// <summary>Adapted power status of the instrument.
		/// </summary>
		public DeviceStatus Status {
			get{return _status;}
			set{_status = value;}
		}
		public const byte CommandId = 1;
		public override byte Port { get { return CommandId; } }
        #region Read only Properties
		/// <summary>NOTIFY bit is not set
		/// </summary>
		[DefaultValue(false)]
        public override bool IsDefault {get {return false;}} 
		public override string Label { get { return "PowerChanged"; } }
		public override byte Level { get { return 96; } }
        #endregion Read only Properties
		#endregion Properties and member variables
		#region  Constructors
		public PowerChangedEvent()
		{
			// A default status object lets Write run on an event created without arguments.
			_status = new DeviceStatus();
		}
		public PowerChangedEvent(DeviceStatus _status)
		{
			this._status = _status;
		}
		#endregion Constructors
		#region Serialization
		public override void Write(BinaryWriter bw) // throws IOException
		{ 
			try{
			//Object fields
			_status.Write(bw);
			} 
			catch (Exception)
			{
				 throw;
			}
		}
		public override void Read(BinaryReader br, Int32 packetLength) // throws IOException
		{
			try {
			//Object fields
			TypeCodes.ReadInstance<DeviceStatus>(br, out _status);
			// Kind is set to Loaded only after the status read returns without throwing.
			this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
        #endregion Serialization

	}
}
