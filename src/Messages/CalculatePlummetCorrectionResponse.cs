/*
 * Carries the reply for service code 26 as two Int16Value fields: the plummet rotation center,
 * then its corrected value. Write and Read handle the two fields in that same order, so the byte
 * layout is always first field then second. Read sets Kind to Loaded only after both fields
 * arrive. If either read throws, it sets Kind to Faulted before rethrowing. The field layout
 * matches SetPlummetCorrectionRequest.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Mapping]
	internal class CalculatePlummetCorrectionResponse : ReadableValue<CalculatePlummetCorrectionResponse>
	{

		private Int16Value _PlummetRotationCenter;
		private Int16Value _CorrectedPlummetRotationCenter;

		public const byte ServiceCode = 26;


		
		public CalculatePlummetCorrectionResponse()
		{
			_PlummetRotationCenter = new Int16Value();
			_CorrectedPlummetRotationCenter = new Int16Value();
		}

		public CalculatePlummetCorrectionResponse(Int16Value @PlummetRotationCenter, Int16Value @CorrectedPlummetRotationCenter)
		{
			this._PlummetRotationCenter = @PlummetRotationCenter;
			this._CorrectedPlummetRotationCenter = @CorrectedPlummetRotationCenter;
		}


		public Int16Value PlummetRotationCenter
        {
			get{ return _PlummetRotationCenter; }
			set{ this._PlummetRotationCenter = value; }
		}

		public Int16Value CorrectedPlummetRotationCenter
        {
			get{ return _CorrectedPlummetRotationCenter; }
			set{ this._CorrectedPlummetRotationCenter = value; }
		}

	    [DefaultValue(false)]
		public override bool IsDefault
		{
			get{
				return false;
			}
		}

		
		public override byte Port
		{
			get{
				return ServiceCode;
			}
		}
		
		public override string Label
		{
			get{
				return "CalculateUserCorrectionOfPlummetRotationCenterVga";
			}
		}
		
		public override byte Level
		{
			get{
				return 27;
			}
		}

		public override UInt16Value Descriptor
		{
			get{
				return (UInt16Value)0;
			}
		}
		
		public override void Write(BinaryWriter writer)
		{
			try
			{
				// Keep this order in step with Read; swapping the two writes would swap the values
				// on the receiving side.
				this._PlummetRotationCenter.Write(writer); 
				this._CorrectedPlummetRotationCenter.Write(writer); 
			}
			catch(Exception)
			{
				throw;
			}
		}
		
		
		public override void Read(BinaryReader reader,int num_bytes)
		{
			try
			{
				TypeCodes.ReadInto<Int16Value>(reader, out this._PlummetRotationCenter);
				TypeCodes.ReadInto<Int16Value>(reader, out this._CorrectedPlummetRotationCenter);
				// Reached only when both reads succeed, so a message that was cut off partway
				// never reports Loaded.
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception )
			{
				// Marked before rethrowing, so the instance records the failure while the caller
				// still gets the original exception.
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
		
	}
}
