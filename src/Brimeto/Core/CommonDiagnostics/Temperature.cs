using System;
using System.Linq;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.CommonDiagnostics
{
    /// <summary>
    /// Value of the diagnostic temperature.
    /// </summary>
    [Data]
    internal class Temperature : DeviceValueType
    {
        
        /// <summary>
        /// Hardware capability of the diagnostic device.
        /// </summary>
        private TU16 hwCapability;
        
        /// <summary>
        /// Identifier for the temperature diagnostic device.
        /// </summary>
        private TU16 id;
        
        /// <summary>
        /// Name of the diagnostic temperature.
        /// </summary>
        private TStringA name;
        
        /// <summary>
        /// Temperature value of the diagnostic device.
        /// </summary>
        private TD32 value;

        /// <summary>
        /// Type identifier. 
        /// </summary>
        public new const UInt16 TypeId = 0x1101;

        /// <summary>
        /// Initializes a new instance of the Temperature class.
        /// </summary>
        public Temperature()
        {
            hwCapability = new TU16();
            id = new TU16();
            name = new TStringA();
            value = new TD32();
        }

        /// <summary>
        /// Initializes a new instance of the Temperature class.
        /// </summary>
        public Temperature(TU16 hwCapability, TU16 id, TStringA name, TD32 value)
        {
            this.hwCapability = hwCapability;
            this.id = id;
            this.name = name;
            this.value = value;
        }

        #region Accessors
        /// <summary>
        /// Gets or sets the hwCapability value.
        /// </summary>
        public TU16 HwCapability
        {
            get { return hwCapability; }
            set { hwCapability = value; }
        }
        /// <summary>
        /// Gets or sets the id value.
        /// </summary>
        public TU16 Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// Gets or sets the name value.
        /// </summary>
        public TStringA Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// Gets or sets the value value.
        /// </summary>
        public TD32 Value
        {
            get { return value; }
            set { this.value = value; }
        }
        #endregion
        public override UInt16 Type_Id
        {
            get { return TypeId; }
        }

        /// <summary>
        /// Returns a hash code value for this class.
        /// </summary>
        public override int GetHashCode()
        {
            // Every instance hashes to the same bucket, so hash containers stay correct even
            // though Equals compares mutable fields; the cost is linear lookup time.
            return 0;
        }
 
        /// <summary>
        /// Determines whether the given object equals the current Temperature.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // A derived or unrelated type falls back to the base comparison, so a subclass never
            // compares equal by field values here.
            if (obj.GetType() != typeof(Temperature))
            return base.Equals(obj);

            Temperature p = (Temperature)obj;
            // All four fields must match; each comparison is delegated to the field type's own
            // Equals.
            return (hwCapability.Equals(p.hwCapability)) &&
                   (id.Equals(p.id)) &&
                   (name.Equals(p.name)) &&
                   (value.Equals(p.value));
        }

        /// <summary>
        /// Returns true if the given object is equals to the current Temperature.
        /// </summary>
        public static bool operator ==(Temperature a, Temperature b)
        {
            // If both are null, or both are same instance, return true.
            // If one is null, but not both, return false.
            if (Object.ReferenceEquals(a, null))

                return (Object.ReferenceEquals(b, null));

            // Reached only when a is non-null, so b may still be null; Equals then returns false.
            return a.Equals(b);
        }

        /// <summary>
        /// Returns true if the given object is not equals to the current Temperature.
        /// </summary>
        public static bool operator !=(Temperature a, Temperature b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Read from binary stream.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {  
            // Fields are read in wire order: capability, id, name, value. Reordering these calls
            // misaligns every later field in the stream.
            try
            {
                // The count argument is not consulted; the field types alone decide how many bytes
                // are consumed.
                Globals.UnPack(reader, out hwCapability);
				
        Globals.UnPack(reader, out id);
				
        Globals.UnPack(reader, out name);
				
        Globals.UnPack(reader, out value);
				
			 
            // Set only after all four fields are read, so a partially read instance never reports
            // Complete.
            Parsed = ParsedStatus.Complete;
		}
            catch(System.Exception)
		  {
			  // A read that stops partway leaves the earlier fields already overwritten; Failed
			  // marks that state before the exception is rethrown to the caller.
			  Parsed = ParsedStatus.Failed;
			  throw;
		  }
        }// end ParseBinaryStream()
		
    }// end class
}
