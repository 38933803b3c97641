/*
 * Defines the ReadTraceSettings reply, whose whole payload is one list of TraceChannelSetting
 * entries. Write hands the list to ItemList's own Write, and Read rebuilds it through
 * TypeCodes.ReadInto. This class fixes only that the list is the entire body; the list's encoding
 * belongs to ItemList. Kind becomes Loaded after the list parses, or Faulted before the exception
 * is rethrown.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [Mapping]
    class ReadTraceSettingsResponse : ReadableValue<ReadTraceSettingsResponse>
    {
        private ItemList<TraceChannelSetting> _traceSettings; 
        public const byte TypeCode = 220;

        public ReadTraceSettingsResponse()
        {
            // Starts with an empty list rather than null, so Write has a list to serialize even
            // when no settings were added.
            _traceSettings = new ItemList<TraceChannelSetting>();
        }

        public ReadTraceSettingsResponse(ItemList<TraceChannelSetting> traceSettings) 
        {
            _traceSettings = traceSettings; 
        }

        /// <summary>
        /// Callers see and supply plain arrays. The getter converts the ItemList held in the field,
        /// and the setter replaces the field with a list converted from the given array.
        /// </summary>
        public TraceChannelSetting[] TraceSettings
        {
            get { return (TraceChannelSetting[])_traceSettings; }
            set { _traceSettings = (ItemList<TraceChannelSetting>)value; }
        }

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        #region XnpMessage Members

        public override byte Port
        {
            get { return TypeCode; }
        }

        public override string Label
        {
            get { return "ReadTraceSettings"; }
        }

        public override byte Level
        {
            get
            {
                return 2;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return (UInt16Value)2;
            }
        }

        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                _traceSettings.Write(writer); 
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader reader, int version)
        {
            try
            {
                TypeCodes.ReadInto(reader, out _traceSettings);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }


        #endregion
    }
}
