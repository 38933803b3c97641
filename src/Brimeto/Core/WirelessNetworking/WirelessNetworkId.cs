/*
 * A device data value with type id 0xFD01 that describes one wireless network: a wide-string SSID,
 * a 32-bit signal strength, an authentication mode and an encryption type. Instances compare field
 * by field. The four fields are serialized in a fixed order, with the two enums written and read
 * through CalrivoSerializeRoot. WirelessScan_Response carries an array of these values.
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
    internal class WirelessNetworkId : DeviceValueType
    {
        public const ushort TypeId = 0xFD01;

		//Constructors

        public WirelessNetworkId()
        {
			Ssid = new TStringW();
			SignalStrength = new TU32();
			// A default instance uses the Invalid member of both enums plus new TStringW and TU32
			// values, so no property starts null.
			Authentication = AuthenticationMode.Invalid;
			Encryption = EncryptionType.Invalid;
        }
        public WirelessNetworkId( TStringW ssid, TU32 signalStrength, AuthenticationMode authentication, EncryptionType encryption )
        {
			Ssid = ssid;
			SignalStrength = signalStrength;
			Authentication = authentication;
			Encryption = encryption;
        }
		
		//Properties

		public TStringW Ssid { get; set; }

		public TU32 SignalStrength { get; set; }

		public AuthenticationMode Authentication { get; set; }

		public EncryptionType Encryption { get; set; }

		//Overrides

		public override ushort Type_Id { get { return TypeId; }}

		/// <summary>
		/// Always 0, so instances that Equals treats as equal hash alike whatever their contents.
		/// </summary>
		public override int GetHashCode ()
		{
			return 0;
		}
		public override bool Equals (object obj)
		{
			if( obj == null )
				return false;

			// Only an exact WirelessNetworkId is compared field by field. Any other type,
			// subclasses included, goes to the base Equals.
			if( obj.GetType () != typeof( WirelessNetworkId ) )
				return base.Equals( obj );

			WirelessNetworkId p = ( WirelessNetworkId)obj;

			// All four fields must match, and the first mismatch returns false. For example, the
			// same SSID with a different signal strength is not equal.
			if( Ssid.Equals( p.Ssid ) == false )
				return false;

			if( SignalStrength.Equals( p.SignalStrength ) == false )
				return false;

			if( Authentication.Equals( p.Authentication ) == false )
				return false;

			if( Encryption.Equals( p.Encryption ) == false )
				return false;

			return true;
		}
		public static bool operator == (WirelessNetworkId a, WirelessNetworkId b) 
		{
			// The object casts avoid calling this operator recursively. A non-null left side
			// defers to Equals, which rejects a null right side.
			if( (object)a == null && (object)b == null )
				return true;

			if( (object)a == null )
				return false;

			return a.Equals ( b );
		} 
		public static bool operator != (WirelessNetworkId a, WirelessNetworkId b) 
		{
			return ! ( a == b );
		}

		public override void ToBinaryStream( BinaryWriter writer )
        {
            try
            {
				// Wire order is SSID, signal strength, authentication, then encryption.
				// ParseBinaryStream reads them in the same order, so reordering one side requires
				// reordering the other.
				Ssid.ToBinaryStream( writer );
				SignalStrength.ToBinaryStream( writer );
				CalrivoSerializeRoot.WriteEnum<AuthenticationMode>( Authentication, writer );
				CalrivoSerializeRoot.WriteEnum<EncryptionType>( Encryption, writer );

			}catch( Exception ex )
            {
                throw;
            }
        }

        public override void ParseBinaryStream( BinaryReader reader, int count )
        {
			try 
            {
				Globals.UnPack( reader, out TStringW _Ssid );
				Ssid = _Ssid;
				// Each field is assigned as soon as it is read. A failure partway through leaves
				// the earlier fields updated and the later ones unchanged, with Parsed set to
				// Failed.
				Globals.UnPack( reader, out TU32 _SignalStrength );
				SignalStrength = _SignalStrength;
				Authentication = (AuthenticationMode)CalrivoSerializeRoot.ReadEnum<AuthenticationMode>( reader );
				Encryption = (EncryptionType)CalrivoSerializeRoot.ReadEnum<EncryptionType>( reader );

				Parsed = ParsedStatus.Complete;
            }catch( Exception ex )
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
		}
    }

}
