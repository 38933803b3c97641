/*
 * Defines four persistable message types that each hold a fixed set of value fields and plug into
 * SerializableBase by reporting a message id, version and category. Writing calls each field's own
 * Serialize in declaration order, and reading pulls the same field types back in that same order
 * through ValueCodec.Read, so the write order and the read order together fix the byte layout.
 * Reads record success or failure in MessageState before any exception leaves. Equality compares
 * fields one by one when the other object has the exact same type and defers to the base class
 * otherwise, and the == and != operators route through that Equals. DualSize and SpriteState
 * override both Serialize and Deserialize, TripleLink overrides only Serialize, and QuintLink only
 * Deserialize.
 */
using System;
using System.IO;

namespace App.Serialization
{
    /// <summary>
    /// Message made of two Digest values, written and read as First then Second.
    /// </summary>
    [Persistable]
    internal class DualSize : SerializableBase
    {
        /// <summary>
        /// Both fields are set by every constructor and can be replaced through the properties
        /// without checks, so their order in Serialize and Deserialize is the only thing that ties
        /// them to positions in the stream.
        /// </summary>
        private Digest m_first;
        private Digest m_second;

        /// <summary>
        /// Gives a new instance fixed starting Digest values; Deserialize later overwrites both
        /// fields.
        /// </summary>
        public DualSize()
        {
            m_first = new Digest( 375f );
            m_second = new Digest( 239f );
        }

        /// <summary>
        /// Stores the given values as they are, with no validation.
        /// </summary>
        public DualSize( Digest first, Digest second )
        {
            this.m_first = first;
            this.m_second = second;
        }

        public Digest First { get { return m_first; } set { m_first = value; } }

        public Digest Second { get { return m_second; } set { m_second = value; } }

        /// <summary>
        /// In this file the high byte of each MessageId matches its Category: 0x502 pairs with 5
        /// here, and 0x1603 and 0x1605 pair with 22 further down.
        /// </summary>
        public override UInt16 MessageId { get { return 0x502; } }

        public override UInt16 Version { get { return 1; } }

        public override byte Category { get { return 5; } }

        #region System overloads
        /// <summary>
        /// Override Object.GetHashCode
        /// </summary>
        /// <returns>Returns the hash code for this object.</returns>
        public override int GetHashCode()
        {

            // Every instance hashes to the same constant, so objects that Equals treats as equal
            // always share a hash code, whatever their field values.
            return 0
            ;
        }
        /// <summary>
        /// Override Object.Equals
        /// </summary>
        /// <returns>Returns true if all the fields in this class are logically equal to the input; false otherwise.</returns>
        public override bool Equals( object other )
        {

            // Check for null values and compare run-time types.
            if( other == null )
                return false;

            // An exact type test, so a subclass instance or any unrelated object is not compared
            // field by field but handed to the base class Equals.
            if( other.GetType() != typeof( DualSize ) )
                return base.Equals( other );

            DualSize otherObject = (DualSize)other;
            // Fields are compared in declaration order, and the first mismatch returns false
            // without looking at the rest.
            if( !(m_first.Equals( otherObject.m_first )) )
                return false;

            if( !(m_second.Equals( otherObject.m_second )) )
                return false;

            return true;
        }

        public static bool operator ==( DualSize leftOp, DualSize rightOp )
        {
            // Two null operands are equal and a null left operand never equals a non-null right
            // one; a null right operand reaches Equals, which returns false.
            if( ReferenceEquals( leftOp, null ) )
                return ReferenceEquals( rightOp, null );

            return leftOp.Equals( rightOp );
        }

        public static bool operator !=( DualSize leftOp, DualSize rightOp )
        {
            // Defined as the negation of ==, so both operators share the same null handling.
            return !(leftOp == rightOp);
        }
        #endregion System overloads
        #region De/Serialization methods
        public override void Serialize( BinaryWriter binWriter )
        {
            try
            {
                // Write order must match the read order in Deserialize: a DualSize written as (a,
                // b) is read back with a in m_first and b in m_second.
                m_first.Serialize( binWriter );
                m_second.Serialize( binWriter );
            }
            catch ( System.Exception )
            {
                // Rethrowing with a bare throw keeps the original exception and stack trace, so a
                // failure while writing a field reaches the caller unchanged.
                throw;
            }
        }

