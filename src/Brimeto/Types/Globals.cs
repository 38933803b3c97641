/*
 * Holds the numeric type ids, a lookup table tying each type name to its .NET type and wrapper
 * class, and the stream helpers used when deserializing these types. GetTypeInfo scans that table
 * by name. UnPack builds a T with its parameterless constructor and lets the instance parse itself
 * from the reader. WriteLength and ReadLength are a matched pair: the writer emits the value 7
 * bits per byte with the lowest bits first and sets the top bit on every byte except the last, and
 * the reader reassembles that layout.
 */
using System;
using Brimeto.Types.Devices;
using System.IO;

namespace Brimeto.Types
{
    /// <summary>
    /// This class contains type information that are used to deserialize binary streams.
    /// </summary>
    internal class Globals
    {
        #region Constants
        /// <summary>
        /// These ids are what each type's Type_Id returns and so identify the type in binary data;
        /// changing one breaks data already written with the old value.
        /// </summary>
        public const ushort TypeId_TU8 = 1;
        public const ushort TypeId_TU16 = 2;
        public const ushort TypeId_TU32 = 3;
        public const ushort TypeId_TU64 = 4;
        public const ushort TypeId_TS8 = 5;
        public const ushort TypeId_TS16 = 6;
        public const ushort TypeId_TS32 = 7;
        public const ushort TypeId_TS64 = 8;
        public const ushort TypeId_TD32 = 9;
        public const ushort TypeId_TD64 = 10;
        public const ushort TypeId_TBool = 11;
        /// <summary>
        /// TBlob.Type_Id returns the literal 20 instead of this constant, so both must be kept
        /// equal.
        /// </summary>
        public const ushort TypeId_TBlob = 20;
        public const ushort TypeId_TStringA = 21;
        public const ushort TypeId_TStringW = 22;

        /// <summary>
        /// Plain record for one table row: the name used for lookup, the .NET value type, the
        /// wrapper class, a resolved name and the numeric id.
        /// </summary>
        internal class TypeInfo
        {
            public string TypeName;
            public string ResolvedType;
            public Type CSharpType;
            public Type BrimetoType;
            public ushort TypeId;
            public TypeInfo( string typeName, Type csharpType, Type brimetoType, string resolvedType, ushort typeId )
            {
                TypeName = typeName;
                CSharpType = csharpType;
                BrimetoType = brimetoType;
                ResolvedType = resolvedType;
                TypeId = typeId;
            }
        }
        #endregion

        #region Typemapping
        /// <summary>
        /// GetTypeInfo returns the first row whose name matches, so a duplicate name would hide any
        /// later row. The two string rows share typeof(string), so only their name or id tells them
        /// apart.
        /// </summary>
        public static TypeInfo[] TypeMapping = new TypeInfo[]
        { 
            new TypeInfo( "TU8", typeof(byte), typeof(TU8), "TU8", Globals.TypeId_TU8 ),        // Integral value, 8 bit
            new TypeInfo( "TU16", typeof(ushort), typeof(TU16), "TU16", Globals.TypeId_TU16 ),     // Integral value, 16 bit
            new TypeInfo( "TU32", typeof(uint), typeof(TU32), "TU32", Globals.TypeId_TU32 ),      //IntegralValue, 32 bit
            new TypeInfo( "TU64", typeof(ulong), typeof(TU64), "TU64", Globals.TypeId_TU64 ),      //IntegralValue, 64 bit
            new TypeInfo( "TS8", typeof(sbyte), typeof(TS8), "TS8", Globals.TypeId_TS8 ),       // Integral value, 8 bit
            new TypeInfo( "TS16", typeof(short), typeof(TS16), "TS16", Globals.TypeId_TS16 ),     // Integral value, 16 bit
            new TypeInfo( "TS32", typeof(int), typeof(TS32), "TS32", Globals.TypeId_TS32 ),      //IntegralValue, 32 bit
            new TypeInfo( "TS64", typeof(long), typeof(TS64), "TS64", Globals.TypeId_TS64 ),      //IntegralValue, 64 bit
            new TypeInfo( "TD32", typeof(float), typeof(TD32), "TD32", Globals.TypeId_TD32 ),      // IEEE float point
            new TypeInfo( "TD64", typeof(double), typeof(TD64), "TD64", Globals.TypeId_TD64 ),      // IEEE double point
            new TypeInfo( "TBool", typeof(bool), typeof(TBool), "TBool", Globals.TypeId_TBool ),    // Boolean 
            new TypeInfo( "TBlob", typeof(byte[]), typeof(TBlob), "TBlob", Globals.TypeId_TBlob ),   // Dynamic byte array
            new TypeInfo( "TStringA", typeof(string), typeof(TStringA), "TStringA", Globals.TypeId_TStringA ),
            new TypeInfo( "TStringW", typeof(string), typeof(TStringW), "TStringW", Globals.TypeId_TStringW ),
        };
        #endregion

