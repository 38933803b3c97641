/*
 * Reply for the ApplyWirelessChanges2 exchange with no payload. Write emits no bytes and Read
 * consumes none; Read only sets Kind to Loaded, or to Faulted if an exception escapes before
 * rethrowing it.
 */
namespace Messages
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Xml.Serialization;


	[Mapping]
	internal class ApplyWirelessChanges2Reply : ReadableValue<ApplyWirelessChanges2Reply>
	{
		/// <summary>
		/// Opcode 16 is the same number that ApplyWirelessChanges2Request uses, and Port returns
		/// it.
		/// </summary>
		public const byte Opcode = 16;

		/// <summary>
		/// Initializes a new instance of the <see cref="ApplyWirelessChanges2Reply" /> class.
		/// </summary>
		public ApplyWirelessChanges2Reply()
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
			get { return "ApplyWirelessChanges2"; }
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
				// No fields are read, so the reader's position and the length argument have no
				// effect on the result.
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
