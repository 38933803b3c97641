using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.FileTransfer
{
	/// <summary>
	/// Response to ListFiles, function 18, carrying an array of file names.
	/// </summary>
	[Response()]
	internal class ListFiles_Response : DeviceResponse<ListFiles_Response>
	{
		#region Member Variables

		TArray<TStringA> mFiles;

		#endregion
		
		#region Public Member Variables

		public new const byte Id = 18; // The function id

		#endregion
		
		#region Constructors
		
		public ListFiles_Response()
		{
			// Starts as an empty array rather than null, so serializing a default response writes
			// an empty list.
			mFiles = new TArray<TStringA>();
		}
		
		public ListFiles_Response(TArray<TStringA> files)
		{
			mFiles = files;
		}
		
		#endregion

		#region Public Member Variable Accessors

		/// <summary>
		/// Every get and set converts between TArray and a plain array through the cast operators
		/// TArray defines.
		/// </summary>
		public TStringA[] Files
		{
			get
			{
				return ((TStringA[])mFiles);
			}
			set
			{
				mFiles = (TArray<TStringA>)value;
			}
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
				return (FileTransfer.ListFiles_Response.Id);
			}
		}
		
		/// <summary>
		/// Get the name of this function
		/// </summary>
		public override string Func_Name
		{
			get
			{
				return ("ListFiles");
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
			// The payload is only the array, laid out by TArray.
			try
			{
				// Serialize local variables Files (array of string <TU32>)
				mFiles.ToBinaryStream(writer );
			}
			catch (System.Exception)
			{
				throw;
			}
		} // ToBinaryStream


		/// <summary>
		///  This method parses the object's binary serialization.
		/// This method will modify this object and advance the stream pointer by the number of 
		/// bytes in this object.
		/// </summary>
		/// <param name="reader">An open binary reader positioned at the start of the serialization.</param>
		/// <param name="count">The expected number of bytes for this serialization (optional).</param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			// Replaces the array with a newly read one; an empty list on the wire gives an empty
			// array.
			try
			{
				// SimpleValueType: array of string <TStringA>, 
				Globals.UnPack(reader, out mFiles);

				// End Locals
				Parsed = ParsedStatus.Complete;
			}
			catch (System.Exception)
			{
				// Mark the object Failed before rethrowing so partial results are not mistaken for
				// a full listing.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		} // ParseBinaryStream

		#endregion
	}
}
