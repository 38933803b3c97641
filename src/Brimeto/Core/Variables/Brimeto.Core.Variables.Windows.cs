namespace Brimeto.Core.Variables
{
	using Brimeto.Types.Devices;
	using Brimeto.Types;
	using System;
	using System.IO;
	using Brimeto.Xnp.Common.Models;
	using System.ComponentModel;
	
	#region TVariable
	/// <summary>
	/// A value stored on the device, addressed by interface id and variable id and holding its
	/// content as a blob. TypeId 35 identifies it on the wire.
	/// </summary>
	[Data()]
	internal class TVariable : DeviceValueType
	{
		#region Atributes
		private TU8 _InterfaceId;
		private TU16 _Id;
		private TBlob _Data;
		#endregion
		
		#region Constant Members
		public const ushort TypeId = 35 ;		
		#endregion	
		
		public TVariable()
		{
			_InterfaceId = new TU8();
			_Id = new TU16();
			_Data = new TBlob();
		}
		
		public TVariable(TU8 interfaceId,TU16 id,TBlob data)
		{
			_InterfaceId = interfaceId;
			_Id = id;
			_Data = data;
		}
		
		
		public TU8 InterfaceId{
			get{
				return _InterfaceId;
			}
			set{
				_InterfaceId = value;
			}
		}
		public TU16 Id{
			get{
				return _Id;
			}
			set{
				_Id = value;
			}
		}
		public TBlob Data{
			get{
				return _Data;
			}
			set{
				_Data = value;
			}
		}
		
		
		/// <summary>
		///  TypeId, one should use normally Pep identifier 
		/// </summary>
		public override ushort Type_Id {
			get {
				return TypeId;
			}
		}
		
		/// <summary>
		/// Every instance hashes to 0. This stays consistent with the value-based Equals below even
		/// when a field is changed after the object was put in a hash set.
		/// </summary>
		public override int GetHashCode()
		{
		    return 0;
		}
		
		/// <summary>
		/// Two TVariable objects are equal when interface id, id and data are all equal. An object
		/// of any other exact type, including a subclass, is compared by base.Equals instead.
		/// </summary>
		public override bool Equals(object obj)
		{
		    // 1. Reference and type equality
		    if (ReferenceEquals(obj, null))
		        return false;
		
		    // This compares exact runtime types, so a derived instance never takes the value
		    // comparison path.
		    if (obj.GetType() != typeof(TVariable))
		        return base.Equals(obj);
		
		    // 2. Value equality
		    var x = (TVariable)obj;
		
		    
		    if (!_InterfaceId.Equals(x._InterfaceId))
		    	return false;
		
		    if (!_Id.Equals(x._Id))
		    	return false;
		
		    if (!_Data.Equals(x._Data))
		    	return false;
		
		
		    return true;
		}
		
		public static bool operator ==(TVariable a, TVariable b)
		{
		    // 1. Reference equality
		    if (ReferenceEquals(a, b))
		        return true;
		
		    // 2. null checks since following lines will throw a NullReferenceException
		    if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
		        return false;
		
		    // 3. Equality check since we are sure both a and b are valid objects
		    return a.Equals(b);
		}
		
		public static bool operator !=(TVariable a, TVariable b)
		{
		    return !(a == b);
		}
	}	
	#endregion
	
	#region TVariableInfo
	/// <summary>
	/// Metadata kept with a stored variable: its category, when it was stored, and a checksum.
	/// TypeId 36 identifies it on the wire.
	/// </summary>
	[Data()]
	internal class TVariableInfo : DeviceValueType
	{
		#region Atributes
		private TU16 _Category;
		private Brimeto.Core.CommonTypes.TSyncTime _StorageTime;
		private TU32 _CheckSum;
		#endregion
		
		#region Constant Members
		public const ushort TypeId = 36 ;		
		#endregion	
		
		public TVariableInfo()
		{
			_Category = new TU16();
			_StorageTime = new Brimeto.Core.CommonTypes.TSyncTime();
			// The checksum starts at 0 in a newly built info.
			_CheckSum = new TU32(0u);
		}
		
		public TVariableInfo(TU16 category,Brimeto.Core.CommonTypes.TSyncTime storageTime,TU32 checkSum)
		{
			_Category = category;
			_StorageTime = storageTime;
			_CheckSum = checkSum;
		}
		
		
		public TU16 Category{
			get{
				return _Category;
			}
			set{
				_Category = value;
			}
		}
		public Brimeto.Core.CommonTypes.TSyncTime StorageTime{
			get{
				return _StorageTime;
			}
			set{
				_StorageTime = value;
			}
		}
		public TU32 CheckSum{
			get{
				return _CheckSum;
			}
			set{
				_CheckSum = value;
			}
		}
		
		
		/// <summary>
		///  TypeId, one should use normally Pep identifier 
		/// </summary>
		public override ushort Type_Id {
			get {
				return TypeId;
			}
		}
		
		/// <summary>
		/// Every instance hashes to 0 so that hashing stays consistent with the value-based Equals
		/// while the fields remain settable.
		/// </summary>
		public override int GetHashCode()
		{
		    return 0;
		}
		
		/// <summary>
		/// Two infos are equal when category, storage time and checksum are all equal. Any other
		/// exact type goes to base.Equals.
		/// </summary>
		public override bool Equals(object obj)
		{
		    // 1. Reference and type equality
		    if (ReferenceEquals(obj, null))
		        return false;
		
		    if (obj.GetType() != typeof(TVariableInfo))
		        return base.Equals(obj);
		
		    // 2. Value equality
		    var x = (TVariableInfo)obj;
		
		    
		    if (!_Category.Equals(x._Category))
		    	return false;
		
		    if (!_StorageTime.Equals(x._StorageTime))
		    	return false;
		
		    if (!_CheckSum.Equals(x._CheckSum))
		    	return false;
		
		
		    return true;
		}
		
		public static bool operator ==(TVariableInfo a, TVariableInfo b)
		{
		    // 1. Reference equality
		    if (ReferenceEquals(a, b))
		        return true;
		
		    // 2. null checks since following lines will throw a NullReferenceException
		    if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
		        return false;
		
		    // 3. Equality check since we are sure both a and b are valid objects
		    return a.Equals(b);
		}
		
		public static bool operator !=(TVariableInfo a, TVariableInfo b)
		{
		    return !(a == b);
		}
	}	
	#endregion
	
	#region TVariableHolder
	/// <summary>
	/// Pairs a variable with its metadata. On the wire the info comes first, then the variable.
	/// </summary>
	[Data()]
	internal class TVariableHolder : DeviceValueType
	{
		#region Atributes
		private TVariableInfo _VarInfo;
		private TVariable _Var;
		#endregion
		
		#region Constant Members
		public const ushort TypeId = 37 ;		
		#endregion	
		
		public TVariableHolder()
		{
			_VarInfo = new TVariableInfo();
			_Var = new TVariable();
		}
		
		public TVariableHolder(TVariableInfo varInfo,TVariable var)
		{
			_VarInfo = varInfo;
			_Var = var;
		}
		
		
		public TVariableInfo VarInfo{
			get{
				return _VarInfo;
			}
			set{
				_VarInfo = value;
			}
		}
		public TVariable Var{
			get{
				return _Var;
			}
			set{
				_Var = value;
			}
		}
		
		
		/// <summary>
		///  TypeId, one should use normally Pep identifier 
		/// </summary>
		public override ushort Type_Id {
			get {
				return TypeId;
			}
		}
		
		/// <summary>
		/// Every instance hashes to 0, which keeps hashing consistent with the field-by-field
		/// Equals.
		/// </summary>
		public override int GetHashCode()
		{
		    return 0;
		}
		
		/// <summary>
		/// Two holders are equal when both the info and the variable compare equal by value. This
		/// calls the nested Equals, so a null VarInfo or Var on this side throws.
		/// </summary>
		public override bool Equals(object obj)
		{
		    // 1. Reference and type equality
		    if (ReferenceEquals(obj, null))
		        return false;
		
		    if (obj.GetType() != typeof(TVariableHolder))
		        return base.Equals(obj);
		
		    // 2. Value equality
		    var x = (TVariableHolder)obj;
		
		    
		    if (!_VarInfo.Equals(x._VarInfo))
		    	return false;
		
		    if (!_Var.Equals(x._Var))
		    	return false;
		
		
		    return true;
		}
		
		public static bool operator ==(TVariableHolder a, TVariableHolder b)
		{
		    // 1. Reference equality
		    if (ReferenceEquals(a, b))
		        return true;
		
		    // 2. null checks since following lines will throw a NullReferenceException
		    if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
		        return false;
		
		    // 3. Equality check since we are sure both a and b are valid objects
		    return a.Equals(b);
		}
		
		public static bool operator !=(TVariableHolder a, TVariableHolder b)
		{
		    return !(a == b);
		}
		
		
		/// <summary>
		/// VarInfo is written before Var, and ParseBinaryStream reads them back in the same order,
		/// so the two methods must change together or every holder on the wire will be misread.
		/// </summary>
		public override void ToBinaryStream (BinaryWriter writer)
		{
			try {
				_VarInfo.ToBinaryStream(writer);
				_Var.ToBinaryStream(writer);
			}
			catch (Exception) {
				throw;
			}
		}
		
		/// <summary>
		/// Reads the info part first, then the variable, matching the order in ToBinaryStream; the
		/// count argument is not used here.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader , int count)
		{
			try {
				
				// Get _VarInfo
				Globals.UnPack<TVariableInfo>( reader, out _VarInfo);
				
				
				// Get _Var
				Globals.UnPack<TVariable>( reader, out _Var);
				
				// Parsed is marked Complete only after both parts have been unpacked, so a partly
				// read holder is never reported as complete.
				Parsed = ParsedStatus.Complete;
			} catch (Exception) {
				// On any failure the holder is marked Failed and the original exception is passed
				// on to the caller unchanged.
				Parsed = ParsedStatus.Failed;
			
				throw;
			}
		}
	}	
	#endregion
	
	#region PtVarCommit_Request
	/// <summary>
	/// Sends a list of variables to the device to commit. It shares Id 230 and interface 25 with
	/// PtVarCommit_Response, so the two must keep matching values.
	/// </summary>
	[Request()]
	internal class PtVarCommit_Request : DeviceRequest<PtVarCommit_Request>
	{
		#region Attributes
		private TArray<TVariable> _VariableList;
		#endregion
		
		#region Constant Members	
		public const byte Id = 230 ;			
		#endregion
	
		public PtVarCommit_Request()
		{
			_VariableList = new TArray<TVariable>();
		}
		
		public PtVarCommit_Request(TArray<TVariable> variableList)
		{
			_VariableList = variableList;
		}
		
		/// <summary>
		/// The property exposes a plain array while the field is a TArray. Both directions go
		/// through the conversion between TArray&lt;TVariable&gt; and TVariable[].
		/// </summary>
		public TVariable[] VariableList{
			get
			{
				return _VariableList;
			}
			set
			{
				_VariableList = value;
			}
		}
		
	
		/// <summary>
		///  default is false, internal commands can't be called through the IDriver interface
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal {
			get {
				return false;
			}
		}
		
		/// <summary>
		///  Func.Id its same numeric value as request/response.Id 
		/// </summary>
		public override byte Func_Id {
			get {
				return Id;
			}
		}
		
		public override string Func_Name {
			get {
				return "PtVarCommit";
			}
		}
		
		/// <summary>
		/// Every message in this file uses interface id 25. Requests and responses must agree on it
		/// for them to be paired.
		/// </summary>
		public override byte Func_InterfaceId {
			get {
				return 25;
			}
		}
		
		/// <summary>
		/// If not implemented the IDriver interface will set it using same value as ContentParser.DefaultTimeOut
		/// </summary>
		public override TU16 DefaultTimeOut {
			get {
				return 2;
			}
		}
		

		
		public override void ToBinaryStream (System.IO.BinaryWriter writer)
		{
			
			try {
				_VariableList.ToBinaryStream(writer);
				
			} catch (Exception) {
				throw;
			}
		}
		
		/// <summary>
		/// The variable list is unpacked from the stream as a single TArray; count is not used.
		/// </summary>
		public override void ParseBinaryStream( System.IO.BinaryReader reader, int count )
		{			
			
			try {
				
				// Get _VariableList
				Globals.UnPack<TArray<TVariable>>( reader, out _VariableList);
				
				Parsed = ParsedStatus.Complete;
			} catch (Exception) {
				Parsed = ParsedStatus.Failed;
			
				throw;
			}
			
		}
	}	
	#endregion
		
	#region PtVarCommit_Response
	/// <summary>
	/// Acknowledges a PtVarCommit request. It carries no payload, so writing emits nothing and
	/// parsing consumes nothing.
	/// </summary>
	[Response()]
	internal class PtVarCommit_Response : DeviceResponse<PtVarCommit_Response>
	{
		#region Attributes
		#endregion
		
		#region Constant Members	
		public const byte Id = 230 ;			
		#endregion
	
		public PtVarCommit_Response()
		{
		}
		

		/// <summary>
		///  default is false, internal commands can't be called trough the IDriver interface
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal {
			get {
				return false;
			}
		}
		
		/// <summary>
		///  Func.Id its same numeric value as request/response.Id 
		/// </summary>
		public override byte Func_Id {
			get {
				return Id;
			}
		}
		
		public override string Func_Name {
			get {
				return "PtVarCommit";
			}
		}
		
		public override byte Func_InterfaceId {
			get {
				return 25;
			}
		}
		
		/// <summary>
		/// If not implemented the IDriver interface will set it using same vale as ContentParser.DefaultTimeOut
		/// </summary>
		public override TU16 DefaultTimeOut {
			get {
				return 2;
			}
		}
		

		
		public override void ToBinaryStream (System.IO.BinaryWriter writer)
		{
			
		}
		
		/// <summary>
		/// With no fields to read, parsing always ends Complete and leaves the reader where it was.
		/// </summary>
		public override void ParseBinaryStream( System.IO.BinaryReader reader, int count )
		{			
			
			try {
				Parsed = ParsedStatus.Complete;
			} catch (Exception) {
				Parsed = ParsedStatus.Failed;
			
				throw;
			}
			
		}
	}		
	#endregion
	
	#region TVarCommit_Request
	/// <summary>
	/// Same payload as PtVarCommit but under function id 231. The request and the response must
	/// keep the same id.
	/// </summary>
	[Request()]
	internal class TVarCommit_Request : DeviceRequest<TVarCommit_Request>
	{
		#region Attributes
		private TArray<TVariable> _VariableList;
		#endregion
		
		#region Constant Members	
		public const byte Id = 231 ;			
		#endregion
	
		public TVarCommit_Request()
		{
			_VariableList = new TArray<TVariable>();
		}
		
		public TVarCommit_Request(TArray<TVariable> variableList)
		{
			_VariableList = variableList;
		}
		
		public TVariable[] VariableList{
			get
			{
				return _VariableList;
			}
			set
			{
				_VariableList = value;
			}
		}
		
	
		/// <summary>
		///  default is false, internal commands can't be called through the IDriver interface
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal {
			get {
				return false;
			}
		}
		
		/// <summary>
		///  Func.Id its same numeric value as request/response.Id 
		/// </summary>
		public override byte Func_Id {
			get {
				return Id;
			}
		}
		
		public override string Func_Name {
			get {
				return "TVarCommit";
			}
		}
		
		public override byte Func_InterfaceId {
			get {
				return 25;
			}
		}
		
		/// <summary>
		/// If not implemented the IDriver interface will set it using same value as ContentParser.DefaultTimeOut
		/// </summary>
		public override TU16 DefaultTimeOut {
			get {
				return 2;
			}
		}
		

		
		public override void ToBinaryStream (System.IO.BinaryWriter writer)
		{
			
			try {
				_VariableList.ToBinaryStream(writer);
				
			} catch (Exception) {
				throw;
			}
		}
		
		public override void ParseBinaryStream( System.IO.BinaryReader reader, int count )
		{			
			
			try {
				
				// Get _VariableList
				Globals.UnPack<TArray<TVariable>>( reader, out _VariableList);
				
				Parsed = ParsedStatus.Complete;
			} catch (Exception) {
				Parsed = ParsedStatus.Failed;
			
				throw;
			}
			
		}
	}	
	#endregion
		
	#region TVarCommit_Response
	/// <summary>
	/// Acknowledges a TVarCommit request. Its body is empty, as in PtVarCommit_Response.
	/// </summary>
	[Response()]
	internal class TVarCommit_Response : DeviceResponse<TVarCommit_Response>
	{
		#region Attributes
		#endregion
		
		#region Constant Members	
		public const byte Id = 231 ;			
		#endregion
	
		public TVarCommit_Response()
		{
		}
		

		/// <summary>
		///  default is false, internal commands can't be called trough the IDriver interface
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal {
			get {
				return false;
			}
		}
		
		/// <summary>
		///  Func.Id its same numeric value as request/response.Id 
		/// </summary>
		public override byte Func_Id {
			get {
				return Id;
			}
		}
		
		public override string Func_Name {
			get {
				return "TVarCommit";
			}
		}
		
		public override byte Func_InterfaceId {
			get {
				return 25;
			}
		}
		
		/// <summary>
		/// If not implemented the IDriver interface will set it using same vale as ContentParser.DefaultTimeOut
		/// </summary>
		public override TU16 DefaultTimeOut {
			get {
				return 2;
			}
		}
		

		
		public override void ToBinaryStream (System.IO.BinaryWriter writer)
		{
			
		}
		
		public override void ParseBinaryStream( System.IO.BinaryReader reader, int count )
		{			
			
			try {
				Parsed = ParsedStatus.Complete;
			} catch (Exception) {
				Parsed = ParsedStatus.Failed;
			
				throw;
			}
			
		}
	}		
	#endregion
	
	#region PVarGetIdList_Request
	/// <summary>
	/// Asks for the ids of the stored variables in one category. The wire body is just the 16-bit
	/// category.
	/// </summary>
	[Request()]
	internal class PVarGetIdList_Request : DeviceRequest<PVarGetIdList_Request>
	{
		#region Attributes
		private TU16 _Category;
		#endregion
		
		#region Constant Members	
		public const byte Id = 233 ;			
		#endregion
	
		public PVarGetIdList_Request()
		{
			_Category = new TU16();
		}
		
		public PVarGetIdList_Request(TU16 category)
		{
			_Category = category;
		}
		
		public TU16 Category{
			get
			{
				return _Category;
			}
			set
			{
				_Category = value;
			}
		}
		
	
		/// <summary>
		///  default is false, internal commands can't be called through the IDriver interface
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal {
			get {
				return false;
			}
		}
		
		/// <summary>
		///  Func.Id its same numeric value as request/response.Id 
		/// </summary>
		public override byte Func_Id {
			get {
				return Id;
			}
		}
		
		public override string Func_Name {
			get {
				return "PVarGetIdList";
			}
		}
		
		public override byte Func_InterfaceId {
			get {
				return 25;
			}
		}
		
		/// <summary>
		/// If not implemented the IDriver interface will set it using same value as ContentParser.DefaultTimeOut
		/// </summary>
		public override TU16 DefaultTimeOut {
			get {
				return 2;
			}
		}
		

		
		public override void ToBinaryStream (System.IO.BinaryWriter writer)
		{
			
			try {
				_Category.ToBinaryStream(writer);
				
			} catch (Exception) {
				throw;
			}
		}
		
		public override void ParseBinaryStream( System.IO.BinaryReader reader, int count )
		{			
			
			try {
				
				// Get _Category
				Globals.UnPack<TU16>( reader, out _Category);
				
				Parsed = ParsedStatus.Complete;
			} catch (Exception) {
				Parsed = ParsedStatus.Failed;
			
				throw;
			}
			
		}
	}	
	#endregion
		
	#region PVarGetIdList_Response
	/// <summary>
	/// Answers PVarGetIdList with the matching variable ids as one TArray of 16-bit values. An
	/// empty array is a valid answer.
	/// </summary>
	[Response()]
	internal class PVarGetIdList_Response : DeviceResponse<PVarGetIdList_Response>
	{
		#region Attributes
		private TArray<TU16> _VariableIds;
		#endregion
		
		#region Constant Members	
		public const byte Id = 233 ;			
		#endregion
	
		public PVarGetIdList_Response()
		{
			_VariableIds = new TArray<TU16>();
		}
		
		public PVarGetIdList_Response(TArray<TU16> variableIds)
		{
			_VariableIds = variableIds;
		}
		
		/// <summary>
		/// The property exposes a TU16 array and converts to and from the TArray field on each
		/// access.
		/// </summary>
		public TU16[] VariableIds{
			get
			{
				return _VariableIds;
			}
			set
			{
				_VariableIds = value;
			}
		}
		

		/// <summary>
		///  default is false, internal commands can't be called trough the IDriver interface
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal {
			get {
				return false;
			}
		}
		
		/// <summary>
		///  Func.Id its same numeric value as request/response.Id 
		/// </summary>
		public override byte Func_Id {
			get {
				return Id;
			}
		}
		
		public override string Func_Name {
			get {
				return "PVarGetIdList";
			}
		}
		
		public override byte Func_InterfaceId {
			get {
				return 25;
			}
		}
		
		/// <summary>
		/// If not implemented the IDriver interface will set it using same vale as ContentParser.DefaultTimeOut
		/// </summary>
		public override TU16 DefaultTimeOut {
			get {
				return 2;
			}
		}
		

		
		public override void ToBinaryStream (System.IO.BinaryWriter writer)
		{
			
			try {
				_VariableIds.ToBinaryStream(writer);
				
			} catch (Exception) {
				throw;
			}
		}
		
		public override void ParseBinaryStream( System.IO.BinaryReader reader, int count )
		{			
			
			try {
				
				// Get _VariableIds
				Globals.UnPack<TArray<TU16>>( reader, out _VariableIds);
				
				Parsed = ParsedStatus.Complete;
			} catch (Exception) {
				Parsed = ParsedStatus.Failed;
			
				throw;
			}
			
		}
	}		
	#endregion
	
	#region PVarGet_Request
	/// <summary>
	/// Asks for one stored variable by its 16-bit id. The reply is PVarGet_Response, which has the
	/// same Id 234.
	/// </summary>
	[Request()]
	internal class PVarGet_Request : DeviceRequest<PVarGet_Request>
	{
		#region Attributes
		private TU16 _VariableId;
		#endregion
		
		#region Constant Members	
		public const byte Id = 234 ;			
		#endregion
	
		public PVarGet_Request()
		{
			_VariableId = new TU16();
		}
		
		public PVarGet_Request(TU16 variableId)
		{
			_VariableId = variableId;
		}
		
		public TU16 VariableId{
			get
			{
				return _VariableId;
			}
			set
			{
				_VariableId = value;
			}
		}
		
	
		/// <summary>
		///  default is false, internal commands can't be called through the IDriver interface
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal {
			get {
				return false;
			}
		}
		
		/// <summary>
		///  Func.Id its same numeric value as request/response.Id 
		/// </summary>
		public override byte Func_Id {
			get {
				return Id;
			}
		}
		
		public override string Func_Name {
			get {
				return "PVarGet";
			}
		}
		
		public override byte Func_InterfaceId {
			get {
				return 25;
			}
		}
		
		/// <summary>
		/// If not implemented the IDriver interface will set it using same value as ContentParser.DefaultTimeOut
		/// </summary>
		public override TU16 DefaultTimeOut {
			get {
				return 2;
			}
		}
		

		
		public override void ToBinaryStream (System.IO.BinaryWriter writer)
		{
			
			try {
				_VariableId.ToBinaryStream(writer);
				
			} catch (Exception) {
				throw;
			}
		}
		
		public override void ParseBinaryStream( System.IO.BinaryReader reader, int count )
		{			
			
			try {
				
				// Get _VariableId
				Globals.UnPack<TU16>( reader, out _VariableId);
				
				Parsed = ParsedStatus.Complete;
			} catch (Exception) {
				Parsed = ParsedStatus.Failed;
			
				throw;
			}
			
		}
	}	
	#endregion
		
	#region PVarGet_Response
	/// <summary>
	/// Reply to PVarGet. It carries the store time, the category and the variable itself.
	/// </summary>
	[Response()]
	internal class PVarGet_Response : DeviceResponse<PVarGet_Response>
	{
		#region Attributes
		private Brimeto.Core.CommonTypes.TSyncTime _StoreTime;
		private TU16 _Category;
		private TVariable _Variable;
		#endregion
		
		#region Constant Members	
		public const byte Id = 234 ;			
		#endregion
	
		public PVarGet_Response()
		{
			_StoreTime = new Brimeto.Core.CommonTypes.TSyncTime();
			_Category = new TU16();
			_Variable = new TVariable();
		}
		
		public PVarGet_Response(Brimeto.Core.CommonTypes.TSyncTime storeTime,TU16 category,TVariable variable)
		{
			_StoreTime = storeTime;
			_Category = category;
			_Variable = variable;
		}
		
		public Brimeto.Core.CommonTypes.TSyncTime StoreTime{
			get
			{
				return _StoreTime;
			}
			set
			{
				_StoreTime = value;
			}
		}
		
		public TU16 Category{
			get
			{
				return _Category;
			}
			set
			{
				_Category = value;
			}
		}
		
		public TVariable Variable{
			get
			{
				return _Variable;
			}
			set
			{
				_Variable = value;
			}
		}

		/// <summary>
		///  default is false, internal commands can't be called through the IDriver interface
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal {
			get {
				return false;
			}
		}
		
		/// <summary>
		///  Func.Id its same numeric value as request/response.Id 
		/// </summary>
		public override byte Func_Id {
			get {
				return Id;
			}
		}
		
		public override string Func_Name {
			get {
				return "PVarGet";
			}
		}
		
		public override byte Func_InterfaceId {
			get {
				return 25;
			}
		}
		
		/// <summary>
		/// If not implemented the IDriver interface will set it using same value as ContentParser.DefaultTimeOut
		/// </summary>
		public override TU16 DefaultTimeOut {
			get {
				return 2;
			}
		}
		
	}
	#endregion
	
	#region PVarClear_Request
	/// <summary>
	/// Asks the device to clear the variables whose ids are listed. The body is one TArray of
	/// 16-bit ids.
	/// </summary>
	[Request()]
	internal class PVarClear_Request : DeviceRequest<PVarClear_Request>
	{
		#region Attributes
		private TArray<TU16> _VariableIdList;
		#endregion
		
		#region Constant Members	
		public const byte Id = 235 ;			
		#endregion
	
		public PVarClear_Request()
		{
			_VariableIdList = new TArray<TU16>();
		}
		
		public PVarClear_Request(TArray<TU16> variableIdList)
		{
			_VariableIdList = variableIdList;
		}
		
		/// <summary>
		/// The property converts between the TArray field and a plain TU16 array.
		/// </summary>
		public TU16[] VariableIdList{
			get
			{
				return _VariableIdList;
			}
			set
			{
				_VariableIdList = value;
			}
		}
		
	
		/// <summary>
		///  default is false, internal commands can't be called through the IDriver interface
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal {
			get {
				return false;
			}
		}
		
		/// <summary>
		///  Func.Id its same numeric value as request/response.Id 
		/// </summary>
		public override byte Func_Id {
			get {
				return Id;
			}
		}
		
		public override string Func_Name {
			get {
				return "PVarClear";
			}
		}
		
		public override byte Func_InterfaceId {
			get {
				return 25;
			}
		}
		
		/// <summary>
		/// If not implemented the IDriver interface will set it using same value as ContentParser.DefaultTimeOut
		/// </summary>
		public override TU16 DefaultTimeOut {
			get {
				return 2;
			}
		}
		

		
		public override void ToBinaryStream (System.IO.BinaryWriter writer)
		{
			
			try {
				_VariableIdList.ToBinaryStream(writer);
				
			} catch (Exception) {
				throw;
			}
		}
		
		/// <summary>
		/// The id list is unpacked as a single TArray, and Parsed is set to Complete only if that
		/// succeeds.
		/// </summary>
		public override void ParseBinaryStream( System.IO.BinaryReader reader, int count )
		{			
			
			try {
				
				// Get _VariableIdList
				Globals.UnPack<TArray<TU16>>( reader, out _VariableIdList);
				
				Parsed = ParsedStatus.Complete;
			} catch (Exception) {
				Parsed = ParsedStatus.Failed;
			
				throw;
			}
			
		}
	}	
	#endregion
	

}
