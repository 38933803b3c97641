using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.FileTransfer
{
	/// <summary>
	/// CopyFolder request, function 8 on interface 16. It copies a folder from one storage area and
	/// name to another; the two areas may differ.
	/// </summary>
	[Request()]
	internal class CopyFolder_Request : DeviceRequest<CopyFolder_Request>
	{
		#region Member Variables

		FileArea mFromFileArea;
		TStringA mFromFolderName;
		FileArea mToFileArea;
		TStringA mToFolderName;

		#endregion
		
		#region Public Member Variables

		/// <summary>
		/// Must equal CopyFolder_Response.Id (8).
		/// </summary>
		public new const byte Id = 8; // The function id

		#endregion
		
		#region Constructors
		
		public CopyFolder_Request()
		{
			// All four fields get defaults, areas None and names empty, so a default request
			// serializes without nulls.
			mFromFileArea = FileArea.None;
			mFromFolderName = new TStringA();
			mToFileArea = FileArea.None;
			mToFolderName = new TStringA();
		}
		
		/// <summary>
		/// The given strings are stored by reference, not copied.
		/// </summary>
		public CopyFolder_Request(FileArea fromFileArea, TStringA fromFolderName, FileArea toFileArea, TStringA toFolderName)
		{
			mFromFileArea = fromFileArea;
			mFromFolderName = fromFolderName;
			mToFileArea = toFileArea;
			mToFolderName = toFolderName;
		}
		
		#endregion

		#region Public Member Variable Accessors

		public FileArea FromFileArea
		{
			get
			{
				return (mFromFileArea);
			}
			set
			{
				mFromFileArea = value;
			}
		}

		public TStringA FromFolderName
		{
			get
			{
				return (mFromFolderName);
			}
			set
			{
				mFromFolderName = value;
			}
		}

		public FileArea ToFileArea
		{
			get
			{
				return (mToFileArea);
			}
			set
			{
				mToFileArea = value;
			}
		}

		public TStringA ToFolderName
		{
			get
			{
				return (mToFolderName);
			}
			set
			{
				mToFolderName = value;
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
				return (FileTransfer.CopyFolder_Request.Id);
			}
		}
		
		/// <summary>
		/// Get the name of this function
		/// </summary>
		public override string Func_Name
		{
			get
			{
				return ("CopyFolder");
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
			// The wire order is source area, source name, destination area, destination name.
			// Swapping any pair would reverse the copy on the device, so ParseBinaryStream must
			// read in exactly this order.
			try
			{
				// Serialize local variables FromFileArea, FromFolderName (string <TU32>), ToFileArea, ToFolderName (string <TU32>)
				CalrivoSerializeRoot.WriteEnum<FileArea>(mFromFileArea, writer);
				mFromFolderName.ToBinaryStream(writer );
				CalrivoSerializeRoot.WriteEnum<FileArea>(mToFileArea, writer);
				mToFolderName.ToBinaryStream(writer );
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
				// SimpleValueType: FileArea, string <TU32>, FileArea, string <TU32>, 
				mFromFileArea = (FileArea)CalrivoSerializeRoot.ReadEnum<FileArea>(reader);
				// Each name is read in full before the next enum, so the string encoding decides
				// where the destination area starts.
				Globals.UnPack(reader, out mFromFolderName);
				mToFileArea = (FileArea)CalrivoSerializeRoot.ReadEnum<FileArea>(reader);
				Globals.UnPack(reader, out mToFolderName);

				// End Locals
				Parsed = ParsedStatus.Complete;
			}
			catch (System.Exception)
			{
				// Fields read before a failure keep their new values, so a failed parse may leave
				// the source set and the destination unchanged.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		} // ParseBinaryStream

		#endregion
	}
}
