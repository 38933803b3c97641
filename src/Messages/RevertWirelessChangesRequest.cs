/*
 * Request for RevertWirelessChanges carrying a SingleValueRecord followed by a BoolValue. The
 * fields _param0 and _param1 are exposed as Radio and ChangeSet. Write emits them in that order
 * and Read restores them in the same order through TypeCodes.ReadInstance, then sets Kind to
 * Loaded, or to Faulted before rethrowing.
 */
namespace Messages
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Xml.Serialization;


	[Sequence]
	internal class RevertWirelessChangesRequest : ValueRecord<RevertWirelessChangesRequest>
	{
		private SingleValueRecord _param0;
		private BoolValue _param1;
		public const byte Opcode = 15;

		/// <summary>
		/// Initializes a new instance of the <see cref="RevertWirelessChangesRequest" /> class.
		/// </summary>
		public RevertWirelessChangesRequest()
                        : base()
		{
			// Fresh values let Write run on a default instance without null fields.
			this._param0 = new SingleValueRecord();
			this._param1 = new BoolValue();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RevertWirelessChangesRequest" /> class.
		/// </summary>
		public RevertWirelessChangesRequest(SingleValueRecord re_param0, BoolValue re_param1)
			: base()
		{
			// Stored as given; Write calls into both, so neither should be null.
			this._param0 = re_param0;
			this._param1 = re_param1;
		}

		#region Member

		/// <summary>
		/// Maps to _param0, the first value on the wire.
		/// </summary>
		public SingleValueRecord Radio
		{
			get { return _param0; }
			set { _param0 = value; }
		}

		/// <summary>
		/// Maps to _param1, which is written after Radio.
		/// </summary>
		public BoolValue ChangeSet
		{
			get { return _param1; }
			set { _param1 = value; }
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
			get { return "RevertWirelessChanges"; }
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
				_param0.Write(r_ABW);
				_param1.Write(r_ABW);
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
				// Must stay in Write's order: the record first, then the flag.
				TypeCodes.ReadInstance(r_ABR, out _param0);
				TypeCodes.ReadInstance(r_ABR, out _param1);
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
