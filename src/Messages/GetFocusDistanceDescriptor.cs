/*
 * Unlike FocusAbsDescriptor, this descriptor class carries a payload: a single DoubleValue
 * position written by Write and read back by Read. It shares Code 4, Label and Descriptor 2 with
 * GetFocusDistanceMessage, yet that class holds a UInt16Value position rather than a DoubleValue.
 */
namespace Messages
{
	using System;
	using System.IO;
	using System.ComponentModel;

	[Mapping()]
	internal class GetFocusDistanceDescriptor : ReadableValue<GetFocusDistanceDescriptor>
	{
		private DoubleValue m_Position;
		public const byte Code = 4;

		public GetFocusDistanceDescriptor()
		{
			this.m_Position =  new DoubleValue();
		}

		public GetFocusDistanceDescriptor(DoubleValue position)
		{
			this.m_Position = position;
		}

		public DoubleValue Position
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
				return "GetFocusDistance";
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
		/// On a throw from ReadInstance, Kind is set to Faulted and the same exception is rethrown
		/// unchanged.
		/// </summary>
		public override void Read(BinaryReader r, int dataRemaining)
		{
			try
			{
				TypeCodes.ReadInstance<DoubleValue>(r, out this.m_Position);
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
