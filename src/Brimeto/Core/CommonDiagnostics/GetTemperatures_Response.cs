////////////////////////////////////////////////////////////////////////////////
//  
//         Brimeto.Common.Diagnostics.GetTemperatures_Response.cs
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
/// Shares name, interface 0x20 and Id 1 with GetTemperatures_Request. Its body is a single TArray
/// of Temperature.
/// </summary>
[Brimeto.Types.Response]
internal class GetTemperatures_Response : 
   Brimeto.Types.Devices.DeviceResponse<GetTemperatures_Response> {

//-- Property Support

public Temperature[] Temperatures {
    // The property exposes a Temperature[] while the field stays a TArray. Both directions go
    // through user-defined conversions whose copying behaviour lives in TArray.
    get { return (Temperature[]) temperatures; }
    set { temperatures = (Brimeto.Types.TArray<Temperature>) value; } }
 
//-- Local Data

private Brimeto.Types.TArray<Temperature> temperatures;

//--- Properties
 
[DefaultValue(false)]
public override bool IsInternal {
    get { return false; } }
public override byte Func_Id {
    get { return Id; } }
 
public override string Func_Name {
    get { return "GetTemperatures"; } }
 
public override byte Func_InterfaceId {
    get { return 0x20; } }
 
public override Brimeto.Types.TU16 DefaultTimeOut {
    get { return (Brimeto.Types.TU16)(ushort)2; } }
public const byte Id = (byte)1; 

//-- Constructors

public GetTemperatures_Response(){
   // An empty TArray by default keeps ToBinaryStream from dereferencing null on a new instance.
   this.temperatures = new Brimeto.Types.TArray<Temperature>();
}

/// <summary>
/// Stores the given TArray reference as is. A null value would make ToBinaryStream throw.
/// </summary>
public GetTemperatures_Response(Brimeto.Types.TArray<Temperature> temperatures){
   this.temperatures = temperatures;
}

//-- Serialization

public override void ToBinaryStream(BinaryWriter writer) {
try {

  // The whole body is the TArray's own serialized form, with nothing written before or after it.
  temperatures.ToBinaryStream(writer);
    return;

} catch (Exception) {
   throw;
} }


//-- Deserialization

public override void ParseBinaryStream(BinaryReader reader, int count) {
try {

  // Replaces temperatures with the array UnPack produces through its out parameter. The count
  // argument is not consulted.
  Brimeto.Types.Globals.UnPack(reader, out this.temperatures);
    // Marks Complete after a successful read. On failure, Parsed becomes Failed before the
    // rethrow.
    Parsed = Brimeto.Types.ParsedStatus.Complete;
} catch(Exception) { 
  Parsed = Brimeto.Types.ParsedStatus.Failed;
   throw;
}} 

} // DeviceMessage

} // Namespace
