////////////////////////////////////////////////////////////////////////////////
//  
//         Brimeto.Common.Diagnostics.AdConverter.cs
//  
//         Project: eCDU    
//  
//         This is a generated program, Modify only as necessary.  
//  
//         Supports serializing and self-deserializing its content.
//  
////////////////////////////////////////////////////////////////////////////////  
using System;
using System.IO;
using Brimeto.Types;

namespace Brimeto.Core.CommonDiagnostics {
/// <summary>
/// Value type that holds a TU16 id, a TStringA name and a TArray of AdChannelData. It both writes
/// and parses itself, using the same field order in each direction.
/// </summary>
[Brimeto.Types.Data]
internal class AdConverter : Brimeto.Types.Devices.DeviceValueType {

//--- Properties

public Brimeto.Types.TU16 Id {
    get { return id; }
    set { id = value; } }
 
public Brimeto.Types.TStringA Name {
    get { return name; }
    set { name = value; } }
 
public AdChannelData[] ChannelData {
    // Both accessors rely on user-defined conversions between TArray<AdChannelData> and
    // AdChannelData[]. Whether the array is shared or copied depends on those conversions.
    get { return (AdChannelData[]) channelData; }
    set { channelData = (Brimeto.Types.TArray<AdChannelData>) value; } }
 
//-- Data content

private Brimeto.Types.TU16   id; 
private Brimeto.Types.TStringA   name; 
private Brimeto.Types.TArray<AdChannelData>   channelData; 

//-- Constructors

public AdConverter() {
   // Empty wrappers keep a new instance serializable and comparable without null checks.
   id = new Brimeto.Types.TU16(); 
   name = new Brimeto.Types.TStringA(); 
   channelData = new Brimeto.Types.TArray<AdChannelData>(); 
}

public AdConverter(Brimeto.Types.TU16 id,Brimeto.Types.TStringA name,Brimeto.Types.TArray<AdChannelData> channelData) {
   this.id = id; 
   this.name = name; 
   this.channelData = channelData; 
}

//-- Statics

public const ushort TypeId = 4355; 
public override ushort Type_Id {
     get { return TypeId; } }
 

//-- Serialization

public override void ToBinaryStream(BinaryWriter writer) {
try {

  // The write order id, name, channelData is the wire layout and matches the UnPack order in
  // ParseBinaryStream. Reordering either side breaks round trips.
  id.ToBinaryStream(writer);
  name.ToBinaryStream(writer);
  channelData.ToBinaryStream(writer);
    return;

} catch (Exception) {
   // Rethrows unchanged, so a partial write is left in the writer for the caller to deal with.
   throw;
} }


//-- Deserialization

public override void ParseBinaryStream(BinaryReader reader, int count) {
try {

  // Reads the fields in the order ToBinaryStream writes them. The count argument is ignored.
  Brimeto.Types.Globals.UnPack(reader, out id);
  Brimeto.Types.Globals.UnPack(reader, out name);
  Brimeto.Types.Globals.UnPack(reader, out channelData);
    // Complete is set only after all three fields are read. On any exception Parsed becomes Failed
    // before the exception is rethrown.
    Parsed = Brimeto.Types.ParsedStatus.Complete;
} catch(Exception) { 
  Parsed = Brimeto.Types.ParsedStatus.Failed;
   throw;
}} 

//-- Overrides

public override int GetHashCode() { 
   // A constant hash for every instance keeps hashing consistent with the field-wise Equals.
   return 0; 
}

public override bool Equals(Object obj) { 
  if(obj == null) {
     return false;
  }
  // Only an exact AdConverter runtime type is compared field by field. Anything else falls back to
  // base.Equals.
  if(obj.GetType() != typeof(AdConverter)) {
     return base.Equals(obj); }
  AdConverter other = (AdConverter) obj;
  if(!this.id.Equals(other.id)) {
   return false; }
  if(!this.name.Equals(other.name)) {
   return false; }
  // channelData is compared with TArray's own Equals, so whether elements or references are
  // compared is decided there.
  if(!this.channelData.Equals(other.channelData)) {
   return false; }
  return true;
}

// Note that all comparable value classes need a == and != operator defined!
public static bool operator ==(AdConverter a, AdConverter b) { 
   // Reference checks through object avoid re-entering this operator. A null left side equals only
   // a null right side.
   if ((object) a == null) {
      return (object) b == null; }
   return a.Equals(b);
}


// Note that all comparable value classes need a == and != operator defined!
public static bool operator !=(AdConverter a, AdConverter b) { 
   // Always the inverse of ==.
   return !(a == b); }

} // Type
} // Namespace
