using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Core.FileTransfer;
using Brimeto.Types;

namespace Messages
{
    /// <summary>
    /// Batch of channel config records framed by three byte values, registered under type code
    /// 64772. TypeCode and TypeId both hold 64772 and must be changed together.
    /// </summary>
    [Data]
	internal class PacketBatch : SerializableValue
	{
		private ItemList<ChannelConfigRecord> items;

		private ByteValue header;

		private ByteValue footer;

		private ByteValue trailer;

		public const ushort TypeCode = 64772;

		/// <summary>
		/// The default constructor fills every field so Write and Equals can run on a fresh
		/// instance without null members.
		/// </summary>
		public PacketBatch()
		{
			items = new ItemList<ChannelConfigRecord>();
			header = new ByteValue();
			footer = new ByteValue();
			trailer = new ByteValue();
		}

		public PacketBatch(ItemList<ChannelConfigRecord> items, ByteValue header, ByteValue footer, ByteValue trailer)
		{
			this.items = items;
			this.header = header;
			this.footer = footer;
			this.trailer = trailer;
		}

		/// <summary>
		/// The getter and setter convert between the array and ItemList through casts, so callers
		/// work with arrays while serialization uses the list.
		/// </summary>
		public ChannelConfigRecord[] Items
		{
			get
			{
				return (ChannelConfigRecord[])items;
			}
			set
			{
				items = (ItemList<ChannelConfigRecord>)value;
			}
		}

		public ByteValue Header
		{
			get
			{
				return header;
			}
			set
			{
				header = value;
			}
		}

		public ByteValue Footer
		{
			get
			{
				return footer;
			}
			set
			{
				footer = value;
			}
		}

		public ByteValue Trailer
		{
			get
			{
				return trailer;
			}
			set
			{
				trailer = value;
			}
		}

		public override ushort TypeId => TypeCode;

		/// <summary>
		/// Every instance hashes to 0, so equal batches always share a hash as Equals requires, at
		/// the cost of all batches landing in one hash bucket.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			// Only an exact PacketBatch type gets field-by-field comparison; subclasses and other
			// types fall through to the base comparison.
			if (obj.GetType() == typeof(PacketBatch))
			{
				PacketBatch val = (PacketBatch)obj;
				if (!items.IsEqualTo(val.items))
				{
					return false;
				}

				if (!header.Equals(val.header))
				{
					return false;
				}

				if (!footer.Equals(val.footer))
				{
					return false;
				}

				if (!trailer.Equals(val.trailer))
				{
					return false;
				}

				return true;
			}

			return base.Equals(obj);
		}

		public static bool operator ==(PacketBatch left, PacketBatch right)
		{
			// Both null counts as equal; a null left with a non-null right is unequal, and a
			// non-null left defers to Equals, which returns false for a null right.
			if ((object)left == null && (object)right == null)
			{
				return true;
			}

			if ((object)left == null)
			{
				return false;
			}

			return left.Equals(right);
		}

		public static bool operator !=(PacketBatch left, PacketBatch right)
		{
			return !(left == right);
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				// Write order must mirror Read: items first, then header, footer and trailer.
				items.Write(writer);
				header.Write(writer);
				footer.Write(writer);
				trailer.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// On any read failure the packet is marked Faulted before the exception is rethrown, so
		/// callers can check Kind after catching. On success Kind becomes Loaded only after all
		/// fields are read.
		/// </summary>
		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				// Fields are read back in the same order Write emits them: item list, header,
				// footer, trailer. Reordering either method alone misaligns every later field on
				// the wire.
				TypeCodes.ReadInstance<ItemList<ChannelConfigRecord>>(reader, out items);
				TypeCodes.ReadInstance<ByteValue>(reader, out header);
				TypeCodes.ReadInstance<ByteValue>(reader, out footer);
				TypeCodes.ReadInstance<ByteValue>(reader, out trailer);
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}

    /// <summary>
    /// Notification with no body: Write emits nothing and Read consumes nothing, so the reader
    /// position is left untouched.
    /// </summary>
    [Element]
	internal class WirelessChangesAppliedMessage : ValueKindTwo<WirelessChangesAppliedMessage>
	{
		public const byte TypeId = 1;

