/*
 * Carries one SingleValue, exposed as Report, under code 6 on the ValueKindTwo base. Write
 * delegates to the value's own Write and Read fills the field through TypeCodes.ReadInstance, so
 * SingleValue defines the payload layout. Read marks the instance Loaded on success and Faulted
 * before rethrowing any exception.
 */
namespace Messages;

/// <summary>
/// Class representing the ReportTemperature command (CommandId = 6).
/// </summary>
[Element]
class ReportTemperatureMessage : ValueKindTwo<ReportTemperatureMessage>
{
    private SingleValue _temperatureReportType;

    /// <summary>
    /// Command ID for this command.
    /// </summary>
    public const byte Code = 6;

    /// <summary>
    /// Default constructor.
    /// </summary>
    public ReportTemperatureMessage()
    {
        // A default SingleValue is created so that a message built without arguments can be
        // written at once.
        _temperatureReportType = new SingleValue();
    }

    public ReportTemperatureMessage(SingleValue temperatureReportType)
    {
        _temperatureReportType = temperatureReportType;
    }

    public SingleValue Report
    {
        get { return _temperatureReportType; }
        set { _temperatureReportType = value; }
    }

    public override byte Port => Code;
    
    [System.ComponentModel.DefaultValue(false)]
    public override bool IsDefault => false;
    public override string Label => "ReportTemperature";

    public override byte Level => 17;

    
    
    public override void Write(System.IO.BinaryWriter writer)
    {
        try
        {
            _temperatureReportType.Write(writer);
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
            // ReadInstance assigns the field through its out parameter, so the object held before
            // Read is replaced rather than filled.
            TypeCodes.ReadInstance<SingleValue>(reader, out _temperatureReportType);

            Kind = PacketKind.Loaded;
        }
        catch (System.Exception)
        {
            Kind = PacketKind.Faulted;
            throw;
        }
    }
}
