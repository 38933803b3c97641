using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.FileTransfer
{
	/// <summary>
	/// MoveFolder request, function 15 on interface 16, naming a source and a destination as a
	/// storage area plus a folder name each.
	/// </summary>
	[Request()]
	internal class MoveFolder_Request : DeviceRequest<MoveFolder_Request>
	{
		#region Member Variables

		FileArea mFromFileArea;
		TStringA mFromFolderName;
		FileArea mToFileArea;
		TStringA mToFolderName;

		#endregion
		
		#region Public Member Variables

		public new const byte Id = 15; // The function id

		#endregion
		
		#region Constructors
		
		public MoveFolder_Request()
		{
			// The parameterless constructor starts both areas at None and both names empty, so a
			// request built this way still has non-null names to serialize.
			mFromFileArea = FileArea.None;
			mFromFolderName = new TStringA();
			mToFileArea = FileArea.None;
			mToFolderName = new TStringA();
		}
		
		/// <summary>
		/// The given strings are stored as they are, not copied, so a later change through the
		/// caller's reference changes this request too.
		/// </summary>
		public MoveFolder_Request(FileArea fromFileArea, TStringA fromFolderName, FileArea toFileArea, TStringA toFolderName)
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
				return (FileTransfer.MoveFolder_Request.Id);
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

		#endregion
	}
}
