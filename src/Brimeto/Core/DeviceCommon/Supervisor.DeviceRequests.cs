/*
 * Defines request and response message pairs for eight device functions, all on interface 2: a
 * client bounce mode, stopping a task, and reading, clearing and storing trace data and trace
 * settings. Both classes of a pair share the same one-byte Id and function name, so they can be
 * looked up together. Each ToBinaryStream writes the fields in a fixed order and the matching
 * ParseBinaryStream reads them back in exactly that order, so any change to one side must be made
 * on the other as well. Parsing sets Parsed to Complete only after every field has been read; any
 * exception sets it to Failed and is rethrown. Messages without fields write no bytes and consume
 * none when parsed.
 */
using System;
using Brimeto.Types.Devices;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using Brimeto.Types;
using Brimeto.Core.Supervisor;
using Brimeto.Core.HardwareDefinition;
using Brimeto.Core.Controller;
using Brimeto.Core.CPM;
using Brimeto.Core.CAN;
using Brimeto.Core.System;
using Brimeto.Core.Transmitter;
using Brimeto.Core.CellularModem;
using Brimeto.Core.Radio;

namespace Brimeto.Core.DeviceCommon
{
    #region Messages


    #region 1:SetClientBounceMode

    /// <summary>
    /// Request for function 1, carrying a bounce mode and a 32-bit timeout. On the wire the mode
    /// comes first and the timeout second.
    /// </summary>
    [Request]
    class SetClientBounceMode_Request : DeviceRequest<SetClientBounceMode_Request>
    {
        /// <summary>
        /// Set to the enum's zero value by the default constructor, whether or not BounceMode names
        /// a member for 0.
        /// </summary>
        private BounceMode _mode;
        private TU32 _timeOut;

        /// <summary>
        /// Written in decimal, unlike the hex Ids further down. In every case the number in the
        /// region label is the same value in decimal.
        /// </summary>
        public const byte Id = 1;
        public SetClientBounceMode_Request()
        {
            // A literal 0 converts implicitly to any enum type. The new TU32 gives ToBinaryStream
            // an object to write even when TimeOut is never set.
            _mode = 0;
            _timeOut = new TU32();
        }

        /// <summary>
        /// Stores the given values as they are; nothing is checked until the message is serialized.
        /// </summary>
        public SetClientBounceMode_Request( BounceMode mode, TU32 timeOut)
        {
            _mode = mode;
            _timeOut = timeOut;
        }

        public BounceMode Mode{ get { return _mode; } set { _mode = value; } }
        public TU32 TimeOut{ get { return _timeOut; } set { _timeOut = value; } }

        /// <summary>
        /// Only component-model tooling reads this attribute; the getter returns false in every
        /// case.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return Id; } } 
        public override string Func_Name { get { return "SetClientBounceMode"; } }
        /// <summary>
        /// Every message in this document reports interface 2, so changing this value for one class
        /// would set it apart from its pair.
        /// </summary>
        public override byte Func_InterfaceId { get { return 2; } }
        /// <summary>
        /// The int literal is first narrowed to ushort so that TU16's conversion from ushort can
        /// apply.
        /// </summary>
        public override TU16 DefaultTimeOut { get{ return (TU16)(ushort)2;} }

        /// <summary>
        /// Writes the mode through the WriteEnum extension and then the timeout's own encoding.
        /// Reordering these two lines without doing the same in ParseBinaryStream would misread
        /// both fields.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                    _mode.WriteEnum<BounceMode>(writer);
                    
