////////////////////////////////////////////////////////////////////////////////
//  
//         Brimeto.Common.Diagnostics.SimCapabilityError_Request.cs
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
/// Request whose only body field is a TU16 capability id. It sits under interface 0x20 with Func_Id
/// 4, like SimCapabilityError_Response.
/// </summary>
[Brimeto.Types.Request]
internal class SimCapabilityError_Request : 
   Brimeto.Types.Devices.DeviceRequest<SimCapabilityError_Request> {

//-- Property Support

public Brimeto.Types.TU16 CapabilityId {
    get { return capabilityId; }
    set { capabilityId = value; } }
 
//-- Local Data

private Brimeto.Types.TU16 capabilityId;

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
    // Unlike the other interface 0x20 requests, which return 2, the default timeout here is 0.
    get { return (Brimeto.Types.TU16)(ushort)0; } }
public const byte Id = (byte)4; 

//-- Constructors

public SimCapabilityError_Request(){
   // Defaults to a fresh TU16, so serializing a default-constructed request writes that value
   // instead of throwing.
   this.capabilityId = new Brimeto.Types.TU16();
}

/// <summary>
/// Stores the caller's TU16 unchanged. A null value makes ToBinaryStream throw.
/// </summary>
public SimCapabilityError_Request(Brimeto.Types.TU16 capabilityId){
   this.capabilityId = capabilityId;
}

//-- Serialization

public override void ToBinaryStream(BinaryWriter writer) {
try {

  // The capability id is the only field, so the body is exactly its TU16 encoding.
  capabilityId.ToBinaryStream(writer);
    return;

} catch (Exception) {
   // The bare throw keeps the original stack trace. Nothing written before the failure is rolled
   // back.
   throw;
} }


//-- Deserialization

public override void ParseBinaryStream(BinaryReader reader, int count) {
try {

  // Reads the TU16 from the same position it is written. The count argument is ignored.
  Brimeto.Types.Globals.UnPack(reader, out this.capabilityId);
    // Set to Complete only after the id is read. Any exception sets Failed and is rethrown.
    Parsed = Brimeto.Types.ParsedStatus.Complete;
} catch(Exception) { 
  Parsed = Brimeto.Types.ParsedStatus.Failed;
   throw;
}} 

} // DeviceMessage

} // Namespace
