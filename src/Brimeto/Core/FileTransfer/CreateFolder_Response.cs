using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.FileTransfer
{
	/// <summary>
	/// Response to CreateFolder, function 14 on interface 16. It carries no payload, so an empty
	/// body on the wire counts as a successful reply.
	/// </summary>
	[Response()]
	internal class CreateFolder_Response : DeviceResponse<CreateFolder_Response>
	{
		#region Member Variables: None

		#endregion
		
		#region Public Member Variables

		/// <summary>
		/// Must match the id of the request it answers; `new` hides the base Id, so callers that
		/// reach this class through a base reference see the base value, not 14.
		/// </summary>
		public new const byte Id = 14; // The function id

		#endregion
		
		#region Constructors
		
		public CreateFolder_Response()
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
				return (FileTransfer.CreateFolder_Response.Id);
			}
		}
		
		/// <summary>
		/// Get the name of this function
		/// </summary>
		public override string Func_Name
		{
			get
			{
				return ("CreateFolder");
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
			// Nothing is read from the stream, so any bytes that follow are left unread and
			// parsing always reports Complete.
			try
			{
				// End Locals
				Parsed = ParsedStatus.Complete;
			}
			catch (System.Exception)
			{
				// Mark the object Failed before rethrowing so callers can tell a half-read reply
				// from a finished one.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		} // ParseBinaryStream

		#endregion
	}
}
