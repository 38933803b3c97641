/*
 * Holds the opcode 27 payload: four MeasureBundle values followed by four DoubleValue values.
 * Write serializes the eight fields in declaration order, and Read deserializes them in the same
 * order through TypeCodes.ReadInstance, so the two methods, the constructor and the field list
 * must change together. On any read failure Kind becomes Faulted and the exception is rethrown,
 * with the fields read so far already replaced.
 */
using System;
using System.IO;
using System.ComponentModel;

namespace Messages
{
  [Mapping]
  internal class GetSurveyInstrumentDataMessage : ReadableValue<GetSurveyInstrumentDataMessage>
  {
    /// <summary>
    /// The constructor parameters tilt, gravity, azimuth and line land in these four bundle fields,
    /// in this order.
    /// </summary>
    private MeasureBundle firstValue;
    private MeasureBundle secondValue;
    private MeasureBundle thirdValue;
    private MeasureBundle fourthValue;
    /// <summary>
    /// The last four values, filled from horAngle, verticalAngle, slopeDistance and slopeDistVar in
    /// that order.
    /// </summary>
    private DoubleValue fifthBlock;
    private DoubleValue sixthBlock;
    private DoubleValue seventhBlock;
    private DoubleValue eighthBlock;
    public const byte OpCode = 27;

    public GetSurveyInstrumentDataMessage()
    {
      // Every field starts as a fresh instance so a default message can be written before any
      // property is set.
      this.firstValue = new MeasureBundle();
      this.secondValue = new MeasureBundle();
      this.thirdValue = new MeasureBundle();
      this.fourthValue = new MeasureBundle();
      this.fifthBlock = new DoubleValue();
      this.sixthBlock = new DoubleValue();
      this.seventhBlock = new DoubleValue();
      this.eighthBlock = new DoubleValue();
    }

    /// <summary>
    /// Stores the eight arguments as given, by position. Swapping two arguments of the same type
    /// still compiles and silently changes what goes on the wire.
    /// </summary>
    public GetSurveyInstrumentDataMessage(
      MeasureBundle tilt,
      MeasureBundle gravity,
      MeasureBundle azimuth,
      MeasureBundle line,
      DoubleValue horAngle,
      DoubleValue verticalAngle,
      DoubleValue slopeDistance,
      DoubleValue slopeDistVar)
    {
      this.firstValue = tilt;
      this.secondValue = gravity;
      this.thirdValue = azimuth;
      this.fourthValue = line;
      this.fifthBlock = horAngle;
      this.sixthBlock = verticalAngle;
      this.seventhBlock = slopeDistance;
      this.eighthBlock = slopeDistVar;
    }

    /// <summary>
    /// The properties expose the fields directly; setting one replaces the instance that Write will
    /// serialize.
    /// </summary>
    public MeasureBundle FirstValue
    {
      get
      {
        return this.firstValue;
      }
      set
      {
        this.firstValue = value;
      }
    }

    public MeasureBundle SecondValue
    {
      get
      {
        return this.secondValue;
      }
      set
      {
        this.secondValue = value;
      }
    }

    public MeasureBundle ThirdValue
    {
      get
      {
        return this.thirdValue;
      }
      set
      {
        this.thirdValue = value;
      }
    }

    public MeasureBundle FourthValue
    {
      get
      {
        return this.fourthValue;
      }
      set
      {
        this.fourthValue = value;
      }
    }

    public DoubleValue FifthBlock
    {
      get
      {
        return this.fifthBlock;
      }
      set
      {
        this.fifthBlock = value;
      }
    }

    public DoubleValue SixthBlock
    {
      get
      {
        return this.sixthBlock;
      }
      set
      {
        this.sixthBlock = value;
      }
    }

    public DoubleValue SeventhBlock
    {
      get
      {
        return this.seventhBlock;
      }
      set
      {
        this.seventhBlock = value;
      }
    }

    public DoubleValue EighthBlock
    {
      get
      {
        return this.eighthBlock;
      }
      set
      {
        this.eighthBlock = value;
      }
    }

    [DefaultValue(false)]
    public override bool IsDefault => false;

    public override byte Port => OpCode;

    public override string Label => "GetSurveyInstrumentData";

    public override byte Level => 48;

    public override UInt16Value Descriptor => (UInt16Value)0;

    public override void Write(BinaryWriter writer)
    {
      try
      {
        // The bundles go first. Each writes its own encoding, so the byte count depends on
        // MeasureBundle.Write.
        this.firstValue.Write(writer);
        this.secondValue.Write(writer);
        this.thirdValue.Write(writer);
        this.fourthValue.Write(writer);
        // The four doubles follow the bundles.
        this.fifthBlock.Write(writer);
        this.sixthBlock.Write(writer);
        this.seventhBlock.Write(writer);
        this.eighthBlock.Write(writer);
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public override void Read(BinaryReader reader, int dataLength)
    {
      try
      {
        // Must mirror Write exactly: four bundles, then four doubles. dataLength is not used to
        // check the total.
        TypeCodes.ReadInstance<MeasureBundle>(reader, out this.firstValue);
        TypeCodes.ReadInstance<MeasureBundle>(reader, out this.secondValue);
        TypeCodes.ReadInstance<MeasureBundle>(reader, out this.thirdValue);
        TypeCodes.ReadInstance<MeasureBundle>(reader, out this.fourthValue);
        TypeCodes.ReadInstance<DoubleValue>(reader, out this.fifthBlock);
        TypeCodes.ReadInstance<DoubleValue>(reader, out this.sixthBlock);
        TypeCodes.ReadInstance<DoubleValue>(reader, out this.seventhBlock);
        TypeCodes.ReadInstance<DoubleValue>(reader, out this.eighthBlock);
        // Only reached once all eight reads succeed.
        this.Kind = PacketKind.Loaded;
      }
      catch (Exception ex)
      {
        this.Kind = PacketKind.Faulted;
        throw;
      }
    }
  }
}
