/*
 * Defines the reply to StopDynamicZeroFromIndex under code 5, which carries no payload: Write
 * emits nothing and Read consumes nothing. EnterStaticZeroFromIndexMessage also uses code 5, on
 * the ValueKindTwo base.
 */
namespace Messages;

/// <summary>
/// Class representing the StopDynamicZeroFromIndex command (CommandId = 5).
/// </summary>
[Mapping]
class StopDynamicZeroFromIndexReply : ReadableValue<StopDynamicZeroFromIndexReply>
{

    /// <summary>
    /// Command ID for this command.
    /// </summary>
    public const byte Code = 5;

    /// <summary>
    /// Default constructor.
    /// </summary>
    public StopDynamicZeroFromIndexReply()
    {
    }

    public override byte Port => Code;
    
    [System.ComponentModel.DefaultValue(false)]
    public override bool IsDefault => false;
    public override byte Level => 17;

    public override string Label => "StopDynamicZeroFromIndex";

    public override UInt16Value Descriptor => (UInt16Value)0;
    
    public override void Write(System.IO.BinaryWriter writer)
    {
    }

    public override void Read(System.IO.BinaryReader reader, int payloadSize)
    {
        try
        {

            // payloadSize is not consulted, and the reply is marked Loaded without touching the
            // reader.
            Kind = PacketKind.Loaded;
        }
        catch (System.Exception)
        {
            Kind = PacketKind.Faulted;
            throw;
        }
    }
}
