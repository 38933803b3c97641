/*
 * Reply for SetHalowApTxPower with no payload. Write emits no bytes. Read only sets Kind to
 * Loaded, or to Faulted before rethrowing. Port reports opcode 20, shared with
 * SetHalowApTxPowerRequest.
 */
namespace Messages
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Xml.Serialization;


	[Mapping]
	internal class SetHalowApTxPowerReply : ReadableValue<SetHalowApTxPowerReply>
	{
		public const byte Opcode = 20;

		/// <summary>
		/// Initializes a new instance of the <see cref="SetHalowApTxPowerReply" /> class.
		/// </summary>
		public SetHalowApTxPowerReply()
                        : base()
		{
		}

		#region Member
		[DefaultValue(false)]
		public override bool IsDefault
		{
			// Always false, with nothing stored to compare.
			get { return false; }
		}

		public override byte Port
		{
			get { return Opcode; }
		}

		public override String Label
		{
			get { return "SetHalowApTxPower"; }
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
				// No fields follow, so the reader is not advanced.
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
