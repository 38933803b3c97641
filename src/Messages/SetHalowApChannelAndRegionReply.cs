/*
 * Reply for SetHalowApChannelAndRegion with no payload. Write emits no bytes. Read only sets Kind
 * to Loaded, or to Faulted before rethrowing. Port reports opcode 21, shared with
 * SetHalowApChannelAndRegionRequest.
 */
namespace Messages
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Xml.Serialization;


	[Mapping]
	internal class SetHalowApChannelAndRegionReply : ReadableValue<SetHalowApChannelAndRegionReply>
	{
		public const byte Opcode = 21;

		/// <summary>
		/// Initializes a new instance of the <see cref="SetHalowApChannelAndRegionReply" /> class.
		/// </summary>
		public SetHalowApChannelAndRegionReply()
                        : base()
		{
		}

		#region Member
		[DefaultValue(false)]
		public override bool IsDefault
		{
			// Always false, since nothing is stored.
			get { return false; }
		}

		public override byte Port
		{
			get { return Opcode; }
		}

		public override String Label
		{
			get { return "SetHalowApChannelAndRegion"; }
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
				// No fields exist, so the reader is left untouched and the length argument does
				// not matter.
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
