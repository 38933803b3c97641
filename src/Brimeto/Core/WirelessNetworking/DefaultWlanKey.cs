/*
 * A device data value with type id 0xFD02 that holds one narrow string. It compares instances by
 * that string. It writes and reads the string through the ToBinaryStream and ParseBinaryStream
 * overrides of DeviceValueType.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.WirelessNetworking
{

    [Data]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal class DefaultWlanKey : DeviceValueType
    {
        public const ushort TypeId = 0xFD02;

		//Constructors

        public DefaultWlanKey()
        {
			// The parameterless constructor sets a fixed default string rather than leaving the
			// property null, so Equals and ToBinaryStream have an object to call into.
			HexNibbleValue = new TStringA ( "1234567890" );
        }
        public DefaultWlanKey( TStringA hexNibbleValue )
        {
			HexNibbleValue = hexNibbleValue;
        }
		
		//Properties

		public TStringA HexNibbleValue { get; set; }

		//Overrides

		public override ushort Type_Id { get { return TypeId; }}

		/// <summary>
		/// Every instance hashes to 0, so any two objects that Equals treats as equal always
		/// produce the same hash.
		/// </summary>
		public override int GetHashCode ()
		{
			return 0;
		}
		public override bool Equals (object obj)
		{
			if( obj == null )
				return false;

			// Only an exact DefaultWlanKey is compared by its string. Any other runtime type,
			// subclasses included, falls back to the base comparison.
			if( obj.GetType () != typeof( DefaultWlanKey ) )
				return base.Equals( obj );

			DefaultWlanKey p = ( DefaultWlanKey)obj;

			if( HexNibbleValue.Equals( p.HexNibbleValue ) == false )
				return false;

			return true;
		}
		public static bool operator == (DefaultWlanKey a, DefaultWlanKey b) 
		{
			// The casts to object keep this check from calling the operator recursively. Two nulls
			// are equal, and a null left side against a non-null right side is not. Otherwise
			// Equals decides, and it returns false when the right side is null.
			if( (object)a == null && (object)b == null )
				return true;

			if( (object)a == null )
				return false;

			return a.Equals ( b );
		} 
		public static bool operator != (DefaultWlanKey a, DefaultWlanKey b) 
		{
			return ! ( a == b );
		}

		public override void ToBinaryStream( BinaryWriter writer )
        {
            try
            {
				HexNibbleValue.ToBinaryStream( writer );

			}catch( Exception ex )
            {
                throw;
            }
        }

        /// <summary>
        /// The string is unpacked into a local and then assigned, and Parsed becomes Complete only
        /// after that. On any exception Parsed becomes Failed and the exception propagates. The
        /// count argument is not read.
        /// </summary>
        public override void ParseBinaryStream( BinaryReader reader, int count )
        {
			try 
            {
				Globals.UnPack( reader, out TStringA _HexNibbleValue );
				HexNibbleValue = _HexNibbleValue;

				Parsed = ParsedStatus.Complete;
            }catch( Exception ex )
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
		}
    }

}
