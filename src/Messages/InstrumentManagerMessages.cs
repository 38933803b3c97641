/*
 * Defines the request and response messages for command codes 51 to 61, one request class and one
 * response class per code, and turns each message's fields into bytes and back through
 * BinaryWriter and BinaryReader. Requests derive from ValueRecord and carry [Sequence]; responses
 * derive from ReadableValue and carry [Mapping]. The two classes of one command return the same
 * CommandCode from Port and the same Label string. Write emits fields in declaration order and
 * Read consumes them in that same order. On success Read sets Kind to Loaded; on any exception it
 * sets Kind to Faulted before rethrowing.
 */
using System;
using System.IO;
using Brimeto.Types;
using System.ComponentModel;
namespace Messages
{
using RWCXWrapper;
/// <summary>
/// Request for command 51 whose payload is two DoubleValue fields. Its members are the pattern
/// every other class here repeats, with fewer, more or no fields.
/// </summary>
[Sequence]
internal class StartSearchRelativeRequest : ValueRecord<StartSearchRelativeRequest>
{
   /// <summary>
   /// Wire order is primaryRange then secondaryRange. Write and Read must keep this order, or the
   /// two values arrive swapped on the reading side.
   /// </summary>
   private DoubleValue primaryRange;
   private DoubleValue secondaryRange;
   public const byte CommandCode = 51;
   /// <summary>
   /// Gives each field a fresh DoubleValue so that Write can run on a newly built request without a
   /// null reference.
   /// </summary>
   public StartSearchRelativeRequest()
   {
      primaryRange = new DoubleValue();
      secondaryRange = new DoubleValue();
   }

   /// <summary>
   /// Stores the given instances as they are. Both must be non-null, because Write calls Write on
   /// each one.
   /// </summary>
   public StartSearchRelativeRequest(DoubleValue primaryRange, DoubleValue secondaryRange)
   {
      this.primaryRange = primaryRange;
      this.secondaryRange = secondaryRange;
   }

   /// <summary>
   /// Setting null here passes the same rule on: a later Write on this request would throw.
   /// </summary>
   public DoubleValue PrimaryRange
   {
      get
      {
         return primaryRange;
      }

      set
      {
         primaryRange = value;
      }
   }

   public DoubleValue SecondaryRange
   {
      get
      {
         return secondaryRange;
      }

      set
      {
         secondaryRange = value;
      }
   }

   /// <summary>
   /// IsDefault returns the constant false in every class of this document, so none of these
   /// messages reports itself as a default value. The DefaultValue(false) attribute matches that
   /// constant.
   /// </summary>
   [DefaultValue(false)]
   public override bool IsDefault
   {
      get
      {
         return false;
      }
   }

   /// <summary>
   /// Reports 51, the same value the matching StartSearchRelativeResponse returns. Port and
   /// CommandCode therefore change together.
   /// </summary>
   public override byte Port
   {
      get
      {
         return CommandCode;
      }
   }

   /// <summary>
   /// The label has no suffix or direction marker, so it does not tell a request from its response;
   /// only the class does.
   /// </summary>
   public override string Label
   {
      get
      {
         return "StartSearchRelative";
      }
   }

   /// <summary>
   /// Level is the constant 14 in every class of this document.
   /// </summary>
   public override byte Level
   {
      get
      {
         return 14;
      }
   }

   /// <summary>
   /// Descriptor is 0 here and in most classes of this document. Only the classes for command codes
   /// 58 and 59 return 5.
   /// </summary>
   public override UInt16Value Descriptor
   {
      get
      {
         return (UInt16Value)0;
      }
   }

   /// <summary>
   /// Serializes primaryRange and then secondaryRange by calling each value's own Write. The bare
   /// throw in the catch rethrows the same exception, so its original stack trace reaches the
   /// caller.
   /// </summary>
   public override void Write(
     BinaryWriter writer)
   {
      try
      {
         primaryRange.Write(writer);
         secondaryRange.Write(writer);
      }
      catch (Exception)
      {
         throw;
      }
   }

   /// <summary>
   /// Reads the two values back in the order Write produced them. The length argument is not
   /// consulted, so how far the reader advances depends only on what ReadInstance consumes for each
   /// field.
   /// </summary>
   public override void Read(
     BinaryReader reader,
     int length)
   {
      try
      {
         // ReadInstance assigns through out directly into the field, which replaces the instance
         // made by the constructor. If the second read throws, primaryRange already holds the
         // newly read value.
         TypeCodes.ReadInstance<DoubleValue>(reader, out primaryRange);
         TypeCodes.ReadInstance<DoubleValue>(reader, out secondaryRange);
         // Kind becomes Loaded only after every field has been read. Any exception skips this
         // line, sets Kind to Faulted and is rethrown, so a caller sees both the exception and the
         // flag.
         Kind = PacketKind.Loaded;
      }
      catch (Exception ex)
      {
         Kind = PacketKind.Faulted;
         throw;
      }
   }
}

/// <summary>
/// Response to command 51 with no payload. Write emits nothing and Read takes no bytes, so a
/// successful Read only marks the message Loaded.
/// </summary>
[Mapping]
internal class StartSearchRelativeResponse : ReadableValue<StartSearchRelativeResponse>
{
   public const byte CommandCode = 51;
   public StartSearchRelativeResponse()
   {
   }

