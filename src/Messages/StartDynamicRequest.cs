/*
 * Carries a SoloMode value, exposed as Mode, as the request for StartDynamic under code 2;
 * StartDynamicReply is its answer and carries no payload. Write and Read pass the mode through the
 * shared enum helpers. Read sets Loaded on success, or Faulted before rethrowing.
 */
namespace Messages;

/// <summary>
/// Class representing the StartDynamic command (CommandId = 2).
/// </summary>
[Sequence]
class StartDynamicRequest : ValueRecord<StartDynamicRequest>
{
    private SoloMode _pMeasureType;

    /// <summary>
    /// Command ID for this command.
    /// </summary>
    public const byte Code = 2;

    /// <summary>
    /// Default constructor.
    /// </summary>
    public StartDynamicRequest()
    {
        // Without an explicit mode the request sends Normal.
        _pMeasureType = SoloMode.Normal;
    }

    public StartDynamicRequest(SoloMode pMeasureType)
    {
        _pMeasureType = pMeasureType;
    }

    public SoloMode Mode
    {
        get { return _pMeasureType; }
        set { _pMeasureType = value; }
    }

    public override byte Port => Code;
    
    [System.ComponentModel.DefaultValue(false)]
    public override bool IsDefault => false;
    public override byte Level => 17;

    public override string Label => "StartDynamic";

    public override UInt16Value Descriptor => (UInt16Value)0;
    
    public override void Write(System.IO.BinaryWriter writer)
    {
        try
        {
            SerializableObject.WriteEnum<SoloMode>(_pMeasureType, writer);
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
            _pMeasureType = (SoloMode)SerializableObject.ReadEnum<SoloMode>(reader);

            Kind = PacketKind.Loaded;
        }
        catch (System.Exception)
        {
            // Faulted is recorded before the original exception continues to the caller. Mode is
            // left unchanged, because the assignment above never completed.
            Kind = PacketKind.Faulted;
            throw;
        }
    }
}
