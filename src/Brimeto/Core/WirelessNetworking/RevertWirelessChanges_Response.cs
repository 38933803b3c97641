/*
 * Represents the device's reply to the revert-wireless-changes request; it has no payload fields.
 * Its function id 0x0F, interface 253 and timeout match RevertWirelessChanges_Request, and its
 * serialization methods neither write nor read any bytes.
 */
using System;
using Brimeto.Types;
using System.Xml.Serialization;
using System.ComponentModel;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Core.Supervisor;


namespace Brimeto.Core.WirelessNetworking
{
    [Response]
    class RevertWirelessChanges_Response : DeviceResponse<RevertWirelessChanges_Response>
    {
        #region private members
        #endregion private members

        #region public members
        /// <summary>
        /// 15 is the same value as Func_Id 0x0F and as the request's Id.
        /// </summary>
        public const byte Id = 15;
        #endregion public members

        #region constructors

        public RevertWirelessChanges_Response() // empty constructor
        {
        }

        #endregion constructors

        #region public properties

        #endregion public properties

        #region Core Overrides
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        public override byte Func_Id
        {
            get { return 0x0F; }
        }

        public override string Func_Name
        {
            get { return "RevertWirelessChanges"; }
        }

        public override byte Func_InterfaceId
        {
            get { return 253; }
        }

        public override TU16 DefaultTimeOut
        {
            get { return 2; }
        }        
        #endregion Core Overrides

        #region Serialization Methods

        /// <summary>
        /// Nothing to write: the reply has no fields.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// The only step is marking Parsed Complete; no bytes are taken from reader, whatever count
        /// says.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion Serialization Methods
    }
}
