using System;
using System.IO;
using Brimeto.Core.Supervisor;

#pragma warning disable 1591, 1572, 1573
namespace Brimeto.Core.OneWireManagement {
   using Brimeto.Types;
   /// <summary>
   /// This is the Request class for the ClearOneWireCache function.
   ///  Request for function call ClearOneWireCache 
   ///  This method removes cached 1-Wire info.<para>
   /// Returns: Brimeto.Core.Supervisor.BaseResponse
   /// </para>
   /// </summary>
   [Request]
       internal class ClearOneWireCache_Request:Brimeto.Types.Devices.DeviceRequest<ClearOneWireCache_Request> {
   #region Id
   /// <summary>
   /// Id and Func_Id are both 1 and should stay equal; the response for this function uses the same
   /// value.
   /// </summary>
   public  const  byte  Id = 1;
    #endregion
   
       #region Constructors
         public ClearOneWireCache_Request() {
         }
       #endregion
   
   #region Properties

   [System.ComponentModel.DefaultValue(false)]
   public override bool IsInternal {
     // Always false, matching the DefaultValue attribute.
     get { return false ; }
   }
   /// <summary>
   /// Gets the Function Id property.
   /// </summary>
   public override byte Func_Id {
      get { return 1; }
   }//Func_Id
   /// <summary>
   /// Gets the Function Name property.
   /// </summary>
   public override string Func_Name {
      get { return "ClearOneWireCache"; }
   }//Func_Name
   /// <summary>
   /// Gets the Func_InterfaceId property.
   /// </summary>
   public override byte Func_InterfaceId {
      // Interface 24 is shared by the ClearOneWireCache and ReadOneWireCache messages.
      get { return 24; }
   }
   /// <summary>
   /// This is the default Timeout for calling this function on the executing device.
   /// </summary>
	public override TU16 DefaultTimeOut { get { return (TU16)3; } }
   #endregion
   #region Overrides
   
   
   /// <summary>
   /// Serializes the ushort type id and this instance's to a byte array to be sent across the wire.
   /// </summary>
   /// <param name="writer"><see cref="BinaryWriter"/></param>
      public override void ToBinaryStream(BinaryWriter writer) {
   }
   
   /// <summary>
   /// Parses a byte array to de-serialize into function name, id and arguments.
   /// </summary>
   /// <param name="reader"><see cref="BinaryReader"/>An object containing the byte array.</param>
   /// <param name="count">An integer specifying the length the provided stream.</param>
      public override void ParseBinaryStream(BinaryReader reader, int count) {
      // The request has no arguments, so parsing reads nothing and always ends Complete; count is
      // not used.
      try {
         Parsed = ParsedStatus.Complete;
      }
      catch (Exception){
         Parsed = ParsedStatus.Failed;
         throw;
      }
   }
   #endregion
  }
}
