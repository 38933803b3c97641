using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.FileTransfer
{
	/// <summary>
	/// Response to MoveFolder, function 15. It carries no payload, so an empty body is a complete
	/// reply.
	/// </summary>
	[Response()]
	internal class MoveFolder_Response : DeviceResponse<MoveFolder_Response>
	{
		#region Member Variables: None

		#endregion
		
		#region Public Member Variables

		/// <summary>
		/// Must equal MoveFolder_Request.Id (15) so that the reply can be paired with its request.
		/// </summary>
		public new const byte Id = 15; // The function id

		#endregion
		
		#region Constructors
		
		public MoveFolder_Response()
		{
		}

		#endregion

		#region Member Functions

		/// <summary>
		/// Internal functions will not be serialized or transmitted.  Set to true only for internal functions.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{					
				return (false);
			}
		}

		/// <summary>
		/// Get the id for this function
		/// </summary>
		public override byte Func_Id
		{
			get
			{
				return (FileTransfer.MoveFolder_Response.Id);
			}
		}
		
		/// <summary>
		/// Get the name of this function
		/// </summary>
		public override string Func_Name
		{
			get
			{
				return ("MoveFolder");
			}
		}

		/// <summary>
		/// Get the parent interface id for this function.
		/// </summary>
		public override byte Func_InterfaceId
		{
			get
			{
				return (16);
			}
		}

		/// <summary>
		/// Get the default time out for this function.
		/// </summary>
		public override TU16 DefaultTimeOut
		{
			get
			{
				return ((TU16)(ushort)30);
			}
		} // DefaultTimeOut

		/// <summary>
		/// Writes the binary serialization of this object to the stream.
		/// </summary>
		/// <param name="writer">An open binary writer.</param>
		public override void ToBinaryStream(BinaryWriter writer)
		{	
		}


		/// <summary>
		///  This method parses the object's binary serialization.
		/// This method will modify this object and advance the stream pointer by the number of 
		/// bytes in this object.
		/// </summary>
		/// <param name="reader">An open binary reader positioned at the start of the serialization.</param>
		/// <param name="count">The expected number of bytes for this serialization (optional).</param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			// Nothing is read, so trailing bytes are left in the stream and the status is always
			// Complete.
			try
			{
				// End Locals
				Parsed = ParsedStatus.Complete;
			}
			catch (System.Exception)
			{
				// Mark the object Failed before rethrowing so a caller can tell the parse did not
				// finish.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		} // ParseBinaryStream

		#endregion
	}
}
