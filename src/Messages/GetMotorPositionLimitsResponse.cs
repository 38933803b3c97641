/*
 * Carries a lower and an upper limit as two UInt16Value fields. Write emits the lower limit first
 * and the upper second, and Read assigns them in that order, so swapping either sequence would
 * silently exchange the limits. Port 7, Label and Descriptor 0 match
 * GetMotorPositionLimitsRequest.
 */
namespace Messages
{
	using System;
	using System.IO;
	using System.ComponentModel;

	[Mapping()]
	internal class GetMotorPositionLimitsResponse : ReadableValue<GetMotorPositionLimitsResponse>
	{
		private UInt16Value m_MinLimit;
		private UInt16Value m_MaxLimit;
		public const byte Code = 7;

		public GetMotorPositionLimitsResponse()
		{
			this.m_MinLimit =  new UInt16Value();
			this.m_MaxLimit =  new UInt16Value();
		}

		public GetMotorPositionLimitsResponse(UInt16Value minLimit, UInt16Value maxLimit)
		{
			this.m_MinLimit = minLimit;
			this.m_MaxLimit = maxLimit;
		}

		/// <summary>
		/// The public names differ from the fields: LowerLimit wraps m_MinLimit and UpperLimit
		/// wraps m_MaxLimit. No ordering between the two limits is enforced here.
		/// </summary>
		public UInt16Value LowerLimit
		{
			get
			{
				return this.m_MinLimit;
			}
			set
			{
				this.m_MinLimit = value;
			}
		}

		public UInt16Value UpperLimit
		{
			get
			{
				return this.m_MaxLimit;
			}
			set
			{
				this.m_MaxLimit = value;
			}
		}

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

		public override UInt16Value Descriptor
		{
			get
			{
				return ((UInt16Value)0);
			}
		}

		public override void Write(BinaryWriter w)
		{
			try
			{
				this.m_MinLimit.Write(w);
				this.m_MaxLimit.Write(w);
			}
			catch (Exception )
			{
				throw;
			}
		}

		/// <summary>
		/// Kind becomes Loaded only after both limits are read.
		/// </summary>
		public override void Read(BinaryReader r, int dataRemaining)
		{
			try
			{
				TypeCodes.ReadInstance<UInt16Value>(r, out this.m_MinLimit);
				TypeCodes.ReadInstance<UInt16Value>(r, out this.m_MaxLimit);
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
