/*
 * Defines the obsolete WirelessScan request/response pair: function id 1 on interface 253, with a
 * default timeout of 12. The request has no payload. The response carries the networks as
 * WirelessNetworkId values, stored in a TArray field and exposed as a plain array through casts.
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
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal class WirelessScan_Request : DeviceRequest<WirelessScan_Request>
    {
        public const byte Id = 1;

		//Constructors

        public WirelessScan_Request()
        {
        }

		//Overrides

		[DefaultValueAttribute( false )]
        public override bool IsInternal
        { 
            get { return false; }
        }
        public override byte Func_Id 			{ get{ return Id; }}
        public override string Func_Name 		{ get{ return "WirelessScan"; }}
        public override byte Func_InterfaceId 	{ get{ return 253; }}
        public override TU16 DefaultTimeOut 	{ get{ return 12; }}

        public override void ToBinaryStream( BinaryWriter writer )
        {
        }

        /// <summary>
        /// The request has no fields, so parsing reads nothing and only marks Parsed as Complete.
        /// </summary>
        public override void ParseBinaryStream( BinaryReader reader, int count )
        {
			try
            {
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
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal class WirelessScan_Response : DeviceResponse<WirelessScan_Response>
    {
        public const byte Id = 1;

		//Members
		private TArray<WirelessNetworkId> ssids;

		//Constructors

        public WirelessScan_Response()
        {
			// The field starts as a new TArray, so ToBinaryStream on a default response has an
			// object to write.
			ssids = new TArray<WirelessNetworkId>();
        }
        public WirelessScan_Response( TArray<WirelessNetworkId> ssids )
        {
			this.ssids = ssids;
        }
		
		//Properties

		public WirelessNetworkId [] Ssids 
		{ 
			// The property casts between the TArray field and a plain array in both directions.
			// Callers work with arrays, while serialization goes through the TArray.
			get { return (WirelessNetworkId[])ssids; }
			set { ssids = (TArray<WirelessNetworkId>)value; }
		}

		//Overrides

		[DefaultValueAttribute( false )]
        public override bool IsInternal
        { 
            get { return false; }
        }
        public override byte Func_Id 			{ get{ return Id; }}
        public override string Func_Name 		{ get{ return "WirelessScan"; }}
        public override byte Func_InterfaceId 	{ get{ return 253; }}
        public override TU16 DefaultTimeOut 	{ get{ return 12; }}

        public override void ToBinaryStream( BinaryWriter writer )
        {
            try
            {
                // The whole list is written with one call on the TArray, matching the single
                // UnPack call in ParseBinaryStream.
                ssids.ToBinaryStream( writer );

			}catch( Exception ex )
            {
                throw;
            }
        }

        public override void ParseBinaryStream( BinaryReader reader, int count )
        {
			try 
            {
				// The field is assigned only after UnPack returns, so on failure ssids keeps its
				// previous value.
				Globals.UnPack( reader, out TArray<WirelessNetworkId> _Ssids );
				ssids = _Ssids;

				Parsed = ParsedStatus.Complete;
            }catch( Exception ex )
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
		}
    }
}
