/*
 * Defines the PrepareStateChange request/response pair: function id 117 on interface 1, with a
 * default timeout of 30. The request carries a 32-bit flags value and a target DevicePowerState,
 * written and read back in that order. The response carries nothing and only marks itself parsed.
 * Unlike the other pairs shown, it is not marked obsolete.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.XnpInternal
{
    [Request]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal class PrepareStateChange_Request : DeviceRequest<PrepareStateChange_Request>
    {
        public const byte Id = 117;

		//Constructors

        public PrepareStateChange_Request()
        {
			// The defaults are flags 0 and the None power state, so a default request has no null
			// property to write.
			Flags = new TU32 (0);
			TargetStateId = DevicePowerState.None;
        }
        public PrepareStateChange_Request( TU32 flags, DevicePowerState targetStateId )
        {
			Flags = flags;
			TargetStateId = targetStateId;
        }
		
		//Properties

		public TU32 Flags { get; set; }

		public DevicePowerState TargetStateId { get; set; }

		//Overrides

		[DefaultValueAttribute( false )]
        public override bool IsInternal
        { 
            get { return false; }
        }
        public override byte Func_Id 			{ get{ return Id; }}
        public override string Func_Name 		{ get{ return "PrepareStateChange"; }}
        public override byte Func_InterfaceId 	{ get{ return 1; }}
        public override TU16 DefaultTimeOut 	{ get{ return 30; }}

        public override void ToBinaryStream( BinaryWriter writer )
        {
            try
            {
                Flags.ToBinaryStream( writer );
                // The power state is written after the flags through the shared enum helper.
                // ParseBinaryStream must keep that same order.
                CalrivoSerializeRoot.WriteEnum<DevicePowerState>( TargetStateId, writer );

			}catch( Exception ex )
            {
                throw;
            }
        }

        public override void ParseBinaryStream( BinaryReader reader, int count )
        {
			try 
            {
				// Flags is replaced before the enum is read. A failure reading TargetStateId
				// therefore leaves the new flags with the old state and sets Parsed to Failed.
				Globals.UnPack( reader, out TU32 _Flags );
				Flags = _Flags;
				TargetStateId = (DevicePowerState)CalrivoSerializeRoot.ReadEnum<DevicePowerState>( reader );

				Parsed = ParsedStatus.Complete;
            }catch( Exception ex )
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
		}
    }

    [Response]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal class PrepareStateChange_Response : DeviceResponse<PrepareStateChange_Response>
    {
        public const byte Id = 117;

		//Constructors

        public PrepareStateChange_Response()
        {
        }

		//Overrides

		[DefaultValueAttribute( false )]
        public override bool IsInternal
        { 
            get { return false; }
        }
        public override byte Func_Id 			{ get{ return Id; }}
        public override string Func_Name 		{ get{ return "PrepareStateChange"; }}
        public override byte Func_InterfaceId 	{ get{ return 1; }}
        public override TU16 DefaultTimeOut 	{ get{ return 30; }}

        /// <summary>
        /// The payload is empty in both directions: nothing is written here, and ParseBinaryStream
        /// reads nothing whatever count is.
        /// </summary>
        public override void ToBinaryStream( BinaryWriter writer )
        {
        }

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
