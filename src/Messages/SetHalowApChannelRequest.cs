/*
 * Request for SetHalowApChannel whose only payload is a UInt32Value channel. Write delegates to
 * the channel's own Write. Read replaces the field via TypeCodes.ReadInstance and sets Kind to
 * Loaded, or to Faulted before rethrowing any exception. Port reports opcode 19, matching
 * SetHalowApChannelReply.
 */
namespace Messages
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Xml.Serialization;


	[Sequence]
	internal class SetHalowApChannelRequest : ValueRecord<SetHalowApChannelRequest>
	{
		private UInt32Value _channel;
		public const byte Opcode = 19;

		/// <summary>
		/// Initializes a new instance of the <see cref="SetHalowApChannelRequest" /> class.
		/// </summary>
		public SetHalowApChannelRequest()
                        : base()
		{
			// A fresh value lets a default request be written without a null field.
			this._channel = new UInt32Value();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SetHalowApChannelRequest" /> class.
		/// </summary>
		public SetHalowApChannelRequest(UInt32Value r_channel)
			: base()
		{
			// Stored as given; Write calls into it, so it should not be null.
			this._channel = r_channel;
		}

		#region Member

		/// <summary>
		/// Gets or sets the _channel.
		/// </summary>
		public UInt32Value Channel
		{
			get { return _channel; }
			set { _channel = value; }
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
			get { return "SetHalowApChannel"; }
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
				_channel.Write(r_ABW);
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
				// The out argument overwrites _channel, so an object set earlier is replaced.
				TypeCodes.ReadInstance(r_ABR, out _channel);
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
