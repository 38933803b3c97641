/*
 * Defines the reply to StopMeasureStaticControl under code 9, which carries no payload. Write
 * emits nothing and Read consumes nothing, so an instance holds no data beyond its fixed code,
 * label and Descriptor of 0.
 */
namespace Messages;

/// <summary>
/// Class representing the StopMeasureStaticControl command (CommandId = 9).
/// </summary>
[Mapping]
class StopMeasureStaticControlReply : ReadableValue<StopMeasureStaticControlReply>
{

    /// <summary>
    /// Command ID for this command.
    /// </summary>
    public const byte Code = 9;

    /// <summary>
    /// Default constructor.
    /// </summary>
    public StopMeasureStaticControlReply()
    {
    }

    public override byte Port => Code;
    
    [System.ComponentModel.DefaultValue(false)]
    public override bool IsDefault => false;
    public override byte Level => 17;

    public override string Label => "StopMeasureStaticControl";

    public override UInt16Value Descriptor => (UInt16Value)0;
    
    public override void Write(System.IO.BinaryWriter writer)
    {
    }

    public override void Read(System.IO.BinaryReader reader, int payloadSize)
    {
        try
        {

            // The reader is left untouched and the reply is marked Loaded.
            Kind = PacketKind.Loaded;
        }
        catch (System.Exception)
        {
            Kind = PacketKind.Faulted;
            throw;
        }
    }
}
