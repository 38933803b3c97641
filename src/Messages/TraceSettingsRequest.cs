using System.ComponentModel;
using System.IO;
using System;
namespace Messages {
	/// <summary>
	/// Command to set tracing client settings. 
	/// </summary>
	[SequenceAttribute]
	internal class TraceSettingsRequest : ValueRecord<TraceSettingsRequest> {
		/// <summary>
		/// This request serialises the name before the ID, the reverse of RegisterClientRequest;
		/// keep Write and Read matching this order.
		/// </summary>
		private UInt32Value _clientName;
		private UInt16Value _clientID;
		private ExtraPayload _tracingRequest;
		public const byte CommandCode = 104;
		/// <summary>
		/// This constructor instantiates all structs and strings, which are used in the interface.
		/// When using this constructor the mandatory members need to be assigned before calling a service
		/// </summary>
		public TraceSettingsRequest() {
			_clientName = new UInt32Value();
			_clientID = new UInt16Value();
			// The enum field starts as ExtraPayload.None rather than being left unset.
			_tracingRequest = ExtraPayload.None;
		}

		/// <summary>
		/// This constructor instantiates the service and assigns all mandatory members.
		/// </summary>
		public TraceSettingsRequest(UInt32Value clientName, UInt16Value clientID, ExtraPayload tracingRequest) {
			_clientName = clientName;
			_clientID = clientID;
			_tracingRequest = tracingRequest;
		}

		/// <summary>
		/// Name of the requester. It is a mandatory string.
		/// </summary>
		public UInt32Value ClientInfo {
			get { return _clientName; }
			set { _clientName = value; }
		}

		/// <summary>
		/// ID of the requester.
		/// This is a mandatory struct.
		/// </summary>
		public UInt16Value Header {
			get { return _clientID; }
			set { _clientID = value; }
		}

		/// <summary>
		/// Type of tracing request. This is a mandatory enum.
		/// </summary>
		public ExtraPayload TraceOptions {
			get { return _tracingRequest; }
			set { _tracingRequest = value; }
		}

		/// <summary>
		/// Indicates if response data should be send as console buffer (text format)
		/// </summary>
		[DefaultValue(false)]
		public override bool IsDefault => false;
		public override byte Port => TraceSettingsRequest.CommandCode;
		public override string Label => "TraceSettings";
		public override byte Level => 1;
		public override UInt16Value Descriptor => (UInt16Value)3;
		/// <summary>
		/// The enum is written through SerializableObject rather than a Write method of its own,
		/// and Read uses the matching ReadObject call.
		/// </summary>
		public override void Write(BinaryWriter writer) {
			try {
				_clientName.Write(writer);
				_clientID.Write(writer);
				SerializableObject.WriteObject<ExtraPayload>(_tracingRequest, writer);
			} catch (Exception) {
				throw;
			}
		}

		/// <summary>
		/// Reads name, ID, then the enum, mirroring Write; the length argument is unused.
		/// </summary>
		public override void Read(BinaryReader reader, int length) {
			try {
				TypeCodes.ReadInto(reader, out _clientName);
				TypeCodes.ReadInto(reader, out _clientID);
				_tracingRequest = (ExtraPayload)SerializableObject.ReadObject<ExtraPayload>(reader);
				Kind = PacketKind.Loaded;
			} catch (Exception) {
				// On failure the message is marked Faulted and the exception rethrown.
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
