/*
 * Reply for GetActiveRadio that carries one list of SingleValueRecord entries. Write delegates to
 * the list's own Write. Read replaces the list with one built by TypeCodes.ReadInstance and then
 * sets Kind to Loaded; on any exception it sets Kind to Faulted and rethrows. Port reports opcode
 * 14.
 */
namespace Messages
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Xml.Serialization;


	[Mapping]
	internal class GetActiveRadioReply : ReadableValue<GetActiveRadioReply>
	{
		private ItemList<SingleValueRecord> _radios;
		public const byte Opcode = 14;

		/// <summary>
		/// Initializes a new instance of the <see cref="GetActiveRadioReply" /> class.
		/// </summary>
		public GetActiveRadioReply()
                        : base()
		{
			// An empty list means a default instance can be written without a null field.
			this._radios = new ItemList<SingleValueRecord>();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GetActiveRadioReply" /> class.
		/// </summary>
		public GetActiveRadioReply(ItemList<SingleValueRecord> r_radios)
			: base()
		{
			this._radios = r_radios;
		}

		#region Member
		/// <summary>
		/// Gets or sets the _radios.
		/// </summary>
		public SingleValueRecord[] Radios
		{
			// The array view relies on explicit conversions between ItemList and the array type,
			// and the setter converts back the same way.
			get { return (SingleValueRecord[])_radios; }
			set { _radios = (ItemList<SingleValueRecord>)value; }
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
			get { return "GetActiveRadio"; }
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
				_radios.Write(r_ABW);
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
				// The out argument overwrites _radios, so the list created in the constructor is
				// discarded.
				TypeCodes.ReadInstance(r_ABR, out _radios);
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
