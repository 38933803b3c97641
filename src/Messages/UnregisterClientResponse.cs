using System.ComponentModel;
using System.IO;
using System;
namespace Messages {
	/// <summary>
	/// Command to unregister a client from a SX10/SXSeries scanner. 
	/// </summary>
	[MappingAttribute]
	internal class UnregisterClientResponse : ReadableValue<UnregisterClientResponse> {
		/// <summary>
		/// Shares code 105 with UnregisterClientRequest; the response body is empty.
		/// </summary>
		public const byte CommandCode = 105;
		/// <summary>
		/// This constructor instantiates all structs and strings, which are used in the interface.
		/// When using this constructor the mandatory members need to be assigned before calling a service
		/// </summary>
		public UnregisterClientResponse() {
		}

		/// <summary>
		/// Indicates if response data should be send as console buffer (text format)
		/// </summary>
		[DefaultValue(false)]
		public override bool IsDefault => true;
		public override byte Port => UnregisterClientResponse.CommandCode;
		public override string Label => "UnregisterClient";
		public override byte Level => 1;
		public override UInt16Value Descriptor => (UInt16Value)2;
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
