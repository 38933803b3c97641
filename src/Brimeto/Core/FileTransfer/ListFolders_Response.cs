using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.FileTransfer
{
	/// <summary>
	/// Response to ListFolders, function 17, carrying an array of folder names.
	/// </summary>
	[Response()]
	internal class ListFolders_Response : DeviceResponse<ListFolders_Response>
	{
		#region Member Variables

		TArray<TStringA> mFolders;

		#endregion
		
		#region Public Member Variables

		public new const byte Id = 17; // The function id

		#endregion
		
		#region Constructors
		
		public ListFolders_Response()
		{
			// Starts as an empty array rather than null, so serializing a default response writes
			// an empty list.
			mFolders = new TArray<TStringA>();
		}
		
		public ListFolders_Response(TArray<TStringA> folders)
		{
			mFolders = folders;
		}
		
		#endregion

		#region Public Member Variable Accessors

		/// <summary>
		/// Every get and set converts between TArray and a plain array through the cast operators
		/// TArray defines.
		/// </summary>
		public TStringA[] Folders
		{
			get
			{
				return ((TStringA[])mFolders);
			}
			set
			{
				mFolders = (TArray<TStringA>)value;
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
				return (FileTransfer.ListFolders_Response.Id);
			}
		}
		
		/// <summary>
		/// Get the name of this function
		/// </summary>
		public override string Func_Name
		{
			get
			{
				return ("ListFolders");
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
			// The whole payload is the array, written by TArray itself, so any count prefix and
			// element layout come from that type.
			try
			{
				// Serialize local variables Folders (array of string <TU32>)
				mFolders.ToBinaryStream(writer );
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
			// The array is replaced with a newly read one; an empty list on the wire gives an
			// empty array, not the previous contents.
			try
			{
				// SimpleValueType: array of string <TStringA>, 
				Globals.UnPack(reader, out mFolders);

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
