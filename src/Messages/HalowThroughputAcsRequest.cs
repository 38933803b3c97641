/*
 * Request for HalowThroughputAcs carrying a list of UInt32Value settings followed by a
 * UnicodeStringValue config. Write emits the list and then the string. Read restores them in the
 * same order through TypeCodes.ReadInstance and sets Kind to Loaded; any exception sets Kind to
 * Faulted and is rethrown. Port reports opcode 23.
 */
namespace Messages
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Xml.Serialization;


	[Sequence]
	internal class HalowThroughputAcsRequest : ValueRecord<HalowThroughputAcsRequest>
	{
		private ItemList<UInt32Value> _settings;
		private UnicodeStringValue _config;
		public const byte Opcode = 23;

		/// <summary>
		/// Initializes a new instance of the <see cref="HalowThroughputAcsRequest" /> class.
		/// </summary>
		public HalowThroughputAcsRequest()
                        : base()
		{
			// An empty list and a new string object let a default request be written without null
			// fields.
			this._settings = new ItemList<UInt32Value>();
			this._config = new UnicodeStringValue();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="HalowThroughputAcsRequest" /> class.
		/// </summary>
		public HalowThroughputAcsRequest(ItemList<UInt32Value> r_settings, UnicodeStringValue r_config)
			: base()
		{
			// Both arguments are stored as given; Write calls into each of them.
			this._settings = r_settings;
			this._config = r_config;
		}

		#region Member

		/// <summary>
		/// Gets or sets the _settings.
		/// </summary>
		public UInt32Value[] Settings
		{
			// Uses the explicit conversions between ItemList and the array type in both
			// directions.
			get { return (UInt32Value[])_settings; }
			set { _settings = (ItemList<UInt32Value>)value; }
		}

		/// <summary>
		/// Gets or sets the _config.
		/// </summary>
		public UnicodeStringValue Config
		{
			get { return _config; }
			set { _config = value; }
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
			get { return "HalowThroughputAcs"; }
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
				// The list must come before the string, because Read expects that order.
				_settings.Write(r_ABW);
				_config.Write(r_ABW);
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
				// Each out call replaces its field, so the constructor's objects are discarded.
				TypeCodes.ReadInstance(r_ABR, out _settings);
				TypeCodes.ReadInstance(r_ABR, out _config);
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
