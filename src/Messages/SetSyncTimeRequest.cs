using System.ComponentModel;
using System.IO;
using System;
namespace Messages {
	/// <summary>
	/// Set a time stamp in the XNP module to synchronize hardware timers.
	/// </summary>
	[SequenceAttribute]
	internal class SetSyncTimeRequest : ValueRecord<SetSyncTimeRequest> {
		/// <summary>
		/// Serialised order is enum source, then timestamp record, then client name; Read follows
		/// the same order.
		/// </summary>
		private SyncTimeSource _masterLocation;
		private DataPairRecord _gpsTimestamp;
		private UInt32Value _clientName;
		public const byte CommandCode = 109;
		/// <summary>
		/// This constructor instantiates all structs and strings, which are used in the interface.
		/// When using this constructor the mandatory members need to be assigned before calling a service
		/// </summary>
		public SetSyncTimeRequest() {
			// default(SyncTimeSource) is the enum's zero value, used when no source is set.
			_masterLocation = default(SyncTimeSource);
			// An empty record and value keep Write from meeting null fields.
			_gpsTimestamp = new DataPairRecord();
			_clientName = new UInt32Value();
		}

		/// <summary>
		/// This constructor instantiates the service and assigns all mandatory members.
		/// </summary>
		public SetSyncTimeRequest(SyncTimeSource masterLocation, DataPairRecord gpsTimestamp, UInt32Value clientName) {
			_masterLocation = masterLocation;
			_gpsTimestamp = gpsTimestamp;
			_clientName = clientName;
		}

		/// <summary>
		/// Indicates where's the master timer. This is a mandatory enum.
		/// </summary>
		public SyncTimeSource SyncTimeSource {
			get { return _masterLocation; }
			set { _masterLocation = value; }
		}

		/// <summary>
		/// Indicates the current GPS time. 
		/// This is a mandatory struct.
		/// </summary>
		public DataPairRecord SyncTimeData {
			get { return _gpsTimestamp; }
			set { _gpsTimestamp = value; }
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
		public override byte Port => SetSyncTimeRequest.CommandCode;
		public override string Label => "SetSyncTime";
		public override byte Level => 1;
		public override UInt16Value Descriptor => (UInt16Value)3;
		/// <summary>
		/// The enum is written through SerializableObject, while the record and name use their own
		/// Write methods.
		/// </summary>
		public override void Write(BinaryWriter writer) {
			try {
				SerializableObject.WriteObject<SyncTimeSource>(_masterLocation, writer);
				_gpsTimestamp.Write(writer);
				_clientName.Write(writer);
			} catch (Exception) {
				throw;
			}
		}

		/// <summary>
		/// Reads source, timestamp, then name; the length argument is not consulted.
		/// </summary>
		public override void Read(BinaryReader reader, int length) {
			try {
				_masterLocation = (SyncTimeSource)SerializableObject.ReadObject<SyncTimeSource>(reader);
				TypeCodes.ReadInto(reader, out _gpsTimestamp);
				TypeCodes.ReadInto(reader, out _clientName);
				Kind = PacketKind.Loaded;
			} catch (Exception) {
				// Any failure part way through leaves Kind as Faulted and rethrows.
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
