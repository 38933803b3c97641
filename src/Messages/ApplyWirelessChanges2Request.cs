namespace Messages
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Xml.Serialization;


	/// <summary>
	/// Request for opcode 16. Its whole body is a single ApplyMode value.
	/// </summary>
	[Sequence]
	internal class ApplyWirelessChanges2Request : ValueRecord<ApplyWirelessChanges2Request>
	{
		private ApplyMode _mode;
		public const byte Opcode = 16;

		/// <summary>
		/// Initializes a new instance of the <see cref="ApplyWirelessChanges2Request" /> class.
		/// </summary>
		public ApplyWirelessChanges2Request()
                        : base()
		{
			// ApplyMode.NoChange is used when no mode is supplied, so a parameterless request still
			// carries a defined value.
			this._mode = ApplyMode.NoChange;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ApplyWirelessChanges2Request" /> class.
		/// </summary>
		public ApplyWirelessChanges2Request(ApplyMode rt_mode)
			: base()
		{
			this._mode = rt_mode;
		}

		#region Member

		/// <summary>
		/// Gets or sets the _mode.
		/// </summary>
		public ApplyMode Mode
		{
			get { return _mode; }
			set { _mode = value; }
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
				// The mode is encoded with WriteEnum and decoded with ReadEnum. Both must use the
				// same width for the value to round-trip.
				SerializableObject.WriteEnum<ApplyMode>(this._mode, r_ABW);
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
				this._mode = (ApplyMode)SerializableObject.ReadEnum<ApplyMode>(r_ABR);

				// Kind turns Loaded only after the mode has been stored.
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