                    _timeOut.ToBinaryStream(writer);
                    
            }
            catch (Exception)
            {
                // Rethrows the exception unchanged. Parsed is not touched here, because only
                // parsing records a status.
                throw;
            }
        }

        /// <summary>
        /// Reads the fields in the same order ToBinaryStream writes them, overwriting whatever the
        /// constructor set.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                
                _mode = (BounceMode)reader.ReadEnum<BounceMode>();
                
                // The out parameter replaces the TU32 created by the default constructor with the
                // decoded value.
                reader.UnPack(out _timeOut);
                
                // Set last, so a throw from either read reaches the catch block and the message is
                // never marked Complete.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Marks the message Failed before rethrowing, so code holding the object can tell
                // that it may be only partly filled; for example, the mode may already be set when
                // the timeout read fails.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        
    }

    /// <summary>
    /// Response for function 1. It has no fields, so it serializes to zero bytes and its arrival is
    /// the whole answer.
    /// </summary>
    [Response]
    class SetClientBounceMode_Response : DeviceResponse<SetClientBounceMode_Response>
    {
        public const byte Id = 1;
        public SetClientBounceMode_Response()
        {
            
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return Id; } }
        public override string Func_Name { get { return "SetClientBounceMode"; } }
        public override byte Func_InterfaceId { get { return 2; } }
        public override TU16 DefaultTimeOut { get{ return (TU16)(ushort)2;} }

        /// <summary>
        /// Empty because the response has no payload.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                
                // Nothing is read, so the reader's position is left exactly where it was.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }  
        }
        
    }

    #endregion 
    #region 217:Stop

    /// <summary>
    /// Request 0xD9, which carries a task type and a 32-bit task handle. The type is written first
    /// and the handle second.
    /// </summary>
    [Request]
    internal class Stop_Request : DeviceRequest<Stop_Request>
    {
        private TaskType _taskType;
        private TU32 _taskHandle;

        /// <summary>
        /// 0xD9 is 13*16+9 = 217, which matches this region's label. The response uses the same
        /// value.
        /// </summary>
        public const byte Id = 0xD9;
        public Stop_Request()
        {
            // The literal 0 becomes TaskType's zero value, and the handle starts as a new TU32.
            _taskType = 0;
            _taskHandle = new TU32();
        }

        /// <summary>
        /// Keeps both arguments as given; it validates neither the type nor the handle.
        /// </summary>
        public Stop_Request( TaskType taskType, TU32 taskHandle)
        {
            _taskType = taskType;
            _taskHandle = taskHandle;
        }

        public TaskType TaskType{ get { return _taskType; } set { _taskType = value; } }
        public TU32 TaskHandle{ get { return _taskHandle; } set { _taskHandle = value; } }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return Id; } } 
        public override string Func_Name { get { return "Stop"; } }
        public override byte Func_InterfaceId { get { return 2; } }
        public override TU16 DefaultTimeOut { get{ return (TU16)(ushort)2;} }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                    // The enum goes through WriteEnum first, and then the handle writes itself.
                    // The parse method below mirrors this order.
                    _taskType.WriteEnum<TaskType>(writer);
                    
                    _taskHandle.ToBinaryStream(writer);
                    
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
                
                _taskType = (TaskType)reader.ReadEnum<TaskType>();
                
                // Replaces the handle object wholesale through the out parameter.
                reader.UnPack(out _taskHandle);
                
                // Reached only when both reads succeed.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // The type may already hold the new value at this point if only the handle read
                // failed.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        
    }

    /// <summary>
    /// Reply to Stop, with no payload. Like every response here, it takes its Id, name, interface
    /// and timeout from its request.
    /// </summary>
    [Response]
    internal class Stop_Response : DeviceResponse<Stop_Response>
    {
        public const byte Id = 0xD9;
        public Stop_Response()
        {
            
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return Id; } }
        public override string Func_Name { get { return "Stop"; } }
        public override byte Func_InterfaceId { get { return 2; } }
        public override TU16 DefaultTimeOut { get{ return (TU16)(ushort)2;} }

        /// <summary>
        /// Writes nothing, because the reply has no fields.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                
                // No bytes are consumed from the reader.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }  
        }
        
    }

    #endregion 
    #region 220:ReadTraceSettings

    /// <summary>
    /// Request 0xDC (220), with an empty payload. The trace settings come back in
    /// ReadTraceSettings_Response.
    /// </summary>
    [Request]
    internal class ReadTraceSettings_Request : DeviceRequest<ReadTraceSettings_Request>
    {
        public const byte Id = 0xDC;
        public ReadTraceSettings_Request()
        {
            
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return Id; } } 
        public override string Func_Name { get { return "ReadTraceSettings"; } }
        public override byte Func_InterfaceId { get { return 2; } }
        public override TU16 DefaultTimeOut { get{ return (TU16)(ushort)2;} }

        /// <summary>
        /// Empty, since there is nothing to send.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                
                // Completes at once, leaving the reader untouched.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        
    }

    /// <summary>
    /// Response to 0xDC, carrying one TArray of trace channel settings that TArray serializes
    /// entirely by itself.
    /// </summary>
    [Response]
    internal class ReadTraceSettings_Response : DeviceResponse<ReadTraceSettings_Response>
    {
        /// <summary>
        /// Starts as a new TArray in the default constructor, so ToBinaryStream has an object to
        /// call even when no list was supplied.
        /// </summary>
        private TArray<TraceChannelSetting> _traceChannelSettingList;

        public const byte Id = 0xDC;
        public ReadTraceSettings_Response()
        {
            _traceChannelSettingList = new TArray<TraceChannelSetting>();
        }

        public ReadTraceSettings_Response( TArray<TraceChannelSetting> traceChannelSettingList)
        {
            _traceChannelSettingList = traceChannelSettingList;
        }

        /// <summary>
        /// Converts between the TArray field and a plain array, in both directions, through
        /// TArray's conversion operators. Whether the two share element storage depends on those
        /// operators.
        /// </summary>
        public TraceChannelSetting[] TraceChannelSettingList
        {
            get { return (TraceChannelSetting[])_traceChannelSettingList; }
            set { _traceChannelSettingList = (TArray<TraceChannelSetting>)value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return Id; } }
        public override string Func_Name { get { return "ReadTraceSettings"; } }
        public override byte Func_InterfaceId { get { return 2; } }
        public override TU16 DefaultTimeOut { get{ return (TU16)(ushort)2;} }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                    // The only field, so the payload is whatever TArray's own encoding produces.
                    _traceChannelSettingList.ToBinaryStream(writer);
                    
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
                
                // Assigns a freshly decoded array to the field; earlier contents are not merged
                // with it.
                reader.UnPack(out _traceChannelSettingList);
                
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }  
        }
        
    }

    #endregion 
    #region 237:TraceMaskBitInformation

    /// <summary>
    /// Request 0xED (237), sending one 16-bit trace channel number. The reply is a list of
    /// TraceBitInformation entries.
    /// </summary>
    [Request]
    internal class TraceMaskBitInformation_Request : DeviceRequest<TraceMaskBitInformation_Request>
    {
        private TU16 _traceChannel;

        public const byte Id = 0xED;
        public TraceMaskBitInformation_Request()
        {
            // Default channel object, so serialization works before TraceChannel is set.
            _traceChannel = new TU16();
        }

        public TraceMaskBitInformation_Request( TU16 traceChannel)
        {
            _traceChannel = traceChannel;
        }

        public TU16 TraceChannel{ get { return _traceChannel; } set { _traceChannel = value; } }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return Id; } } 
        public override string Func_Name { get { return "TraceMaskBitInformation"; } }
        public override byte Func_InterfaceId { get { return 2; } }
        public override TU16 DefaultTimeOut { get{ return (TU16)(ushort)2;} }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                    // The whole payload is the 16-bit channel value.
                    _traceChannel.ToBinaryStream(writer);
                    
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
                
                // Overwrites the channel with the decoded value before the message is marked
                // Complete.
                reader.UnPack(out _traceChannel);
                
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        
    }

    /// <summary>
    /// Response to 0xED, holding the list of bit descriptions for the requested channel.
    /// </summary>
    [Response]
    internal class TraceMaskBitInformation_Response : DeviceResponse<TraceMaskBitInformation_Response>
    {
        private TArray<TraceBitInformation> _bitDescriptionList;

        public const byte Id = 0xED;
        public TraceMaskBitInformation_Response()
        {
            // Created empty-handed, so an unfilled response still has an array object to
            // serialize.
            _bitDescriptionList = new TArray<TraceBitInformation>();
        }

        public TraceMaskBitInformation_Response( TArray<TraceBitInformation> bitDescriptionList)
        {
            _bitDescriptionList = bitDescriptionList;
        }

        /// <summary>
        /// Exposes the list as a plain array through TArray's conversions. Assigning null passes
        /// through the same conversion.
        /// </summary>
        public TraceBitInformation[] BitDescriptionList
        {
            get { return (TraceBitInformation[])_bitDescriptionList; }
            set { _bitDescriptionList = (TArray<TraceBitInformation>)value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return Id; } }
        public override string Func_Name { get { return "TraceMaskBitInformation"; } }
        public override byte Func_InterfaceId { get { return 2; } }
        public override TU16 DefaultTimeOut { get{ return (TU16)(ushort)2;} }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                    // The list is the entire payload.
                    _bitDescriptionList.ToBinaryStream(writer);
                    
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
                
                // Replaces the list with the decoded one.
                reader.UnPack(out _bitDescriptionList);
                
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }  
        }
        
    }

    #endregion 
    #region 218:SendLocallyStoredTrace

    /// <summary>
    /// Request 0xDA (218), sending a start index, a stop index and a list of TraceCodeWindow
    /// filters, in that order.
    /// </summary>
    [Request]
    internal class SendLocallyStoredTrace_Request : DeviceRequest<SendLocallyStoredTrace_Request>
    {
        /// <summary>
        /// Each of the three fields is given a default object in the parameterless constructor.
        /// </summary>
        private TU32 _startIndex;
        private TU32 _stopIndex;
        private TArray<TraceCodeWindow> _traceCodeFilterList;

        public const byte Id = 0xDA;
        public SendLocallyStoredTrace_Request()
        {
            _startIndex = new TU32();
            _stopIndex = new TU32();
            _traceCodeFilterList = new TArray<TraceCodeWindow>();
        }

        /// <summary>
        /// Takes both indices and the filter list as given. The relation between start and stop is
        /// not checked here.
        /// </summary>
        public SendLocallyStoredTrace_Request( TU32 startIndex, TU32 stopIndex, TArray<TraceCodeWindow> traceCodeFilterList)
        {
            _startIndex = startIndex;
            _stopIndex = stopIndex;
            _traceCodeFilterList = traceCodeFilterList;
        }

        public TU32 StartIndex{ get { return _startIndex; } set { _startIndex = value; } }
        public TU32 StopIndex{ get { return _stopIndex; } set { _stopIndex = value; } }
        /// <summary>
        /// Converts through TArray in both directions, like the other list properties in this
        /// document.
        /// </summary>
        public TraceCodeWindow[] TraceCodeFilterList
        {
            get { return (TraceCodeWindow[])_traceCodeFilterList; }
            set { _traceCodeFilterList = (TArray<TraceCodeWindow>)value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return Id; } } 
        public override string Func_Name { get { return "SendLocallyStoredTrace"; } }
        public override byte Func_InterfaceId { get { return 2; } }
        /// <summary>
        /// 100, against 2 for every other message in this document, gives this exchange fifty times
        /// the default timeout of the rest.
        /// </summary>
        public override TU16 DefaultTimeOut { get{ return (TU16)(ushort)100;} }

        /// <summary>
        /// Writes the two indices first and the filter list last. The parse method must read them
        /// back in the same sequence.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                    _startIndex.ToBinaryStream(writer);
                    
                    _stopIndex.ToBinaryStream(writer);
                    
                    _traceCodeFilterList.ToBinaryStream(writer);
                    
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
                
                // Each UnPack consumes its field's encoding before the next one starts, so the
                // filter list is read only after both indices.
                reader.UnPack(out _startIndex);
                
                reader.UnPack(out _stopIndex);
                
                reader.UnPack(out _traceCodeFilterList);
                
                // Marked Complete only once the filter list has also been decoded.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Either index may already be replaced when a later read throws.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        
    }

    /// <summary>
    /// Response to 0xDA, holding only a 32-bit count of trace events.
    /// </summary>
    [Response]
    internal class SendLocallyStoredTrace_Response : DeviceResponse<SendLocallyStoredTrace_Response>
    {
        private TU32 _numberOfTraceEvents;

        public const byte Id = 0xDA;
        public SendLocallyStoredTrace_Response()
        {
            // Default count object for a response built without arguments.
            _numberOfTraceEvents = new TU32();
        }

        public SendLocallyStoredTrace_Response( TU32 numberOfTraceEvents)
        {
            _numberOfTraceEvents = numberOfTraceEvents;
        }

        public TU32 NumberOfTraceEvents{ get { return _numberOfTraceEvents; } set { _numberOfTraceEvents = value; } }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return Id; } }
        public override string Func_Name { get { return "SendLocallyStoredTrace"; } }
        public override byte Func_InterfaceId { get { return 2; } }
        /// <summary>
        /// Matches the request's 100, so both halves of the pair report the same timeout.
        /// </summary>
        public override TU16 DefaultTimeOut { get{ return (TU16)(ushort)100;} }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                    // The count is the only value written.
                    _numberOfTraceEvents.ToBinaryStream(writer);
                    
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
                
                // Reads the single 32-bit count.
                reader.UnPack(out _numberOfTraceEvents);
                
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }  
        }
        
    }

    #endregion 
    #region 219:ClearLocallyStoredTrace

    /// <summary>
    /// Request 0xDB (219), with no payload; the function Id alone selects the action.
    /// </summary>
    [Request]
    internal class ClearLocallyStoredTrace_Request : DeviceRequest<ClearLocallyStoredTrace_Request>
    {
        public const byte Id = 0xDB;
        public ClearLocallyStoredTrace_Request()
        {
            
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return Id; } } 
        public override string Func_Name { get { return "ClearLocallyStoredTrace"; } }
        public override byte Func_InterfaceId { get { return 2; } }
        public override TU16 DefaultTimeOut { get{ return (TU16)(ushort)2;} }

        /// <summary>
        /// Nothing to write.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                
                // Consumes no bytes.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        
    }

    /// <summary>
    /// Empty reply to 0xDB.
    /// </summary>
    [Response]
    internal class ClearLocallyStoredTrace_Response : DeviceResponse<ClearLocallyStoredTrace_Response>
    {
        public const byte Id = 0xDB;
        public ClearLocallyStoredTrace_Response()
        {
            
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return Id; } }
        public override string Func_Name { get { return "ClearLocallyStoredTrace"; } }
        public override byte Func_InterfaceId { get { return 2; } }
        public override TU16 DefaultTimeOut { get{ return (TU16)(ushort)2;} }

        /// <summary>
        /// No fields, so no bytes are written.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                
                // Nothing is read before the message is marked Complete.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }  
        }
        
    }

    #endregion 
    #region 221:StoreTraceStartSettings

    /// <summary>
    /// Request 0xDD (221), carrying an array of TraceStoreStartSetting values in the field
    /// MaskSetting.
    /// </summary>
    [Request]
    internal class StoreTraceStartSettings_Request : DeviceRequest<StoreTraceStartSettings_Request>
    {
        private TArray<TraceStoreStartSetting> _maskSetting;

        public const byte Id = 0xDD;
        public StoreTraceStartSettings_Request()
        {
            // A new TArray, so a request built without arguments can still be serialized.
            _maskSetting = new TArray<TraceStoreStartSetting>();
        }

        public StoreTraceStartSettings_Request( TArray<TraceStoreStartSetting> maskSetting)
        {
            _maskSetting = maskSetting;
        }

        /// <summary>
        /// Plain-array view of the settings, converted through TArray in both directions.
        /// </summary>
        public TraceStoreStartSetting[] MaskSetting
        {
            get { return (TraceStoreStartSetting[])_maskSetting; }
            set { _maskSetting = (TArray<TraceStoreStartSetting>)value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return Id; } } 
        public override string Func_Name { get { return "StoreTraceStartSettings"; } }
        public override byte Func_InterfaceId { get { return 2; } }
        public override TU16 DefaultTimeOut { get{ return (TU16)(ushort)2;} }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                    // The settings array is the whole payload.
                    _maskSetting.ToBinaryStream(writer);
                    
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
                
                // Replaces the settings array with the decoded one.
                reader.UnPack(out _maskSetting);
                
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        
    }

    /// <summary>
    /// Empty reply to 0xDD.
    /// </summary>
    [Response]
    internal class StoreTraceStartSettings_Response : DeviceResponse<StoreTraceStartSettings_Response>
    {
        public const byte Id = 0xDD;
        public StoreTraceStartSettings_Response()
        {
            
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return Id; } }
        public override string Func_Name { get { return "StoreTraceStartSettings"; } }
        public override byte Func_InterfaceId { get { return 2; } }
        public override TU16 DefaultTimeOut { get{ return (TU16)(ushort)2;} }

        /// <summary>
        /// Writes nothing, because there is no payload.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                
                // Reader position is unchanged.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }  
        }
        
    }

    #endregion 
    #region 222:ClearStoredTraceSettings

    /// <summary>
    /// Request 0xDE (222), with no payload, like ClearLocallyStoredTrace.
    /// </summary>
    [Request]
    internal class ClearStoredTraceSettings_Request : DeviceRequest<ClearStoredTraceSettings_Request>
    {
        public const byte Id = 0xDE;
        public ClearStoredTraceSettings_Request()
        {
            
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return Id; } } 
        public override string Func_Name { get { return "ClearStoredTraceSettings"; } }
        public override byte Func_InterfaceId { get { return 2; } }
        public override TU16 DefaultTimeOut { get{ return (TU16)(ushort)2;} }

        /// <summary>
        /// No bytes to send.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                
                // Completes without reading.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        
    }

    /// <summary>
    /// Empty reply to 0xDE; the last pair in this document.
    /// </summary>
    [Response]
    internal class ClearStoredTraceSettings_Response : DeviceResponse<ClearStoredTraceSettings_Response>
    {
        public const byte Id = 0xDE;
        public ClearStoredTraceSettings_Response()
        {
            
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return Id; } }
        public override string Func_Name { get { return "ClearStoredTraceSettings"; } }
        public override byte Func_InterfaceId { get { return 2; } }
        public override TU16 DefaultTimeOut { get{ return (TU16)(ushort)2;} }

        /// <summary>
        /// Writes nothing.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                
                // No data is consumed before the message is marked Complete.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }  
        }
        
    }

    #endregion 

    #endregion 
}