        #region Methods
        /// <summary>
        /// Compares names with ordinal, case-sensitive string equality and returns null when no row
        /// matches, so callers must check for null.
        /// </summary>
        public static TypeInfo GetTypeInfo( string typeName )
        {
            foreach( TypeInfo info in TypeMapping )
            {
                if( info.TypeName == typeName )
                {
                    return info;
                }
            }

            return null;
        }
        /// <summary>
        /// A typed version of the Unpack method.
        /// </summary>
        /// <typeparam name="T">Any class type that implements the ICalrivoTypeSerialize interface</typeparam>
        /// <param name="reader">BinaryReader</param>
        /// <param name="obj">type-parameterized object</param>
        public static void UnPack<T>( BinaryReader reader, out T obj )
        {
            // T needs a public parameterless constructor; types not implementing
            // ICalrivoTypeSerialize come back unparsed.
            obj = Activator.CreateInstance<T>();
            ICalrivoTypeSerialize calrivoType = obj as ICalrivoTypeSerialize;
            if( calrivoType != null )
            {
                // Passes a count of 1; TU8 and TBlob both ignore the count when parsing.
                calrivoType.ParseBinaryStream( reader, 1 );
            }
        }

        /// <summary>
        /// Example: 300 is written as 0xAC 0x02. The first byte holds the low 7 bits, 44, with 0x80
        /// set because 300 &gt;&gt; 7 = 2 is non-zero; the second byte holds 2 with no flag. Zero
        /// is written as a single 0x00 byte.
        /// </summary>
        public static void WriteLength( int length, BinaryWriter writer )
        {
            if( length != 0 ) // Only writes length if we have one to write
            {
                // The loop variable i and length are both shifted right by 7 on each pass, so the
                // loop runs once per 7-bit group.
                for( int i = length; i > 0; i = i >> 7 )
                {
                    byte b = (byte)( length & 0x007F );
                    if( ( length = length >> 7 ) > 0 )
                    {
                        b |= 0x80;
                    }

                    writer.Write( b );
                }
            }
            else
            {
                writer.Write( (byte)0 );
            }
        }

        /// <summary>
        /// Reverses WriteLength. For 0xAC 0x02 it adds 0x2C &lt;&lt; 0 = 44 and then 2 &lt;&lt; 7 =
        /// 256, giving 300, and it stops at the first byte whose top bit is clear. A stream that
        /// ends first makes ReadByte throw EndOfStreamException.
        /// </summary>
        public static int ReadLength( BinaryReader reader )
        {
            int length = 0;
            int i = 0;
            while( true )
            {
                byte b = reader.ReadByte();
                length |= ( b & 0x7f ) << ( 7 * i );
                if( ( b & 0x80 ) != 0x80 )
                {
                    break;
                }

                i++;
            }

            return length;
        }
        #endregion
    }
}
