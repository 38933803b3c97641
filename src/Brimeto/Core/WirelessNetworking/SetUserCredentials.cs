/*
 * Defines the obsolete SetUserCredentials request/response pair: function id 2 on interface 253,
 * with a default timeout of 2. The request carries two wide strings, name then password, and
 * writes and parses them in that order. The response has no payload and only records that parsing
 * finished.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.WirelessNetworking
{
    [System.Obsolete]
    [Request]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal class SetUserCredentials_Request : DeviceRequest<SetUserCredentials_Request>
    {
        /// <summary>
        /// The request and response both use Id 2, so both report the same Func_Id.
        /// </summary>
        public const byte Id = 2;

		//Members
		private TStringW 	name;
		private TStringW 	password;

		//Constructors

        public SetUserCredentials_Request()
        {
			// Both fields start as new TStringW instances, so serializing a default-constructed
			// request has objects to write.
			name = new TStringW();
			password = new TStringW();
        }
        public SetUserCredentials_Request( TStringW name, TStringW password )
        {
			// The arguments are stored as given. A null argument leaves a null field that
			// ToBinaryStream would then call into.
			this.name = name;
			this.password = password;
        }
		
		//Properties

		public TStringW Name
		{ 
			get { return name; }
			set { name = value; }
		}

		public TStringW Password
		{ 
			get { return password; }
			set { password = value; }
		}

		//Overrides

		[DefaultValueAttribute( false )]
        public override bool IsInternal
        { 
            get { return false; }
        }
        public override byte Func_Id 			{ get{ return Id; }}
        public override string Func_Name 		{ get{ return "SetUserCredentials"; }}
        public override byte Func_InterfaceId 	{ get{ return 253; }}
        public override TU16 DefaultTimeOut 	{ get{ return 2; }}

        public override void ToBinaryStream( BinaryWriter writer )
        {
            try
            {
                // Wire order is name then password. ParseBinaryStream reads in the same order, so
                // changing one requires changing the other.
                name.ToBinaryStream( writer );
                password.ToBinaryStream( writer );

			}catch( Exception ex )
            {
                throw;
            }
        }

        public override void ParseBinaryStream( BinaryReader reader, int count )
        {
			try 
            {
				// Each value is unpacked into a local and then assigned. If reading the password
				// fails, name has already been replaced while Parsed becomes Failed.
				Globals.UnPack( reader, out TStringW _Name );
				name = _Name;
				Globals.UnPack( reader, out TStringW _Password );
				password = _Password;

				Parsed = ParsedStatus.Complete;
            }catch( Exception ex )
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
		}
    }

    [System.Obsolete]
    [Response]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal class SetUserCredentials_Response : DeviceResponse<SetUserCredentials_Response>
    {
        public const byte Id = 2;

		//Constructors

        public SetUserCredentials_Response()
        {
        }

		//Overrides

		[DefaultValueAttribute( false )]
        public override bool IsInternal
        { 
            get { return false; }
        }
        public override byte Func_Id 			{ get{ return Id; }}
        public override string Func_Name 		{ get{ return "SetUserCredentials"; }}
        public override byte Func_InterfaceId 	{ get{ return 253; }}
        public override TU16 DefaultTimeOut 	{ get{ return 2; }}

        /// <summary>
        /// The response body is empty: nothing is written here, and ParseBinaryStream reads no
        /// bytes.
        /// </summary>
        public override void ToBinaryStream( BinaryWriter writer )
        {
        }

        public override void ParseBinaryStream( BinaryReader reader, int count )
        {
			try
            {
				// No data is read, so the only step is marking Parsed as Complete.
				Parsed = ParsedStatus.Complete;
            }catch( Exception ex )
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
