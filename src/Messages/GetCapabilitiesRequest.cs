using System.ComponentModel;
using System.IO;
using System;
namespace Messages {
	/// <summary>
	/// Request the scanner to return a list of all services and sensors supported.
	/// </summary>
	[Obsolete]
	[SequenceAttribute]
	internal class GetCapabilitiesRequest : ValueRecord<GetCapabilitiesRequest> {
		/// <summary>
		/// The type is marked Obsolete; the request carries no fields.
		/// </summary>
		public const byte CommandCode = 111;
		/// <summary>
		/// This constructor instantiates all structs and strings, which are used in the interface.
		/// When using this constructor the mandatory members need to be assigned before calling a service
		/// </summary>
		public GetCapabilitiesRequest() {
		}

		/// <summary>
		/// Indicates if response data should be send as console buffer (text format)
		/// </summary>
		[DefaultValue(false)]
		public override bool IsDefault => false;
		public override byte Port => GetCapabilitiesRequest.CommandCode;
		public override string Label => "GetCapabilities";
		public override byte Level => 1;
		public override UInt16Value Descriptor => (UInt16Value)2;
		/// <summary>
		/// Nothing is written because the request has no body.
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
