/*
 * Carries four UInt32Value counts under code 1 on the ValueKindOne base. Write emits them in field
 * order (writes, reads, write-read transfers, total), and Read restores them in that same order,
 * so the sequence of statements is the wire layout. Read marks the instance Loaded after the
 * fourth count and Faulted if any of the reads throws.
 */
namespace Messages;

/// <summary>
/// Class representing the IssueReadTransfers command (CommandId = 1).
/// </summary>
[Value]
class IssueReadTransfersMessage : ValueKindOne<IssueReadTransfersMessage>
{
    private UInt32Value _expectedWrites;
    private UInt32Value _expectedReads;
    private UInt32Value _expectedWriteReadTransfers;
    private UInt32Value _totalTransfers;

    /// <summary>
    /// Command ID for this command.
    /// </summary>
    public const byte Code = 1;

    /// <summary>
    /// Default constructor.
    /// </summary>
    public IssueReadTransfersMessage()
    {
        // Each count starts as a new default UInt32Value, so a message built without arguments can
        // be written without setting any property.
        _expectedWrites = new UInt32Value();
        _expectedReads = new UInt32Value();
        _expectedWriteReadTransfers = new UInt32Value();
        _totalTransfers = new UInt32Value();
    }

    /// <summary>
    /// The arguments map one-to-one onto the four fields, in the same order they are written.
    /// </summary>
    public IssueReadTransfersMessage(UInt32Value expectedWrites, UInt32Value expectedReads, UInt32Value expectedWriteReadTransfers, UInt32Value totalTransfers)
    {
        _expectedWrites = expectedWrites;
        _expectedReads = expectedReads;
        _expectedWriteReadTransfers = expectedWriteReadTransfers;
        _totalTransfers = totalTransfers;
    }

    /// <summary>
    /// ExpectedWrites through TotalTransfers map in order onto the four counts and their positions on the wire.
    /// </summary>
    public UInt32Value ExpectedWrites
    {
        get { return _expectedWrites; }
        set { _expectedWrites = value; }
    }

    public UInt32Value ExpectedReads
    {
        get { return _expectedReads; }
        set { _expectedReads = value; }
    }

    public UInt32Value ExpectedWriteReadTransfers
    {
        get { return _expectedWriteReadTransfers; }
        set { _expectedWriteReadTransfers = value; }
    }

    public UInt32Value TotalTransfers
    {
        get { return _totalTransfers; }
        set { _totalTransfers = value; }
    }

    public override byte Port => Code;
    
    [System.ComponentModel.DefaultValue(false)]
    public override bool IsDefault => false;
    public override string Label => "IssueReadTransfers";

    /// <summary>
    /// Level is 8 here, while every other message in this set uses 17.
    /// </summary>
    public override byte Level => 8;

    
    
    public override void Write(System.IO.BinaryWriter writer)
    {
        try
        {
            _expectedWrites.Write(writer);
            _expectedReads.Write(writer);
            _expectedWriteReadTransfers.Write(writer);
            _totalTransfers.Write(writer);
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

            // These four reads must stay in the order Write uses. Because all four fields share
            // one type, swapping two would silently exchange their values rather than fail.
            TypeCodes.ReadInstance<UInt32Value>(reader, out _expectedWrites);
            TypeCodes.ReadInstance<UInt32Value>(reader, out _expectedReads);
            TypeCodes.ReadInstance<UInt32Value>(reader, out _expectedWriteReadTransfers);
            TypeCodes.ReadInstance<UInt32Value>(reader, out _totalTransfers);
            Kind = PacketKind.Loaded;
        }
        catch (System.Exception)
        {
            // If a later read throws, the counts read before it already hold new values while the
            // rest keep their old ones; Faulted marks that mixed state.
            Kind = PacketKind.Faulted;
            throw;
        }
    }
}
