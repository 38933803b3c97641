/*
 * Carries one UInt32Value, exposed as Parameters, as the request for StartMeasureStaticControl
 * under code 8. Write delegates to the value's own Write. Read replaces the value through
 * TypeCodes.ReadInstance and then marks the instance Loaded, or marks it Faulted before
 * rethrowing. StartMeasureTemperatureRequest has the same layout and differs only in code and
 * label.
 */
namespace Messages;

/// <summary>
/// Class representing the StartMeasureStaticControl command (CommandId = 8).
/// </summary>
[Sequence]
class StartMeasureStaticControlRequest : ValueRecord<StartMeasureStaticControlRequest>
{
    private UInt32Value _pTemperatureReportType;

    /// <summary>
    /// Command ID for this command.
    /// </summary>
    public const byte Code = 8;

    /// <summary>
    /// Default constructor.
    /// </summary>
    public StartMeasureStaticControlRequest()
    {
        // A default UInt32Value is created so that the request can be written before Parameters is
        // set.
        _pTemperatureReportType = new UInt32Value();
    }

    public StartMeasureStaticControlRequest(UInt32Value pTemperatureReportType)
    {
        _pTemperatureReportType = pTemperatureReportType;
    }

    public UInt32Value Parameters
    {
        get { return _pTemperatureReportType; }
        set { _pTemperatureReportType = value; }
    }

    public override byte Port => Code;
    
    [System.ComponentModel.DefaultValue(false)]
    public override bool IsDefault => false;
    public override byte Level => 17;

    public override string Label => "StartMeasureStaticControl";

    public override UInt16Value Descriptor => (UInt16Value)0;
    
    public override void Write(System.IO.BinaryWriter writer)
    {
        try
        {
            _pTemperatureReportType.Write(writer);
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
            // This single read mirrors the single write, and payloadSize plays no part in it.
            TypeCodes.ReadInstance<UInt32Value>(reader, out _pTemperatureReportType);

            Kind = PacketKind.Loaded;
        }
        catch (System.Exception)
        {
            Kind = PacketKind.Faulted;
            throw;
        }
    }
}
