/*
 * Declares a payload-free event, WirelessChangesApplied, derived from DeviceEventFromServer, with
 * Func_Id 1 on interface 253. Serializing writes nothing and parsing reads nothing. Parsing only
 * marks the event Complete.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.WirelessNetworking
{
    [DeviceEvent]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal class WirelessChangesApplied_Event : DeviceEventFromServer<WirelessChangesApplied_Event>
    {
        public const byte Id = 1;

		//Constructors

        public WirelessChangesApplied_Event()
        {
        }

		//Overrides

		public override byte Func_Id 			{ get{ return Id; }}

		/// <summary>
		/// Unlike the request and response types in this namespace, the event overrides no
		/// DefaultTimeOut.
		/// </summary>
		[DefaultValueAttribute( false )]
        public override bool IsInternal
        { 
            get { return false; }
        }

		public override string 				Func_Name 			{ get{ return "WirelessChangesApplied"; }}
        public override byte 				Func_InterfaceId 	{ get{ return 253; }}
        public override void ToBinaryStream( BinaryWriter writer )
        {
        }

        /// <summary>
        /// No bytes are consumed regardless of count, so the reader's position is left where it
        /// was.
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
}
