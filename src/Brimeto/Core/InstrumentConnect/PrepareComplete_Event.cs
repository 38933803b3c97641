using System;
using System.IO;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.Supervisor;

#pragma warning disable 1591 0420
namespace Brimeto.Core.InstrumentConnect {
   using Brimeto.Types;
   /// <summary>
   /// This is the Event class for the PrepareComplete event.
   ///  
   /// Returns: Brimeto.Core.Supervisor.BaseResponse
   /// </summary>
   [DeviceEvent]
   internal class PrepareComplete_Event:Brimeto.Types.Devices.DeviceEventFromServer<PrepareComplete_Event> {

   #region Declarations
   /// <summary>
   /// Field order matches the wire order: status, session, client id, state, devices.
   /// </summary>
   PrepareStatus e_status;
   SessionInfo s_session;
   TStringA a_clientId;
   StateId e_currentState;
   TArray<DeviceHandlerInfo> a_devices;
   #endregion

   #region Id
   public const byte Id = 1;
   #endregion
   
   #region Constructors
   public PrepareComplete_Event() { 
      // Both enum fields start at None, and each object field starts as a fresh empty value, so a
      // default event serializes.
      e_status = PrepareStatus.None;
      s_session = new SessionInfo();
      a_clientId = new TStringA();
      e_currentState = StateId.None;
      a_devices = new TArray<DeviceHandlerInfo>();
   }

   /// <summary>
   /// The given objects are stored as passed, with no copy made.
   /// </summary>
   public PrepareComplete_Event(PrepareStatus status, SessionInfo session, TStringA clientId, StateId currentState, TArray<DeviceHandlerInfo> devices) { 
      e_status = status;
      s_session = session;
      a_clientId = clientId;
      e_currentState = currentState;
      a_devices = devices;
   }
   #endregion
   
   #region Properties
   /// <summary>
   /// The Status property gets/sets the value of the PrepareStatus field, e_status.
   /// </summary>
   public PrepareStatus Status {
      get { return e_status; }
      set { e_status = value; }
   }

   /// <summary>
   /// The Session property gets/sets the value of the SessionInfo field, s_session.
   /// </summary>
   public SessionInfo Session {
      get { return s_session; }
      set { s_session = value; }
   }

   /// <summary>
   /// The ClientId property gets/sets the value of the TStringA field, a_clientId.
   /// </summary>
   public TStringA ClientId {
      get { return a_clientId; }
      set { a_clientId = value; }
   }

   /// <summary>
   /// The CurrentState property gets/sets the value of the StateId field, e_currentState.
   /// </summary>
   public StateId CurrentState {
      get { return e_currentState; }
      set { e_currentState = value; }
   }

   /// <summary>
   /// The Devices property gets/sets the value of the TArray&lt;DeviceHandlerInfo&gt; field, a_devices.
   /// </summary>
   public DeviceHandlerInfo[] Devices {
      // Each get converts the TArray to a plain array, and each set converts back.
      get { return (DeviceHandlerInfo[])a_devices; }
      set { a_devices = (TArray<DeviceHandlerInfo>)value; }
   }

   /// <summary>
   /// Gets the Func_Id property.
   /// </summary>
   public override byte Func_Id {
      get { return 1; }
   }//Func_Id

   [System.ComponentModel.DefaultValue(false)]
   public override bool IsInternal {
     get { return false ; }
   }
    /// <summary>
    /// Gets the Func_Name property.
    /// </summary>
    public override string Func_Name {
        get { return "PrepareComplete"; }
    }//Func_Name
    /// <summary>
    /// Gets the Func_InterfaceId property.
    /// </summary>
    public override byte Func_InterfaceId {
        // Interface 252, with Func_Id 1, identifies this event.
        get { return 252; }
    }
    #endregion

    #region Overrides

    /// <summary>
    /// Serializes the ushort type id and this instance's to a byte array to be sent across the wire.
    /// </summary>
    /// <param name="writer"><see cref="BinaryWriter"/></param>
      public override void ToBinaryStream(BinaryWriter writer) {
      try {
         // The enums are written through WriteEnum, and the other fields serialize themselves;
         // changing the order breaks parsing.
         Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<PrepareStatus>(e_status, writer); 
         s_session.ToBinaryStream(writer); 
         a_clientId.ToBinaryStream(writer); 
         Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<StateId>(e_currentState, writer); 
         a_devices.ToBinaryStream(writer); 
      }
      catch (Exception){
         throw;
      }
}
    /// <summary>
    /// Parses a byte array to de-serialize into function name, id and arguments.
    /// </summary>
    /// <param name="reader"><see cref="BinaryReader"/>An object containing the byte array.</param>
    /// <param name="count">An integer specifying the length the provided stream.</param>
      public override void ParseBinaryStream(BinaryReader reader, int count) {
      try {
 // Two statements sit on this line: the status enum is read, then the session, the same as the
 // write order.
 e_status = (PrepareStatus)Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<PrepareStatus>(reader);         Globals.UnPack(reader, out s_session); 
         Globals.UnPack(reader, out a_clientId); 
 // Two statements sit on this line: the state enum is read before the devices array, as written.
 e_currentState = (StateId)Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<StateId>(reader);         Globals.UnPack(reader, out a_devices); 
         Parsed = ParsedStatus.Complete;
      }
      catch (Exception){
         // On a read failure the event is marked Failed and the exception is passed on; fields
         // read before the failure keep their new values.
         Parsed = ParsedStatus.Failed;
         throw;
      }
   }
   #endregion
}
}//namespace
