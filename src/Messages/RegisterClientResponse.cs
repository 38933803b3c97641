using System.ComponentModel;
using System.IO;
using System;
namespace Messages {
	/// <summary>
	/// Command to set tracing client settings. 
	/// </summary>
	[MappingAttribute]
	internal class RegisterClientResponse : ReadableValue<RegisterClientResponse> {
		/// <summary>
		/// This type shares command code 104, label and descriptor 3 with TraceSettingsRequest, so
		/// it is paired with that request.
		/// </summary>
		public const byte CommandCode = 104;
		/// <summary>
		/// This constructor instantiates all structs and strings, which are used in the interface.
		/// When using this constructor the mandatory members need to be assigned before calling a service
		/// </summary>
		public RegisterClientResponse() {
		}

		/// <summary>
		/// Indicates if response data should be send as console buffer (text format)
		/// </summary>
		[DefaultValue(false)]
		public override bool IsDefault => false;
		public override byte Port => RegisterClientResponse.CommandCode;
		public override string Label => "TraceSettings";
		public override byte Level => 1;
		public override UInt16Value Descriptor => (UInt16Value)3;
		/// <summary>
		/// The response carries no payload, so Write emits nothing.
		/// </summary>
		public override void Write(BinaryWriter writer) {
		}

		/// <summary>
		/// With nothing to read, Read only marks the message Loaded.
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