   [DefaultValue(false)]
   public override bool IsDefault
   {
      get
      {
         return false;
      }
   }

   public override byte Port
   {
      get
      {
         return CommandCode;
      }
   }

   public override string Label
   {
      get
      {
         return "StartSearchRelative";
      }
   }

   public override byte Level
   {
      get
      {
         return 14;
      }
   }

   public override UInt16Value Descriptor
   {
      get
      {
         return (UInt16Value)0;
      }
   }

   /// <summary>
   /// Writes no bytes; the response body for this command is empty.
   /// </summary>
   public override void Write(
     BinaryWriter writer)
   {
   }

   /// <summary>
   /// No bytes are taken from reader and length is ignored. Read sets Kind to Loaded whatever
   /// follows in the stream.
   /// </summary>
   public override void Read(
     BinaryReader reader,
     int length)
   {
      try
      {
         Kind = PacketKind.Loaded;
      }
      catch (Exception ex)
      {
         Kind = PacketKind.Faulted;
         throw;
      }
   }
}

/// <summary>
/// Request for command 52 that carries no fields. Its Port and Label identify it, and its body is
/// empty in both directions.
/// </summary>
[Sequence]
internal class StopSearchRequest : ValueRecord<StopSearchRequest>
{
   public const byte CommandCode = 52;
   public StopSearchRequest()
   {
   }

   [DefaultValue(false)]
   public override bool IsDefault
   {
      get
      {
         return false;
      }
   }

   public override byte Port
   {
      get
      {
         return CommandCode;
      }
   }

   public override string Label
   {
      get
      {
         return "StopSearch";
      }
   }

   public override byte Level
   {
      get
      {
         return 14;
      }
   }

   public override UInt16Value Descriptor
   {
      get
      {
         return (UInt16Value)0;
      }
   }

   /// <summary>
   /// Writes no bytes, so a serialized StopSearchRequest has an empty body.
   /// </summary>
   public override void Write(
     BinaryWriter writer)
   {
   }

   public override void Read(
     BinaryReader reader,
     int length)
   {
      try
      {
         Kind = PacketKind.Loaded;
      }
      catch (Exception ex)
      {
         Kind = PacketKind.Faulted;
         throw;
      }
   }
}

/// <summary>
/// Empty response for command 52. It shares code 52 and the label "StopSearch" with
/// StopSearchRequest.
/// </summary>
[Mapping]
internal class StopSearchResponse : ReadableValue<StopSearchResponse>
{
   public const byte CommandCode = 52;
   public StopSearchResponse()
   {
   }

   [DefaultValue(false)]
   public override bool IsDefault
   {
      get
      {
         return false;
      }
   }

   public override byte Port
   {
      get
      {
         return CommandCode;
      }
   }

   public override string Label
   {
      get
      {
         return "StopSearch";
      }
   }

   public override byte Level
   {
      get
      {
         return 14;
      }
   }

   public override UInt16Value Descriptor
   {
      get
      {
         return (UInt16Value)0;
      }
   }

   public override void Write(
     BinaryWriter writer)
   {
   }

   public override void Read(
     BinaryReader reader,
     int length)
   {
      try
      {
         Kind = PacketKind.Loaded;
      }
      catch (Exception ex)
      {
         Kind = PacketKind.Faulted;
         throw;
      }
   }
}

/// <summary>
/// Request for command 53 with an empty body. It follows the same pattern as StopSearchRequest and
/// differs only in its code and label.
/// </summary>
[Sequence]
internal class StopScanRequest : ValueRecord<StopScanRequest>
{
   public const byte CommandCode = 53;
   public StopScanRequest()
   {
   }

   [DefaultValue(false)]
   public override bool IsDefault
   {
      get
      {
         return false;
      }
   }

   public override byte Port
   {
      get
      {
         return CommandCode;
      }
   }

   public override string Label
   {
      get
      {
         return "StopScan";
      }
   }

   public override byte Level
   {
      get
      {
         return 14;
      }
   }

   public override UInt16Value Descriptor
   {
      get
      {
         return (UInt16Value)0;
      }
   }

   public override void Write(
     BinaryWriter writer)
   {
   }

   /// <summary>
   /// Marks the request Loaded without reading anything from reader.
   /// </summary>
   public override void Read(
     BinaryReader reader,
     int length)
   {
      try
      {
         Kind = PacketKind.Loaded;
      }
      catch (Exception ex)
      {
         Kind = PacketKind.Faulted;
         throw;
      }
   }
}

/// <summary>
/// Empty response for command 53. It shares the code and the label "StopScan" with StopScanRequest.
/// </summary>
[Mapping]
internal class StopScanResponse : ReadableValue<StopScanResponse>
{
   public const byte CommandCode = 53;
   public StopScanResponse()
   {
   }

