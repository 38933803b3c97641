using Brimeto.Types;
using Messages;

namespace Messages
{
    /// <summary>
    /// Auto-generated C# protocol class for SlotPair.
    /// </summary>
    [Data]
    internal class SlotPair : SerializableValue
    {
        /// <summary>
        /// Fields are written and read in declaration order, so First always precedes Second on the
        /// wire; swapping them changes the binary layout.
        /// </summary>
        private DoubleValue first;
        private DoubleValue second;

        /// <summary>Message type constant for this protocol class.</summary>
        public const ushort ClassId = 3599;

        /// <summary>
        /// Default constructor
        /// </summary>
        public SlotPair()
        {
            first = new DoubleValue();
            second = new DoubleValue();
        }

        /// <summary>
        /// Constructor for all fields
        /// </summary>
        public SlotPair(DoubleValue _first, DoubleValue _second)
        {
            first = _first;
            second = _second;
        }

        /// <summary>First field (type T) for this class.</summary>
        public DoubleValue First
        {
            get { return first; }
            set { first = value; }
        }

        /// <summary>Second field (type T) for this class.</summary>
        public DoubleValue Second
        {
            get { return second; }
            set { second = value; }
        }

        /// <summary>Message type constant for this protocol class.</summary>
        public override ushort TypeId
        {
            // Each class reports its own constant here, so the value must stay unique among these
            // message types for a reader to pick the right class.
            get { return ClassId; }
        }

        /// <summary>
        /// Object HashCode.
        /// </summary>
        public override int GetHashCode()
        {
            // Every instance hashes to the same bucket, so hashed collections stay correct when
            // fields change after insertion, at the cost of linear lookups.
            return 0;
        }

        /// <summary>
        /// Object Equality check.
        /// </summary>
        /// <param name="obj">The object to compare.</param>
        /// <returns>If the objects are equal.</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // An exact type match is required, so a subclass instance falls through to the base
            // comparison instead of the field check.
            if (obj.GetType() == typeof(SlotPair))
            {
                SlotPair o = (SlotPair)obj;
                // Field Check
                if (!first.Equals(o.first)) return false;
                if (!second.Equals(o.second)) return false;
                // All fields match
                return true;
            }

            // Any other type goes to the base comparison.
            return base.Equals(obj);
        }

        /// <summary>
        /// Equality Operator.
        /// </summary>
        /// <param name="a">Left Hand Side compare instance.</param>
        /// <param name="b">Right Hand Side compare instance.</param>
        /// <returns>If the instances are equal.</returns>
        public static bool operator ==(SlotPair a, SlotPair b)
        {
            // If both are null, return true.
            if ((object)a == null && (object)b == null)
                return true;

            // If one is null, but not both, return false.
            if ((object)a == null)
                return false;

            // Only the left side is checked for null; a null right side reaches Equals, which
            // returns false.
            return a.Equals(b);
        }

