/*
 * Request for GetHalowApChannels with no payload. Write emits nothing. Read only sets Kind to
 * Loaded, or to Faulted before rethrowing. Port reports opcode 18, which matches
 * GetHalowApChannelsReply.
 */
namespace Messages
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Xml.Serialization;


	[Sequence]
	internal class GetHalowApChannelsRequest : ValueRecord<GetHalowApChannelsRequest>
	{
		/// <summary>
		/// The same number is used by GetHalowApChannelsReply, which carries the channel list.
		/// </summary>
		public const byte Opcode = 18;

		/// <summary>
		/// Initializes a new instance of the <see cref="GetHalowApChannelsRequest" /> class.
		/// </summary>
		public GetHalowApChannelsRequest()
                        : base()
		{
		}

		#region Member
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
				// Nothing is read, so the length argument and the stream position do not matter
				// here.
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
