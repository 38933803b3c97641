/*
 * Request for GetHalowModuleInfo with no payload. Write emits no bytes. Read only sets Kind to
 * Loaded, or to Faulted before rethrowing an exception. Port reports opcode 25.
 */
namespace Messages
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Xml.Serialization;


	[Sequence]
	internal class GetHalowModuleInfoRequest : ValueRecord<GetHalowModuleInfoRequest>
	{
		public const byte Opcode = 25;

		/// <summary>
		/// Initializes a new instance of the <see cref="GetHalowModuleInfoRequest" /> class.
		/// </summary>
		public GetHalowModuleInfoRequest()
                        : base()
		{
		}

		#region Member
		[DefaultValue(false)]
		public override bool IsDefault
		{
			// Always false, whatever state the instance is in.
			get { return false; }
		}

		public override byte Port
		{
			get { return Opcode; }
		}

		public override String Label
		{
			get { return "GetHalowModuleInfo"; }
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
				// No fields are read, so the stream is left where it was.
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