		public WirelessChangesAppliedMessage()
		{
		}

		public override byte Port => TypeId;

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override string Label => "WirelessChangesApplied";

		public override byte Level => 253;

		public override void Write(BinaryWriter writer)
		{
		}

		/// <summary>
		/// Nothing is read, so length is ignored; this packet is Loaded whenever Read is called.
		/// </summary>
		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}

    /// <summary>
    /// Outgoing scan command with an empty body. It shares type id, port, label, level and
    /// descriptor 12 with WirelessScanResult, which carries the reply.
    /// </summary>
    [Obsolete]
	[Sequence]
	internal class WirelessScanRequest : ValueRecord<WirelessScanRequest>
	{
		public const byte TypeId = 1;

		public WirelessScanRequest()
		{
		}

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => TypeId;

		public override string Label => "WirelessScan";

		public override byte Level => 253;

		public override UInt16Value Descriptor => (UInt16Value)12;

		public override void Write(BinaryWriter writer)
		{
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}

    /// <summary>
    /// Reply to the wireless scan: a single list of device settings records and nothing else on the
    /// wire.
    /// </summary>
    [Obsolete]
	[Mapping]
	internal class WirelessScanResult : ReadableValue<WirelessScanResult>
	{
		private ItemList<DeviceSettingsRecord> items;

		public const byte TypeId = 1;

		public WirelessScanResult()
		{
			items = new ItemList<DeviceSettingsRecord>();
		}

		public WirelessScanResult(ItemList<DeviceSettingsRecord> items)
		{
			this.items = items;
		}

		public DeviceSettingsRecord[] Items
		{
			get
			{
				return (DeviceSettingsRecord[])items;
			}
			set
			{
				items = (ItemList<DeviceSettingsRecord>)value;
			}
		}

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => TypeId;

		public override string Label => "WirelessScan";

		public override byte Level => 253;

		public override UInt16Value Descriptor => (UInt16Value)12;

