/*
 * An empty request for the GetMotorPositionLimits exchange: Write emits nothing and Read only
 * marks Kind Loaded. Its Port 7, Label and Descriptor 0 match GetMotorPositionLimitsResponse,
 * which carries the two limits.
 */
namespace Messages
{
	using System;
	using System.IO;
	using System.ComponentModel;

	[Sequence()]
	internal class GetMotorPositionLimitsRequest : ValueRecord<GetMotorPositionLimitsRequest>
	{
		public const byte Code = 7;

		public override byte Port
		{
			get
			{
				return Code;
			}
		}

		[DefaultValue(false)]
		public override bool IsDefault
		{
			get
			{
				return false;
			}
		}

		public override string Label
		{
			get
			{
				return "GetMotorPositionLimits";
			}
		}

		public override byte Level
		{
			get
			{
				return 22;
			}
		}

		/// <summary>
		/// Descriptor is 0 here, unlike the 2 or 10 returned by the other request and response
		/// classes in this namespace.
		/// </summary>
		public override UInt16Value Descriptor
		{
			get
			{
				return ((UInt16Value)0);
			}
		}

		public override void Write(BinaryWriter w)
		{
		}

		public override void Read(BinaryReader r, int dataRemaining)
		{
			try
			{
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception )
			{
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
