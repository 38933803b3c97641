using System.ComponentModel;
using System.IO;
using System;
namespace Messages {
	/// <summary>
	/// Request the scanner to set the power state. 
	/// </summary>
	[SequenceAttribute]
	internal class SetPowerStateRequest : ValueRecord<SetPowerStateRequest> {
		/// <summary>
		/// The power state is the only field of this request and is sent as a serialised enum.
		/// </summary>
		private PowerState _powerState;
		public const byte CommandCode = 106;
		/// <summary>
		/// This constructor instantiates all structs and strings, which are used in the interface.
		/// When using this constructor the mandatory members need to be assigned before calling a service
		/// </summary>
		public SetPowerStateRequest() {
			// Defaults to ePOWERSTATE_ACTIVE, so a request sent without setting PowerState asks
			// for the active state.
			_powerState = default(PowerState);
		}

		/// <summary>
		/// This constructor instantiates the service and assigns all mandatory members.
		/// </summary>
		public SetPowerStateRequest(PowerState powerState) {
			_powerState = powerState;
		}

		/// <summary>
		/// The power state to set. 
		/// This is a mandatory enum.
		/// </summary>
		public PowerState PowerState {
			get { return _powerState; }
			set { _powerState = value; }
		}

		/// <summary>
		/// Indicates if response data should be send as console buffer (text format)
		/// </summary>
		[DefaultValue(false)]
		public override bool IsDefault => false;
		public override byte Port => SetPowerStateRequest.CommandCode;
		public override string Label => "SetPowerState";
		public override byte Level => 1;
		public override UInt16Value Descriptor => (UInt16Value)30;
		/// <summary>
		/// The enum goes through SerializableObject.WriteObject, and ReadObject is its counterpart
		/// in Read.
		/// </summary>
		public override void Write(BinaryWriter writer) {
			try {
				SerializableObject.WriteObject<PowerState>(_powerState, writer);
			} catch (Exception) {
				throw;
			}
		}

		/// <summary>
		/// The length argument is ignored; exactly one enum value is read.
		/// </summary>
		public override void Read(BinaryReader reader, int length) {
			try {
				_powerState = (PowerState)SerializableObject.ReadObject<PowerState>(reader);
				Kind = PacketKind.Loaded;
			} catch (Exception) {
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
