////////////////////////////////////////////////////////////////////////////////
//  
//         Brimeto.Common.Diagnostics.GetSysInfo_Request.cs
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
/// Body-less request whose Func_Id of 3 under interface 0x20 matches GetSysInfo_Response. It
/// serializes to zero bytes.
/// </summary>
[Brimeto.Types.Request]
internal class GetSysInfo_Request : 
   Brimeto.Types.Devices.DeviceRequest<GetSysInfo_Request> {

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
    // Returns a TU16 timeout of 2, the same value as the GetAdValues and GetTemperatures requests.
    get { return (Brimeto.Types.TU16)(ushort)2; } }
public const byte Id = (byte)3; 

//-- Constructors

public GetSysInfo_Request(){}

//-- Serialization

public override void ToBinaryStream(BinaryWriter writer) {

}

//-- Deserialization

public override void ParseBinaryStream(BinaryReader reader, int count) {
try {

    // No fields exist to read, so parsing always ends in Complete unless setting Parsed throws.
    // The count argument is ignored.
    Parsed = Brimeto.Types.ParsedStatus.Complete;
} catch(Exception) { 
  Parsed = Brimeto.Types.ParsedStatus.Failed;
   throw;
}} 

} // DeviceMessage

} // Namespace
