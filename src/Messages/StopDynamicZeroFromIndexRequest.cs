/*
 * Carries one DoubleValue, exposed as Zero, as the request for StopDynamicZeroFromIndex under code
 * 5, in the same layout as SetStaticZeroFromIndexRequest. Write delegates to the DoubleValue and
 * Read replaces it through TypeCodes.ReadInstance. Read sets Loaded on success, or Faulted before
 * rethrowing.
 */
namespace Messages;

/// <summary>
/// Class representing the StopDynamicZeroFromIndex command (CommandId = 5).
/// </summary>
[Sequence]
class StopDynamicZeroFromIndexRequest : ValueRecord<StopDynamicZeroFromIndexRequest>
{
    private DoubleValue _pZeroIndex;

    /// <summary>
    /// Command ID for this command.
    /// </summary>
    public const byte Code = 5;

    /// <summary>
    /// Default constructor.
    /// </summary>
    public StopDynamicZeroFromIndexRequest()
    {
        // A default DoubleValue lets the request be written before Zero is set.
        _pZeroIndex = new DoubleValue();
    }

    public StopDynamicZeroFromIndexRequest(DoubleValue pZeroIndex)
    {
        _pZeroIndex = pZeroIndex;
    }

    public DoubleValue Zero
    {
        get { return _pZeroIndex; }
        set { _pZeroIndex = value; }
    }

    public override byte Port => Code;
    
    [System.ComponentModel.DefaultValue(false)]
    public override bool IsDefault => false;
    public override byte Level => 17;

    public override string Label => "StopDynamicZeroFromIndex";

    public override UInt16Value Descriptor => (UInt16Value)0;
    
    public override void Write(System.IO.BinaryWriter writer)
    {
        try
        {
            _pZeroIndex.Write(writer);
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
            // One read mirrors the one write; payloadSize is not used to bound or check it.
            TypeCodes.ReadInstance<DoubleValue>(reader, out _pZeroIndex);

            Kind = PacketKind.Loaded;
        }
        catch (System.Exception)
        {
            Kind = PacketKind.Faulted;
            throw;
        }
    }
}
