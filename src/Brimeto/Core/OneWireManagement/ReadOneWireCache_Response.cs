using System;
using System.IO;
using Brimeto.Core.OneWireManagement;
using Brimeto.Core.Supervisor;

#pragma warning disable 1591, 1572, 1573
namespace Brimeto.Core.OneWireManagement {
   using Brimeto.Types;
   /// <summary>
   /// This is the Response class for the ReadOneWireCache function.
   ///  Request for function call ReadOneWireCache 
   ///  This method returns the cached 1-Wire device info.<para>
   /// Returns: Brimeto.Core.Supervisor.BaseResponse
   /// </para>
   /// </summary>
   [Response]
       internal class ReadOneWireCache_Response:Brimeto.Types.Devices.DeviceResponse<ReadOneWireCache_Response> {
       #region Declarations
      /// <summary>
      /// Cache records are written before missing device addresses; both ToBinaryStream and
      /// ParseBinaryStream follow this order.
      /// </summary>
      TArray<OneWireCacheData> a_cacheData;
      TArray<TU64> a_missingDevices;
       #endregion

   #region Id
   public  const  byte  Id = 2;
    #endregion
   
       #region Constructors
         public ReadOneWireCache_Response() {
            // Both arrays start empty, so serializing a default response writes two empty arrays.
            a_cacheData = new TArray<OneWireCacheData>(); 
            a_missingDevices = new TArray<TU64>(); 
         }

         public ReadOneWireCache_Response(TArray<OneWireCacheData> cacheData, TArray<TU64> missingDevices) {
            a_cacheData = cacheData; 
            a_missingDevices = missingDevices; 
         }
       #endregion
   
   #region Properties

   /// <summary>
   /// The CacheData property gets/sets the value of the TArray&lt;OneWireCacheData&gt; field, a_cacheData.
   /// </summary>
   public OneWireCacheData[] CacheData {
      // Each get converts the TArray to a plain array, and each set converts back.
      get { return (OneWireCacheData[])a_cacheData; }
      set { a_cacheData = (TArray<OneWireCacheData>)value; }
   }
   /// <summary>
   /// The MissingDevices property gets/sets the value of the TArray&lt;TU64&gt; field, a_missingDevices.
   /// </summary>
   public TU64[] MissingDevices {
      get { return (TU64[])a_missingDevices; }
      set { a_missingDevices = (TArray<TU64>)value; }
   }

   [System.ComponentModel.DefaultValue(false)]
   public override bool IsInternal {
     get { return false ; }
   }
   /// <summary>
   /// Gets the Function Id property.
   /// </summary>
   public override byte Func_Id {
      get { return 2; }
   }//Func_Id
   /// <summary>
   /// Gets the Function Name property.
   /// </summary>
   public override string Func_Name {
      get { return "ReadOneWireCache"; }
   }//Func_Name
   /// <summary>
   /// Gets the Func_InterfaceId property.
   /// </summary>
   public override byte Func_InterfaceId {
      get { return 24; }
   }
   /// <summary>
   /// This is the default Timeout for calling this function on the executing device.
   /// </summary>
	public override TU16 DefaultTimeOut { get { return (TU16)0; } }
   #endregion
   #region Overrides
   
   
   /// <summary>
   /// Serializes the ushort type id and this instance's to a byte array to be sent across the wire.
   /// </summary>
   /// <param name="writer"><see cref="BinaryWriter"/></param>
      public override void ToBinaryStream(BinaryWriter writer) {
      // Write order is cache data, then missing devices; the parser reads in this same order.
      try {
         a_cacheData.ToBinaryStream(writer);
         a_missingDevices.ToBinaryStream(writer);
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
         // Reads follow the write order; count is not used.
         Globals.UnPack(reader, out a_cacheData); 
         Globals.UnPack(reader, out a_missingDevices); 
         Parsed = ParsedStatus.Complete;
      }
      catch (Exception){
         // On a read failure the response is marked Failed and the exception is passed on.
         Parsed = ParsedStatus.Failed;
         throw;
      }
   }
   #endregion
  }
}
