/*
 * Provides an abstract base for device value types that records a size in bytes and shares the
 * length-prefix helpers from Globals, plus TU8, a one-byte unsigned value built on that base. TU8
 * writes and reads exactly one byte and parses text through Convert.ToByte, turning any failure
 * into an ArgumentException. It converts implicitly to and from byte and int. Equality and hashing
 * both go by the held byte, and the == and != operators deal with null operands before calling
 * Equals.
 */
using System;
using Brimeto.Types.Devices;
using System.IO;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Brimeto.Types
{
    [DebuggerDisplay( "Size = {m_nSizeInBytes}" )]
    internal abstract class CalrivoType : DeviceValueType, ICalrivoTypeSerialize
    {
        #region Variables
        /// <summary>
        /// Size reported by TypeSize. It is fixed by the constructor, and subclasses may later
        /// overwrite it, as TBlob.CalculateSize does.
        /// </summary>
        protected long m_nSizeInBytes;
        #endregion

        #region Properties
        public long TypeSize
        {
            get { return m_nSizeInBytes; }
        }

        public abstract Type SystemType { get; }
        #endregion

        #region Constructors
        protected CalrivoType( long nSizeInBytes )
        {
            m_nSizeInBytes = nSizeInBytes;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Both length helpers forward to Globals, so subclasses use the 7-bits-per-byte length
        /// encoding defined there.
        /// </summary>
        protected void WriteLength( int length, BinaryWriter writer )
        {
            Globals.WriteLength( length, writer );
        }

        protected int ReadLength( BinaryReader reader )
        {
            return Globals.ReadLength( reader );
        }

        /// <summary>
        /// The default does nothing, so a subtype that does not override it ignores the input
        /// string without any error.
        /// </summary>
        public virtual void ParseString( string sValue )
        {
        }
        #endregion
    }

    [Data]
    [DebuggerDisplay( "Value = {m_value}" )]
    [TypeConverter( typeof( TypeConverter ) )]
    internal class TU8 : CalrivoType, ICalrivoTypeParseString
    {
        #region Variables
        protected byte m_value;
        #endregion

        #region Constructors
        public TU8() : base( 1 ) { }


        public TU8( byte data ) : base( 1 )
        {
            m_value = data;
        }

        /// <summary>
        /// Copies both the size and the byte from the source; a null source throws
        /// NullReferenceException.
        /// </summary>
        public TU8( TU8 n ) : base( n.TypeSize )
        {
            m_value = n.m_value;
        }
        #endregion

        #region Methods
        /// <summary>
        /// a unique identifier for this type
        /// </summary>
        public override ushort Type_Id { get { return Globals.TypeId_TU8; } }

        public override Type SystemType { get { return typeof(byte); } }

        [Browsable(false)]
        [XmlAttribute(AttributeName = "Value")]
        public byte Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        public override void ToBinaryStream( BinaryWriter writer )
        {
            writer.Write( m_value );
        }

        /// <summary>
        /// The count argument is ignored and exactly one byte is read. ReadByte throws
        /// EndOfStreamException if the stream is already exhausted, and in that case Parsed is not
        /// set.
        /// </summary>
        public override void ParseBinaryStream( BinaryReader reader, int count )
        {
            m_value = reader.ReadByte();
            Parsed = ParsedStatus.Complete;
        }

        /// <summary>
        /// This method will parse string and save resulted object  into the container.
        /// </summary>
        /// <param name="sValue">the string with data</param>
        public override void ParseString( string sValue )
        {
            try
            {
                // Values outside 0–255, such as "256", throw OverflowException, and non-numeric
                // text throws FormatException; both are rewrapped below.
                m_value = Convert.ToByte( sValue );
            }
            catch( Exception e )
            {
                throw new ArgumentException( "Could not parse the input string", e );
            }
        }

        /// <summary>
        /// A null TU8 throws NullReferenceException here, because the field is read directly.
        /// </summary>
        public static implicit operator byte( TU8 other )
        {
            return other.m_value;
        }

        /// <summary>
        /// In an unchecked context the cast keeps only the low 8 bits, so 300 becomes 44 and -1
        /// becomes 255.
        /// </summary>
        public static implicit operator TU8( int other )
        {
            return new TU8( (byte)other );
        }

        public static implicit operator TU8( byte other )
        {
            return new TU8( other );
        }

        public static TU8 FromBinaryStream( BinaryReader reader )
        {
            TU8 u8 = new TU8();
            u8.ParseBinaryStream( reader, 1 );
            return u8;
        }

        public static bool operator ==( TU8 a, TU8 b )
        {
            // If the first is null, equal only when the second is null too.
            if( (object)a == null )
            {
                return (object)b == null;
            }

            return a.Equals( b );
        }

        public static bool operator !=( TU8 a, TU8 b )
        {
            // If the first is null, different only when the second is not null.
            if( (object)a == null )
            {
                return (object)b != null;
            }

            return !a.Equals( b );
        }

        public override string ToString()
        {
 	         return m_value.ToString();
        }

        /// <summary>
        /// Anything that is not a TU8, null included, is handed to the base class comparison.
        /// </summary>
        public override bool Equals( Object obj )
        {
            // if it's a type comparison
            if( obj is TU8 )
            {
                return m_value.Equals( ( (TU8)obj ).m_value );
            }

            return base.Equals( obj );
        }

        public override int GetHashCode()
        {
            // Hashing on the byte alone keeps equal TU8 values in the same bucket, matching
            // Equals.
            return m_value.GetHashCode();
        }
        #endregion
    }
}
