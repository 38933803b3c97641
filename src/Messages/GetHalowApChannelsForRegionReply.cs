/*
 * Reply for GetHalowApChannelsForRegion holding a list of UInt32Value settings. Write hands the
 * list to its own Write. Read rebuilds the list through TypeCodes.ReadInstance and marks Kind
 * Loaded; if anything throws, Kind becomes Faulted and the exception is rethrown unchanged. Port
 * reports opcode 22, the same number as the matching request that sends a Bounds region.
 */
namespace Messages
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Xml.Serialization;


	[Mapping]
	internal class GetHalowApChannelsForRegionReply : ReadableValue<GetHalowApChannelsForRegionReply>
	{
		private ItemList<UInt32Value> _settings;
		public const byte Opcode = 22;

		/// <summary>
		/// Initializes a new instance of the <see cref="GetHalowApChannelsForRegionReply" /> class.
		/// </summary>
		public GetHalowApChannelsForRegionReply()
                        : base()
		{
			// An empty list lets Write serialize a default reply without hitting a null field.
			this._settings = new ItemList<UInt32Value>();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GetHalowApChannelsForRegionReply" /> class.
		/// </summary>
		public GetHalowApChannelsForRegionReply(ItemList<UInt32Value> r_settings)
			: base()
		{
			this._settings = r_settings;
		}

		#region Member

		/// <summary>
		/// Gets or sets the _settings.
		/// </summary>
		public UInt32Value[] Settings
		{
			// The conversions between ItemList and array are defined on those types, not here.
			get { return (UInt32Value[])_settings; }
			set { _settings = (ItemList<UInt32Value>)value; }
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
			get { return "GetHalowApChannelsForRegion"; }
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
				_settings.Write(r_ABW);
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
				// The out argument overwrites _settings, so any list set earlier is replaced by
				// the one just read.
				TypeCodes.ReadInstance(r_ABR, out _settings);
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
