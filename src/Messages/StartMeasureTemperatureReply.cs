/*
 * Defines the reply to StartMeasureTemperature under code 6, which carries no payload: Write emits
 * nothing and Read consumes nothing. ReportTemperatureMessage also uses code 6 but derives from
 * ValueKindTwo and carries a SingleValue.
 */
namespace Messages;

/// <summary>
/// Class representing the StartMeasureTemperature command (CommandId = 6).
/// </summary>
[Mapping]
class StartMeasureTemperatureReply : ReadableValue<StartMeasureTemperatureReply>
{

    /// <summary>
    /// Command ID for this command.
    /// </summary>
    public const byte Code = 6;

    /// <summary>
    /// Default constructor.
    /// </summary>
    public StartMeasureTemperatureReply()
    {
    }

    public override byte Port => Code;
    
    [System.ComponentModel.DefaultValue(false)]
    public override bool IsDefault => false;
    public override byte Level => 17;

    public override string Label => "StartMeasureTemperature";

    public override UInt16Value Descriptor => (UInt16Value)0;
    
    public override void Write(System.IO.BinaryWriter writer)
    {
    }

    public override void Read(System.IO.BinaryReader reader, int payloadSize)
    {
        try
        {

            // With nothing to read, the reply is marked Loaded whatever payloadSize says.
            Kind = PacketKind.Loaded;
        }
        catch (System.Exception)
        {
            Kind = PacketKind.Faulted;
            throw;
        }
    }
}
