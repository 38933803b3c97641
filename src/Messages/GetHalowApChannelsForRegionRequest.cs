/*
 * Request for GetHalowApChannelsForRegion whose only payload is a Bounds value. Write emits it
 * with SerializableObject.WriteEnum and Read restores it with ReadEnum, so both sides depend on
 * the same enum encoding. Read sets Kind to Loaded on success, or to Faulted before rethrowing any
 * exception.
 */
namespace Messages
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Xml.Serialization;


	[Sequence]
	internal class GetHalowApChannelsForRegionRequest : ValueRecord<GetHalowApChannelsForRegionRequest>
	{
		private Bounds _region;
		/// <summary>
		/// Shares opcode 22 with GetHalowApChannelsForRegionReply, which carries a UInt32Value
		/// list.
		/// </summary>
		public const byte Opcode = 22;

		/// <summary>
		/// Initializes a new instance of the <see cref="GetHalowApChannelsForRegionRequest" /> class.
		/// </summary>
		public GetHalowApChannelsForRegionRequest()
                        : base()
		{
			// Defaults to Bounds.Undefined so a parameterless request still carries a defined
			// region.
			this._region = Bounds.Undefined;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GetHalowApChannelsForRegionRequest" /> class.
		/// </summary>
		public GetHalowApChannelsForRegionRequest(Bounds r_region)
			: base()
		{
			// The region is stored as given; Region can change it again before Write.
			this._region = r_region;
		}

		#region Member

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
				// The cast back to Bounds does not check that the decoded number is a defined
				// member, so an unknown value passes through unchanged.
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
