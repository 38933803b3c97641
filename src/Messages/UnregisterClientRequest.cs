using System.ComponentModel;
using System.IO;
using System;
namespace Messages {
	/// <summary>
	/// Command to unregister a client from a SX10/SXSeries scanner. 
	/// </summary>
	[SequenceAttribute]
	internal class UnregisterClientRequest : ValueRecord<UnregisterClientRequest> {
		/// <summary>
		/// Only the ID and version info are serialised; no client name is sent with this request.
		/// </summary>
		private UInt16Value _clientID;
		private AsciiStringValue _versionInfo;
		public const byte CommandCode = 105;
		/// <summary>
		/// This constructor instantiates all structs and strings, which are used in the interface.
		/// When using this constructor the mandatory members need to be assigned before calling a service
		/// </summary>
		public UnregisterClientRequest() {
			_clientID = new UInt16Value();
			_versionInfo = new AsciiStringValue();
		}

		/// <summary>
		/// This constructor instantiates the service and assigns all mandatory members.
		/// </summary>
		public UnregisterClientRequest(UInt16Value clientID, AsciiStringValue versionInfo) {
			_clientID = clientID;
			_versionInfo = versionInfo;
		}

		/// <summary>
		/// ID of the client to be removed. 
		/// This is a mandatory struct.
		/// </summary>
		public UInt16Value Header {
			get { return _clientID; }
			set { _clientID = value; }
		}

		/// <summary>
		/// Information about the client version. This struct is used to make sure to remove the correct client (maybe with different versions mapped to the same client ID.
		/// This is a mandatory struct.
		/// </summary>
		public AsciiStringValue Options {
			get { return _versionInfo; }
			set { _versionInfo = value; }
		}

		/// <summary>
		/// Indicates if response data should be send as console buffer (text format)
		/// </summary>
		[DefaultValue(false)]
		public override bool IsDefault => true;
		/// <summary>
		/// This is one of the few messages that returns true for IsDefault.
		/// </summary>
		public override byte Port => UnregisterClientRequest.CommandCode;
		public override string Label => "UnregisterClient";
		public override byte Level => 1;
		public override UInt16Value Descriptor => (UInt16Value)2;
		/// <summary>
		/// ID is written before version info, and Read expects the same order.
		/// </summary>
		public override void Write(BinaryWriter writer) {
			try {
				_clientID.Write(writer);
				_versionInfo.Write(writer);
			} catch (Exception) {
				throw;
			}
		}

		/// <summary>
		/// Reads ID then version info; the length argument is unused.
		/// </summary>
		public override void Read(BinaryReader reader, int length) {
			try {
				TypeCodes.ReadInto(reader, out _clientID);
				TypeCodes.ReadInto(reader, out _versionInfo);
				Kind = PacketKind.Loaded;
			} catch (Exception) {
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
