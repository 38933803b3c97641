/*
 * Request for UpdateHalowImModule carrying one AsciiStringValue. Write delegates to the string's
 * own Write. Read replaces the field through TypeCodes.ReadInstance and sets Kind to Loaded, or to
 * Faulted before rethrowing. Port reports opcode 24 and Descriptor returns 180, both matching
 * UpdateHalowImModuleReply.
 */
namespace Messages
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Xml.Serialization;


	[Sequence]
	internal class UpdateHalowImModuleRequest : ValueRecord<UpdateHalowImModuleRequest>
	{
		private AsciiStringValue _moduleInfo;
		public const byte Opcode = 24;

		/// <summary>
		/// Initializes a new instance of the <see cref="UpdateHalowImModuleRequest" /> class.
		/// </summary>
		public UpdateHalowImModuleRequest()
                        : base()
		{
			// A fresh string object lets a default request be written without a null field.
			this._moduleInfo = new AsciiStringValue();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="UpdateHalowImModuleRequest" /> class.
		/// </summary>
		public UpdateHalowImModuleRequest(AsciiStringValue r_moduleInfo)
			: base()
		{
			// Stored as given; Write calls into it, so it should not be null.
			this._moduleInfo = r_moduleInfo;
		}

		#region Member

		/// <summary>
		/// Gets or sets the _moduleInfo.
		/// </summary>
		public AsciiStringValue ModuleInfo
		{
			get { return _moduleInfo; }
			set { _moduleInfo = value; }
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
				_moduleInfo.Write(r_ABW);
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
				// The out argument overwrites _moduleInfo, so any earlier value is replaced.
				TypeCodes.ReadInstance(r_ABR, out _moduleInfo);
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
