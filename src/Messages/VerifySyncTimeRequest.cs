using System.ComponentModel;
using System.IO;
using System;
namespace Messages {
	/// <summary>
	/// Request the scanner to just verify the sync time. 
	/// </summary>
	[SequenceAttribute]
	internal class VerifySyncTimeRequest : ValueRecord<VerifySyncTimeRequest> {
		/// <summary>
		/// The client name is the only field sent with this request.
		/// </summary>
		private UInt32Value _clientName;
		public const byte CommandCode = 115;
		/// <summary>
		/// This constructor instantiates all structs and strings, which are used in the interface.
		/// When using this constructor the mandatory members need to be assigned before calling a service
		/// </summary>
		public VerifySyncTimeRequest() {
			// An empty value keeps Write from meeting a null field.
			_clientName = new UInt32Value();
		}

		/// <summary>
		/// This constructor instantiates the service and assigns all mandatory members.
		/// </summary>
		public VerifySyncTimeRequest(UInt32Value clientName) {
			_clientName = clientName;
		}

		/// <summary>
		/// Indicates the client that has the master clock. 
		/// This is a mandatory string.
		/// </summary>
		public UInt32Value ClientInfo {
			get { return _clientName; }
			set { _clientName = value; }
		}

		/// <summary>
		/// Indicates if response data should be send as console buffer (text format)
		/// </summary>
		[DefaultValue(false)]
		public override bool IsDefault => false;
		public override byte Port => VerifySyncTimeRequest.CommandCode;
		public override string Label => "VerifySyncTime";
		public override byte Level => 1;
		public override UInt16Value Descriptor => (UInt16Value)3;
		/// <summary>
		/// Writes only the name; Read mirrors it.
		/// </summary>
		public override void Write(BinaryWriter writer) {
			try {
				_clientName.Write(writer);
			} catch (Exception) {
				throw;
			}
		}

		/// <summary>
		/// Reads the one name value and ignores length.
		/// </summary>
		public override void Read(BinaryReader reader, int length) {
			try {
				TypeCodes.ReadInto(reader, out _clientName);
				Kind = PacketKind.Loaded;
			} catch (Exception) {
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
