/*
 * Holds the reply to the GetRunStatus command (code 10): a RangeKind status followed by a
 * BoolValue. Write puts the enum first and the BoolValue second, and Read takes them back in the
 * same order, so the two methods must change together. Read marks the instance Loaded only after
 * both fields are read, and marks it Faulted if either read throws.
 */
namespace Messages;

/// <summary>
/// Class representing the GetRunStatus command (CommandId = 10).
/// </summary>
[Mapping]
class GetRunStatusReply : ReadableValue<GetRunStatusReply>
{
    private RangeKind _pRunStatus;
    private BoolValue _pDynamicReportingKhz;

    /// <summary>
    /// Command ID for this command.
    /// </summary>
    public const byte Code = 10;

    /// <summary>
    /// Default constructor.
    /// </summary>
    public GetRunStatusReply()
    {
        // A new reply reports Scanning until Status is set or Read replaces it.
        _pRunStatus = RangeKind.Scanning;
        _pDynamicReportingKhz = new BoolValue();
    }

    public GetRunStatusReply(RangeKind pRunStatus, BoolValue pDynamicReportingKhz)
    {
        _pRunStatus = pRunStatus;
        _pDynamicReportingKhz = pDynamicReportingKhz;
    }

    public RangeKind Status
    {
        get { return _pRunStatus; }
        set { _pRunStatus = value; }
    }

    public BoolValue DynamicReportingKhz
    {
        get { return _pDynamicReportingKhz; }
        set { _pDynamicReportingKhz = value; }
    }

    public override byte Port => Code;
    
    [System.ComponentModel.DefaultValue(false)]
    public override bool IsDefault => false;
    public override byte Level => 17;

    public override string Label => "GetRunStatus";

    public override UInt16Value Descriptor => (UInt16Value)0;
    
    public override void Write(System.IO.BinaryWriter writer)
    {
        try
        {
            // The enum goes out before the BoolValue, and Read expects that order. Swapping one
            // side alone would misparse the payload.
            SerializableObject.WriteEnum<RangeKind>(_pRunStatus, writer);
            _pDynamicReportingKhz.Write(writer);
        }
        catch (System.Exception)
        {
            throw;
        }
    }

    public override void Read(System.IO.BinaryReader reader, int payloadSize)
    {
        try
        {
            _pRunStatus = (RangeKind)SerializableObject.ReadEnum<RangeKind>(reader);
            TypeCodes.ReadInstance<BoolValue>(reader, out _pDynamicReportingKhz);

            Kind = PacketKind.Loaded;
        }
        catch (System.Exception)
        {
            // Faulted is set before rethrowing, so the caller still gets the original exception.
            // If the status read succeeded before the BoolValue read failed, Status already holds
            // the new value.
            Kind = PacketKind.Faulted;
            throw;
        }
    }
}