   [DefaultValue(false)]
   public override bool IsDefault
   {
      get
      {
         return false;
      }
   }

   public override byte Port
   {
      get
      {
         return CommandCode;
      }
   }

   public override string Label
   {
      get
      {
         return "StopScan";
      }
   }

   public override byte Level
   {
      get
      {
         return 14;
      }
   }

   public override UInt16Value Descriptor
   {
      get
      {
         return (UInt16Value)0;
      }
   }

   public override void Write(
     BinaryWriter writer)
   {
   }

   public override void Read(
     BinaryReader reader,
     int length)
   {
      try
      {
         Kind = PacketKind.Loaded;
      }
      catch (Exception ex)
      {
         Kind = PacketKind.Faulted;
         throw;
      }
   }
}

/// <summary>
/// Request for command 54 with an empty body. The class name ends in 2, but Label is
/// "StopMeasurement", the same string that StopMeasurementResponse returns.
/// </summary>
[Sequence]
internal class StopMeasurementRequest2 : ValueRecord<StopMeasurementRequest2>
{
   public const byte CommandCode = 54;
   public StopMeasurementRequest2()
   {
   }

   [DefaultValue(false)]
   public override bool IsDefault
   {
      get
      {
         return false;
      }
   }

   public override byte Port
   {
      get
      {
         return CommandCode;
      }
   }

   public override string Label
   {
      get
      {
         return "StopMeasurement";
      }
   }

   public override byte Level
   {
      get
      {
         return 14;
      }
   }

   public override UInt16Value Descriptor
   {
      get
      {
         return (UInt16Value)0;
      }
   }

   public override void Write(
     BinaryWriter writer)
   {
   }

   public override void Read(
     BinaryReader reader,
     int length)
   {
      try
      {
         Kind = PacketKind.Loaded;
      }
      catch (Exception ex)
      {
         Kind = PacketKind.Faulted;
         throw;
      }
   }
}

/// <summary>
/// Empty response for command 54. Read marks it Loaded without consuming bytes.
/// </summary>
[Mapping]
internal class StopMeasurementResponse : ReadableValue<StopMeasurementResponse>
{
   public const byte CommandCode = 54;
   public StopMeasurementResponse()
   {
   }

   [DefaultValue(false)]
   public override bool IsDefault
   {
      get
      {
         return false;
      }
   }

   public override byte Port
   {
      get
      {
         return CommandCode;
      }
   }

   public override string Label
   {
      get
      {
         return "StopMeasurement";
      }
   }

   public override byte Level
   {
      get
      {
         return 14;
      }
   }

   public override UInt16Value Descriptor
   {
      get
      {
         return (UInt16Value)0;
      }
   }

   public override void Write(
     BinaryWriter writer)
   {
   }

   public override void Read(
     BinaryReader reader,
     int length)
   {
      try
      {
         Kind = PacketKind.Loaded;
      }
      catch (Exception ex)
      {
         Kind = PacketKind.Faulted;
         throw;
      }
   }
}

/// <summary>
/// Request for command 55 with an empty body. It shares the code and the label "StopPositioning"
/// with StopPositioningResponse.
/// </summary>
[Sequence]
internal class StopPositioningRequest : ValueRecord<StopPositioningRequest>
{
   public const byte CommandCode = 55;
   public StopPositioningRequest()
   {
   }

   [DefaultValue(false)]
   public override bool IsDefault
   {
      get
      {
         return false;
      }
   }

   public override byte Port
   {
      get
      {
         return CommandCode;
      }
   }

   public override string Label
   {
      get
      {
         return "StopPositioning";
      }
   }

   public override byte Level
   {
      get
      {
         return 14;
      }
   }

   public override UInt16Value Descriptor
   {
      get
      {
         return (UInt16Value)0;
      }
   }

   public override void Write(
     BinaryWriter writer)
   {
   }

   public override void Read(
     BinaryReader reader,
     int length)
   {
      try
      {
         Kind = PacketKind.Loaded;
      }
      catch (Exception ex)
      {
         Kind = PacketKind.Faulted;
         throw;
      }
   }
}

/// <summary>
/// Empty response for command 55. Like the other empty responses, its Write emits nothing.
/// </summary>
[Mapping]
internal class StopPositioningResponse : ReadableValue<StopPositioningResponse>
{
   public const byte CommandCode = 55;
   public StopPositioningResponse()
   {
   }

   [DefaultValue(false)]
   public override bool IsDefault
   {
      get
      {
         return false;
      }
   }

   public override byte Port
   {
      get
      {
         return CommandCode;
      }
   }

   public override string Label
   {
      get
      {
         return "StopPositioning";
      }
   }

   public override byte Level
   {
      get
      {
         return 14;
      }
   }

   public override UInt16Value Descriptor
   {
      get
      {
         return (UInt16Value)0;
      }
   }

   public override void Write(
     BinaryWriter writer)
   {
   }

