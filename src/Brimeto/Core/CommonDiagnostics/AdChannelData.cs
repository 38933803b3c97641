using System;
using System.Linq;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.CommonDiagnostics
{
    /// <summary>
    /// Value contained in one channel of an analog-to-digital converter.
    /// </summary>
    [Data]
    internal class AdChannelData : DeviceValueType
    {
        
        /// <summary>
        /// Hardware Capability of the diagnostic channel.
        /// </summary>
        private TU16 hwCapability;
        
        /// <summary>
        /// Channel number of the analog-to-digital converter.
        /// </summary>
        private TU16 channel;
        
        /// <summary>
        /// Name of the diagnostic channel.
        /// </summary>
        private TStringA name;
        
        /// <summary>
        /// Unit label of the diagnostic channel.
        /// </summary>
        private TStringA unitLabel;
        
        /// <summary>
        /// Upper limit alert status of the diagnostic channel.
        /// False is not alerted and true is alerted.
        /// </summary>
        private TBool alertedHigh;
        
        /// <summary>
        /// Lower limit alert status of the diagnostic channel.
        /// False is not alerted and true is alerted.
        /// </summary>
        private TBool alertedLow;
        
        /// <summary>
        /// Raw value of the diagnostic channel.
        /// </summary>
        private TU16 rawValue;
        
        /// <summary>
        /// Value of the diagnostic channel.
        /// </summary>
        private TD64 value;

        /// <summary>
        /// Type identifier. 
        /// </summary>
        public new const UInt16 TypeId = 0x1102;

        /// <summary>
        /// Initializes a new instance of the AdChannelData class.
        /// </summary>
        public AdChannelData()
        {
            hwCapability = new TU16();
            channel = new TU16();
            name = new TStringA();
            unitLabel = new TStringA();
            alertedHigh = new TBool();
            alertedLow = new TBool();
            rawValue = new TU16();
            value = new TD64();
        }

        /// <summary>
        /// Initializes a new instance of the AdChannelData class.
        /// </summary>
        public AdChannelData(TU16 hwCapability, TU16 channel, TStringA name, TStringA unitLabel, TBool alertedHigh, TBool alertedLow, TU16 rawValue, TD64 value)
        {
            this.hwCapability = hwCapability;
            this.channel = channel;
            this.name = name;
            this.unitLabel = unitLabel;
            this.alertedHigh = alertedHigh;
            this.alertedLow = alertedLow;
            this.rawValue = rawValue;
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
        /// Gets or sets the channel value.
        /// </summary>
        public TU16 Channel
        {
            get { return channel; }
            set { channel = value; }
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
        /// Gets or sets the unitLabel value.
        /// </summary>
        public TStringA UnitLabel
        {
            get { return unitLabel; }
            set { unitLabel = value; }
        }
        /// <summary>
        /// Gets or sets the alertedHigh value.
        /// </summary>
        public TBool AlertedHigh
        {
            get { return alertedHigh; }
            set { alertedHigh = value; }
        }
        /// <summary>
        /// Gets or sets the alertedLow value.
        /// </summary>
        public TBool AlertedLow
        {
            get { return alertedLow; }
            set { alertedLow = value; }
        }
        /// <summary>
        /// Gets or sets the rawValue value.
        /// </summary>
        public TU16 RawValue
        {
            get { return rawValue; }
            set { rawValue = value; }
        }
        /// <summary>
        /// Gets or sets the value value.
        /// </summary>
        public TD64 Value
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
            // A constant hash keeps equal instances in the same bucket even after a field is
            // changed through a setter, at the price of every instance colliding.
            return 0;
        }
 
        /// <summary>
        /// Determines whether the given object equals the current AdChannelData.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // Only an exact AdChannelData is compared field by field; any other type, including a
            // subclass, goes to the base comparison.
            if (obj.GetType() != typeof(AdChannelData))
            return base.Equals(obj);

            AdChannelData p = (AdChannelData)obj;
            // Both alert flags and the raw reading take part, so two readings with the same scaled
            // value but different alert state are not equal.
            return (hwCapability.Equals(p.hwCapability)) &&
                   (channel.Equals(p.channel)) &&
                   (name.Equals(p.name)) &&
                   (unitLabel.Equals(p.unitLabel)) &&
                   (alertedHigh.Equals(p.alertedHigh)) &&
                   (alertedLow.Equals(p.alertedLow)) &&
                   (rawValue.Equals(p.rawValue)) &&
                   (value.Equals(p.value));
        }

        /// <summary>
        /// Returns true if the given object is equals to the current AdChannelData.
        /// </summary>
        public static bool operator ==(AdChannelData a, AdChannelData b)
        {
            // If both are null, or both are same instance, return true.
            // If one is null, but not both, return false.
            if (Object.ReferenceEquals(a, null))

                return (Object.ReferenceEquals(b, null));

            // a is known non-null here; a null b is handled by Equals returning false.
            return a.Equals(b);
        }

        /// <summary>
        /// Returns true if the given object is not equals to the current AdChannelData.
        /// </summary>
        public static bool operator !=(AdChannelData a, AdChannelData b)
        {
            // Defined through == so the null handling stays in one place.
            return !(a == b);
        }

        /// <summary>
        /// Write to binary stream.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {  
            // The write order must match the read order in ParseBinaryStream exactly, because the
            // stream carries no field tags; changing one side without the other corrupts every
            // later field.
            try
            {
                // Each field writes itself, so the encoded size of the name and unit label strings
                // is decided by their own type.
                hwCapability.ToBinaryStream(writer);
				
        channel.ToBinaryStream(writer);
				
        name.ToBinaryStream(writer);
				
        unitLabel.ToBinaryStream(writer);
				
        alertedHigh.ToBinaryStream(writer);
				
        alertedLow.ToBinaryStream(writer);
				
        rawValue.ToBinaryStream(writer);
				
        value.ToBinaryStream(writer);
				
			  
            // Unlike parsing, writing does not touch Parsed, and a failed write can leave a
            // partial record already in the writer.
            return ;
		}
            catch(System.Exception)
		  {
			  throw;
		  }
        }// end ToBinaryStream()

        /// <summary>
        /// Read from binary stream.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {  
            // Eight fields are read in a fixed order: capability, channel, name, unit label, high
            // alert, low alert, raw value, scaled value.
            try
            {
                // The count argument is not used; how far the reader advances depends only on the
                // field types.
                Globals.UnPack(reader, out hwCapability);
				
        Globals.UnPack(reader, out channel);
				
        Globals.UnPack(reader, out name);
				
        Globals.UnPack(reader, out unitLabel);
				
        Globals.UnPack(reader, out alertedHigh);
				
        Globals.UnPack(reader, out alertedLow);
				
        // The raw reading is a 16-bit unsigned value, while the scaled value that follows is a
        // 64-bit double, so their byte widths differ on the wire.
        Globals.UnPack(reader, out rawValue);
				
        Globals.UnPack(reader, out value);
				
			 
            // Complete is reached only when all eight fields were read without an exception.
            Parsed = ParsedStatus.Complete;
		}
            catch(System.Exception)
		  {
			  // Fields read before the failure keep their new values; Failed flags the instance as
			  // inconsistent before the exception reaches the caller.
			  Parsed = ParsedStatus.Failed;
			  throw;
		  }
        }// end ParseBinaryStream()
		
    }// end class
}
