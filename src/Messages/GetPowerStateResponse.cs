using System.ComponentModel;
using System.IO;
using System;
namespace Messages {
	/// <summary>
	/// Request the exact power state from the scanner.
	/// </summary>
	[MappingAttribute]
	internal class GetPowerStateResponse : ReadableValue<GetPowerStateResponse> {
		/// <summary>
		/// Holds the state reported by the scanner once Read succeeds.
		/// </summary>
		private PowerState _powerState;
		public const byte CommandCode = 108;
		/// <summary>
		/// This constructor instantiates all structs and strings, which are used in the interface.
		/// When using this constructor the mandatory members need to be assigned before calling a service
		/// </summary>
		public GetPowerStateResponse() {
			// ePOWERSTATE_ACTIVE is only the value before any read, not a reported state.
			_powerState = default(PowerState);
		}

		/// <summary>
		/// This constructor instantiates the service and assigns all mandatory members.
		/// </summary>
		public GetPowerStateResponse(PowerState powerState) {
			_powerState = powerState;
		}

		/// <summary>
		/// The power state.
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
		public override byte Port => GetPowerStateResponse.CommandCode;
		public override string Label => "GetPowerState";
		public override byte Level => 1;
		public override UInt16Value Descriptor => (UInt16Value)3;
		/// <summary>
		/// Writes the one enum through SerializableObject.
		/// </summary>
		public override void Write(BinaryWriter writer) {
			try {
				SerializableObject.WriteObject<PowerState>(_powerState, writer);
			} catch (Exception) {
				throw;
			}
		}

		/// <summary>
		/// The value is read with ReadObject and cast back to PowerState; length is unused.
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