   public override void Read(
     BinaryReader reader,
     int length)
   {
      try
      {
         Kind = PacketKind.Loaded;
      }
      catch (Exception ex)
      {
         Kind = PacketKind.Faulted;
         throw;
      }
   }
}

/// <summary>
/// Request for command 56 holding three DoubleValue fields. The class name ends in 2, while Label
/// is "RelativeTurnTo", matching RelativeTurnToResponse.
/// </summary>
[Sequence]
internal class RelativeTurnToRequest2 : ValueRecord<RelativeTurnToRequest2>
{
   /// <summary>
   /// Wire order is primaryRange, secondaryRange, tertiaryRange. Any new field must be added at the
   /// same position in both Write and Read.
   /// </summary>
   private DoubleValue primaryRange;
   private DoubleValue secondaryRange;
   private DoubleValue tertiaryRange;
   public const byte CommandCode = 56;
   /// <summary>
   /// Starts all three fields as fresh DoubleValue instances, so Write works on a default-built
   /// request.
   /// </summary>
   public RelativeTurnToRequest2()
   {
      primaryRange = new DoubleValue();
      secondaryRange = new DoubleValue();
      tertiaryRange = new DoubleValue();
   }

   /// <summary>
   /// Stores the three instances as given. Each must be non-null, because Write calls Write on
   /// every field.
   /// </summary>
   public RelativeTurnToRequest2(DoubleValue primaryRange, DoubleValue secondaryRange, DoubleValue tertiaryRange)
   {
      this.primaryRange = primaryRange;
      this.secondaryRange = secondaryRange;
      this.tertiaryRange = tertiaryRange;
   }

   public DoubleValue PrimaryRange
   {
      get
      {
         return primaryRange;
      }

      set
      {
         primaryRange = value;
      }
   }

   public DoubleValue SecondaryRange
   {
      get
      {
         return secondaryRange;
      }

      set
      {
         secondaryRange = value;
      }
   }

   public DoubleValue TertiaryRange
   {
      get
      {
         return tertiaryRange;
      }

      set
      {
         tertiaryRange = value;
      }
   }

   [DefaultValue(false)]
   public override bool IsDefault
   {
      get
      {
         return false;
      }
   }

   public override byte Port
   {
      get
      {
         return CommandCode;
      }
   }

   public override string Label
   {
      get
      {
         return "RelativeTurnTo";
      }
   }

   public override byte Level
   {
      get
      {
         return 14;
      }
   }

   public override UInt16Value Descriptor
   {
      get
      {
         return (UInt16Value)0;
      }
   }

   /// <summary>
   /// Writes the three values back to back with no count or separator between them. The reader
   /// relies on Read taking exactly three values in this order.
   /// </summary>
   public override void Write(
     BinaryWriter writer)
   {
      try
      {
         primaryRange.Write(writer);
         secondaryRange.Write(writer);
         tertiaryRange.Write(writer);
      }
      catch (Exception ex)
      {
         throw;
      }
   }

   public override void Read(
     BinaryReader reader,
     int length)
   {
      try
      {
         // Each read overwrites its field through out. A failure on the third read leaves the
         // first two fields already replaced.
         TypeCodes.ReadInstance<DoubleValue>(reader, out primaryRange);
         TypeCodes.ReadInstance<DoubleValue>(reader, out secondaryRange);
         TypeCodes.ReadInstance<DoubleValue>(reader, out tertiaryRange);
         Kind = PacketKind.Loaded;
      }
      catch (Exception ex)
      {
         Kind = PacketKind.Faulted;
         throw;
      }
   }
}

/// <summary>
/// Empty response for command 56. Read only marks it Loaded.
/// </summary>
[Mapping]
internal class RelativeTurnToResponse : ReadableValue<RelativeTurnToResponse>
{
   public const byte CommandCode = 56;
   public RelativeTurnToResponse()
   {
   }

   [DefaultValue(false)]
   public override bool IsDefault
   {
      get
      {
         return false;
      }
   }

   public override byte Port
   {
      get
      {
         return CommandCode;
      }
   }

   public override string Label
   {
      get
      {
         return "RelativeTurnTo";
      }
   }

   public override byte Level
   {
      get
      {
         return 14;
      }
   }

   public override UInt16Value Descriptor
   {
      get
      {
         return (UInt16Value)0;
      }
   }

   public override void Write(
     BinaryWriter writer)
   {
   }

   public override void Read(
     BinaryReader reader,
     int length)
   {
      try
      {
         Kind = PacketKind.Loaded;
      }
      catch (Exception ex)
      {
         Kind = PacketKind.Faulted;
         throw;
      }
   }
}

/// <summary>
/// Request for command 57 with an empty body. The answer for this command travels in
/// EstimateScanBatteryLifeTimeResponse.
/// </summary>
[Sequence]
internal class EstimateScanBatteryLifeTimeRequest : ValueRecord<EstimateScanBatteryLifeTimeRequest>
{
   public const byte CommandCode = 57;
   public EstimateScanBatteryLifeTimeRequest()
   {
   }

