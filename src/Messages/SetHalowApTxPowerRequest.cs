/*
 * Request for SetHalowApTxPower whose only payload is a UInt32Value. Write delegates to that
 * value's Write. Read replaces the field through TypeCodes.ReadInstance and sets Kind to Loaded;
 * on failure it sets Kind to Faulted and rethrows. Port reports opcode 20, matching
 * SetHalowApTxPowerReply.
 */
namespace Messages
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Xml.Serialization;


	[Sequence]
	internal class SetHalowApTxPowerRequest : ValueRecord<SetHalowApTxPowerRequest>
	{
		private UInt32Value _txPower;
		public const byte Opcode = 20;

		/// <summary>
		/// Initializes a new instance of the <see cref="SetHalowApTxPowerRequest" /> class.
		/// </summary>
		public SetHalowApTxPowerRequest()
                        : base()
		{
			// Starting with a fresh value keeps Write usable on a default instance.
			this._txPower = new UInt32Value();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SetHalowApTxPowerRequest" /> class.
		/// </summary>
		public SetHalowApTxPowerRequest(UInt32Value r_txPower)
			: base()
		{
			// Stored as given; Write calls into it, so it should not be null.
			this._txPower = r_txPower;
		}

		#region Member

		/// <summary>
		/// Gets or sets the _txPower.
		/// </summary>
		public UInt32Value TxPower
		{
			get { return _txPower; }
			set { _txPower = value; }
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
				_txPower.Write(r_ABW);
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
				// The out argument replaces _txPower, discarding the constructor's object.
				TypeCodes.ReadInstance(r_ABR, out _txPower);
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