        public override void Deserialize( BinaryReader binReader, int length )
        {
            try
            {
                // Each read fills its field through an out parameter in the same order Serialize
                // writes them.
                ValueCodec.Read<Digest>( binReader, out m_first );
                ValueCodec.Read<Digest>( binReader, out m_second );
                // Set only after both reads complete, so MESSAGE_OK means every field came from
                // the stream.
                MessageState = Sentinel.MESSAGE_OK;
            }
            catch ( System.Exception )
            {
                // If the second read throws, m_first already holds the newly read value while
                // m_second keeps its old one; the error state is recorded before the exception is
                // passed on.
                MessageState = Sentinel.MESSAGE_ERROR_DESERIALIZE;
                throw;
            }
        }
        #endregion De/Serialization methods
    }

    /// <summary>
    /// Message of three Anchor and two Digest values, laid out as Origin, Size, Offset, Scale,
    /// Pivot.
    /// </summary>
    [Persistable]
    internal class SpriteState : SerializableBase
    {
        /// <summary>
        /// Anchor and Digest fields alternate in the stream, so Serialize and Deserialize must list
        /// them in exactly this order or a field would be read with the wrong type.
        /// </summary>
        private Anchor m_origin;
        private Anchor m_size;
        private Digest m_offset;
        private Digest m_scale;
        private Anchor m_pivot;

        /// <summary>
        /// Starts every field at zero; Deserialize replaces all five when it succeeds.
        /// </summary>
        public SpriteState()
        {
            m_origin = new Anchor( 0u );
            m_size = new Anchor( 0u );
            m_offset = new Digest( 0f );
            m_scale = new Digest( 0f );
            m_pivot = new Anchor( 0u );
        }

        /// <summary>
        /// Stores the five values in parameter order with no validation.
        /// </summary>
        public SpriteState( Anchor origin,
                            Anchor size,
                            Digest offset,
                            Digest scale,
                            Anchor pivot )
        {
            this.m_origin = origin;
            this.m_size = size;
            this.m_offset = offset;
            this.m_scale = scale;
            this.m_pivot = pivot;
        }

        public Anchor Origin { get { return m_origin; } set { m_origin = value; } }

        public Anchor Size { get { return m_size; } set { m_size = value; } }

        public Digest Offset { get { return m_offset; } set { m_offset = value; } }

        public Digest Scale { get { return m_scale; } set { m_scale = value; } }

        public Anchor Pivot { get { return m_pivot; } set { m_pivot = value; } }

        /// <summary>
        /// Id 0x503 and category 5, one above DualSize's id in the same category.
        /// </summary>
        public override UInt16 MessageId { get { return 0x503; } }

        public override UInt16 Version { get { return 1; } }

        public override byte Category { get { return 5; } }

        #region System overloads
        /// <summary>
        /// Override Object.GetHashCode
        /// </summary>
        /// <returns>Returns the hash code for this object.</returns>
        public override int GetHashCode()
        {

            return 0
            ;
        }
        /// <summary>
        /// Override Object.Equals
        /// </summary>
        /// <returns>Returns true if all the fields in this class are logically equal to the input; false otherwise.</returns>
        public override bool Equals( object other )
        {

            // Check for null values and compare run-time types.
            if( other == null )
                return false;

            // Anything other than an exact SpriteState, including a subclass, falls back to the
            // base class Equals.
            if( other.GetType() != typeof( SpriteState ) )
                return base.Equals( other );

            SpriteState otherObject = (SpriteState)other;
            // Compares the five fields in declaration order and stops at the first that differs.
            if( !(m_origin.Equals( otherObject.m_origin )) )
                return false;

            if( !(m_size.Equals( otherObject.m_size )) )
                return false;

            if( !(m_offset.Equals( otherObject.m_offset )) )
                return false;

            if( !(m_scale.Equals( otherObject.m_scale )) )
                return false;

            if( !(m_pivot.Equals( otherObject.m_pivot )) )
                return false;

            return true;
        }

        public static bool operator ==( SpriteState leftOp, SpriteState rightOp )
        {
            // Both null gives true; a null left with a non-null right gives false; otherwise the
            // result comes from Equals.
            if( ReferenceEquals( leftOp, null ) )
                return ReferenceEquals( rightOp, null );

            return leftOp.Equals( rightOp );
        }