		public override void Write(BinaryWriter writer)
		{
			try
			{
				items.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// The list is the only field, so any read error leaves the packet Faulted with no partial
		/// fields after it.
		/// </summary>
		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInstance<ItemList<DeviceSettingsRecord>>(reader, out items);
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}

    /// <summary>
    /// Two credential strings, written primary first and then secondary. Read expects the same
    /// order, so swapping either side silently exchanges the values.
    /// </summary>
    [Obsolete]
	[Sequence]
	internal class SetUserCredentialsRequest : ValueRecord<SetUserCredentialsRequest>
	{
		private UnicodeStringValue primaryCredentials;

		private UnicodeStringValue secondaryCredentials;

		public const byte TypeId = 2;

		public SetUserCredentialsRequest()
		{
			primaryCredentials = new UnicodeStringValue();
			secondaryCredentials = new UnicodeStringValue();
		}

		/// <summary>
		/// The arguments are stored as given with no null check; a null here makes Write throw.
		/// </summary>
		public SetUserCredentialsRequest(UnicodeStringValue primaryCredentials, UnicodeStringValue secondaryCredentials)
		{
			this.primaryCredentials = primaryCredentials;
			this.secondaryCredentials = secondaryCredentials;
		}

		public UnicodeStringValue PrimaryCredentials
		{
			get
			{
				return primaryCredentials;
			}
			set
			{
				primaryCredentials = value;
			}
		}

		public UnicodeStringValue SecondaryCredentials
		{
			get
			{
				return secondaryCredentials;
			}
			set
			{
				secondaryCredentials = value;
			}
		}

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => TypeId;

		public override string Label => "SetUserCredentials";

		public override byte Level => 253;

		public override UInt16Value Descriptor => (UInt16Value)2;

		public override void Write(BinaryWriter writer)
		{
			try
			{
				primaryCredentials.Write(writer);
				secondaryCredentials.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInstance<UnicodeStringValue>(reader, out primaryCredentials);
				TypeCodes.ReadInstance<UnicodeStringValue>(reader, out secondaryCredentials);
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}

    /// <summary>
    /// Empty-bodied reply that pairs with SetUserCredentialsRequest on port 2.
    /// </summary>
    [Obsolete]
	[Mapping]
	internal class SetUserCredentialsResponse : ReadableValue<SetUserCredentialsResponse>
	{
		public const byte TypeId = 2;

		public SetUserCredentialsResponse()
		{
		}

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => TypeId;

		public override string Label => "SetUserCredentials";

		public override byte Level => 253;

		public override UInt16Value Descriptor => (UInt16Value)2;

		public override void Write(BinaryWriter writer)
		{
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}

    /// <summary>
    /// Wire layout is the certificate number, then the FileArea enum, then the payload string. The
    /// enum sits between the two value objects, so its encoded width must match on both ends.
    /// </summary>
    [Obsolete]
	[Sequence]
	internal class InstallCertificateRequest : ValueRecord<InstallCertificateRequest>
	{
		private UInt32Value certificate;

		private FileArea area;

		private UnicodeStringValue payload;

		public const byte TypeId = 3;

		/// <summary>
		/// Defaults are certificate 0, FileArea.None and an empty payload.
		/// </summary>
		public InstallCertificateRequest()
		{
			certificate = new UInt32Value(0u);
			area = FileArea.None;
			payload = new UnicodeStringValue();
		}

		public InstallCertificateRequest(UInt32Value certificate, FileArea area, UnicodeStringValue payload)
		{
			this.certificate = certificate;
			this.area = area;
			this.payload = payload;
		}

		public UInt32Value Certificate
		{
			get
			{
				return certificate;
			}
			set
			{
				certificate = value;
			}
		}

		public FileArea Area
		{
			get
			{
				return area;
			}
			set
			{
				area = value;
			}
		}

		public UnicodeStringValue Payload
		{
			get
			{
				return payload;
			}
			set
			{
				payload = value;
			}
		}

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => TypeId;

		public override string Label => "InstallCertificate";

		public override byte Level => 253;

		public override UInt16Value Descriptor => (UInt16Value)2;

		public override void Write(BinaryWriter writer)
		{
			try
			{
				certificate.Write(writer);
				SerializableObject.WriteEnum<FileArea>(area, writer);
				payload.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInstance<UInt32Value>(reader, out certificate);
				// ReadEnum returns an object, so it is cast back to FileArea here; this keeps the
				// read position consistent with WriteEnum.
				area = (FileArea)SerializableObject.ReadEnum<FileArea>(reader);
				TypeCodes.ReadInstance<UnicodeStringValue>(reader, out payload);
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}

    /// <summary>
    /// Empty-bodied reply that pairs with InstallCertificateRequest on port 3.
    /// </summary>
    [Obsolete]
	[Mapping]
	internal class InstallCertificateResponse : ReadableValue<InstallCertificateResponse>
	{
		public const byte TypeId = 3;

		public InstallCertificateResponse()
		{
		}

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => TypeId;

		public override string Label => "InstallCertificate";

		public override byte Level => 253;

		public override UInt16Value Descriptor => (UInt16Value)2;

		public override void Write(BinaryWriter writer)
		{
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}

    /// <summary>
    /// Here the roles are reversed from the other pairs: the Sequence-side type is empty and the
    /// Mapping-side type carries the network number and credentials. Both use port and type id 241.
    /// </summary>
    [Obsolete]
	[Sequence]
	internal class TestInfrastructureNetworkRequest : ValueRecord<TestInfrastructureNetworkRequest>
	{
		public const byte TypeId = 241;

		public TestInfrastructureNetworkRequest()
		{
		}

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => TypeId;

		public override string Label => "TestInfrastructureNetwork";

		public override byte Level => 253;

		public override UInt16Value Descriptor => (UInt16Value)2;

		public override void Write(BinaryWriter writer)
		{
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}

    [Obsolete]
	[Mapping]
	internal class TestInfrastructureNetworkResponse : ReadableValue<TestInfrastructureNetworkResponse>
	{
		private UInt32Value network;

		private UnicodeStringValue credentials;

		public const byte TypeId = 241;

		public TestInfrastructureNetworkResponse()
		{
			network = new UInt32Value();
			credentials = new UnicodeStringValue();
		}

		public TestInfrastructureNetworkResponse(UInt32Value network, UnicodeStringValue credentials)
		{
			this.network = network;
			this.credentials = credentials;
		}

		public UInt32Value Network
		{
			get
			{
				return network;
			}
			set
			{
				network = value;
			}
		}

		public UnicodeStringValue Credentials
		{
			get
			{
				return credentials;
			}
			set
			{
				credentials = value;
			}
		}

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => TypeId;

		public override string Label => "TestInfrastructureNetwork";

		public override byte Level => 253;

		public override UInt16Value Descriptor => (UInt16Value)2;

		/// <summary>
		/// The network number is written before the credentials string, and Read consumes them in
		/// that same order.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				network.Write(writer);
				credentials.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInstance<UInt32Value>(reader, out network);
				TypeCodes.ReadInstance<UnicodeStringValue>(reader, out credentials);
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}

	/// <summary>
	/// Request side of GetNetworkInfo with an empty body. Unlike the other pairs it is not marked
	/// Obsolete.
	/// </summary>
	[Sequence]
	internal class GetNetworkInfoRequest : ValueRecord<GetNetworkInfoRequest>
	{
		public const byte TypeId = 4;

		public GetNetworkInfoRequest()
		{
		}

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => TypeId;

		public override string Label => "GetNetworkInfo";

		public override byte Level => 253;

		public override UInt16Value Descriptor => (UInt16Value)2;

		public override void Write(BinaryWriter writer)
		{
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}

    /// <summary>
    /// Response carrying a parameters string followed by three enums in the order mode, scope,
    /// filter. Read and Write must keep this exact sequence.
    /// </summary>
    [Mapping]
	internal class GetNetworkInfoResponse : ReadableValue<GetNetworkInfoResponse>
	{
		private UnicodeStringValue parameters;

		private RadioSettings mode;

		private ChannelSettings scope;

		private ChannelInfo2 filter;

		public const byte TypeId = 4;

		/// <summary>
		/// Every enum defaults to its zero member, and parameters default to an empty string.
		/// </summary>
		public GetNetworkInfoResponse()
		{
			parameters = new UnicodeStringValue();
			mode = RadioSettings.Value0;
			scope = ChannelSettings.NoChange;
			filter = ChannelInfo2.None;
		}

		public GetNetworkInfoResponse(UnicodeStringValue parameters, RadioSettings mode, ChannelSettings scope, ChannelInfo2 filter)
		{
			this.parameters = parameters;
			this.mode = mode;
			this.scope = scope;
			this.filter = filter;
		}

		public UnicodeStringValue Parameters
		{
			get
			{
				return parameters;
			}
			set
			{
				parameters = value;
			}
		}

		public RadioSettings Mode
		{
			get
			{
				return mode;
			}
			set
			{
				mode = value;
			}
		}

		public ChannelSettings Scope
		{
			get
			{
				return scope;
			}
			set
			{
				scope = value;
			}
		}

		public ChannelInfo2 Filter
		{
			get
			{
				return filter;
			}
			set
			{
				filter = value;
			}
		}

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => TypeId;

		public override string Label => "GetNetworkInfo";

		public override byte Level => 253;

		public override UInt16Value Descriptor => (UInt16Value)2;

		public override void Write(BinaryWriter writer)
		{
			try
			{
				parameters.Write(writer);
				SerializableObject.WriteEnum<RadioSettings>(mode, writer);
				SerializableObject.WriteEnum<ChannelSettings>(scope, writer);
				SerializableObject.WriteEnum<ChannelInfo2>(filter, writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Each enum is cast from the object returned by ReadEnum. A read failure at any step marks
		/// the packet Faulted, even if earlier fields were already overwritten.
		/// </summary>
		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInstance<UnicodeStringValue>(reader, out parameters);
				mode = (RadioSettings)SerializableObject.ReadEnum<RadioSettings>(reader);
				scope = (ChannelSettings)SerializableObject.ReadEnum<ChannelSettings>(reader);
				filter = (ChannelInfo2)SerializableObject.ReadEnum<ChannelInfo2>(reader);
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