   [DefaultValue(false)]
   public override bool IsDefault
   {
      get
      {
         return false;
      }
   }

   public override byte Port
   {
      get
      {
         return CommandCode;
      }
   }

   public override string Label
   {
      get
      {
         return "EstimateScanBatteryLifeTime";
      }
   }

   public override byte Level
   {
      get
      {
         return 14;
      }
   }

   public override UInt16Value Descriptor
   {
      get
      {
         return (UInt16Value)0;
      }
   }

   /// <summary>
   /// Writes no bytes.
   /// </summary>
   public override void Write(
     BinaryWriter writer)
   {
   }

   public override void Read(
     BinaryReader reader,
     int length)
   {
      try
      {
         Kind = PacketKind.Loaded;
      }
      catch (Exception ex)
      {
         Kind = PacketKind.Faulted;
         throw;
      }
   }
}

/// <summary>
/// Response for command 57 carrying a single UInt32Value. Unlike most responses here, it has a
/// payload.
/// </summary>
[Mapping]
internal class EstimateScanBatteryLifeTimeResponse : ReadableValue<EstimateScanBatteryLifeTimeResponse>
{
   private UInt32Value report;
   public const byte CommandCode = 57;
   /// <summary>
   /// A fresh UInt32Value lets Write run on a response that has not been read yet.
   /// </summary>
   public EstimateScanBatteryLifeTimeResponse()
   {
      report = new UInt32Value();
   }

   public EstimateScanBatteryLifeTimeResponse(UInt32Value report)
   {
      this.report = report;
   }

   public UInt32Value Report
   {
      get
      {
         return report;
      }

      set
      {
         report = value;
      }
   }

   [DefaultValue(false)]
   public override bool IsDefault
   {
      get
      {
         return false;
      }
   }

   public override byte Port
   {
      get
      {
         return CommandCode;
      }
   }

   public override string Label
   {
      get
      {
         return "EstimateScanBatteryLifeTime";
      }
   }

   public override byte Level
   {
      get
      {
         return 14;
      }
   }

   public override UInt16Value Descriptor
   {
      get
      {
         return (UInt16Value)0;
      }
   }

   /// <summary>
   /// Emits the one UInt32Value, which is the whole body of this response.
   /// </summary>
   public override void Write(
     BinaryWriter writer)
   {
      try
      {
         report.Write(writer);
      }
      catch (Exception ex)
      {
         throw;
      }
   }

   public override void Read(
     BinaryReader reader,
     int length)
   {
      try
      {
         // Replaces report with the instance read from the stream. If this throws, Kind becomes
         // Faulted, and report may or may not already have been reassigned, depending on how far
         // ReadInstance got.
         TypeCodes.ReadInstance<UInt32Value>(reader, out report);
         Kind = PacketKind.Loaded;
      }
      catch (Exception ex)
      {
         Kind = PacketKind.Faulted;
         throw;
      }
   }
}

/// <summary>
/// Request for command 58 whose payload is two enum values followed by a list of PairContainer
/// items. This class, its response and both classes of command 59 are the only ones here whose
/// Descriptor is 5.
/// </summary>
[Sequence]
internal class StartScanPlanarFrameAngularResolutionRequest : ValueRecord<StartScanPlanarFrameAngularResolutionRequest>
{
   private ScanResolutionKind resolutionUnit;
   private LayerKind interval;
   private ItemList<PairContainer> frames;
   public const byte CommandCode = 58;
   public StartScanPlanarFrameAngularResolutionRequest()
   {
      // default of an enum type is its zero value, whether or not a named member has that value.
      // The same holds for interval on the next line.
      resolutionUnit = default(ScanResolutionKind);
      interval = default(LayerKind);
      // frames starts as a new ItemList rather than null, so frames.Write can run on a
      // default-built request.
      frames = new ItemList<PairContainer>();
   }

   public StartScanPlanarFrameAngularResolutionRequest(ScanResolutionKind resolutionUnit, LayerKind interval, ItemList<PairContainer> frames)
   {
      this.resolutionUnit = resolutionUnit;
      this.interval = interval;
      this.frames = frames;
   }

   public ScanResolutionKind ResolutionUnit
   {
      get
      {
         return resolutionUnit;
      }

      set
      {
         resolutionUnit = value;
      }
   }

   public LayerKind Interval
   {
      get
      {
         return interval;
      }

      set
      {
         interval = value;
      }
   }

   /// <summary>
   /// Converts between the stored ItemList&lt;PairContainer&gt; and PairContainer[] with casts in
   /// both directions. Callers therefore see an array, while Write and Read work on the list.
   /// </summary>
   public PairContainer[] Frames
   {
      get
      {
         return (PairContainer[])frames;
      }

      set
      {
         frames = (ItemList<PairContainer>)value;
      }
   }

   [DefaultValue(false)]
   public override bool IsDefault
   {
      get
      {
         return false;
      }
   }

   public override byte Port
   {
      get
      {
         return CommandCode;
      }
   }

   public override string Label
   {
      get
      {
         return "StartScanPlanarFrameAngularResolution";
      }
   }

