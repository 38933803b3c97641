/*
 * Builds and decodes the request that asks a device to apply pending wireless changes, with one
 * timeframe value as its whole payload. The class plugs into DeviceRequest through its overrides:
 * function id 0x10 on interface 253 identifies the call. ToBinaryStream and ParseBinaryStream
 * mirror each other, writing and reading the single enum through CalrivoSerializeRoot. A caller
 * sets Timeframe, through the constructor or the property, before the request is serialized.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.Xml.Serialization;
using System.ComponentModel;
using System.IO;

namespace Brimeto.Core.WirelessNetworking
{    
    [Request]
    class ApplyWirelessChanges2_Request : DeviceRequest<ApplyWirelessChanges2_Request>
    {
        #region private members
        /// <summary>
        /// Defaults to Immediate, so a request built with the empty constructor and never assigned
        /// still carries a defined timeframe.
        /// </summary>
        private ApplyChangesTimeframe _Timeframe = ApplyChangesTimeframe.Immediate;
        #endregion private members

        #region public members
        /// <summary>
        /// Same value as Func_Id, since 16 is 0x10, and equal to the Id of
        /// ApplyWirelessChanges2_Response.
        /// </summary>
        public const byte Id = 16;
        #endregion public members

        #region constructors

        public ApplyWirelessChanges2_Request() // empty constructor
        {
        }
        
        public ApplyWirelessChanges2_Request( 
            ApplyChangesTimeframe timeframe
            )
        {
            this._Timeframe = timeframe;
        }
        #endregion constructors

        #region public properties
        public ApplyChangesTimeframe Timeframe
        {
            get { return this._Timeframe; }
            set { this._Timeframe = value; }
        }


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
        /// The payload is only the timeframe enum, written in the encoding chosen by
        /// CalrivoSerializeRoot.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                
                CalrivoSerializeRoot.WriteEnum(_Timeframe, writer);
											

            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                
                _Timeframe = (ApplyChangesTimeframe)CalrivoSerializeRoot.ReadEnum<ApplyChangesTimeframe>(reader);
                

                // Marked Complete only after the enum read succeeds; if ReadEnum throws, the catch
                // marks Failed and rethrows, and _Timeframe keeps its previous value.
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
