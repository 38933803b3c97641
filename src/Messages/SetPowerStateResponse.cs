using System.ComponentModel;
using System.IO;
using System;
namespace Messages {
	/// <summary>
	/// Request the scanner to set the power state. 
	/// </summary>
	[MappingAttribute]
	internal class SetPowerStateResponse : ReadableValue<SetPowerStateResponse> {
		/// <summary>
		/// The response echoes a power state in the same layout as SetPowerStateRequest.
		/// </summary>
		private PowerState _powerState;
		public const byte CommandCode = 106;
		/// <summary>
		/// This constructor instantiates all structs and strings, which are used in the interface.
		/// When using this constructor the mandatory members need to be assigned before calling a service
		/// </summary>
		public SetPowerStateResponse() {
			// Defaults to ePOWERSTATE_ACTIVE until Read replaces it.
			_powerState = default(PowerState);
		}

		/// <summary>
		/// This constructor instantiates the service and assigns all mandatory members.
		/// </summary>
		public SetPowerStateResponse(PowerState powerState) {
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
		public override byte Port => SetPowerStateResponse.CommandCode;
		public override string Label => "SetPowerState";
		public override byte Level => 1;
		public override UInt16Value Descriptor => (UInt16Value)30;
		/// <summary>
		/// Writes the single enum value, matching the request layout.
		/// </summary>
		public override void Write(BinaryWriter writer) {
			try {
				SerializableObject.WriteObject<PowerState>(_powerState, writer);
			} catch (Exception) {
				throw;
			}
		}

		/// <summary>
		/// Reads one enum value and ignores length; a failure marks the message Faulted.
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
