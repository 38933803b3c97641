////////////////////////////////////////////////////////////////////////////////
//  
//         Brimeto.Common.CmdMgr.CommandCompleted_Event.cs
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

namespace Brimeto.Core.CmdMgr {
/// <summary>
/// Carries a TU32 command id and a QueryStatus, and only writes itself: the id goes on the wire
/// first, then the status.
/// </summary>
[Brimeto.Types.DeviceEvent]
internal class CommandCompleted_Event : 
   Brimeto.Types.Devices.DeviceEventFromServer<CommandCompleted_Event> {

//-- Property Support

public Brimeto.Types.TU32 CommandId {
    get { return commandId; }
    set { commandId = value; } }
 
public QueryStatus Status {
    get { return status; }
    set { status = value; } }
 
//-- Local Data

private Brimeto.Types.TU32 commandId;
private QueryStatus status;

//--- Properties
 
public override byte Func_Id {
    get { return Id; } }
/// <summary>
/// IsInternal always returns false, the same value its DefaultValue attribute declares.
/// </summary>
[DefaultValue(false)]
public override bool IsInternal {
    get { return false; } }
 
public override string Func_Name {
    get { return "CommandCompleted"; } }
 
public override byte Func_InterfaceId {
    // The message is identified by interface id 0xfb together with Func_Id, which returns the Id
    // constant of 2.
    get { return 0xfb; } }
 
public const byte Id = (byte)2; 

//-- Constructors

public CommandCompleted_Event(){
   this.commandId = new Brimeto.Types.TU32();
   // Status starts as QueryStatus.None until a caller sets it.
   this.status = Brimeto.Core.CmdMgr.QueryStatus.None;
}

public CommandCompleted_Event(Brimeto.Types.TU32 commandId,Brimeto.Core.CmdMgr.QueryStatus status){
   // Both arguments are stored as given. A null commandId makes ToBinaryStream throw when it calls
   // commandId.ToBinaryStream.
   this.commandId = commandId;
   this.status = status;
}

//-- Serialization

public override void ToBinaryStream(BinaryWriter writer) {
try {

  // This order is the wire layout, so any reader must consume the id before the enum written by
  // WriteEnum.
  commandId.ToBinaryStream(writer);
  Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<QueryStatus>(status, writer);
    return;

} catch (Exception) {
   // A bare throw rethrows with the original stack trace. Bytes already written before the failure
   // stay in the writer.
   throw;
} }

} // DeviceMessage

} // Namespace
