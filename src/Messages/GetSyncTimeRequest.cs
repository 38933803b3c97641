using System.ComponentModel;
using System.IO;
using System;
namespace Messages {
	/// <summary>
	/// Get the time stamp in the XNP module used to synchronize hardware timers.
	/// </summary>
	[SequenceAttribute]
	internal class GetSyncTimeRequest : ValueRecord<GetSyncTimeRequest> {
		/// <summary>
		/// The request has no body; the command code alone asks for the time stamps.
		/// </summary>
		public const byte CommandCode = 113;
		/// <summary>
		/// This constructor instantiates all structs and strings, which are used in the interface.
		/// When using this constructor the mandatory members need to be assigned before calling a service
		/// </summary>
		public GetSyncTimeRequest() {
		}

		/// <summary>
		/// Indicates if response data should be send as console buffer (text format)
		/// </summary>
		[DefaultValue(false)]
		public override bool IsDefault => false;
		public override byte Port => GetSyncTimeRequest.CommandCode;
		public override string Label => "GetSyncTime";
		public override byte Level => 1;
		public override UInt16Value Descriptor => (UInt16Value)3;
		/// <summary>
		/// Nothing is written because there are no fields.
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
