/*
 * Defines three serializable value records, each identified by its own TypeId constant. Each
 * record writes its fields to a BinaryWriter in declaration order and reads them back in that same
 * order through TypeCodes.ReadInstance, so the two methods must change together whenever a field
 * is added or reordered. Equality compares the fields one by one, but only when the runtime type
 * matches exactly, and GetHashCode returns a constant 0. Read sets Kind to Loaded after every
 * field has been read, or to Faulted before rethrowing a failure.
 */
using System;
using System.IO;
using System.Diagnostics.CodeAnalysis;
using Types = System.Collections.Generic;
using System.Xml.Serialization;
using Brimeto.Types;

namespace Messages
{
    /// <summary>
    /// Record with type id 9985 carrying a flag, two single-precision values and an angle triple.
    /// Write adds nothing of its own beyond the four fields' output.
    /// </summary>
    [Data()]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="WrapperGenerated")]
    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="WrapperGenerated")]
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance", Justification="WrapperGenerated")]
    [SuppressMessage("Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames", Justification="WrapperGenerated")]
    [SuppressMessage("Microsoft.Maintainability", "CA1500:IdentifiersShouldDifferByMoreThanCase", Justification="WrapperGenerated")]
    internal class SyncState
        : SerializableValue
    {
        private BoolValue HeaderField;
        private SingleValue LeftField;
        private SingleValue RightField;
        private AngleTriple BoundsField;
        ///<summary>
        /// ID for this message.
        ///</summary>
        public const ushort ClassId = 9985;

        public SyncState()
        {
            // Header starts as false and the other fields as default-constructed values, so a new
            // instance can be written at once.
            HeaderField = new BoolValue(false);
            LeftField = new SingleValue();
            RightField = new SingleValue();
            BoundsField = new AngleTriple();
        }

        /// <summary>
        /// Stores the given arguments as they are, with no null check. A null argument leaves that
        /// field null, and later Write or Equals calls then dereference it.
        /// </summary>
        public SyncState(BoolValue header , SingleValue left , SingleValue right , AngleTriple bounds)
        {
            this.HeaderField =  header;
            this.LeftField =  left;
            this.RightField =  right;
            this.BoundsField =  bounds;
        }

        ///<summary>
        /// Boolean value   
        ///</summary>
        public BoolValue Header 
        {   
            get
            {
                return HeaderField;
            }   
            set
            {   
                HeaderField = value;
            }   
        }
        ///<summary>
        /// Single-precision value   
        ///</summary>
        public SingleValue Left 
        {   
            get
            {
                return LeftField;
            }   
            set
            {   
                LeftField = value;
            }   
        }
        ///<summary>
        /// Single-precision value   
        ///</summary>
        public SingleValue Right 
        {   
            get
            {
                return RightField;
            }   
            set
            {   
                RightField = value;
            }   
        }
        ///<summary>
        /// Angle triple   
        ///</summary>
        public AngleTriple Bounds 
        {   
            get
            {
                return BoundsField;
            }   
            set
            {   
                BoundsField = value;
            }   
        }
        /// <summary>
        /// TypeId returns ClassId. The three records in this file use the distinct ids 9985, 9986
        /// and 9987.
        /// </summary>
        public override ushort TypeId
        {
            get
            {
               return ClassId;
            }
        }
		#region Equality
		 /// <summary>
		 /// A constant hash means any two instances that Equals calls equal also share a hash code,
		 /// whatever their fields hold. As a result, every instance lands on the same hash value in
		 /// hash-based collections.
		 /// </summary>
		 public override  int GetHashCode()
		 {
		 return 0;
		 }
		 /// <summary>
		 /// Equality requires the exact runtime type SyncState; a subclass instance or any other
		 /// type falls through to base.Equals. Fields are compared in declaration order, and the
		 /// first mismatch returns false.
		 /// </summary>
		 public override bool Equals(object obj)
		 {
			  if (obj == null)
			  {
				  return false;
			  }
		
			  if(obj.GetType() == typeof(SyncState))
			  {
					 SyncState rhs= (SyncState)obj;
					// Header is compared through IsEqualTo, while the other three fields use
					// Equals.
					if(!HeaderField.IsEqualTo(rhs.HeaderField)) return false; 
					if(!LeftField.Equals(rhs.LeftField)) return false; 
					if(!RightField.Equals(rhs.RightField)) return false; 
					if(!BoundsField.Equals(rhs.BoundsField)) return false; 
					return true;
	
			  }
		
			  if (obj != null)
			 {
				  // Reached only for objects of a different runtime type, which base.Equals then
				  // judges.
				  return base.Equals(obj);
			 }
		
			  return false;
		 }
		 ///<summary>
		 /// Overloaded equality operator for SyncState
		 ///</summary>
		 public static bool operator ==(SyncState a, SyncState b)
		 {   
			// Two null references are equal, and a null left side with a non-null right side is
			// unequal. Otherwise the result comes from a.Equals(b), which returns false when only
			// b is null. The casts to object keep these null checks from calling this operator
			// again.
			if((object)a == null)
			{
				if((object)b == null)
				{
					return true;
				}
			}
		
			if((object)a == null)
			{
			  return false;
			}
			return a.Equals(b);
		 }
		 ///<summary>
		 /// Overloaded not-equal operator for SyncState
		 ///</summary>
		 public static bool operator != (SyncState a, SyncState b)
		 {
		// Defined as the exact negation of ==, so both operators share the same null rules.
		return  !(a==b);
		 }
		#endregion Equality
		#region TSL

		[SuppressMessage("MSReliability", "CA2000:Dispose objects before losing scope", Justification="WrapperGenerated")]
		public override void Write(BinaryWriter writer)
		{
		   // Fields are written in the order Header, Left, Right, Bounds. Read consumes them in
		   // the same order, so the two lists must change together.
		   try
		   {
				HeaderField.Write(writer);
		LeftField.Write(writer);
		RightField.Write(writer);
		BoundsField.Write(writer);
		}
		catch (System.Exception )
		{   
			// Rethrows the exception unchanged, keeping its original stack trace.
			throw;
		}
		}

		[SuppressMessage("MSReliability", "CA2000:Dispose objects before losing scope", Justification="WrapperGenerated")]
		public override void Read(BinaryReader reader, int length)
		{
		try{
		// Each ReadInstance call replaces its field with a newly read value. If one call throws,
		// fields read earlier keep their new values and later fields keep their old ones.
		TypeCodes.ReadInstance(reader, out HeaderField);
		TypeCodes.ReadInstance(reader, out LeftField);
		TypeCodes.ReadInstance(reader, out RightField);
		TypeCodes.ReadInstance(reader, out BoundsField);
		// Loaded is set only after all four fields have been read.
		Kind = PacketKind.Loaded;

		}
		catch(System.Exception)
		{
		// Faulted marks the partly read record before the exception reaches the caller.
		Kind = PacketKind.Faulted;
		throw;
		}
		}

		#endregion TSL

    };

    /// <summary>
    /// Record with type id 9986 holding two 32-bit integer values, written and read as First, then
    /// Second.
    /// </summary>
    [Data()]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="WrapperGenerated")]
    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="WrapperGenerated")]
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance", Justification="WrapperGenerated")]
    [SuppressMessage("Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames", Justification="WrapperGenerated")]
    [SuppressMessage("Microsoft.Maintainability", "CA1500:IdentifiersShouldDifferByMoreThanCase", Justification="WrapperGenerated")]
    internal class SyncPair
        : SerializableValue
    {
        private Int32Value FirstField;
        private Int32Value SecondField;
        ///<summary>
        /// ID for this message.
        ///</summary>
        public const ushort ClassId = 9986;

        public SyncPair()
        {
            FirstField = new Int32Value();
            SecondField = new Int32Value();
        }

        /// <summary>
        /// Keeps the given arguments as they are; no null check is made.
        /// </summary>
        public SyncPair(Int32Value first , Int32Value second)
        {
            this.FirstField =  first;
            this.SecondField =  second;
        }

        ///<summary>
        /// 32-bit integer value   
        ///</summary>
        public Int32Value First 
        {   
            get
            {
                return FirstField;
            }   
            set
            {   
                FirstField = value;
            }   
        }
        ///<summary>
        /// 32-bit integer value   
        ///</summary>
        public Int32Value Second 
        {   
            get
            {
                return SecondField;
            }   
            set
            {   
                SecondField = value;
            }   
        }
        public override ushort TypeId
        {
            get
            {
               return ClassId;
            }
        }
		#region Equality
		 /// <summary>
		 /// Returns a constant hash, which stays consistent with Equals for any field values.
		 /// </summary>
		 public override  int GetHashCode()
		 {
		 return 0;
		 }
		 /// <summary>
		 /// Checks for an exact SyncPair match first. Two SyncPair instances are equal when both
		 /// First and Second compare equal through Equals.
		 /// </summary>
		 public override bool Equals(object obj)
		 {
			  if (obj == null)
			  {
				  return false;
			  }
		
			  if(obj.GetType() == typeof(SyncPair))
			  {
					 SyncPair rhs= (SyncPair)obj;
					if(!FirstField.Equals(rhs.FirstField)) return false; 
					if(!SecondField.Equals(rhs.SecondField)) return false; 
					return true;
	
			  }
		
			  if (obj != null)
			 {
				  return base.Equals(obj);
			 }
		
			  return false;
		 }
		 ///<summary>
		 /// Overloaded equality operator for SyncPair
		 ///</summary>
		 public static bool operator ==(SyncPair a, SyncPair b)
		 {   
			// Same null handling as SyncState: null equals only null, and everything else defers
			// to Equals.
			if((object)a == null)
			{
				if((object)b == null)
				{
					return true;
				}
			}
		
			if((object)a == null)
			{
			  return false;
			}
			return a.Equals(b);
		 }
		 ///<summary>
		 /// Overloaded not-equal operator for SyncPair
		 ///</summary>
		 public static bool operator != (SyncPair a, SyncPair b)
		 {
		return  !(a==b);
		 }
		#endregion Equality
		#region TSL

		[SuppressMessage("MSReliability", "CA2000:Dispose objects before losing scope", Justification="WrapperGenerated")]
		public override void Write(BinaryWriter writer)
		{
		   try
		   {
				// First is written before Second, matching the order Read expects.
				FirstField.Write(writer);
		SecondField.Write(writer);
		}
		catch (System.Exception )
		{   
			throw;
		}
		}

		[SuppressMessage("MSReliability", "CA2000:Dispose objects before losing scope", Justification="WrapperGenerated")]
		public override void Read(BinaryReader reader, int length)
		{
		try{
		// Reads First, then Second. If reading Second fails, First has already been replaced.
		TypeCodes.ReadInstance(reader, out FirstField);
		TypeCodes.ReadInstance(reader, out SecondField);
		Kind = PacketKind.Loaded;

		}
		catch(System.Exception)
		{
		// Faulted is recorded before the exception is rethrown.
		Kind = PacketKind.Faulted;
		throw;
		}
		}

		#endregion TSL

    };

    /// <summary>
    /// Record with type id 9987 holding two 32-bit integers followed by two double-precision
    /// values. Its wire order is Start, End, StartBound, EndBound.
    /// </summary>
    [Data()]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="WrapperGenerated")]
    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="WrapperGenerated")]
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance", Justification="WrapperGenerated")]
    [SuppressMessage("Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames", Justification="WrapperGenerated")]
    [SuppressMessage("Microsoft.Maintainability", "CA1500:IdentifiersShouldDifferByMoreThanCase", Justification="WrapperGenerated")]
    internal class SyncBundle
        : SerializableValue
    {
        private Int32Value StartField;
        private Int32Value EndField;
        private DoubleValue StartBoundField;
        private DoubleValue EndBoundField;
        ///<summary>
        /// ID for this message.
        ///</summary>
        public const ushort ClassId = 9987;

        /// <summary>
        /// All four fields start as default-constructed values.
        /// </summary>
        public SyncBundle()
        {
            StartField = new Int32Value();
            EndField = new Int32Value();
            StartBoundField = new DoubleValue();
            EndBoundField = new DoubleValue();
        }

        /// <summary>
        /// Arguments are stored as given without validation; nothing checks that start and end, or
        /// the two bounds, are in order.
        /// </summary>
        public SyncBundle(Int32Value start , Int32Value end , DoubleValue startBound , DoubleValue endBound)
        {
            this.StartField =  start;
            this.EndField =  end;
            this.StartBoundField =  startBound;
            this.EndBoundField =  endBound;
        }

        ///<summary>
        /// 32-bit integer value   
        ///</summary>
        public Int32Value Start 
        {   
            get
            {
                return StartField;
            }   
            set
            {   
                StartField = value;
            }   
        }
        ///<summary>
        /// 32-bit integer value   
        ///</summary>
        public Int32Value End 
        {   
            get
            {
                return EndField;
            }   
            set
            {   
                EndField = value;
            }   
        }
        ///<summary>
        /// Double-precision value   
        ///</summary>
        public DoubleValue StartBound 
        {   
            get
            {
                return StartBoundField;
            }   
            set
            {   
                StartBoundField = value;
            }   
        }
        ///<summary>
        /// Double-precision value   
        ///</summary>
        public DoubleValue EndBound 
        {   
            get
            {
                return EndBoundField;
            }   
            set
            {   
                EndBoundField = value;
            }   
        }
        public override ushort TypeId
        {
            get
            {
               return ClassId;
            }
        }
		#region Equality
		 /// <summary>
		 /// Returns a constant hash for every instance, so hashing never contradicts Equals.
		 /// </summary>
		 public override  int GetHashCode()
		 {
		 return 0;
		 }
		 /// <summary>
		 /// Equal only to another exact SyncBundle whose four fields all compare equal. The fields
		 /// are checked in wire order, and the check stops at the first difference.
		 /// </summary>
		 public override bool Equals(object obj)
		 {
			  if (obj == null)
			  {
				  return false;
			  }
		
			  if(obj.GetType() == typeof(SyncBundle))
			  {
					 SyncBundle rhs= (SyncBundle)obj;
					if(!StartField.Equals(rhs.StartField)) return false; 
					if(!EndField.Equals(rhs.EndField)) return false; 
					if(!StartBoundField.Equals(rhs.StartBoundField)) return false; 
					if(!EndBoundField.Equals(rhs.EndBoundField)) return false; 
					return true;
	
			  }
		
			  if (obj != null)
			 {
				  return base.Equals(obj);
			 }
		
			  return false;
		 }
		 ///<summary>
		 /// Overloaded equality operator for SyncBundle
		 ///</summary>
		 public static bool operator ==(SyncBundle a, SyncBundle b)
		 {   
			// Null equals only null; otherwise the result comes from Equals.
			if((object)a == null)
			{
				if((object)b == null)
				{
					return true;
				}
			}
		
			if((object)a == null)
			{
			  return false;
			}
			return a.Equals(b);
		 }
		 ///<summary>
		 /// Overloaded not-equal operator for SyncBundle
		 ///</summary>
		 public static bool operator != (SyncBundle a, SyncBundle b)
		 {
		// Negates ==, so the null rules live in one place.
		return  !(a==b);
		 }
		#endregion Equality
		#region TSL

		[SuppressMessage("MSReliability", "CA2000:Dispose objects before losing scope", Justification="WrapperGenerated")]
		public override void Write(BinaryWriter writer)
		{
		   try
		   {
				// Integers go first and doubles second; Read relies on this exact sequence.
				StartField.Write(writer);
		EndField.Write(writer);
		StartBoundField.Write(writer);
		EndBoundField.Write(writer);
		}
		catch (System.Exception )
		{   
			throw;
		}
		}

		[SuppressMessage("MSReliability", "CA2000:Dispose objects before losing scope", Justification="WrapperGenerated")]
		public override void Read(BinaryReader reader, int length)
		{
		try{
		// Consumes the fields in the order Write emits them; reordering either list breaks
		// round-tripping.
		TypeCodes.ReadInstance(reader, out StartField);
		TypeCodes.ReadInstance(reader, out EndField);
		TypeCodes.ReadInstance(reader, out StartBoundField);
		TypeCodes.ReadInstance(reader, out EndBoundField);
		// Loaded is set only after all four reads succeed. Any failure sets Faulted below and
		// rethrows.
		Kind = PacketKind.Loaded;

		}
		catch(System.Exception)
		{
		Kind = PacketKind.Faulted;
		throw;
		}
		}

		#endregion TSL

    };
	
}