   public override byte Level
   {
      get
      {
         return 14;
      }
   }

   public override UInt16Value Descriptor
   {
      get
      {
         // Returns 5, like the other classes for commands 58 and 59.
         return (UInt16Value)5;
      }
   }

   /// <summary>
   /// Order on the wire is resolutionUnit, then interval, then frames. Read expects exactly this
   /// order, so reordering one method without the other misreads every field.
   /// </summary>
   public override void Write(
     BinaryWriter writer)
   {
      try
      {
         SerializableObject.WriteEnum<ScanResolutionKind>(resolutionUnit, writer);
         SerializableObject.WriteEnum<LayerKind>(interval, writer);
         frames.Write(writer);
      }
      catch (Exception ex)
      {
         throw;
      }
   }

   public override void Read(
     BinaryReader reader,
     int length)
   {
      try
      {
         // ReadEnum's result is cast back to the enum type. The cast itself does not check that
         // the value names a defined member.
         resolutionUnit = (ScanResolutionKind)SerializableObject.ReadEnum<ScanResolutionKind>(reader);
         interval = (LayerKind)SerializableObject.ReadEnum<LayerKind>(reader);
         // The list is read last and through out, so it replaces the list made by the constructor.
         TypeCodes.ReadInstance<ItemList<PairContainer>>(reader, out frames);
         Kind = PacketKind.Loaded;
      }
      catch (Exception ex)
      {
         Kind = PacketKind.Faulted;
         throw;
      }
   }
}

/// <summary>
/// Response for command 58 carrying one AsciiStringValue. Its Descriptor is 5, matching its
/// request.
/// </summary>
[Mapping]
internal class StartScanPlanarFrameAngularResolutionResponse : ReadableValue<StartScanPlanarFrameAngularResolutionResponse>
{
   private AsciiStringValue settings;
   public const byte CommandCode = 58;
   public StartScanPlanarFrameAngularResolutionResponse()
   {
      // Starts settings as a fresh AsciiStringValue so that Write does not meet a null field.
      settings = new AsciiStringValue();
   }

   public StartScanPlanarFrameAngularResolutionResponse(AsciiStringValue settings)
   {
      this.settings = settings;
   }

   public AsciiStringValue Settings
   {
      get
      {
         return settings;
      }

      set
      {
         settings = value;
      }
   }

   [DefaultValue(false)]
   public override bool IsDefault
   {
      get
      {
         return false;
      }
   }

   public override byte Port
   {
      get
      {
         return CommandCode;
      }
   }

   public override string Label
   {
      get
      {
         return "StartScanPlanarFrameAngularResolution";
      }
   }

   public override byte Level
   {
      get
      {
         return 14;
      }
   }

   public override UInt16Value Descriptor
   {
      get
      {
         return (UInt16Value)5;
      }
   }

   public override void Write(
     BinaryWriter writer)
   {
      try
      {
         // The string value alone forms the body; no other field precedes or follows it.
         settings.Write(writer);
      }
      catch (Exception ex)
      {
         throw;
      }
   }

   public override void Read(
     BinaryReader reader,
     int length)
   {
      try
      {
         // Replaces settings with the value read from the stream, then marks the response Loaded.
         TypeCodes.ReadInstance<AsciiStringValue>(reader, out settings);
         Kind = PacketKind.Loaded;
      }
      catch (Exception ex)
      {
         Kind = PacketKind.Faulted;
         throw;
      }
   }
}

/// <summary>
/// Request for command 59 with the same fields, wire order and Descriptor 5 as
/// StartScanPlanarFrameAngularResolutionRequest. It differs only in CommandCode and Label, so a
/// layout change to one class is not carried over to the other.
/// </summary>
[Sequence]
internal class EstimateScanTimePlanarFrameAngularResolutionRequest : ValueRecord<EstimateScanTimePlanarFrameAngularResolutionRequest>
{
   private ScanResolutionKind resolutionUnit;
   private LayerKind interval;
   private ItemList<PairContainer> frames;
   public const byte CommandCode = 59;
   public EstimateScanTimePlanarFrameAngularResolutionRequest()
   {
      resolutionUnit = default(ScanResolutionKind);
      interval = default(LayerKind);
      frames = new ItemList<PairContainer>();
   }

   public EstimateScanTimePlanarFrameAngularResolutionRequest(ScanResolutionKind resolutionUnit, LayerKind interval, ItemList<PairContainer> frames)
   {
      this.resolutionUnit = resolutionUnit;
      this.interval = interval;
      this.frames = frames;
   }

   public ScanResolutionKind ResolutionUnit
   {
      get
      {
         return resolutionUnit;
      }

      set
      {
         resolutionUnit = value;
      }
   }

   public LayerKind Interval
   {
      get
      {
         return interval;
      }

      set
      {
         interval = value;
      }
   }

   /// <summary>
   /// Same array and list conversion as in the command 58 request: callers pass an array, and Write
   /// serializes the list.
   /// </summary>
   public PairContainer[] Frames
   {
      get
      {
         return (PairContainer[])frames;
      }

      set
      {
         frames = (ItemList<PairContainer>)value;
      }
   }

