namespace Messages;

/// <summary>
/// Class representing the PrismStopped command (CommandId = 3).
/// </summary>
[Element]
class PrismStoppedMessage : ValueKindTwo<PrismStoppedMessage>
{

    /// <summary>
    /// Command ID for this command.
    /// </summary>
    public const byte Code = 3;

    /// <summary>
    /// Default constructor.
    /// </summary>
    public PrismStoppedMessage()
    {
    }

    /// <summary>
    /// This message has no payload, so Write emits nothing and Read only marks the message Loaded.
    /// </summary>
    public override byte Port => Code;
    
    [System.ComponentModel.DefaultValue(false)]
    public override bool IsDefault => false;
    public override string Label => "PrismStopped";

    public override byte Level => 17;

    
    
    public override void Write(System.IO.BinaryWriter writer)
    {
    }

    public override void Read(System.IO.BinaryReader reader, int payloadSize)
    {
        try
        {

            // Nothing is read, so payloadSize is ignored and the message is always marked Loaded.
            Kind = PacketKind.Loaded;
        }
        catch (System.Exception)
        {
            Kind = PacketKind.Faulted;
            throw;
        }
    }
}
