using System.ComponentModel;
using System.IO;
using System;
namespace Messages {
	/// <summary>
	/// Set a time stamp in the XNP module to synchronize hardware timers.
	/// </summary>
	[MappingAttribute]
	internal class SetSyncTimeResponse : ReadableValue<SetSyncTimeResponse> {
		/// <summary>
		/// Shares code 109 with SetSyncTimeRequest; the response carries no data.
		/// </summary>
		public const byte CommandCode = 109;
		/// <summary>
		/// This constructor instantiates all structs and strings, which are used in the interface.
		/// When using this constructor the mandatory members need to be assigned before calling a service
		/// </summary>
		public SetSyncTimeResponse() {
		}

		/// <summary>
		/// Indicates if response data should be send as console buffer (text format)
		/// </summary>
		[DefaultValue(false)]
		public override bool IsDefault => false;
		public override byte Port => SetSyncTimeResponse.CommandCode;
		public override string Label => "SetSyncTime";
		public override byte Level => 1;
		public override UInt16Value Descriptor => (UInt16Value)3;
		/// <summary>
		/// No payload is written for this response.
		/// </summary>
		public override void Write(BinaryWriter writer) {
		}

		/// <summary>
		/// Read consumes no bytes and only marks the message Loaded.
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
