using System;
using System.IO;
using Brimeto.Core.Supervisor;

#pragma warning disable 1591, 1572, 1573
namespace Brimeto.Core.OneWireManagement {
   using Brimeto.Types;
   /// <summary>
   /// This is the Response class for the ClearOneWireCache function.
   ///  Request for function call ClearOneWireCache 
   ///  This method removes cached 1-Wire info.<para>
   /// Returns: Brimeto.Core.Supervisor.BaseResponse
   /// </para>
   /// </summary>
   [Response]
       internal class ClearOneWireCache_Response:Brimeto.Types.Devices.DeviceResponse<ClearOneWireCache_Response> {
   #region Id
   /// <summary>
   /// Id and Func_Id are both 1, matching the request, so the response pairs with
   /// ClearOneWireCache.
   /// </summary>
   public  const  byte  Id = 1;
    #endregion
   
       #region Constructors
         public ClearOneWireCache_Response() {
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
      // Interface 24 must match the request's interface for the pair to line up.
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
      // The response has no body, so parsing reads nothing and always ends Complete; count is not
      // used.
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
