/*
 * Request for GetHalowNetworkApInfo with no payload. Write emits nothing. Read only sets Kind to
 * Loaded, or to Faulted before rethrowing. Port reports opcode 17, shared with
 * GetHalowNetworkApInfoReply.
 */
namespace Messages
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Xml.Serialization;


	[Sequence]
	internal class GetHalowNetworkApInfoRequest : ValueRecord<GetHalowNetworkApInfoRequest>
	{
		public const byte Opcode = 17;

		/// <summary>
		/// Initializes a new instance of the <see cref="GetHalowNetworkApInfoRequest" /> class.
		/// </summary>
		public GetHalowNetworkApInfoRequest()
                        : base()
		{
		}

		#region Member
		[DefaultValue(false)]
		public override bool IsDefault
		{
			// Fixed at false, since the class has no fields to compare.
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
				// Nothing is read, so the length argument has no effect.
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
