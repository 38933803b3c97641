using System.ComponentModel;
using System.IO;
using System;
namespace Messages {
	/// <summary>
	/// Get the time stamp in the XNP module used to synchronize hardware timers.
	/// </summary>
	[MappingAttribute]
	internal class GetSyncTimeResponse : ReadableValue<GetSyncTimeResponse> {
		/// <summary>
		/// Time stamps arrive as a list serialised as one unit.
		/// </summary>
		private ItemList<ControlMessage> _syncTimeFrCell;
		public const byte CommandCode = 113;
		/// <summary>
		/// This constructor instantiates all structs and strings, which are used in the interface.
		/// When using this constructor the mandatory members need to be assigned before calling a service
		/// </summary>
		public GetSyncTimeResponse() {
			// Starts with an empty list so Write works before any records are set.
			_syncTimeFrCell = new ItemList<ControlMessage>();
		}

		/// <summary>
		/// This constructor instantiates the service and assigns all mandatory members.
		/// </summary>
		public GetSyncTimeResponse(ItemList<ControlMessage> syncTimeFrCell) {
			_syncTimeFrCell = syncTimeFrCell;
		}

		/// <summary>
		/// This array holds the synchronized time stamps. 
		/// This is a mandatory array.
		/// </summary>
		public ControlMessage[] SyncTimeRecords {
			// Each get and set converts between the list and an array through the ItemList
			// conversion.
			get { return (ControlMessage[])_syncTimeFrCell; }
			set { _syncTimeFrCell = (ItemList<ControlMessage>)value; }
		}

		/// <summary>
		/// Indicates if response data should be send as console buffer (text format)
		/// </summary>
		[DefaultValue(false)]
		public override bool IsDefault => false;
		public override byte Port => GetSyncTimeResponse.CommandCode;
		public override string Label => "GetSyncTime";
		public override byte Level => 1;
		public override UInt16Value Descriptor => (UInt16Value)3;
		/// <summary>
		/// Writes the list as one unit with no extra framing added here.
		/// </summary>
		public override void Write(BinaryWriter writer) {
			try {
				_syncTimeFrCell.Write(writer);
			} catch (Exception) {
				throw;
			}
		}

		/// <summary>
		/// The list reader decides how much to consume; length is unused.
		/// </summary>
		public override void Read(BinaryReader reader, int length) {
			try {
				TypeCodes.ReadInto(reader, out _syncTimeFrCell);
				Kind = PacketKind.Loaded;
			} catch (Exception) {
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
