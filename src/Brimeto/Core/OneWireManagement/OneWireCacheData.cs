using System;
using System.IO;

#pragma warning disable 1591
#pragma warning disable 419           // <see cref=""> does not exist
#pragma warning disable 1574          // <param name=""> does not exist
#pragma warning disable 1584, 1711, 1572, 1581, 1580     // <param name=""> not declared on method declaration
#pragma warning disable 1570          // <see cref="T:..."/> is bad syntax
#pragma warning disable 436        // conflict with imports
namespace Brimeto.Core.OneWireManagement {
   using Brimeto.Types;
   /// <summary>
	/// This structured type can be used to cache data from 1-Wire devices. 
	/// </summary>
   [Data]
       internal class OneWireCacheData:Brimeto.Types.Devices.DeviceValueType {
       #region Declarations
      /// <summary>
      /// Field order here matches the order ToBinaryStream writes and ParseBinaryStream reads; the
      /// wire layout depends on it.
      /// </summary>
      TU64 w_address;
      TBlob bc_data;
      TU32 fr_position;
       #endregion

       #region Type Ids
       /// <summary>
       /// Type identifier reported through Type_Id; changing it changes how this record is
       /// identified to the framework.
       /// </summary>
       public const ushort TypeId = 0x1801;
       #endregion

       #region Constructors
         /// <summary>
         /// Every field starts as a fresh empty value so Equals and ToBinaryStream can call into
         /// each field right after default construction.
         /// </summary>
         public OneWireCacheData() {
            w_address = new TU64(); 
            bc_data = new TBlob(); 
            fr_position = new TU32(); 
         }

         /// <summary>
         /// Structured Type that will cache the information about the 1-Wire Devices.
         /// </summary>
         public OneWireCacheData(TU64 address, TBlob data, TU32 position) {
            // The given objects are stored as passed, so later changes a caller makes to them show
            // up in this record.
            w_address = address; 
            bc_data = data; 
            fr_position = position;
         } 
       #endregion
   
       #region Properties
       /// <summary>
       /// The Address property gets/sets the value of the TU64 field, w_address.
       /// </summary>
       public TU64 Address {
          get { return w_address; }
          set { w_address = value; }
       }
       /// <summary>
       /// The Data property gets/sets the value of the TBlob field, bc_data.
       /// </summary>
       public TBlob Data {
          get { return bc_data; }
          set { bc_data = value; }
       }
       /// <summary>
       /// The Position property gets/sets the value of the TU32 field, fr_position.
       /// </summary>
       public TU32 Position {
          get { return fr_position; }
          set { fr_position = value; }
       }
       #endregion

       #region Overrides
       /// <summary>
      /// This is the predefined type identifier that uniquely identifies this framework type.
       /// </summary>
       public override ushort Type_Id {
         get {return TypeId;}
      }

       /// <summary>
       /// Returns a 32-bit value to help group objects into lists or arrays.
       /// </summary>
      public override int GetHashCode() {
         // Always zero, so every instance shares one hash bucket; this keeps GetHashCode
         // consistent with Equals for any field values, at the cost of slow hashed lookups.
         return 0;
      }

      /// <summary>
      /// Compares this object instance with the specified object and indicates if they are equal. Standard C#
		/// implementation.
      /// </summary>
      /// <param name="obj">The object to compare this instance with.</param>
      /// <returns>A boolean indicating if the this instance and the object are equal or not.</returns>
      public override bool Equals(object obj) {
         if (obj==null) return false;
         // Only an exact OneWireCacheData compares field by field; a subclass or other type falls
         // back to the base comparison.
         if (obj.GetType() != typeof(OneWireCacheData)) {
            return base.Equals(obj);
         }
         OneWireCacheData o = (OneWireCacheData)obj;
         // Equality takes all three fields: address, data and position must each match.
         if (!w_address.Equals(o.w_address)
           || !bc_data.Equals(o.bc_data)
           || !fr_position.Equals(o.fr_position)
           ) {
            return false;
         }
         return true;
      }
      
      public static bool operator==(OneWireCacheData a, OneWireCacheData b) {
         // Casting to object compares references, so this check does not call back into the
         // operator.
         if ((object)a==null && (object)b==null) return true;
         // Only a is checked for null here; a null b is handed to Equals, which returns false for
         // it.
         if ((object)a==null) return false;
         return a.Equals(b);
      }
      
      public static bool operator!=(OneWireCacheData a, OneWireCacheData b) {
         return !(a==b);
      }
      
     /// <summary>
     /// Serializes the ushort type id and this instance's to a byte array to be sent across the wire.
     /// </summary>
     /// <param name="writer"><see cref="BinaryWriter"/></param>
      public override void ToBinaryStream(BinaryWriter writer) {     
      try {
         // Write order is address, then data, then position; ParseBinaryStream must read in this
         // same order.
         w_address.ToBinaryStream(writer);
         bc_data.ToBinaryStream(writer);
         fr_position.ToBinaryStream(writer);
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
         // Reads run in the same order as ToBinaryStream writes; count is not used.
         Globals.UnPack(reader, out w_address); 
         Globals.UnPack(reader, out bc_data); 
         Globals.UnPack(reader, out fr_position); 
         // Complete is set only after all three fields are read.
         Parsed = ParsedStatus.Complete;
      }
      catch (Exception){
         // On a read failure the record is marked Failed and the exception is passed on, so
         // callers see both.
         Parsed = ParsedStatus.Failed;
         throw;
      }
      }
      #endregion
  }
}