   [DefaultValue(false)]
   public override bool IsDefault
   {
      get
      {
         return false;
      }
   }

   public override byte Port
   {
      get
      {
         return CommandCode;
      }
   }

   public override string Label
   {
      get
      {
         return "EstimateScanTimePlanarFrameAngularResolution";
      }
   }

   public override byte Level
   {
      get
      {
         return 14;
      }
   }

   public override UInt16Value Descriptor
   {
      get
      {
         return (UInt16Value)5;
      }
   }

   /// <summary>
   /// Writes resolutionUnit, interval and then frames, the same order that Read uses below.
   /// </summary>
   public override void Write(
     BinaryWriter writer)
   {
      try
      {
         SerializableObject.WriteEnum<ScanResolutionKind>(resolutionUnit, writer);
         SerializableObject.WriteEnum<LayerKind>(interval, writer);
         frames.Write(writer);
      }
      catch (Exception ex)
      {
         throw;
      }
   }

   public override void Read(
     BinaryReader reader,
     int length)
   {
      try
      {
         // The two enums are read before the list, mirroring Write. Each cast result replaces the
         // field only after ReadEnum returns.
         resolutionUnit = (ScanResolutionKind)SerializableObject.ReadEnum<ScanResolutionKind>(reader);
         interval = (LayerKind)SerializableObject.ReadEnum<LayerKind>(reader);
         TypeCodes.ReadInstance<ItemList<PairContainer>>(reader, out frames);
         Kind = PacketKind.Loaded;
      }
      catch (Exception ex)
      {
         Kind = PacketKind.Faulted;
         throw;
      }
   }
}

/// <summary>
/// Response for command 59 carrying one QuadRecord. Its Descriptor is 5, like its request.
/// </summary>
[Mapping]
internal class EstimateScanTimePlanarFrameAngularResolutionResponse : ReadableValue<EstimateScanTimePlanarFrameAngularResolutionResponse>
{
   private QuadRecord estimate;
   public const byte CommandCode = 59;
   public EstimateScanTimePlanarFrameAngularResolutionResponse()
   {
      // A fresh QuadRecord lets Write run on a response that has not been read.
      estimate = new QuadRecord();
   }

   public EstimateScanTimePlanarFrameAngularResolutionResponse(QuadRecord estimate)
   {
      this.estimate = estimate;
   }

   public QuadRecord Estimate
   {
      get
      {
         return estimate;
      }

      set
      {
         estimate = value;
      }
   }

   [DefaultValue(false)]
   public override bool IsDefault
   {
      get
      {
         return false;
      }
   }

   public override byte Port
   {
      get
      {
         return CommandCode;
      }
   }

   public override string Label
   {
      get
      {
         return "EstimateScanTimePlanarFrameAngularResolution";
      }
   }

   public override byte Level
   {
      get
      {
         return 14;
      }
   }

   public override UInt16Value Descriptor
   {
      get
      {
         return (UInt16Value)5;
      }
   }

   public override void Write(
     BinaryWriter writer)
   {
      try
      {
         estimate.Write(writer);
      }
      catch (Exception ex)
      {
         throw;
      }
   }

   public override void Read(
     BinaryReader reader,
     int length)
   {
      try
      {
         // Replaces estimate through out, then marks the response Loaded.
         TypeCodes.ReadInstance<QuadRecord>(reader, out estimate);
         Kind = PacketKind.Loaded;
      }
      catch (Exception ex)
      {
         Kind = PacketKind.Faulted;
         throw;
      }
   }
}

/// <summary>
/// Request for command 60 with an empty body. The state it asks for comes back in
/// GetScanStateResponse.
/// </summary>
[Sequence]
internal class GetScanStateRequest : ValueRecord<GetScanStateRequest>
{
   public const byte CommandCode = 60;
   public GetScanStateRequest()
   {
   }

   [DefaultValue(false)]
   public override bool IsDefault
   {
      get
      {
         return false;
      }
   }

   public override byte Port
   {
      get
      {
         return CommandCode;
      }
   }

   public override string Label
   {
      get
      {
         return "GetScanState";
      }
   }

   public override byte Level
   {
      get
      {
         return 14;
      }
   }

   public override UInt16Value Descriptor
   {
      get
      {
         return (UInt16Value)0;
      }
   }

   /// <summary>
   /// Writes no bytes.
   /// </summary>
   public override void Write(
     BinaryWriter writer)
   {
   }

   public override void Read(
     BinaryReader reader,
     int length)
   {
      try
      {
         Kind = PacketKind.Loaded;
      }
      catch (Exception ex)
      {
         Kind = PacketKind.Faulted;
         throw;
      }
   }
}

/// <summary>
/// Response for command 60 whose only field is a LaneKind enum value.
/// </summary>
[Mapping]
internal class GetScanStateResponse : ReadableValue<GetScanStateResponse>
{
   private LaneKind state;
   public const byte CommandCode = 60;
   public GetScanStateResponse()
   {
      // The state starts at LaneKind.Lane0 until a Read replaces it.
      state = LaneKind.Lane0;
   }