        public static bool operator !=( SpriteState leftOp, SpriteState rightOp )
        {
            return !(leftOp == rightOp);
        }
        #endregion System overloads
        #region De/Serialization methods
        /// <summary>
        /// Writes the five fields back to back with no count or length prefix, so the reader must
        /// already know the layout.
        /// </summary>
        public override void Serialize( BinaryWriter binWriter )
        {
            try
            {
                // Order here must stay in step with Deserialize: Origin, Size, Offset, Scale,
                // Pivot.
                m_origin.Serialize( binWriter );
                m_size.Serialize( binWriter );
                m_offset.Serialize( binWriter );
                m_scale.Serialize( binWriter );
                m_pivot.Serialize( binWriter );
            }
            catch ( System.Exception )
            {
                throw;
            }
        }

        public override void Deserialize( BinaryReader binReader, int length )
        {
            try
            {
                // The type argument of each read must match the field's type in the sequence
                // Anchor, Anchor, Digest, Digest, Anchor.
                ValueCodec.Read<Anchor>( binReader, out m_origin );
                ValueCodec.Read<Anchor>( binReader, out m_size );
                ValueCodec.Read<Digest>( binReader, out m_offset );
                ValueCodec.Read<Digest>( binReader, out m_scale );
                ValueCodec.Read<Anchor>( binReader, out m_pivot );
                // Reached only when all five reads succeed.
                MessageState = Sentinel.MESSAGE_OK;
            }
            catch ( System.Exception )
            {
                // Fields read before the failure keep their new values and later ones keep the
                // old; the error state is set first and the exception is then rethrown.
                MessageState = Sentinel.MESSAGE_ERROR_DESERIALIZE;
                throw;
            }
        }
        #endregion De/Serialization methods
    }

    /// <summary>
    /// Message of three Scalar values with id 0x1603 in category 22; this class overrides only
    /// writing.
    /// </summary>
    [Persistable]
    internal class TripleLink : SerializableBase
    {
        private Scalar m_first;
        private Scalar m_second;
        private Scalar m_third;

        /// <summary>
        /// Each field starts as a new Scalar from its parameterless constructor.
        /// </summary>
        public TripleLink()
        {
            m_first = new Scalar();
            m_second = new Scalar();
            m_third = new Scalar();
        }

        public TripleLink( Scalar first,
                           Scalar second,
                           Scalar third )
        {
            this.m_first = first;
            this.m_second = second;
            this.m_third = third;
        }

        public Scalar First { get { return m_first; } set { m_first = value; } }

        public Scalar Second { get { return m_second; } set { m_second = value; } }

        public Scalar Third { get { return m_third; } set { m_third = value; } }

        /// <summary>
        /// Category 22 is shared with QuintLink, whose id is 0x1605.
        /// </summary>
        public override UInt16 MessageId { get { return 0x1603; } }

        public override UInt16 Version { get { return 1; } }

        public override byte Category { get { return 22; } }

        #region System overloads
        /// <summary>
        /// Override Object.GetHashCode
        /// </summary>
        /// <returns>Returns the hash code for this object.</returns>
        public override int GetHashCode()
        {

            return 0
            ;
        }
        /// <summary>
        /// Override Object.Equals
        /// </summary>
        /// <returns>Returns true if all the fields in this class are logically equal to the input; false otherwise.</returns>
        public override bool Equals( object other )
        {

            // Check for null values and compare run-time types.
            if( other == null )
                return false;

            // An exact type test, so subclasses and other types go to the base class Equals.
            if( other.GetType() != typeof( TripleLink ) )
                return base.Equals( other );

            TripleLink otherObject = (TripleLink)other;
            if( !(m_first.Equals( otherObject.m_first )) )
                return false;

            if( !(m_second.Equals( otherObject.m_second )) )
                return false;

            if( !(m_third.Equals( otherObject.m_third )) )
                return false;

            return true;
        }

        public static bool operator ==( TripleLink leftOp, TripleLink rightOp )
        {
            if( ReferenceEquals( leftOp, null ) )
                return ReferenceEquals( rightOp, null );

            return leftOp.Equals( rightOp );
        }

        public static bool operator !=( TripleLink leftOp, TripleLink rightOp )
        {
            return !(leftOp == rightOp);
        }
        #endregion System overloads
        #region De/Serialization methods
        /// <summary>
        /// Writes First, Second and Third in that order by calling each Scalar's own Serialize.
        /// </summary>
        public override void Serialize( BinaryWriter binWriter )
        {
            try
            {
                // Each field's Serialize writes its own encoding, so the message carries no length
                // prefix of its own.
                m_first.Serialize( binWriter );
                m_second.Serialize( binWriter );
                m_third.Serialize( binWriter );
            }
            catch ( System.Exception )
            {
                // A bare throw passes the original exception on with its stack trace.
                throw;
            }
        }
        #endregion De/Serialization methods
    }

