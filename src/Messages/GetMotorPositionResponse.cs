/*
 * Pairs with GetMotorPositionRequest, sharing its Port 6, Label and Descriptor 2, and carries one
 * UInt16Value exposed as MotorPosition. Write emits that value and Read restores it, recording
 * Loaded or Faulted in Kind.
 */
namespace Messages
{
	using System;
	using System.IO;
	using System.ComponentModel;

	[Mapping()]
	internal class GetMotorPositionResponse : ReadableValue<GetMotorPositionResponse>
	{
		private UInt16Value m_Position;
		public const byte Code = 6;

		/// <summary>
		/// A default instance starts with a new UInt16Value rather than a null field, so it can be
		/// written before Read has run.
		/// </summary>
		public GetMotorPositionResponse()
		{
			this.m_Position =  new UInt16Value();
		}

		public GetMotorPositionResponse(UInt16Value position)
		{
			this.m_Position = position;
		}

		public UInt16Value MotorPosition
		{
			get
			{
				return this.m_Position;
			}
			set
			{
				this.m_Position = value;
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

		public override byte Port
		{
			get
			{
				return Code;
			}
		}

		public override string Label
		{
			get
			{
				return "GetMotorPosition";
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
				return ((UInt16Value)2);
			}
		}

		public override void Write(BinaryWriter w)
		{
			try
			{
				this.m_Position.Write(w);
			}
			catch (Exception )
			{
				throw;
			}
		}

		/// <summary>
		/// Any exception from the read is rethrown after Kind is set to Faulted.
		/// </summary>
		public override void Read(BinaryReader r, int dataRemaining)
		{
			try
			{
				TypeCodes.ReadInstance<UInt16Value>(r, out this.m_Position);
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
