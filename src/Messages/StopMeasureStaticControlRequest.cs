/*
 * Defines the request for StopMeasureStaticControl under code 9, which carries no payload and is
 * paired with StopMeasureStaticControlReply. Write emits nothing and Read consumes nothing, so
 * there are no fields or constructor arguments to set.
 */
namespace Messages;

/// <summary>
/// Class representing the StopMeasureStaticControl command (CommandId = 9).
/// </summary>
[Sequence]
class StopMeasureStaticControlRequest : ValueRecord<StopMeasureStaticControlRequest>
{

    /// <summary>
    /// Command ID for this command.
    /// </summary>
    public const byte Code = 9;

    /// <summary>
    /// Default constructor.
    /// </summary>
    public StopMeasureStaticControlRequest()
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

            // payloadSize is ignored, and no bytes are consumed before the request is marked
            // Loaded.
            Kind = PacketKind.Loaded;
        }
        catch (System.Exception)
        {
            Kind = PacketKind.Faulted;
            throw;
        }
    }
}
