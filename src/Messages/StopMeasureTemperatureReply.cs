/*
 * Defines the reply to StopMeasureTemperature under code 7, which carries no payload: Write emits
 * nothing and Read consumes nothing. ReportStaticControlQualityMessage also uses code 7 but on the
 * ValueKindTwo base, with a TargetKind payload.
 */
namespace Messages;

/// <summary>
/// Class representing the StopMeasureTemperature command (CommandId = 7).
/// </summary>
[Mapping]
class StopMeasureTemperatureReply : ReadableValue<StopMeasureTemperatureReply>
{

    /// <summary>
    /// Command ID for this command.
    /// </summary>
    public const byte Code = 7;

    /// <summary>
    /// Default constructor.
    /// </summary>
    public StopMeasureTemperatureReply()
    {
    }

    public override byte Port => Code;
    
    [System.ComponentModel.DefaultValue(false)]
    public override bool IsDefault => false;
    public override byte Level => 17;

    public override string Label => "StopMeasureTemperature";

    public override UInt16Value Descriptor => (UInt16Value)0;
    
    public override void Write(System.IO.BinaryWriter writer)
    {
    }

    public override void Read(System.IO.BinaryReader reader, int payloadSize)
    {
        try
        {

            // No field is read, so Read marks the reply Loaded without reading from the stream.
            Kind = PacketKind.Loaded;
        }
        catch (System.Exception)
        {
            Kind = PacketKind.Faulted;
            throw;
        }
    }
}