    /// <summary>
    /// Message of five Scalar values with id 0x1605 in category 22; this class overrides only
    /// reading.
    /// </summary>
    [Persistable]
    internal class QuintLink : SerializableBase
    {
        private Scalar m_first;
        private Scalar m_second;
        private Scalar m_third;
        private Scalar m_fourth;
        private Scalar m_fifth;

        /// <summary>
        /// Each of the five fields starts as a new Scalar from its parameterless constructor.
        /// </summary>
        public QuintLink()
        {
            m_first = new Scalar();
            m_second = new Scalar();
            m_third = new Scalar();
            m_fourth = new Scalar();
            m_fifth = new Scalar();
        }

        public QuintLink( Scalar first,
                          Scalar second,
                          Scalar third,
                          Scalar fourth,
                          Scalar fifth )
        {
            this.m_first = first;
            this.m_second = second;
            this.m_third = third;
            this.m_fourth = fourth;
            this.m_fifth = fifth;
        }

        public Scalar First { get { return m_first; } set { m_first = value; } }

        public Scalar Second { get { return m_second; } set { m_second = value; } }

        public Scalar Third { get { return m_third; } set { m_third = value; } }

        public Scalar Fourth { get { return m_fourth; } set { m_fourth = value; } }

        public Scalar Fifth { get { return m_fifth; } set { m_fifth = value; } }

        /// <summary>
        /// Two above TripleLink's id within the same category 22.
        /// </summary>
        public override UInt16 MessageId { get { return 0x1605; } }

        public override UInt16 Version { get { return 1; } }

        public override byte Category { get { return 22; } }

        #region System overloads
        /// <summary>
        /// Override Object.GetHashCode
        /// </summary>
        /// <returns>Returns the hash code for this object.</returns>
        public override int GetHashCode()
        {

            return 0
            ;
        }
        /// <summary>
        /// Override Object.Equals
        /// </summary>
        /// <returns>Returns true if all the fields in this class are logically equal to the input; false otherwise.</returns>
        public override bool Equals( object other )
        {

            // Check for null values and compare run-time types.
            if( other == null )
                return false;

            // Anything other than an exact QuintLink is handed to the base class Equals.
            if( other.GetType() != typeof( QuintLink ) )
                return base.Equals( other );

            QuintLink otherObject = (QuintLink)other;
            // The five fields are compared in order, and the first difference returns false.
            if( !(m_first.Equals( otherObject.m_first )) )
                return false;

            if( !(m_second.Equals( otherObject.m_second )) )
                return false;

            if( !(m_third.Equals( otherObject.m_third )) )
                return false;

            if( !(m_fourth.Equals( otherObject.m_fourth )) )
                return false;

            if( !(m_fifth.Equals( otherObject.m_fifth )) )
                return false;

            return true;
        }

        public static bool operator ==( QuintLink leftOp, QuintLink rightOp )
        {
            // Both null gives true, a null left with a non-null right gives false, and every other
            // case is decided by Equals.
            if( ReferenceEquals( leftOp, null ) )
                return ReferenceEquals( rightOp, null );

            return leftOp.Equals( rightOp );
        }

        public static bool operator !=( QuintLink leftOp, QuintLink rightOp )
        {
            return !(leftOp == rightOp);
        }
        #endregion System overloads
        #region De/Serialization methods
        /// <summary>
        /// Fills the five fields from the stream in declaration order and records the outcome in
        /// MessageState.
        /// </summary>
        public override void Deserialize( BinaryReader binReader, int length )
        {
            try
            {
                // Five consecutive Scalar reads; a stream holding fewer than five encoded values
                // makes one of them throw and ends the sequence there.
                ValueCodec.Read<Scalar>( binReader, out m_first );
                ValueCodec.Read<Scalar>( binReader, out m_second );
                ValueCodec.Read<Scalar>( binReader, out m_third );
                ValueCodec.Read<Scalar>( binReader, out m_fourth );
                ValueCodec.Read<Scalar>( binReader, out m_fifth );
                // Reached only once all five fields have been read.
                MessageState = Sentinel.MESSAGE_OK;
            }
            catch ( System.Exception )
            {
                // Fields read before the failing one keep their new values; the error state is
                // recorded and the exception is then rethrown to the caller.
                MessageState = Sentinel.MESSAGE_ERROR_DESERIALIZE;
                throw;
            }
        }
        #endregion De/Serialization methods
    }
}
