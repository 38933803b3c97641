////////////////////////////////////////////////////////////////////////////////
//  
//         Brimeto.Common.Diagnostics.SimCapabilityError_Response.cs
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
/// Response with no body, paired with SimCapabilityError_Request by name, interface 0x20 and Id 4.
/// It writes and reads zero bytes.
/// </summary>
[Brimeto.Types.Response]
internal class SimCapabilityError_Response : 
   Brimeto.Types.Devices.DeviceResponse<SimCapabilityError_Response> {

//--- Properties
 
[DefaultValue(false)]
public override bool IsInternal {
    get { return false; } }
public override byte Func_Id {
    get { return Id; } }
 
public override string Func_Name {
    get { return "SimCapabilityError"; } }
 
public override byte Func_InterfaceId {
    get { return 0x20; } }
 
public override Brimeto.Types.TU16 DefaultTimeOut {
    // Returns 0 as its default timeout, matching its request, while the other interface 0x20
    // messages return 2.
    get { return (Brimeto.Types.TU16)(ushort)0; } }
public const byte Id = (byte)4; 

//-- Constructors

public SimCapabilityError_Response(){}

//-- Serialization

public override void ToBinaryStream(BinaryWriter writer) {

}

//-- Deserialization

public override void ParseBinaryStream(BinaryReader reader, int count) {
try {

    // With no content to read, parsing sets Complete immediately whatever count says. The Failed
    // branch runs only if that assignment throws.
    Parsed = Brimeto.Types.ParsedStatus.Complete;
} catch(Exception) { 
  Parsed = Brimeto.Types.ParsedStatus.Failed;
   throw;
}} 

} // DeviceMessage

} // Namespace
