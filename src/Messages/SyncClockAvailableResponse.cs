using System.ComponentModel;
using System.IO;
using System;
namespace Messages {
	/// <summary>
	/// Get if an external device is connected to the XNP module to synchronize hardware timers. 
	/// </summary>
	[MappingAttribute]
	internal class SyncClockAvailableResponse : ReadableValue<SyncClockAvailableResponse> {
		/// <summary>
		/// Shares code 110 with SyncClockAvailableRequest; the body is empty.
		/// </summary>
		public const byte CommandCode = 110;
		/// <summary>
		/// This constructor instantiates all structs and strings, which are used in the interface.
		/// When using this constructor the mandatory members need to be assigned before calling a service
		/// </summary>
		public SyncClockAvailableResponse() {
		}

		/// <summary>
		/// Indicates if response data should be send as console buffer (text format)
		/// </summary>
		[DefaultValue(false)]
		public override bool IsDefault => false;
		public override byte Port => SyncClockAvailableResponse.CommandCode;
		public override string Label => "SyncClockAvailable";
		public override byte Level => 1;
		public override UInt16Value Descriptor => (UInt16Value)3;
		/// <summary>
		/// No payload is written for this response.
		/// </summary>
		public override void Write(BinaryWriter writer) {
		}

		/// <summary>
		/// Read consumes no bytes and only sets Kind.
		/// </summary>
		public override void Read(BinaryReader reader, int length) {
			try {
				Kind = PacketKind.Loaded;
			} catch (Exception) {
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
