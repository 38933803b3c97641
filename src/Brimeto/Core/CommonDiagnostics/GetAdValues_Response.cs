////////////////////////////////////////////////////////////////////////////////
//  
//         Brimeto.Common.Diagnostics.GetAdValues_Response.cs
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
/// Shares its name, interface 0x20 and Id 2 with GetAdValues_Request. Its whole body, in both
/// directions, is one TArray of AdConverter.
/// </summary>
[Brimeto.Types.Response]
internal class GetAdValues_Response : 
   Brimeto.Types.Devices.DeviceResponse<GetAdValues_Response> {

//-- Property Support

public AdConverter[] AdConverters {
    // Converts between the TArray field and a plain AdConverter[] through user-defined casts.
    // Whether the array is copied depends on those casts.
    get { return (AdConverter[]) adConverters; }
    set { adConverters = (Brimeto.Types.TArray<AdConverter>) value; } }
 
//-- Local Data

private Brimeto.Types.TArray<AdConverter> adConverters;

//--- Properties
 
[DefaultValue(false)]
public override bool IsInternal {
    get { return false; } }
public override byte Func_Id {
    get { return Id; } }
 
public override string Func_Name {
    get { return "GetAdValues"; } }
 
public override byte Func_InterfaceId {
    get { return 0x20; } }
 
public override Brimeto.Types.TU16 DefaultTimeOut {
    get { return (Brimeto.Types.TU16)(ushort)2; } }
public const byte Id = (byte)2; 

//-- Constructors

public GetAdValues_Response(){
   // Starts with an empty array, so calling ToBinaryStream on a freshly built response does not
   // dereference null.
   this.adConverters = new Brimeto.Types.TArray<AdConverter>();
}

public GetAdValues_Response(Brimeto.Types.TArray<AdConverter> adConverters){
   this.adConverters = adConverters;
}

//-- Serialization

public override void ToBinaryStream(BinaryWriter writer) {
try {

  // The array is the only content, so the serialized body is exactly what TArray writes.
  adConverters.ToBinaryStream(writer);
    return;

} catch (Exception) {
   throw;
} }


//-- Deserialization

public override void ParseBinaryStream(BinaryReader reader, int count) {
try {

  // UnPack assigns a newly read array through the out parameter and replaces the previous one. The
  // count argument is not consulted.
  Brimeto.Types.Globals.UnPack(reader, out this.adConverters);
    // Complete is set only when the array unpacks. A failure sets Failed and is rethrown to the
    // caller.
    Parsed = Brimeto.Types.ParsedStatus.Complete;
} catch(Exception) { 
  Parsed = Brimeto.Types.ParsedStatus.Failed;
   throw;
}} 

} // DeviceMessage

} // Namespace
