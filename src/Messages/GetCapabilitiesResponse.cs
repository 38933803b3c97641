using System.ComponentModel;
using System.IO;
using System;
namespace Messages {
	/// <summary>
	/// Request the scanner to return a list of all services and sensors supported.
	/// </summary>
	[Obsolete]
	[MappingAttribute]
	internal class GetCapabilitiesResponse : ReadableValue<GetCapabilitiesResponse> {
		/// <summary>
		/// The list is serialised as one unit by its own Write and read back through
		/// TypeCodes.ReadInto.
		/// </summary>
		private ItemList<ExtendedStatusRecord> _capabilities;
		public const byte CommandCode = 111;
		/// <summary>
		/// This constructor instantiates all structs and strings, which are used in the interface.
		/// When using this constructor the mandatory members need to be assigned before calling a service
		/// </summary>
		public GetCapabilitiesResponse() {
			// Starts with an empty list so Write works before any capabilities are set.
			_capabilities = new ItemList<ExtendedStatusRecord>();
		}

		/// <summary>
		/// This constructor instantiates the service and assigns all mandatory members.
		/// </summary>
		public GetCapabilitiesResponse(ItemList<ExtendedStatusRecord> capabilities) {
			_capabilities = capabilities;
		}

		/// <summary>
		/// List of capabilities that tells the requester what services the scanner can provide.
		/// This is a mandatory array.
		/// </summary>
		public ExtendedStatusRecord[] Capabilities {
			// The property converts between the list and an array on each get and set, going
			// through the ItemList conversion both ways.
			get { return (ExtendedStatusRecord[])_capabilities; }
			set { _capabilities = (ItemList<ExtendedStatusRecord>)value; }
		}

		/// <summary>
		/// Indicates if response data should be send as console buffer (text format)
		/// </summary>
		[DefaultValue(false)]
		public override bool IsDefault => false;
		public override byte Port => GetCapabilitiesResponse.CommandCode;
		public override string Label => "GetCapabilities";
		public override byte Level => 1;
		public override UInt16Value Descriptor => (UInt16Value)2;
		/// <summary>
		/// Writes the list as one unit with no extra framing added here.
		/// </summary>
		public override void Write(BinaryWriter writer) {
			try {
				_capabilities.Write(writer);
			} catch (Exception) {
				throw;
			}
		}

		/// <summary>
		/// The length argument is unused; the list reader decides how much to read.
		/// </summary>
		public override void Read(BinaryReader reader, int length) {
			try {
				TypeCodes.ReadInto(reader, out _capabilities);
				Kind = PacketKind.Loaded;
			} catch (Exception) {
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
