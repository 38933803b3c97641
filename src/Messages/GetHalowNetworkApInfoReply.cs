/*
 * Reply for GetHalowNetworkApInfo carrying two ASCII strings, two UInt32Value numbers and an
 * AuthenticationMode. Write emits them in a fixed order: module info, primary channel, secondary
 * channel, secondary module info, then the enum. Read consumes them in the same order, so changing
 * the order in only one method breaks the wire format. Read sets Kind to Loaded on success, or to
 * Faulted before rethrowing.
 */
namespace Messages
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Xml.Serialization;


	[Mapping]
	internal class GetHalowNetworkApInfoReply : ReadableValue<GetHalowNetworkApInfoReply>
	{
		private AsciiStringValue _moduleInfo;
		private UInt32Value _primaryChannel;
		private UInt32Value _secondaryChannel;
		private AsciiStringValue _secondaryModuleInfo;
		private AuthenticationMode _networkConfig;
		/// <summary>
		/// Opcode 17 is also used by GetHalowNetworkApInfoRequest, which carries no payload.
		/// </summary>
		public const byte Opcode = 17;

		/// <summary>
		/// Initializes a new instance of the <see cref="GetHalowNetworkApInfoReply" /> class.
		/// </summary>
		public GetHalowNetworkApInfoReply()
                        : base()
		{
			// Each field gets a fresh value and the enum starts at AuthenticationMode.None, so a
			// default reply can be written without null fields.
			this._moduleInfo = new AsciiStringValue();
			this._primaryChannel = new UInt32Value();
			this._secondaryChannel = new UInt32Value();
			this._secondaryModuleInfo = new AsciiStringValue();
			this._networkConfig = AuthenticationMode.None;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GetHalowNetworkApInfoReply" /> class.
		/// </summary>
		public GetHalowNetworkApInfoReply(AsciiStringValue r_moduleInfo, UInt32Value r_primaryChannel, UInt32Value r_secondaryChannel, AsciiStringValue r_secondaryModuleInfo, AuthenticationMode r_networkConfig)
			: base()
		{
			// Arguments are stored as given; Write calls into each of the four objects, so none
			// should be null.
			this._moduleInfo = r_moduleInfo;
			this._primaryChannel = r_primaryChannel;
			this._secondaryChannel = r_secondaryChannel;
			this._secondaryModuleInfo = r_secondaryModuleInfo;
			this._networkConfig = r_networkConfig;
		}

		#region Member

		public AsciiStringValue ModuleInfo
		{
			get { return _moduleInfo; }
			set { _moduleInfo = value; }
		}

		public UInt32Value PrimaryChannel
		{
			get { return _primaryChannel; }
			set { _primaryChannel = value; }
		}

		public UInt32Value SecondaryChannel
		{
			get { return _secondaryChannel; }
			set { _secondaryChannel = value; }
		}

		public AsciiStringValue SecondaryModuleInfo
		{
			get { return _secondaryModuleInfo; }
			set { _secondaryModuleInfo = value; }
		}

		public AuthenticationMode NetworkConfig
		{
			get { return _networkConfig; }
			set { _networkConfig = value; }
		}

		[DefaultValue(false)]
		public override bool IsDefault
		{
			get { return false; }
		}

		public override byte Port
		{
			get { return Opcode; }
		}

		public override String Label
		{
			get { return "GetHalowNetworkApInfo"; }
		}

		public override byte Level
		{
			get { return 253; }
		}

		public override UInt16Value Descriptor
		{
			get { return (UInt16Value)2; }
		}
		#endregion

		#region ALaBin
		public override void Write(System.IO.BinaryWriter r_ABW)
		{
			try
			{
				_moduleInfo.Write(r_ABW);
				_primaryChannel.Write(r_ABW);
				_secondaryChannel.Write(r_ABW);
				_secondaryModuleInfo.Write(r_ABW);
				// The enum goes last and is written through WriteEnum rather than a Write method
				// of its own.
				SerializableObject.WriteEnum<AuthenticationMode>(_networkConfig, r_ABW);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void Read(System.IO.BinaryReader r_ABR, int length)
		{
			try
			{
				// Each out call replaces its field, discarding whatever the constructor or a
				// setter put there.
				TypeCodes.ReadInstance(r_ABR, out _moduleInfo);
				TypeCodes.ReadInstance(r_ABR, out _primaryChannel);
				TypeCodes.ReadInstance(r_ABR, out _secondaryChannel);
				TypeCodes.ReadInstance(r_ABR, out _secondaryModuleInfo);
				// The cast does not check that the decoded number is a defined AuthenticationMode
				// member.
				_networkConfig = (AuthenticationMode)SerializableObject.ReadEnum<AuthenticationMode>(r_ABR);
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}

		#endregion
	}

}
