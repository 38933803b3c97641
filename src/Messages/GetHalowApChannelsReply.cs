/*
 * Reply for GetHalowApChannels carrying a list of UInt32Value channels. Write passes the list to
 * its own Write. Read replaces the list with one from TypeCodes.ReadInstance and sets Kind to
 * Loaded; an exception sets Kind to Faulted and is rethrown. Port reports opcode 18, shared with
 * GetHalowApChannelsRequest, which has no payload.
 */
namespace Messages
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Xml.Serialization;


	[Mapping]
	internal class GetHalowApChannelsReply : ReadableValue<GetHalowApChannelsReply>
	{
		private ItemList<UInt32Value> _channels;
		public const byte Opcode = 18;

		/// <summary>
		/// Initializes a new instance of the <see cref="GetHalowApChannelsReply" /> class.
		/// </summary>
		public GetHalowApChannelsReply()
                        : base()
		{
			// Starting with an empty list keeps Write usable on a default instance.
			this._channels = new ItemList<UInt32Value>();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GetHalowApChannelsReply" /> class.
		/// </summary>
		public GetHalowApChannelsReply(ItemList<UInt32Value> r_channels)
			: base()
		{
			this._channels = r_channels;
		}

		#region Member

		/// <summary>
		/// Gets or sets the _channels.
		/// </summary>
		public UInt32Value[] Channels
		{
			// The getter and setter convert through explicit operators between ItemList and the
			// array type.
			get { return (UInt32Value[])_channels; }
			set { _channels = (ItemList<UInt32Value>)value; }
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
			get { return "GetHalowApChannels"; }
		}

		public override byte Level
		{
			get { return 253; }
		}

		public override UInt16Value Descriptor
		{
			get { return (UInt16Value)0; }
		}
		#endregion

		#region ALaBin
		public override void Write(System.IO.BinaryWriter r_ABW)
		{
			try
			{
				_channels.Write(r_ABW);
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
				// The out argument overwrites _channels, so the constructor's list is dropped.
				TypeCodes.ReadInstance(r_ABR, out _channels);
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
