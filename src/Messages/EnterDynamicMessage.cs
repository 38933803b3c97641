namespace Messages;

/// <summary>
/// Class representing the EnterDynamic command (CommandId = 2).
/// </summary>
[Element]
class EnterDynamicMessage : ValueKindTwo<EnterDynamicMessage>
{
    private DataPairRecord _pDynamicPerImage;
    private DataPairRecord _pDynamicReportingPeriod;

    /// <summary>
    /// Command ID for this command.
    /// </summary>
    public const byte Code = 2;

    /// <summary>
    /// Default constructor.
    /// </summary>
    public EnterDynamicMessage()
    {
        // Both fields start as fresh instances so that Write never meets null on a message built
        // with this constructor.
        _pDynamicPerImage = new DataPairRecord();
        _pDynamicReportingPeriod = new DataPairRecord();
    }

    public EnterDynamicMessage(DataPairRecord pDynamicPerImage, DataPairRecord pDynamicReportingPeriod)
    {
        _pDynamicPerImage = pDynamicPerImage;
        _pDynamicReportingPeriod = pDynamicReportingPeriod;
    }

    /// <summary>
    /// DynamicPerImage is backed by the first field, so it is the first value written and read.
    /// </summary>
    public DataPairRecord DynamicPerImage
    {
        get { return _pDynamicPerImage; }
        set { _pDynamicPerImage = value; }
    }

    /// <summary>
    /// DynamicReportingPeriod is backed by the second field and always follows DynamicPerImage on the wire.
    /// </summary>
    public DataPairRecord DynamicReportingPeriod
    {
        get { return _pDynamicReportingPeriod; }
        set { _pDynamicReportingPeriod = value; }
    }

    public override byte Port => Code;
    
    [System.ComponentModel.DefaultValue(false)]
    public override bool IsDefault => false;
    public override string Label => "EnterDynamic";

    public override byte Level => 17;

    
    
    public override void Write(System.IO.BinaryWriter writer)
    {
        try
        {
            // Write order must match the read order in Read; swapping these lines swaps Start and
            // Stop at the receiver.
            _pDynamicPerImage.Write(writer);
            _pDynamicReportingPeriod.Write(writer);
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

            // Fields are read in the same order Write emits them; a failure leaves Kind as Faulted
            // and rethrows.
            TypeCodes.ReadInstance<DataPairRecord>(reader, out _pDynamicPerImage);
            TypeCodes.ReadInstance<DataPairRecord>(reader, out _pDynamicReportingPeriod);

            Kind = PacketKind.Loaded;
        }
        catch (System.Exception)
        {
            Kind = PacketKind.Faulted;
            throw;
        }
    }
}
