using System.ComponentModel;
using System.IO;
using System;
namespace Messages {
	/// <summary>
	/// Get if an external device is connected to the XNP module to synchronize hardware timers. 
	/// </summary>
	[SequenceAttribute]
	internal class SyncClockAvailableRequest : ValueRecord<SyncClockAvailableRequest> {
		/// <summary>
		/// The single flag is carried in the request body.
		/// </summary>
		private BoolValue _syncClockAvailable;
		public const byte CommandCode = 110;
		/// <summary>
		/// This constructor instantiates all structs and strings, which are used in the interface.
		/// When using this constructor the mandatory members need to be assigned before calling a service
		/// </summary>
		public SyncClockAvailableRequest() {
			// An empty BoolValue keeps Write from meeting a null field.
			_syncClockAvailable = new BoolValue();
		}

		/// <summary>
		/// This constructor instantiates the service and assigns all mandatory members.
		/// </summary>
		public SyncClockAvailableRequest(BoolValue syncClockAvailable) {
			_syncClockAvailable = syncClockAvailable;
		}

		/// <summary>
		/// Indicates if an external time server is connected and available to adjust hardware counters. 
		/// This is a mandatory struct.
		/// </summary>
		public BoolValue ClockState {
			get { return _syncClockAvailable; }
			set { _syncClockAvailable = value; }
		}

		/// <summary>
		/// Indicates if response data should be send as console buffer (text format)
		/// </summary>
		[DefaultValue(false)]
		public override bool IsDefault => false;
		public override byte Port => SyncClockAvailableRequest.CommandCode;
		public override string Label => "SyncClockAvailable";
		public override byte Level => 1;
		public override UInt16Value Descriptor => (UInt16Value)3;
		/// <summary>
		/// Writes only the flag; Read expects exactly that.
		/// </summary>
		public override void Write(BinaryWriter writer) {
			try {
				_syncClockAvailable.Write(writer);
			} catch (Exception) {
				throw;
			}
		}

		/// <summary>
		/// Reads the one flag and ignores length; a failure marks the message Faulted.
		/// </summary>
		public override void Read(BinaryReader reader, int length) {
			try {
				TypeCodes.ReadInto(reader, out _syncClockAvailable);
				Kind = PacketKind.Loaded;
			} catch (Exception) {
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
