/*
 * Builds and decodes the request that asks a device to revert wireless changes, carrying a link
 * type and a boolean flag. Function id 0x0F on interface 253 identifies the call. The payload is
 * the two fields in a fixed order, the link type first and then the flag. ToBinaryStream lets each
 * field write itself, while ParseBinaryStream rebuilds both through Globals.UnPack in that same
 * order, so the two methods have to change together.
 */
using System;
using Brimeto.Types;
using System.Xml.Serialization;
using System.ComponentModel;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Core.Supervisor;
using Brimeto.Core.WirelessNetworking;

namespace Brimeto.Core.WirelessNetworking
{
    [Request]
    class RevertWirelessChanges_Request : DeviceRequest<RevertWirelessChanges_Request>
    {
        #region private members
        /// <summary>
        /// Both fields start as fresh default instances, so a request made with the empty
        /// constructor can be serialized without first assigning them.
        /// </summary>
        private LinkTypeWrap _LinkType = new LinkTypeWrap();
        private TBool _RevertUnspecificWirelessData = new TBool();
        #endregion private members

        #region public members
        public const byte Id = 15;
        #endregion public members

        #region constructors
        public RevertWirelessChanges_Request() // empty constructor
        {
        }
        
        /// <summary>
        /// Stores the given objects as they are, with no null check; a null argument makes
        /// ToBinaryStream throw when it calls through that field.
        /// </summary>
        public RevertWirelessChanges_Request( 
            LinkTypeWrap linkType
            , TBool revertUnspecificWirelessData
            )
        {
            this._LinkType = linkType;
            this._RevertUnspecificWirelessData = revertUnspecificWirelessData;
        }
        #endregion constructors

        #region public properties
        public LinkTypeWrap LinkType
        {
            get { return this._LinkType; }
            set { this._LinkType = value; }
        }


        public TBool RevertUnspecificWirelessData
        {
            get { return this._RevertUnspecificWirelessData; }
            set { this._RevertUnspecificWirelessData = value; }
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

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                
                _LinkType.ToBinaryStream(writer);
                
                
                _RevertUnspecificWirelessData.ToBinaryStream(writer);
                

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
                
                // Unpacks straight into the fields through out, so if the flag read fails,
                // _LinkType already holds the newly read value while Parsed becomes Failed.
                Globals.UnPack<LinkTypeWrap>(reader, out _LinkType);
                
                
                Globals.UnPack<TBool>(reader, out _RevertUnspecificWirelessData);
                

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
