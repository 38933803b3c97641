/*
 * Represents the device's reply to the apply-wireless-changes request, a message with no fields of
 * its own. It shares the request's function id 0x10, interface 253 and timeout, which pairs the
 * two classes. Serializing writes nothing, and parsing consumes nothing and only records success.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.Xml.Serialization;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Core.WirelessNetworking
{    
    [Response]
    class ApplyWirelessChanges2_Response : DeviceResponse<ApplyWirelessChanges2_Response>
    {
        #region private members
        #endregion private members

        #region public members
        /// <summary>
        /// Matches ApplyWirelessChanges2_Request.Id; both are 16.
        /// </summary>
        public const byte Id = 16;
        #endregion public members

        #region constructors

        public ApplyWirelessChanges2_Response() // empty constructor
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
            get { return 0x10; }
        }

        public override string Func_Name
        {
            get { return "ApplyWirelessChanges2"; }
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
        /// Empty body: the reply has no payload to write.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Takes no bytes from reader, whatever count says; the only effect is marking the response
        /// Complete.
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
