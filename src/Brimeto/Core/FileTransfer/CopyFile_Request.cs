using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.FileTransfer
{
	/// <summary>
	/// CopyFile request, function 1 on interface 16. It copies a single file between storage areas,
	/// with source and destination given as area plus file name.
	/// </summary>
	[Request()]
	internal class CopyFile_Request : DeviceRequest<CopyFile_Request>
	{
		#region Member Variables

		FileArea mFromFileArea;
		TStringA mFromFileName;
		FileArea mToFileArea;
		TStringA mToFileName;

		#endregion
		
		#region Public Member Variables

		/// <summary>
		/// Must equal CopyFile_Response.Id (1).
		/// </summary>
		public new const byte Id = 1; // The function id

		#endregion
		
		#region Constructors
		
		public CopyFile_Request()
		{
			// The defaults are areas None and empty names, so no field is null after default
			// construction.
			mFromFileArea = FileArea.None;
			mFromFileName = new TStringA();
			mToFileArea = FileArea.None;
			mToFileName = new TStringA();
		}
		
		/// <summary>
		/// The given strings are stored by reference, not copied.
		/// </summary>
		public CopyFile_Request(FileArea fromFileArea, TStringA fromFileName, FileArea toFileArea, TStringA toFileName)
		{
			mFromFileArea = fromFileArea;
			mFromFileName = fromFileName;
			mToFileArea = toFileArea;
			mToFileName = toFileName;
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

		public TStringA FromFileName
		{
			get
			{
				return (mFromFileName);
			}
			set
			{
				mFromFileName = value;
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

		public TStringA ToFileName
		{
			get
			{
				return (mToFileName);
			}
			set
			{
				mToFileName = value;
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
				return (FileTransfer.CopyFile_Request.Id);
			}
		}
		
		/// <summary>
		/// Get the name of this function
		/// </summary>
		public override string Func_Name
		{
			get
			{
				return ("CopyFile");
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
		///  This method parses the object's binary serialization.
		/// This method will modify this object and advance the stream pointer by the number of 
		/// bytes in this object.
		/// </summary>
		/// <param name="reader">An open binary reader positioned at the start of the serialization.</param>
		/// <param name="count">The expected number of bytes for this serialization (optional).</param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			// The order read is source area, source name, destination area, destination name. Any
			// writer of this message must emit the same order or the source and destination get
			// swapped.
			try
			{
				// SimpleValueType: FileArea, string <TU32>, FileArea, string <TU32>, 
				mFromFileArea = (FileArea)CalrivoSerializeRoot.ReadEnum<FileArea>(reader);
				Globals.UnPack(reader, out mFromFileName);
				mToFileArea = (FileArea)CalrivoSerializeRoot.ReadEnum<FileArea>(reader);
				Globals.UnPack(reader, out mToFileName);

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
