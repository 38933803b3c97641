////////////////////////////////////////////////////////////////////////////////
//  
//         Brimeto.Common.CmdMgr.Payload.cs
//         Generated on: Fri-4/7/2006 09:45:37 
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

namespace Brimeto.Core.CmdMgr {
/// <summary>
/// Value type that holds an interface id byte, a TU32 payload type id and a TBlob of payload bytes.
/// This class parses itself from a stream and defines field-wise equality.
/// </summary>
[Brimeto.Types.Data]
internal class Payload : Brimeto.Types.Devices.DeviceValueType {

//--- Properties

public Brimeto.Types.TU8 InterfaceId {
    get { return interfaceId; }
    set { interfaceId = value; } }
 
public Brimeto.Types.TU32 PayloadTypeId {
    get { return payloadTypeId; }
    set { payloadTypeId = value; } }
 
public Brimeto.Types.TBlob PayloadData {
    get { return payloadData; }
    set { payloadData = value; } }
 
//-- Data content

private Brimeto.Types.TU8   interfaceId; 
private Brimeto.Types.TU32   payloadTypeId; 
private Brimeto.Types.TBlob   payloadData; 

//-- Constructors

public Payload() {
   // Each field gets an empty wrapper, so a freshly built Payload never holds null fields when
   // Equals dereferences them.
   interfaceId = new Brimeto.Types.TU8(); 
   payloadTypeId = new Brimeto.Types.TU32(); 
   payloadData = new Brimeto.Types.TBlob(); 
}

public Payload(Brimeto.Types.TU8 interfaceId,Brimeto.Types.TU32 payloadTypeId,Brimeto.Types.TBlob payloadData) {
   this.interfaceId = interfaceId; 
   this.payloadTypeId = payloadTypeId; 
   this.payloadData = payloadData; 
}

//-- Statics

public const ushort TypeId = 64257; 
public override ushort Type_Id {
     get { return TypeId; } }
 

//-- Deserialization

public override void ParseBinaryStream(BinaryReader reader, int count) {
try {

  // Reads interfaceId, then payloadTypeId, then payloadData. The sender must write them in this
  // order, and the count argument is not consulted.
  Brimeto.Types.Globals.UnPack(reader, out interfaceId);
  Brimeto.Types.Globals.UnPack(reader, out payloadTypeId);
  Brimeto.Types.Globals.UnPack(reader, out payloadData);
    // Parsed becomes Complete only after all three reads succeed. Any exception sets Failed and is
    // rethrown, and fields read before the failure keep their new values.
    Parsed = Brimeto.Types.ParsedStatus.Complete;
} catch(Exception) { 
  Parsed = Brimeto.Types.ParsedStatus.Failed;
   throw;
}} 

//-- Overrides

public override int GetHashCode() { 
   // Every Payload hashes to 0, which stays consistent with the field-wise Equals below whatever
   // the fields hold.
   return 0; 
}

public override bool Equals(Object obj) { 
  if(obj == null) {
     return false;
  }
  // An argument whose runtime type is not exactly Payload, a subclass included, goes to
  // base.Equals instead of being compared field by field.
  if(obj.GetType() != typeof(Payload)) {
     return base.Equals(obj); }
  Payload other = (Payload) obj;
  // Fields are compared in declaration order using their own Equals, and the first mismatch
  // returns false.
  if(!this.interfaceId.Equals(other.interfaceId)) {
   return false; }
  if(!this.payloadTypeId.Equals(other.payloadTypeId)) {
   return false; }
  if(!this.payloadData.Equals(other.payloadData)) {
   return false; }
  return true;
}

// Note that all comparable value classes need a == and != operator defined!
public static bool operator ==(Payload a, Payload b) { 
   // The casts to object compare references, so this check does not call the overloaded == again
   // and recurse. For example, null == null gives true, null == x gives false, and x == null
   // reaches Equals, which returns false.
   if ((object) a == null) {
      return (object) b == null; }
   return a.Equals(b);
}


// Note that all comparable value classes need a == and != operator defined!
public static bool operator !=(Payload a, Payload b) { 
   // Defined as the negation of ==, so the two operators can never disagree.
   return !(a == b); }

} // Type
} // Namespace
