/*
 * Defines a message with code 5 on the ValueKindTwo base that carries no payload. Write emits
 * nothing and Read consumes nothing, only marking the instance Loaded, so the message carries no
 * data beyond its code.
 */
namespace Messages;

/// <summary>
/// Class representing the EnterStaticZeroFromIndex command (CommandId = 5).
/// </summary>
[Element]
class EnterStaticZeroFromIndexMessage : ValueKindTwo<EnterStaticZeroFromIndexMessage>
{

    /// <summary>
    /// Command ID for this command.
    /// </summary>
    public const byte Code = 5;

    /// <summary>
    /// Default constructor.
    /// </summary>
    public EnterStaticZeroFromIndexMessage()
    {
    }

    public override byte Port => Code;
    
    [System.ComponentModel.DefaultValue(false)]
    public override bool IsDefault => false;
    public override string Label => "EnterStaticZeroFromIndex";

    public override byte Level => 17;

    
    
    public override void Write(System.IO.BinaryWriter writer)
    {
    }

    public override void Read(System.IO.BinaryReader reader, int payloadSize)
    {
        try
        {

            // No bytes are read and payloadSize is not checked, so Read sets Loaded without
            // touching the reader.
            Kind = PacketKind.Loaded;
        }
        catch (System.Exception)
        {
            Kind = PacketKind.Faulted;
            throw;
        }
    }
}
