/*
 * Request for SetHalowApChannelAndRegion carrying a UInt32Value setting followed by a Bounds
 * region. Write emits the setting through its own Write and then the region through
 * SerializableObject.WriteEnum. Read restores them in the same order, then sets Kind to Loaded, or
 * to Faulted before rethrowing. Port reports opcode 21.
 */
namespace Messages
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Xml.Serialization;


	[Sequence]
	internal class SetHalowApChannelAndRegionRequest : ValueRecord<SetHalowApChannelAndRegionRequest>
	{
		private UInt32Value _setting;
		private Bounds _region;
		public const byte Opcode = 21;

		/// <summary>
		/// Initializes a new instance of the <see cref="SetHalowApChannelAndRegionRequest" /> class.
		/// </summary>
		public SetHalowApChannelAndRegionRequest()
                        : base()
		{
			// A fresh value lets a default request be written without a null field.
			this._setting = new UInt32Value();
			// Bounds.Undefined is used until a region is given, so a default request writes a
			// defined enum value.
			this._region = Bounds.Undefined;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SetHalowApChannelAndRegionRequest" /> class.
		/// </summary>
		public SetHalowApChannelAndRegionRequest(UInt32Value r_setting, Bounds r_region)
			: base()
		{
			// Stored as given; Write calls the setting's Write, so it should not be null.
			this._setting = r_setting;
			this._region = r_region;
		}

		#region Member

		public UInt32Value Setting
		{
			get { return _setting; }
			set { _setting = value; }
		}

		public Bounds Region
		{
			get { return _region; }
			set { _region = value; }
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
			get { return "SetHalowApChannelAndRegion"; }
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
				// The setting precedes the enum; Read depends on this order.
				_setting.Write(r_ABW);
				SerializableObject.WriteEnum<Bounds>(_region, r_ABW);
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
				// The out argument replaces _setting, discarding the constructor's object.
				TypeCodes.ReadInstance(r_ABR, out _setting);
				// The cast to Bounds does not check that the decoded number is a defined member.
				_region = (Bounds)SerializableObject.ReadEnum<Bounds>(r_ABR);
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
