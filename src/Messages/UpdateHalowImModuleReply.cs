/*
 * Reply for UpdateHalowImModule with no payload. Write emits nothing. Read only sets Kind to
 * Loaded, or to Faulted before rethrowing an exception. Port reports opcode 24, shared with
 * UpdateHalowImModuleRequest.
 */
namespace Messages
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Xml.Serialization;


	[Mapping]
	internal class UpdateHalowImModuleReply : ReadableValue<UpdateHalowImModuleReply>
	{
		public const byte Opcode = 24;

		/// <summary>
		/// Initializes a new instance of the <see cref="UpdateHalowImModuleReply" /> class.
		/// </summary>
		public UpdateHalowImModuleReply()
                        : base()
		{
		}

		#region Member
		[DefaultValue(false)]
		public override bool IsDefault
		{
			// Always false; the class has no fields.
			get { return false; }
		}

		public override byte Port
		{
			get { return Opcode; }
		}

		public override String Label
		{
			get { return "UpdateHalowImModule"; }
		}

		public override byte Level
		{
			get { return 253; }
		}

		public override UInt16Value Descriptor
		{
			get { return (UInt16Value)180; }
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
				// Nothing is read, so the length argument and the stream position have no effect.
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
