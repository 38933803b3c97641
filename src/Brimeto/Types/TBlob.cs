/*
 * Holds a variable-length byte array as a device value and keeps the recorded size equal to the
 * array length by routing every assignment through the Data setter. In binary form a blob is a
 * TU32 length followed by the raw bytes. Reading takes the length first and then pulls the bytes
 * in chunks, so a stream that ends early yields a shorter array instead of an exception.
 * ParseString decodes hex text after dropping everything up to the first ']', and ToString writes
 * the length in brackets before the hex bytes. Equality and hashing compare contents and treat
 * null data as empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Brimeto.Types.Devices;
using System.IO;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Reflection;

namespace Brimeto.Types
{
    [Data]
    [DebuggerDisplay( "Value = {data}" )]
    [TypeConverter( typeof( TypeConverter ) )]
    internal class TBlob : CalrivoType, ICalrivoTypeParseString
    {
        #region Variables
        /// <summary>
        /// Null after the parameterless constructor; Length and the equality and hash code all
        /// treat null as zero bytes.
        /// </summary>
        protected byte[] data;
        #endregion

        #region Properties
        [XmlIgnore]
        public int Length
        {
            get { return data != null ? data.Length : 0; }
        }

        /// <summary>
        /// Hard-coded value that must stay equal to Globals.TypeId_TBlob.
        /// </summary>
        [XmlIgnore]
        public override ushort Type_Id { get { return 20; } }

        [XmlIgnore]
        public override Type SystemType { get { return typeof(byte[]); } }

        /// <summary>
        /// The setter is what keeps m_nSizeInBytes in step with the array. Assigning null leaves
        /// the previous size unchanged, because CalculateSize returns before touching it.
        /// </summary>
        [XmlArray(ElementName = "Value")]
        public byte[] Data
        {
            get { return data; }
            set 
            { 
                data = value;
                CalculateSize();
            }
        }
        #endregion

        #region Constructors
        public TBlob() : base( 0 ) { }


        /// <summary>
        /// The array is zero-filled and the size becomes size; a negative size throws
        /// OverflowException at array creation.
        /// </summary>
        public TBlob( int size ) : base( 0 )
        {
            //The length field will be set to a value of size
            Data = new byte[ size ];
        }

        public TBlob( byte[] data ) : base( 0 )
        {
            Data = data;
        }

        /// <summary>
        /// Copies count bytes starting at absolute offset index. The stream is left just past the
        /// bytes read, not at its starting position. Stream.Read may return fewer than count bytes,
        /// and the unread tail of Data then stays zero.
        /// </summary>
        public TBlob( MemoryStream stream, int index, int count ) : base( 0 )
        {
            long lSeekOffset = stream.Position;

            Data = new byte[ count ];

            stream.Seek( lSeekOffset, SeekOrigin.Begin );
            stream.Seek( index, SeekOrigin.Begin );
            stream.Read( Data, 0, count );
        }

        /// <summary>
        /// Returns the recomputed size, or 0 for null data without changing the stored size.
        /// </summary>
        public long CalculateSize()
        {
            if( Data == null )
                return 0;
            m_nSizeInBytes = Data.Length;
            return m_nSizeInBytes;
        }   

        public static TBlob FromBinaryStream( BinaryReader reader )
        {
            TBlob value;
            // UnPack creates the blob with the parameterless constructor and then calls
            // ParseBinaryStream on it.
            Globals.UnPack<TBlob>( reader, out value );
            return value;
        }

        /// <summary>
        /// This method will parse string and save resulted object  into the container.
        /// </summary>
        /// <param name="sValue">the string with data</param>
        public override void ParseString( string sValue )
        {
            try
            {
                // Example: "[00000003] 01 02 03" is cut after the first ']', and only " 01 02 03"
                // reaches the hex decoder. A null string throws NullReferenceException, which is
                // rewrapped as ArgumentException.
                if( sValue.Contains( "]" ) == true )
                {
                    //Omit size definition for blob type
                    Data = HexConverter.GetBytes( sValue.Remove( 0, sValue.IndexOf( ']' ) + 1 ) );
                }
                else//Handle if client doesn't send size before string
                {
                    Data = HexConverter.GetBytes( sValue );
                }
            }
            catch( Exception e )
            {
                throw new ArgumentException( "Could not parse the input string", e );
            }
        }

        public override void ToBinaryStream( BinaryWriter writer )
        {
            if( data != null )
            {
                // The length goes out as a TU32 ahead of the bytes, which is the prefix
                // ParseBinaryStream reads back.
                writer.Write( (TU32)data.Length );//Limitation in 32 bits
                writer.Write( data );
            }
            else
            {
                // Null data writes a zero length, so it reads back as an empty array rather than
                // as null.
                writer.Write( (TU32)0 );//Limitation in 32 bits
            }
        }

        /// <summary>
        /// The count argument is ignored. The length comes from the TU32 prefix, and a length that
        /// is negative after conversion to int is rejected by ReadBlobBytes.
        /// </summary>
        public override void ParseBinaryStream( BinaryReader reader, int count )
        {
            TU32 length = new TU32();
            length.ParseBinaryStream( reader, 1 );

            Data = ReadBlobBytes( reader, (int)length );
        }

        /// <summary>
        /// Example: for count 200000 with only 100000 bytes left in the stream, the reads return
        /// 81920 and then 18080 bytes, the third read returns none, the loop stops, and a
        /// 100000-byte array is returned.
        /// </summary>
        private static byte[] ReadBlobBytes( BinaryReader reader, int count )
        {
            if( count < 0 )
            {
                throw new InvalidDataException( "Blob length exceeds the supported size." );
            }

            // Read in chunks so that memory grows with the data actually present in the stream
            using( MemoryStream buffer = new MemoryStream() )
            {
                int remaining = count;
                while( remaining > 0 )
                {
                    byte[] chunk = reader.ReadBytes( Math.Min( remaining, 81920 ) );
                    if( chunk.Length == 0 )
                    {
                        break;
                    }

                    buffer.Write( chunk, 0, chunk.Length );
                    remaining -= chunk.Length;
                }

                return buffer.ToArray();
            }
        }

        public override string ToString()
        {
            // For a 10-byte blob the output starts with "[0000000a] ", followed by the bytes as
            // produced by HexConverter with a space separator.
            return string.Format( "[{0:x8}] {1}", Length, HexConverter.ToString( data, " ", "" ) );
        }

        public override bool Equals( Object obj )
        {
            if( obj == null )
            {
                return base.Equals( obj );
            }

            // A derived blob also passes this test. Null data on either side compares as an empty
            // array, so a null blob equals an empty one.
            if( obj is TBlob )
            {
                return ( data ?? new byte[ 0 ] ).SequenceEqual( ( (TBlob)obj ).data ?? new byte[ 0 ] );
            }

            // A raw byte[] is compared by content against this blob's data.
            if( ( (obj.GetType()).GetTypeInfo().IsSubclassOf( typeof( TBlob ) ) == true ) || ( obj is byte[] ) )
            {
                return data.SequenceEqual( obj is byte[] ? (byte[])obj : ( (TBlob)obj ).data );
            }   

            return base.Equals( obj );
        }

        /// <summary>
        /// Example: data {1, 2} gives 17*31+1 = 528, then 528*31+2 = 16370. Null and empty data
        /// both give 17, consistent with Equals treating them as equal.
        /// </summary>
        public override int GetHashCode()
        {
            // Hashes the array contents; a null blob hashes the same as an empty one.
            int hash = 17;
            if( data != null )
            {
                foreach( byte b in data )
                {
                    hash = unchecked( hash * 31 + b );
                }
            }
            return hash;
        }

        public static bool operator ==( TBlob a, TBlob b )
        {
            // If the first is null, equal only when the second is null too.
            if( (object)a == null )
            {
                return (object)b == null;
            }

            return a.Equals( b );
        }

        public static bool operator !=( TBlob a, TBlob b )
        {
            // If the first is null, different only when the second is not null.
            if( (object)a == null )
            {
                return (object)b != null;
            }

            return !a.Equals( b );
        }

        /// <summary>
        /// Returns the stored array itself rather than a copy; a null TBlob throws
        /// NullReferenceException.
        /// </summary>
        public static implicit operator byte[]( TBlob other )
        {
            return other.data;
        }

        /// <summary>
        /// Wraps the given array without copying it, through the Data setter, so the size is set
        /// from its length.
        /// </summary>
        public static explicit operator TBlob( byte[] other )
        {
            return new TBlob( other );
        }
        #endregion
    }
}