   /// <summary>
   /// Stores the given state as is. Unlike the reference-typed fields elsewhere, an enum cannot be
   /// null here.
   /// </summary>
   public GetScanStateResponse(LaneKind state)
   {
      this.state = state;
   }

   public LaneKind State
   {
      get
      {
         return state;
      }

      set
      {
         state = value;
      }
   }

   [DefaultValue(false)]
   public override bool IsDefault
   {
      get
      {
         return false;
      }
   }

   public override byte Port
   {
      get
      {
         return CommandCode;
      }
   }

   public override string Label
   {
      get
      {
         return "GetScanState";
      }
   }

   public override byte Level
   {
      get
      {
         return 14;
      }
   }

   public override UInt16Value Descriptor
   {
      get
      {
         return (UInt16Value)0;
      }
   }

   /// <summary>
   /// WriteEnum encodes state alone; this response has no other field.
   /// </summary>
   public override void Write(
     BinaryWriter writer)
   {
      try
      {
         SerializableObject.WriteEnum<LaneKind>(state, writer);
      }
      catch (Exception ex)
      {
         throw;
      }
   }

   public override void Read(
     BinaryReader reader,
     int length)
   {
      try
      {
         // The field is assigned only after ReadEnum returns. If ReadEnum throws, state keeps its
         // previous value (Lane0 on a default-built response), and Kind becomes Faulted.
         state = (LaneKind)SerializableObject.ReadEnum<LaneKind>(reader);
         Kind = PacketKind.Loaded;
      }
      catch (Exception ex)
      {
         Kind = PacketKind.Faulted;
         throw;
      }
   }
}

/// <summary>
/// Request for command 61 carrying one UInt32Value named time. Its response has an empty body.
/// </summary>
[Sequence]
internal class SetPredictiveTrackingTimeRequest : ValueRecord<SetPredictiveTrackingTimeRequest>
{
   private UInt32Value time;
   public const byte CommandCode = 61;
   public SetPredictiveTrackingTimeRequest()
   {
      // Starts time as a fresh UInt32Value so that Write can run before any value is set.
      time = new UInt32Value();
   }

   /// <summary>
   /// Stores the given instance; it must be non-null, because Write calls time.Write.
   /// </summary>
   public SetPredictiveTrackingTimeRequest(UInt32Value time)
   {
      this.time = time;
   }

   public UInt32Value Time
   {
      get
      {
         return time;
      }

      set
      {
         time = value;
      }
   }

   [DefaultValue(false)]
   public override bool IsDefault
   {
      get
      {
         return false;
      }
   }

   public override byte Port
   {
      get
      {
         return CommandCode;
      }
   }

   public override string Label
   {
      get
      {
         return "SetPredictiveTrackingTime";
      }
   }

   public override byte Level
   {
      get
      {
         return 14;
      }
   }

   public override UInt16Value Descriptor
   {
      get
      {
         return (UInt16Value)0;
      }
   }

   public override void Write(
     BinaryWriter writer)
   {
      try
      {
         // The single UInt32Value is the entire request body.
         time.Write(writer);
      }
      catch (Exception ex)
      {
         throw;
      }
   }

   public override void Read(
     BinaryReader reader,
     int length)
   {
      try
      {
         // Replaces time with the value read from the stream, then marks the request Loaded.
         TypeCodes.ReadInstance<UInt32Value>(reader, out time);
         Kind = PacketKind.Loaded;
      }
      catch (Exception ex)
      {
         Kind = PacketKind.Faulted;
         throw;
      }
   }
}

/// <summary>
/// Empty response for command 61. It shares the code and the label "SetPredictiveTrackingTime" with
/// its request.
/// </summary>
[Mapping]
internal class SetPredictiveTrackingTimeResponse : ReadableValue<SetPredictiveTrackingTimeResponse>
{
   public const byte CommandCode = 61;
   public SetPredictiveTrackingTimeResponse()
   {
   }

   [DefaultValue(false)]
   public override bool IsDefault
   {
      get
      {
         return false;
      }
   }

   public override byte Port
   {
      get
      {
         return CommandCode;
      }
   }

   public override string Label
   {
      get
      {
         return "SetPredictiveTrackingTime";
      }
   }

   public override byte Level
   {
      get
      {
         return 14;
      }
   }

   public override UInt16Value Descriptor
   {
      get
      {
         return (UInt16Value)0;
      }
   }

   public override void Write(
     BinaryWriter writer)
   {
   }

   /// <summary>
   /// Takes no bytes from reader and ignores length. It only sets Kind, to Loaded, or to Faulted if
   /// that assignment throws.
   /// </summary>
   public override void Read(
     BinaryReader reader,
     int length)
   {
      try
      {
         Kind = PacketKind.Loaded;
      }
      catch (Exception ex)
      {
         Kind = PacketKind.Faulted;
         throw;
      }
   }
}

}
