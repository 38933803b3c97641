using System.ComponentModel;
using System.IO;
using System;
namespace Messages {
	/// <summary>
	/// Request the scanner to just verify the sync time. 
	/// </summary>
	[MappingAttribute]
	internal class VerifySyncTimeResponse : ReadableValue<VerifySyncTimeResponse> {
		/// <summary>
		/// Shares code 115 with VerifySyncTimeRequest; the response body is empty.
		/// </summary>
		public const byte CommandCode = 115;
		/// <summary>
		/// This constructor instantiates all structs and strings, which are used in the interface.
		/// When using this constructor the mandatory members need to be assigned before calling a service
		/// </summary>
		public VerifySyncTimeResponse() {
		}

		/// <summary>
		/// Indicates if response data should be send as console buffer (text format)
		/// </summary>
		[DefaultValue(false)]
		public override bool IsDefault => false;
		public override byte Port => VerifySyncTimeResponse.CommandCode;
		public override string Label => "VerifySyncTime";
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
