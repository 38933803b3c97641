using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.FileTransfer
{
	/// <summary>
	/// ListFolders request, function 17 on interface 16. It asks for the folders within a given
	/// folder of one storage area.
	/// </summary>
	[Request()]
	internal class ListFolders_Request : DeviceRequest<ListFolders_Request>
	{
		#region Member Variables

		FileArea mFileArea;
		TStringA mFolderName;

		#endregion
		
		#region Public Member Variables

		/// <summary>
		/// Must equal ListFolders_Response.Id; the reply carrying the folder names uses the same
		/// number.
		/// </summary>
		public new const byte Id = 17; // The function id

		#endregion
		
		#region Constructors
		
		public ListFolders_Request()
		{
			// The defaults are area None and an empty name, so an untouched request still
			// serializes.
			mFileArea = FileArea.None;
			mFolderName = new TStringA();
		}
		
		public ListFolders_Request(FileArea fileArea, TStringA folderName)
		{
			mFileArea = fileArea;
			mFolderName = folderName;
		}
		
		#endregion

		#region Public Member Variable Accessors

		public FileArea FileArea
		{
			get
			{
				return (mFileArea);
			}
			set
			{
				mFileArea = value;
			}
		}

		public TStringA FolderName
		{
			get
			{
				return (mFolderName);
			}
			set
			{
				mFolderName = value;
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
				return (FileTransfer.ListFolders_Request.Id);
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
			// The layout is the area enum followed by the name string, the same as DeleteFolder
			// and ListFiles. Parsing must keep this order.
			try
			{
				// Serialize local variables FileArea, FolderName (string <TU32>)
				CalrivoSerializeRoot.WriteEnum<FileArea>(mFileArea, writer);
				mFolderName.ToBinaryStream(writer );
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
			try
			{
				// SimpleValueType: FileArea, string <TU32>, 
				mFileArea = (FileArea)CalrivoSerializeRoot.ReadEnum<FileArea>(reader);
				// Replaces mFolderName with a newly read string; the reference set earlier through
				// the constructor or setter is dropped.
				Globals.UnPack(reader, out mFolderName);

				// End Locals
				Parsed = ParsedStatus.Complete;
			}
			catch (System.Exception)
			{
				// Fields read before a failure keep their new values; only Parsed shows that the
				// object is incomplete.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		} // ParseBinaryStream

		#endregion
	}
}
