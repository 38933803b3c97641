using System.ComponentModel;
using System.IO;
using System;
namespace Messages {
	/// <summary>
	/// Get the firmware version.
	/// </summary>
	[SequenceAttribute]
	internal class GetFirmwareVersionRequest : ValueRecord<GetFirmwareVersionRequest> {
		/// <summary>
		/// The request has no body; the command code alone asks for the version.
		/// </summary>
		public const byte CommandCode = 114;
		/// <summary>
		/// This constructor instantiates all structs and strings, which are used in the interface.
		/// When using this constructor the mandatory members need to be assigned before calling a service
		/// </summary>
		public GetFirmwareVersionRequest() {
		}

		/// <summary>
		/// Indicates if response data should be send as console buffer (text format)
		/// </summary>
		[DefaultValue(false)]
		public override bool IsDefault => false;
		public override byte Port => GetFirmwareVersionRequest.CommandCode;
		public override string Label => "GetFirmwareVersion";
		public override byte Level => 1;
		public override UInt16Value Descriptor => (UInt16Value)3;
		/// <summary>
		/// Nothing is written because the request has no fields.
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