        /// <summary>
        /// Inequality Operator.
        /// </summary>
        /// <param name="a">Left Hand Side compare instance.</param>
        /// <param name="b">Right Hand Side compare instance.</param>
        /// <returns>If instances are NOT equal.</returns>
        public static bool operator !=(SlotPair a, SlotPair b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Writes the protocol class instance to a BinaryWriter stream.
        /// </summary>
        /// <param name="stream">The BinaryWriter stream to write to.</param>
        public override void Write(System.IO.BinaryWriter stream)
        {
            try
            {
                // The order of these two writes must match the order of the reads below, or a
                // round trip swaps the values.
                first.Write(stream);
                second.Write(stream);
            }
            catch (System.Exception)
            {
                // The catch only rethrows, so a failed write can leave part of this instance
                // already written to the stream.
                throw;
            }
        }

        /// <summary>
        /// Reads the protocol class instance from a BinaryReader stream.
        /// </summary>
        /// <param name="stream">The BinaryReader stream to read from.</param>
        /// <param name="blockSize">A block size hint for dynamically sized protocol classes.</param>
        public override void Read(System.IO.BinaryReader stream, int blockSize)
        {
            try
            {
                // Reads assign the fields through out parameters, replacing whatever instances
                // were held before.
                TypeCodes.ReadInstance(stream, out first);
                TypeCodes.ReadInstance(stream, out second);
                // Kind becomes Loaded only after both fields were read; a failure on either leaves
                // it Faulted and passes the exception on.
                Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Auto-generated C# protocol class for SlotState.
    /// </summary>
    [Data]
    internal class SlotState : SerializableValue
    {
        /// <summary>
        /// The number comes first and the text second, both on read and on write.
        /// </summary>
        private UInt32Value first;
        private AsciiStringValue second;

        /// <summary>Message type constant for this protocol class.</summary>
        public const ushort ClassId = 3600;

        /// <summary>
        /// Default constructor
        /// </summary>
        public SlotState() 
        {
            first = new UInt32Value();
            second = new AsciiStringValue();
        }

        /// <summary>
        /// Constructor for all fields
        /// </summary>
        public SlotState(UInt32Value _first, AsciiStringValue _second)
        {
            first = _first;
            second = _second;
        }

        /// <summary>First field (type T) for this class.</summary>
        public UInt32Value First
        {
            get { return first; }
            set { first = value; }
        }

        /// <summary>Second field (type T) for this class.</summary>
        public AsciiStringValue Second
        {
            get { return second; }
            set { second = value; }
        }

        /// <summary>Message type constant for this protocol class.</summary>
        public override ushort TypeId
        {
            get { return ClassId; }
        }

        /// <summary>
        /// Object HashCode.
        /// </summary>
        public override int GetHashCode()
        {
            // Constant hash code, as in the other classes, so equal instances always hash alike
            // even when their fields change.
            return 0;
        }

        /// <summary>
        /// Object Equality check.
        /// </summary>
        /// <param name="obj">The object to compare.</param>
        /// <returns>If the objects are equal.</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (obj.GetType() == typeof(SlotState))
            {
                SlotState o = (SlotState)obj;
                // Field Check
                if (!first.Equals(o.first)) return false;
                // The text field is compared through its own Equals, so whether case or length
                // count depends on that type.
                if (!second.Equals(o.second)) return false;
                // All fields match
                return true;
            }

            return base.Equals(obj);
        }

        /// <summary>
        /// Equality Operator.
        /// </summary>
        /// <param name="a">Left Hand Side compare instance.</param>
        /// <param name="b">Right Hand Side compare instance.</param>
        /// <returns>If the instances are equal.</returns>
        public static bool operator ==(SlotState a, SlotState b)
        {
            // If both are null, return true.
            if ((object)a == null && (object)b == null)
                return true;

            // If one is null, but not both, return false.
            if ((object)a == null)
                return false;

            return a.Equals(b);
        }

        /// <summary>
        /// Inequality Operator.
        /// </summary>
        /// <param name="a">Left Hand Side compare instance.</param>
        /// <param name="b">Right Hand Side compare instance.</param>
        /// <returns>If instances are NOT equal.</returns>
        public static bool operator !=(SlotState a, SlotState b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Writes the protocol class instance to a BinaryWriter stream.
        /// </summary>
        /// <param name="stream">The BinaryWriter stream to write to.</param>
        public override void Write(System.IO.BinaryWriter stream)
        {
            try
            {
                first.Write(stream);
                // The string is written after the number; a reader must consume the number first.
                second.Write(stream);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the protocol class instance from a BinaryReader stream.
        /// </summary>
        /// <param name="stream">The BinaryReader stream to read from.</param>
        /// <param name="blockSize">A block size hint for dynamically sized protocol classes.</param>
        public override void Read(System.IO.BinaryReader stream, int blockSize)
        {
            try
            {
                TypeCodes.ReadInstance(stream, out first);
                TypeCodes.ReadInstance(stream, out second);
                // Loaded is set only after both values were read in full.
                Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Auto-generated C# protocol class for SlotList.
    /// </summary>
    [Data]
    internal class SlotList : SerializableValue
    {
        /// <summary>
        /// The field keeps the list type while the Slots property exposes an array, converting on
        /// every get and set.
        /// </summary>
        private ItemList<SlotState> slots;

        /// <summary>Message type constant for this protocol class.</summary>
        public const ushort ClassId = 3601;

        /// <summary>
        /// Default constructor
        /// </summary>
        public SlotList() 
        {
            slots = new ItemList<SlotState>();
        }

        /// <summary>
        /// Constructor for all fields
        /// </summary>
        public SlotList(ItemList<SlotState> _slots)
        {
            slots = _slots;
        }

        /// <summary>First field (type T) for this class.</summary>
        public SlotState[] Slots
        {
            // Each read of Slots converts the list again, so caching the array in a caller avoids
            // repeated conversions.
            get { return (SlotState[])slots; }
            // Assigning an array replaces the whole list; there is no in-place update.
            set { slots = (ItemList<SlotState>)value; }
        }

        /// <summary>Message type constant for this protocol class.</summary>
        public override ushort TypeId
        {
            get { return ClassId; }
        }

        /// <summary>
        /// Object HashCode.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Object Equality check.
        /// </summary>
        /// <param name="obj">The object to compare.</param>
        /// <returns>If the objects are equal.</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (obj.GetType() == typeof(SlotList))
            {
                SlotList o = (SlotList)obj;
                // Field Check
                if (!slots.IsEqualTo(o.slots)) return false;
                // All fields match
                return true;
            }

            return base.Equals(obj);
        }

        /// <summary>
        /// Equality Operator.
        /// </summary>
        /// <param name="a">Left Hand Side compare instance.</param>
        /// <param name="b">Right Hand Side compare instance.</param>
        /// <returns>If the instances are equal.</returns>
        public static bool operator ==(SlotList a, SlotList b)
        {
            // If both are null, return true.
            if ((object)a == null && (object)b == null)
                return true;

            // If one is null, but not both, return false.
            if ((object)a == null)
                return false;

            return a.Equals(b);
        }

        /// <summary>
        /// Inequality Operator.
        /// </summary>
        /// <param name="a">Left Hand Side compare instance.</param>
        /// <param name="b">Right Hand Side compare instance.</param>
        /// <returns>If instances are NOT equal.</returns>
        public static bool operator !=(SlotList a, SlotList b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Writes the protocol class instance to a BinaryWriter stream.
        /// </summary>
        /// <param name="stream">The BinaryWriter stream to write to.</param>
        public override void Write(System.IO.BinaryWriter stream)
        {
            try
            {
                // The whole list is written as one unit by the list type, including whatever count
                // or length it records.
                slots.Write(stream);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the protocol class instance from a BinaryReader stream.
        /// </summary>
        /// <param name="stream">The BinaryReader stream to read from.</param>
        /// <param name="blockSize">A block size hint for dynamically sized protocol classes.</param>
        public override void Read(System.IO.BinaryReader stream, int blockSize)
        {
            try
            {
                // The list read in here replaces the one made by the constructor.
                TypeCodes.ReadInstance(stream, out slots);
                Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Auto-generated C# protocol class for RangePair.
    /// </summary>
    [Data]
    internal class RangePair : SerializableValue
    {
        private DoubleValue first;
        private DoubleValue second;

        /// <summary>Message type constant for this protocol class.</summary>
        public const ushort ClassId = 3602;

        /// <summary>
        /// Default constructor
        /// </summary>
        public RangePair() 
        {
            // Unlike SlotPair and ValuePair, this constructor starts both values explicitly at
            // 0.0.
            first = new DoubleValue(0.0);
            second = new DoubleValue(0.0);
        }

        /// <summary>
        /// Constructor for all fields
        /// </summary>
        public RangePair(DoubleValue _first, DoubleValue _second)
        {
            first = _first;
            second = _second;
        }

        /// <summary>First field (type T) for this class.</summary>
        public DoubleValue First
        {
            get { return first; }
            set { first = value; }
        }

        /// <summary>Second field (type T) for this class.</summary>
        public DoubleValue Second
        {
            get { return second; }
            set { second = value; }
        }

        /// <summary>Message type constant for this protocol class.</summary>
        public override ushort TypeId
        {
            get { return ClassId; }
        }

        /// <summary>
        /// Object HashCode.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Object Equality check.
        /// </summary>
        /// <param name="obj">The object to compare.</param>
        /// <returns>If the objects are equal.</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (obj.GetType() == typeof(RangePair))
            {
                RangePair o = (RangePair)obj;
                // Field Check
                if (!first.Equals(o.first)) return false;
                if (!second.Equals(o.second)) return false;
                // All fields match
                return true;
            }

            return base.Equals(obj);
        }

        /// <summary>
        /// Equality Operator.
        /// </summary>
        /// <param name="a">Left Hand Side compare instance.</param>
        /// <param name="b">Right Hand Side compare instance.</param>
        /// <returns>If the instances are equal.</returns>
        public static bool operator ==(RangePair a, RangePair b)
        {
            // If both are null, return true.
            if ((object)a == null && (object)b == null)
                return true;

            // If one is null, but not both, return false.
            if ((object)a == null)
                return false;

            return a.Equals(b);
        }

        /// <summary>
        /// Inequality Operator.
        /// </summary>
        /// <param name="a">Left Hand Side compare instance.</param>
        /// <param name="b">Right Hand Side compare instance.</param>
        /// <returns>If instances are NOT equal.</returns>
        public static bool operator !=(RangePair a, RangePair b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Writes the protocol class instance to a BinaryWriter stream.
        /// </summary>
        /// <param name="stream">The BinaryWriter stream to write to.</param>
        public override void Write(System.IO.BinaryWriter stream)
        {
            try
            {
                // First is written before Second, matching the read order below.
                first.Write(stream);
                second.Write(stream);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the protocol class instance from a BinaryReader stream.
        /// </summary>
        /// <param name="stream">The BinaryReader stream to read from.</param>
        /// <param name="blockSize">A block size hint for dynamically sized protocol classes.</param>
        public override void Read(System.IO.BinaryReader stream, int blockSize)
        {
            try
            {
                TypeCodes.ReadInstance(stream, out first);
                TypeCodes.ReadInstance(stream, out second);
                Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Auto-generated C# protocol class for ValuePair.
    /// </summary>
    [Data]
    internal class ValuePair : SerializableValue
    {
        private DoubleValue first;
        private DoubleValue second;

        /// <summary>Message type constant for this protocol class.</summary>
        public const ushort ClassId = 3603;

        /// <summary>
        /// Default constructor
        /// </summary>
        public ValuePair() 
        {
            // These use the parameterless DoubleValue constructor, unlike RangePair, which passes
            // 0.0.
            first = new DoubleValue();
            second = new DoubleValue();
        }

        /// <summary>
        /// Constructor for all fields
        /// </summary>
        public ValuePair(DoubleValue _first, DoubleValue _second)
        {
            first = _first;
            second = _second;
        }

        /// <summary>First field (type T) for this class.</summary>
        public DoubleValue First
        {
            get { return first; }
            set { first = value; }
        }

        /// <summary>Second field (type T) for this class.</summary>
        public DoubleValue Second
        {
            get { return second; }
            set { second = value; }
        }

        /// <summary>Message type constant for this protocol class.</summary>
        public override ushort TypeId
        {
            get { return ClassId; }
        }

        /// <summary>
        /// Object HashCode.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Object Equality check.
        /// </summary>
        /// <param name="obj">The object to compare.</param>
        /// <returns>If the objects are equal.</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (obj.GetType() == typeof(ValuePair))
            {
                ValuePair o = (ValuePair)obj;
                // Field Check
                if (!first.Equals(o.first)) return false;
                if (!second.Equals(o.second)) return false;
                // All fields match
                return true;
            }

            return base.Equals(obj);
        }

        /// <summary>
        /// Equality Operator.
        /// </summary>
        /// <param name="a">Left Hand Side compare instance.</param>
        /// <param name="b">Right Hand Side compare instance.</param>
        /// <returns>If the instances are equal.</returns>
        public static bool operator ==(ValuePair a, ValuePair b)
        {
            // If both are null, return true.
            if ((object)a == null && (object)b == null)
                return true;

            // If one is null, but not both, return false.
            if ((object)a == null)
                return false;

            return a.Equals(b);
        }

        /// <summary>
        /// Inequality Operator.
        /// </summary>
        /// <param name="a">Left Hand Side compare instance.</param>
        /// <param name="b">Right Hand Side compare instance.</param>
        /// <returns>If instances are NOT equal.</returns>
        public static bool operator !=(ValuePair a, ValuePair b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Writes the protocol class instance to a BinaryWriter stream.
        /// </summary>
        /// <param name="stream">The BinaryWriter stream to write to.</param>
        public override void Write(System.IO.BinaryWriter stream)
        {
            try
            {
                // The wire layout is two doubles in the order First, Second, the same as SlotPair
                // and RangePair.
                first.Write(stream);
                second.Write(stream);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the protocol class instance from a BinaryReader stream.
        /// </summary>
        /// <param name="stream">The BinaryReader stream to read from.</param>
        /// <param name="blockSize">A block size hint for dynamically sized protocol classes.</param>
        public override void Read(System.IO.BinaryReader stream, int blockSize)
        {
            try
            {
                TypeCodes.ReadInstance(stream, out first);
                TypeCodes.ReadInstance(stream, out second);
                Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Auto-generated C# protocol class for ModeState.
    /// </summary>
    [Data]
    internal class ModeState : SerializableValue
    {
        /// <summary>
        /// Enum fields cannot be null, so Equals here needs no null guards, unlike the classes with
        /// reference fields.
        /// </summary>
        private ProfileKind mode;
        private ThemeKind options;

        /// <summary>Message type constant for this protocol class.</summary>
        public const ushort ClassId = 3604;

        /// <summary>
        /// Default constructor
        /// </summary>
        public ModeState() 
        {
            mode = ProfileKind.Off;
            options = ThemeKind.Default;
        }

        /// <summary>
        /// Constructor for all fields
        /// </summary>
        public ModeState(ProfileKind _mode, ThemeKind _options)
        {
            mode = _mode;
            options = _options;
        }

        /// <summary>First field (type T) for this class.</summary>
        public ProfileKind Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        /// <summary>Second field (type T) for this class.</summary>
        public ThemeKind Options
        {
            get { return options; }
            set { options = value; }
        }

        /// <summary>Message type constant for this protocol class.</summary>
        public override ushort TypeId
        {
            get { return ClassId; }
        }

        /// <summary>
        /// Object HashCode.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Object Equality check.
        /// </summary>
        /// <param name="obj">The object to compare.</param>
        /// <returns>If the objects are equal.</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (obj.GetType() == typeof(ModeState))
            {
                ModeState o = (ModeState)obj;
                // Field Check
                if (!mode.Equals(o.mode)) return false;
                if (!options.Equals(o.options)) return false;
                // All fields match
                return true;
            }

            return base.Equals(obj);
        }

        /// <summary>
        /// Equality Operator.
        /// </summary>
        /// <param name="a">Left Hand Side compare instance.</param>
        /// <param name="b">Right Hand Side compare instance.</param>
        /// <returns>If the instances are equal.</returns>
        public static bool operator ==(ModeState a, ModeState b)
        {
            // If both are null, return true.
            if ((object)a == null && (object)b == null)
                return true;

            // If one is null, but not both, return false.
            if ((object)a == null)
                return false;

            return a.Equals(b);
        }

        /// <summary>
        /// Inequality Operator.
        /// </summary>
        /// <param name="a">Left Hand Side compare instance.</param>
        /// <param name="b">Right Hand Side compare instance.</param>
        /// <returns>If instances are NOT equal.</returns>
        public static bool operator !=(ModeState a, ModeState b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Writes the protocol class instance to a BinaryWriter stream.
        /// </summary>
        /// <param name="stream">The BinaryWriter stream to write to.</param>
        public override void Write(System.IO.BinaryWriter stream)
        {
            try
            {
                // Enums go through the shared helper, so their encoded width is set by that
                // helper, not by this class.
                SerializableObject.WriteEnum<ProfileKind>(mode, stream);
                SerializableObject.WriteEnum<ThemeKind>(options, stream);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the protocol class instance from a BinaryReader stream.
        /// </summary>
        /// <param name="stream">The BinaryReader stream to read from.</param>
        /// <param name="blockSize">A block size hint for dynamically sized protocol classes.</param>
        public override void Read(System.IO.BinaryReader stream, int blockSize)
        {
            try
            {
                // The helper's result is cast back to the enum; a value with no named member is
                // still stored as read.
                mode = (ProfileKind)SerializableObject.ReadEnum<ProfileKind>(stream);
                options = (ThemeKind)SerializableObject.ReadEnum<ThemeKind>(stream);
                Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Auto-generated C# protocol class for StateBundle.
    /// </summary>
    [Data]
    internal class StateBundle : SerializableValue
    {
        /// <summary>
        /// The three fields are serialized in this declared order, header first, and must be read
        /// in that same order.
        /// </summary>
        private Header header;
        private ProfileKind mode;
        private ThemeKind options;

        /// <summary>Message type constant for this protocol class.</summary>
        public const ushort ClassId = 3605;

        /// <summary>
        /// Default constructor
        /// </summary>
        public StateBundle() 
        {
            // Defaults use the zero member of each enum, the same starting point as ModeState.
            header = default(Header);
            mode = ProfileKind.Off;
            options = ThemeKind.Default;
        }

        /// <summary>
        /// Constructor for all fields
        /// </summary>
        public StateBundle(Header _header, ProfileKind _mode, ThemeKind _options)
        {
            header = _header;
            mode = _mode;
            options = _options;
        }

        /// <summary>First field (type T) for this class.</summary>
        public Header Header
        {
            get { return header; }
            set { header = value; }
        }

        /// <summary>Second field (type T) for this class.</summary>
        public ProfileKind Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        /// <summary>Third field (type T) for this class.</summary>
        public ThemeKind Options
        {
            get { return options; }
            set { options = value; }
        }

        /// <summary>Message type constant for this protocol class.</summary>
        public override ushort TypeId
        {
            get { return ClassId; }
        }

        /// <summary>
        /// Object HashCode.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Object Equality check.
        /// </summary>
        /// <param name="obj">The object to compare.</param>
        /// <returns>If the objects are equal.</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (obj.GetType() == typeof(StateBundle))
            {
                StateBundle o = (StateBundle)obj;
                // Field Check
                if (!header.Equals(o.header)) return false;
                if (!mode.Equals(o.mode)) return false;
                if (!options.Equals(o.options)) return false;
                // All fields match
                return true;
            }

            return base.Equals(obj);
        }

        /// <summary>
        /// Equality Operator.
        /// </summary>
        /// <param name="a">Left Hand Side compare instance.</param>
        /// <param name="b">Right Hand Side compare instance.</param>
        /// <returns>If the instances are equal.</returns>
        public static bool operator ==(StateBundle a, StateBundle b)
        {
            // If both are null, return true.
            if ((object)a == null && (object)b == null)
                return true;

            // If one is null, but not both, return false.
            if ((object)a == null)
                return false;

            return a.Equals(b);
        }

        /// <summary>
        /// Inequality Operator.
        /// </summary>
        /// <param name="a">Left Hand Side compare instance.</param>
        /// <param name="b">Right Hand Side compare instance.</param>
        /// <returns>If instances are NOT equal.</returns>
        public static bool operator !=(StateBundle a, StateBundle b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Writes the protocol class instance to a BinaryWriter stream.
        /// </summary>
        /// <param name="stream">The BinaryWriter stream to write to.</param>
        public override void Write(System.IO.BinaryWriter stream)
        {
            try
            {
                // Header precedes mode and options, so this layout is ModeState's layout with one
                // extra value at the front.
                SerializableObject.WriteEnum<Header>(header, stream);
                SerializableObject.WriteEnum<ProfileKind>(mode, stream);
                SerializableObject.WriteEnum<ThemeKind>(options, stream);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the protocol class instance from a BinaryReader stream.
        /// </summary>
        /// <param name="stream">The BinaryReader stream to read from.</param>
        /// <param name="blockSize">A block size hint for dynamically sized protocol classes.</param>
        public override void Read(System.IO.BinaryReader stream, int blockSize)
        {
            try
            {
                // Header is read first to match the write order; reading in any other order shifts
                // every later value.
                header = (Header)SerializableObject.ReadEnum<Header>(stream);
                mode = (ProfileKind)SerializableObject.ReadEnum<ProfileKind>(stream);
                options = (ThemeKind)SerializableObject.ReadEnum<ThemeKind>(stream);
                // Kind is set only after all three enums were read.
                Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
