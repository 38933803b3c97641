/*
 * Defines the request side of GetRunStatus (code 10), which carries no payload: Write emits
 * nothing and Read consumes nothing. It shares its code and a Descriptor of 0 with
 * GetRunStatusReply.
 */
namespace Messages;

/// <summary>
/// Class representing the GetRunStatus command (CommandId = 10).
/// </summary>
[Sequence]
class GetRunStatusRequest : ValueRecord<GetRunStatusRequest>
{

    /// <summary>
    /// Command ID for this command.
    /// </summary>
    public const byte Code = 10;

    /// <summary>
    /// Default constructor.
    /// </summary>
    public GetRunStatusRequest()
    {
    }

    public override byte Port => Code;
    
    [System.ComponentModel.DefaultValue(false)]
    public override bool IsDefault => false;
    public override byte Level => 17;

    public override string Label => "GetRunStatus";

    public override UInt16Value Descriptor => (UInt16Value)0;
    
    public override void Write(System.IO.BinaryWriter writer)
    {
    }

    public override void Read(System.IO.BinaryReader reader, int payloadSize)
    {
        try
        {

            // Nothing is read, so payloadSize is ignored and the request is marked Loaded at once.
            Kind = PacketKind.Loaded;
        }
        catch (System.Exception)
        {
            Kind = PacketKind.Faulted;
            throw;
        }
    }
}
