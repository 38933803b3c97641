/*
 * Builds the request for service code 28 from two Int16Value fields: the plummet rotation center
 * and its corrected value, in that order. Write and Read handle them in the same sequence, which
 * matches the layout of CalculatePlummetCorrectionResponse. Read sets Kind to Loaded after both
 * values arrive, or to Faulted before rethrowing. SetPlummetCorrectionResponse shares this port
 * and label and carries nothing back.
 */
#region -- Using directives --
using System;
using System.ComponentModel;
using System.IO;
#endregion -- Using directives --

namespace Messages
{
	[Sequence]
	internal class SetPlummetCorrectionRequest : ValueRecord<SetPlummetCorrectionRequest>
	{
		#region -- Private data members --

		private Int16Value _PlummetRotationCenter;
		private Int16Value _CorrectedPlummetRotationCenter;

		public const byte ServiceCode = 28;

		#endregion -- Private data members --
		
		#region -- Constructors and destructors --
		
		public SetPlummetCorrectionRequest()
		{
			_PlummetRotationCenter = new Int16Value();
			_CorrectedPlummetRotationCenter = new Int16Value();
		}

		public SetPlummetCorrectionRequest(Int16Value @PlummetRotationCenter, Int16Value @CorrectedPlummetRotationCenter)
		{
			this._PlummetRotationCenter = @PlummetRotationCenter;
			this._CorrectedPlummetRotationCenter = @CorrectedPlummetRotationCenter;
		}
		
		#endregion -- Constructors and destructors --

		#region -- Public properties --

		/// <summary>
		/// RotationCenter maps to the first field and CorrectionOffset to the second, so the wire
		/// order follows these two properties.
		/// </summary>
		public Int16Value RotationCenter
        {
			get{ return _PlummetRotationCenter; }
			set{ this._PlummetRotationCenter = value; }
		}

		public Int16Value CorrectionOffset
        {
			get{ return _CorrectedPlummetRotationCenter; }
			set{ this._CorrectedPlummetRotationCenter = value; }
		}

		#endregion -- Public properties --

		#region -- ValueRecord overrides --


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
				return "SetUserCorrectionOfPlummetRotationCenterVga";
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
				// The receiver reads rotation center first and corrected center second; changing
				// this order swaps them.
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
                
                // Set only once both reads succeed; if the second read throws, Kind ends up
                // Faulted.
                this.Kind = PacketKind.Loaded;
			}
			catch (Exception )
			{
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}

		#endregion -- ValueRecord overrides --
	}
}
