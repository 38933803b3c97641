////////////////////////////////////////////////////////////////////////////////
//  
//         Brimeto.Common.Diagnostics.GetSysInfo_Response.cs
//         Generated on: Fri-4/7/2006 09:45:37 
//  
//         Project: eCDU    
//  
//         This is a generated program, Modify only as necessary.  
//  
//         Supports serializing and deserializing its content.
//  
////////////////////////////////////////////////////////////////////////////////  
using System;
using System.IO;
using Brimeto.Types;
using System.ComponentModel;

namespace Brimeto.Core.CommonDiagnostics {
/// <summary>
/// Carries one TU32, productOsBuild, as its entire body. It uses the same name, interface 0x20 and
/// Id 3 as GetSysInfo_Request.
/// </summary>
[Brimeto.Types.Response]
internal class GetSysInfo_Response : 
   Brimeto.Types.Devices.DeviceResponse<GetSysInfo_Response> {

//-- Property Support

public Brimeto.Types.TU32 ProductOsBuild {
    get { return productOsBuild; }
    set { productOsBuild = value; } }
 
//-- Local Data

private Brimeto.Types.TU32 productOsBuild;

//--- Properties
 
[DefaultValue(false)]
public override bool IsInternal {
    get { return false; } }
public override byte Func_Id {
    get { return Id; } }
 
public override string Func_Name {
    get { return "GetSysInfo"; } }
 
public override byte Func_InterfaceId {
    get { return 0x20; } }
 
public override Brimeto.Types.TU16 DefaultTimeOut {
    get { return (Brimeto.Types.TU16)(ushort)2; } }
public const byte Id = (byte)3; 

//-- Constructors

public GetSysInfo_Response(){
   // A fresh TU32 ensures ToBinaryStream has an object to write on a default-constructed response.
   this.productOsBuild = new Brimeto.Types.TU32();
}

/// <summary>
/// Stores the caller's TU32 as given. A null value would make ToBinaryStream throw.
/// </summary>
public GetSysInfo_Response(Brimeto.Types.TU32 productOsBuild){
   this.productOsBuild = productOsBuild;
}

//-- Serialization

public override void ToBinaryStream(BinaryWriter writer) {
try {

  // The body is the single TU32, so its written form is the whole message content.
  productOsBuild.ToBinaryStream(writer);
    return;

} catch (Exception) {
   throw;
} }


//-- Deserialization

public override void ParseBinaryStream(BinaryReader reader, int count) {
try {

  // Reads back the one TU32 in the same position it is written. The count argument is not checked
  // against what was consumed.
  Brimeto.Types.Globals.UnPack(reader, out this.productOsBuild);
    // Complete only after the read succeeds. Otherwise Parsed is set to Failed and the exception
    // propagates.
    Parsed = Brimeto.Types.ParsedStatus.Complete;
} catch(Exception) { 
  Parsed = Brimeto.Types.ParsedStatus.Failed;
   throw;
}} 

} // DeviceMessage

} // Namespace
