using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.FileTransfer
{
	/// <summary>
	/// ListFiles request, function 18 on interface 16. It asks for the files in one folder of a
	/// storage area.
	/// </summary>
	[Request()]
	internal class ListFiles_Request : DeviceRequest<ListFiles_Request>
	{
		#region Member Variables

		FileArea mFileArea;
		TStringA mFolderName;

		#endregion
		
		#region Public Member Variables

		/// <summary>
		/// Must equal ListFiles_Response.Id so that the reply can be paired with its request.
		/// </summary>
		public new const byte Id = 18; // The function id

		#endregion
		
		#region Constructors
		
		public ListFiles_Request()
		{
			// The defaults are area None and an empty name, so an untouched request still
			// serializes.
			mFileArea = FileArea.None;
			mFolderName = new TStringA();
		}
		
		public ListFiles_Request(FileArea fileArea, TStringA folderName)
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
				return (FileTransfer.ListFiles_Request.Id);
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
			// The layout is the area enum followed by the folder name string, in that order.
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

		#endregion
	}
}
