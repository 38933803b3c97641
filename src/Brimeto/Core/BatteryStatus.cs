/*
 * Defines a battery and power status record and three Battery messages that carry it.
 * BatteryStatus holds seventeen fields and writes them to a BinaryWriter and reads them back from
 * a BinaryReader in one fixed order, so the two methods must change together. PowerChanged_Event
 * and BatteryStatus_Response each wrap one BatteryStatus and hand serialization to it.
 * BatteryStatus_Request carries no payload at all. All three messages report Func_Id 1 and
 * Func_InterfaceId 96, and each parse method sets Parsed to Complete on success, or to Failed
 * before rethrowing.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core
{
    #region Battery.BatteryStatus
        namespace Battery
        {
            /// <summary>
            /// A struct for holding battery status.
            /// </summary>
            [Data]
            class BatteryStatus : DeviceValueType
            {
                #region Private Members

                // Power variables:
                private Ac acLine;

                //Battery variables:
                private Flag batteryFlag;
                /// <summary>
                /// These are the primary battery readings. Like every numeric field here, they
                /// start at zero in the parameterless constructor, so a freshly built instance
                /// reports zero rather than an absent value.
                /// </summary>
                private TU32 batteryLifePercent;
                private TU32 batteryLifeTime;
                private TU32 batteryFullLifeTime;

                // Backup Battery variables:
                private Flag backupBatteryFlag;
                private TU32 backupBatteryLifePercent;
                private TU32 backupBatteryLifeTime;
                private TU32 backupBatteryFullLifeTime;

                //Additional Information
                private TD32 batteryVoltage;
                private TD32 batteryCurrent;
                private TD32 batteryAverageCurrent;
                private TD32 batteryAverageInterval;
                /// <summary>
                /// This is the only field typed TS32; the other additional readings around it are
                /// TD32.
                /// </summary>
                private TS32 batterymAHourConsumed;
                private TD32 batteryTemperature;
                private TD32 backupBatteryVoltage;
                private Chemistry batteryChemistry;

                #endregion

                #region Constructor

                /// <summary>
                /// The Type_Id override returns this constant, giving every BatteryStatus the same
                /// type identifier.
                /// </summary>
                public const ushort TypeId = 0x6001;

                /// <summary>
                /// Each enum field is set to its Unknown member and each numeric field to 0.
                /// PowerChanged_Event and BatteryStatus_Response use this constructor for their
                /// default state, and two instances built this way compare equal under Equals.
                /// </summary>
                public BatteryStatus()
                {
                    acLine = Ac.UnknownAcPower;
                    batteryFlag = Flag.UnknownBatteryFlag;
                    batteryLifePercent = 0;

                    batteryLifeTime = 0;
                    batteryFullLifeTime = 0;
                    backupBatteryFlag = Flag.UnknownBatteryFlag;
                    backupBatteryLifePercent = 0;
                    backupBatteryLifeTime = 0;
                    backupBatteryFullLifeTime = 0;
                    batteryVoltage = 0;
                    batteryCurrent = 0;
                    batteryAverageCurrent = 0;
                    batteryAverageInterval = 0;
                    batterymAHourConsumed = 0;
                    batteryTemperature = 0;
                    backupBatteryVoltage = 0;
                    batteryChemistry = Chemistry.UnknownBatteryChemistry;
                }

                /// <summary>
                /// The parameters come in the same order that ToBinaryStream writes the fields.
                /// Each one is stored as given, with no range checks, so a percentage above 100 is
                /// kept unchanged.
                /// </summary>
                public BatteryStatus(Ac acLine
                                     , Flag batteryFlag
                                     , TU32 batteryLifePercent
                                     , TU32 batteryLifeTime
                                     , TU32 batteryFullLifeTime

                                     , Flag backupBatteryFlag
                                     , TU32 backupBatteryLifePercent
                                     , TU32 backupBatteryLifeTime
                                     , TU32 backupBatteryFullLifeTime
                                     , TD32 batteryVoltage
                                     , TD32 batteryCurrent
                                     , TD32 batteryAverageCurrent
                                     , TD32 batteryAverageInterval
                                     , TS32 batterymAHourConsumed
                                     , TD32 batteryTemperature
                                     , TD32 backupBatteryVoltage
                                     , Chemistry batteryChemistry)
                {
                    this.acLine = acLine;
                    this.batteryFlag = batteryFlag;
                    this.batteryLifePercent = batteryLifePercent;
                    this.batteryLifeTime = batteryLifeTime;
                    this.batteryFullLifeTime = batteryFullLifeTime;
                    this.backupBatteryFlag = backupBatteryFlag;
                    this.backupBatteryLifePercent = backupBatteryLifePercent;
                    this.backupBatteryLifeTime = backupBatteryLifeTime;
                    this.backupBatteryFullLifeTime = backupBatteryFullLifeTime;
                    this.batteryVoltage = batteryVoltage;
                    this.batteryCurrent = batteryCurrent;
                    this.batteryAverageCurrent = batteryAverageCurrent;
                    this.batteryAverageInterval = batteryAverageInterval;
                    this.batterymAHourConsumed = batterymAHourConsumed;
                    this.batteryTemperature = batteryTemperature;
                    this.backupBatteryVoltage = backupBatteryVoltage;
                    this.batteryChemistry = batteryChemistry;
                }

                #endregion

                #region Public Properties

                /// <summary>
                /// Every property below reads or writes its backing field directly, with no
                /// validation and no change notification.
                /// </summary>
                public Ac AcLine
                {
                    get { return acLine; }
                    set { acLine = value; }
                }

                public Flag BatteryFlag
                {
                    get { return batteryFlag; }
                    set { batteryFlag = value; }
                }

                public TU32 BatteryLifePercent
                {
                    get { return batteryLifePercent; }
                    set { batteryLifePercent = value; }
                }

                public TU32 BatteryLifeTime
                {
                    get { return batteryLifeTime; }
                    set { batteryLifeTime = value; }
                }

                public TU32 BatteryFullLifeTime
                {
                    get { return batteryFullLifeTime; }
                    set { batteryFullLifeTime = value; }
                }

                public Flag BackupBatteryFlag
                {
                    get { return backupBatteryFlag; }
                    set { backupBatteryFlag = value; }
                }

                public TU32 BackupBatteryLifePercent
                {
                    get { return backupBatteryLifePercent; }
                    set { backupBatteryLifePercent = value; }
                }

                public TU32 BackupBatteryLifeTime
                {
                    get { return backupBatteryLifeTime; }
                    set { backupBatteryLifeTime = value; }
                }

                public TU32 BackupBatteryFullLifeTime
                {
                    get { return backupBatteryFullLifeTime; }
                    set { backupBatteryFullLifeTime = value; }
                }

                public TD32 BatteryVoltage
                {
                    get { return batteryVoltage; }
                    set { batteryVoltage = value; }
                }

                public TD32 BatteryCurrent
                {
                    get { return batteryCurrent; }
                    set { batteryCurrent = value; }
                }

                public TD32 BatteryAverageCurrent
                {
                    get { return batteryAverageCurrent; }
                    set { batteryAverageCurrent = value; }
                }

                public TD32 BatteryAverageInterval
                {
                    get { return batteryAverageInterval; }
                    set { batteryAverageInterval = value; }
                }

                public TS32 BatterymAHourConsumed
                {
                    get { return batterymAHourConsumed; }
                    set { batterymAHourConsumed = value; }
                }

                public TD32 BatteryTemperature
                {
                    get { return batteryTemperature; }
                    set { batteryTemperature = value; }
                }

                public TD32 BackupBatteryVoltage
                {
                    get { return backupBatteryVoltage; }
                    set { backupBatteryVoltage = value; }
                }

                public Chemistry BatteryChemistry
                {
                    get { return batteryChemistry; }
                    set { batteryChemistry = value; }
                }

                /// <summary>
                /// This returns the shared TypeId constant, so it is the same for every instance.
                /// </summary>
                public override ushort Type_Id => TypeId;

                #endregion

                #region Overrides

                /// <summary>
                /// Every instance returns 0. Any two instances that Equals treats as equal
                /// therefore share a hash code, as hashing requires, but hash-based collections put
                /// all of them in one bucket.
                /// </summary>
                public override int GetHashCode() =>
                    0;

                /// <summary>
                /// Null gives false. Then the fields are compared one by one in declaration order,
                /// and the method returns false at the first field whose Equals fails. Example: two
                /// instances that differ only in batteryChemistry pass all sixteen earlier checks
                /// and fail at the last one.
                /// </summary>
                public override bool Equals(object obj)
                {
                    if (obj == null)
                        return false;

                    // The type check is exact. An object of any other runtime type, including a
                    // class derived from BatteryStatus, is passed to base.Equals instead of being
                    // compared field by field.
                    if (obj.GetType() != typeof(BatteryStatus))
                        return base.Equals(obj);

                    // The cast cannot fail here, because the runtime type was just checked to be
                    // exactly BatteryStatus.
                    BatteryStatus b = (BatteryStatus)obj;
                    if (!acLine.Equals(b.acLine)) return false;
                    if (!batteryFlag.Equals(b.batteryFlag)) return false;
                    if (!batteryLifePercent.Equals(b.batteryLifePercent)) return false;
                    if (!batteryLifeTime.Equals(b.batteryLifeTime)) return false;
                    if (!batteryFullLifeTime.Equals(b.batteryFullLifeTime)) return false;
                    if (!backupBatteryFlag.Equals(b.backupBatteryFlag)) return false;
                    if (!backupBatteryLifePercent.Equals(b.backupBatteryLifePercent)) return false;
                    if (!backupBatteryLifeTime.Equals(b.backupBatteryLifeTime)) return false;
                    if (!backupBatteryFullLifeTime.Equals(b.backupBatteryFullLifeTime)) return false;

                    if (!batteryVoltage.Equals(b.batteryVoltage)) return false;
                    if (!batteryCurrent.Equals(b.batteryCurrent)) return false;
                    if (!batteryAverageCurrent.Equals(b.batteryAverageCurrent)) return false;
                    if (!batteryAverageInterval.Equals(b.batteryAverageInterval)) return false;
                    if (!batterymAHourConsumed.Equals(b.batterymAHourConsumed)) return false;
                    if (!batteryTemperature.Equals(b.batteryTemperature)) return false;
                    if (!backupBatteryVoltage.Equals(b.backupBatteryVoltage)) return false;
                    if (!batteryChemistry.Equals(b.batteryChemistry)) return false;

                    return true;
                }

                /// <summary>
                /// The null checks below cast to object so that they compare references. Writing a
                /// == null directly would call this operator again and recurse without end.
                /// </summary>
                public static bool operator ==(BatteryStatus a, BatteryStatus b)
                {
                    // If both a and b are null, then they are equal
                    if ((object)a == null && (object)b == null)
                        return true;

                    // If either a or b are null, then a and b are not equal
                    if ((object)a == null || (object)b == null)
                        return false;

                    // Both operands are non-null at this point, so the field-by-field Equals
                    // decides the result.
                    return a.Equals(b);
                }

                /// <summary>
                /// This negates ==, so != handles null operands the same way.
                /// </summary>
                public static bool operator !=(BatteryStatus a, BatteryStatus b) =>
                    !(a == b);
                #endregion

                #region Serialization

                /// <summary>
                /// Enum fields go through CalrivoSerializeRoot.WriteEnum and numeric fields through
                /// their own ToBinaryStream. The order must match ParseBinaryStream exactly:
                /// primary battery, backup battery, the seven additional readings, then chemistry.
                /// If a write fails partway, the bytes written before it stay in the writer.
                /// </summary>
                public override void ToBinaryStream(BinaryWriter writer)
                {
                    try
                    {
                        CalrivoSerializeRoot.WriteEnum<Ac>(acLine, writer);
                        CalrivoSerializeRoot.WriteEnum<Flag>(batteryFlag, writer);
                        batteryLifePercent.ToBinaryStream(writer);
                        batteryLifeTime.ToBinaryStream(writer);
                        batteryFullLifeTime.ToBinaryStream(writer);

                        CalrivoSerializeRoot.WriteEnum<Flag>(backupBatteryFlag, writer);
                        backupBatteryLifePercent.ToBinaryStream(writer);
                        backupBatteryLifeTime.ToBinaryStream(writer);
                        backupBatteryFullLifeTime.ToBinaryStream(writer);

                        batteryVoltage.ToBinaryStream(writer);
                        batteryCurrent.ToBinaryStream(writer);
                        batteryAverageCurrent.ToBinaryStream(writer);
                        batteryAverageInterval.ToBinaryStream(writer);
                        batterymAHourConsumed.ToBinaryStream(writer);
                        batteryTemperature.ToBinaryStream(writer);
                        backupBatteryVoltage.ToBinaryStream(writer);
                        CalrivoSerializeRoot.WriteEnum<Chemistry>(batteryChemistry, writer);
                    }
                    catch (Exception)
                    {
                        // A bare throw rethrows the original exception with its stack trace, so
                        // callers see the real failure.
                        throw;
                    }
                }


                /// <summary>
                /// This reads the fields back in the same order ToBinaryStream writes them. Any
                /// reordering on one side shifts every later field on the other side.
                /// </summary>
                public override void ParseBinaryStream(BinaryReader reader, int count)
                {
                    try
                    {
                        acLine = (Ac)CalrivoSerializeRoot.ReadEnum<Ac>(reader);
                        batteryFlag = (Flag)CalrivoSerializeRoot.ReadEnum<Flag>(reader);
                        // Each UnPack call fills the field through its out parameter and moves the
                        // reader forward past that value.
                        Globals.UnPack(reader, out batteryLifePercent);
                        Globals.UnPack(reader, out batteryLifeTime);
                        Globals.UnPack(reader, out batteryFullLifeTime);

                        backupBatteryFlag = (Flag)CalrivoSerializeRoot.ReadEnum<Flag>(reader);
                        Globals.UnPack(reader, out backupBatteryLifePercent);
                        Globals.UnPack(reader, out backupBatteryLifeTime);
                        Globals.UnPack(reader, out backupBatteryFullLifeTime);

                        Globals.UnPack(reader, out batteryVoltage);
                        Globals.UnPack(reader, out batteryCurrent);
                        Globals.UnPack(reader, out batteryAverageCurrent);
                        Globals.UnPack(reader, out batteryAverageInterval);
                        Globals.UnPack(reader, out batterymAHourConsumed);
                        Globals.UnPack(reader, out batteryTemperature);
                        Globals.UnPack(reader, out backupBatteryVoltage);
                        // Chemistry is the last value read, just as it is the last value written.
                        batteryChemistry = (Chemistry)CalrivoSerializeRoot.ReadEnum<Chemistry>(reader);

                        // Complete is set only after all seventeen reads have succeeded.
                        Parsed = ParsedStatus.Complete;
                    }
                    catch (Exception)
                    {
                        // On any exception, fields read before the failing step keep their new
                        // values and the later fields keep their old ones. Parsed is set to Failed
                        // before the exception is rethrown.
                        Parsed = ParsedStatus.Failed;
                        throw;
                    }
                }
                #endregion
            }
        #endregion

            #region Battery.PowerChanged_Event
            /// <summary>
            /// This event carries a single BatteryStatus. Its byte payload is exactly the payload
            /// of that BatteryStatus, with nothing written before or after it.
            /// </summary>
            [DeviceEvent]
            class PowerChanged_Event : DeviceEventFromServer<PowerChanged_Event>
            {
                #region Private Members

                BatteryStatus state;

                #endregion

                #region Constructors
                public const byte Id = 1;
                /// <summary>
                /// The default constructor creates a fresh BatteryStatus so that serialization
                /// always has a state to write.
                /// </summary>
                public PowerChanged_Event() =>
                    state = new BatteryStatus();
                /// <summary>
                /// The given instance is stored by reference, so later changes made through either
                /// reference are seen by both. Passing null leaves state null, and ToBinaryStream
                /// would then throw a NullReferenceException.
                /// </summary>
                public PowerChanged_Event(BatteryStatus status) =>
                    state = status;

                #endregion

                #region Public Properties

                public BatteryStatus Status
                {
                    get { return state; }
                    set { state = value; }
                }

                /// <summary>
                /// This Func_Id and the interface id 96 below are the same values that
                /// BatteryStatus_Request and BatteryStatus_Response report; only Func_Name differs.
                /// </summary>
                public override byte Func_Id =>
                    Id;

                /// <summary>
                /// The DefaultValue attribute states false, which matches the value this property
                /// always returns.
                /// </summary>
                [DefaultValue(false)]
                public override bool IsInternal =>
                    false;

                public override string Func_Name =>
                    "PowerChanged";

                public override byte Func_InterfaceId =>
                    96;

                #endregion

                #region Serialization
                public override void ToBinaryStream(BinaryWriter writer)
                {
                    try
                    {
                        // Serialization is handed wholly to the wrapped BatteryStatus.
                        state.ToBinaryStream(writer);
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }

                public override void ParseBinaryStream(BinaryReader reader, int count)
                {
                    try
                    {
                        // The out argument replaces state with the instance that UnPack produces
                        // instead of parsing into the existing one. Parsed set below belongs to
                        // the event, separate from the Parsed flag of the BatteryStatus.
                        Globals.UnPack(reader, out state);
                        Parsed = ParsedStatus.Complete;
                    }
                    catch (Exception)
                    {
                        Parsed = ParsedStatus.Failed;
                        throw;
                    }
                }
                #endregion
            }
            #endregion

            #region Battery.BatteryStatus_Request

            /// <summary>
            /// This request has no body. ToBinaryStream writes no bytes and ParseBinaryStream reads
            /// none, so any request is just its identifiers.
            /// </summary>
            [Request]
            class BatteryStatus_Request : DeviceRequest<BatteryStatus_Request>
            {
                #region Constructors
                public const byte Id = 1;

                public BatteryStatus_Request() { }

                #endregion

                #region Public Properties
                [DefaultValue(false)]
                public override bool IsInternal =>
                     false;

                public override byte Func_Id =>
                    Id;

                public override string Func_Name =>
                     "BatteryStatus";

                public override byte Func_InterfaceId =>
                    96;

                /// <summary>
                /// The ushort 2 is converted to TU16. The response reports the same timeout.
                /// </summary>
                public override TU16 DefaultTimeOut =>
                    (ushort)2;
                #endregion

                #region Serialization
                /// <summary>
                /// The empty body writes zero bytes, which matches a parse that reads nothing.
                /// </summary>
                public override void
                    ToBinaryStream(BinaryWriter writer)
                { }

                public override void
                    ParseBinaryStream(
                        BinaryReader reader,
                        int count)
                {
                    // The try block only marks the parse complete, so the catch path is reached
                    // only if setting Parsed throws.
                    try
                    {
                        Parsed = ParsedStatus.Complete;
                    }
                    catch (Exception)
                    {
                        Parsed = ParsedStatus.Failed;
                        throw;
                    }
                }
                #endregion
            }
            #endregion

            #region Battery.BatteryStatus_Response

            /// <summary>
            /// This response has the same layout as PowerChanged_Event: one BatteryStatus as the
            /// whole payload. It shares its name, id, interface and timeout with
            /// BatteryStatus_Request.
            /// </summary>
            [Response]
            class BatteryStatus_Response : DeviceResponse<BatteryStatus_Response>
            {
                #region Private Members
                BatteryStatus state;
                #endregion
                #region Construcors
                public const byte Id = 1;

                /// <summary>
                /// The default constructor gives a non-null state to write, and the Status
                /// constructor keeps the caller's instance by reference.
                /// </summary>
                public BatteryStatus_Response() =>
                    state = new BatteryStatus();
                public BatteryStatus_Response(BatteryStatus status) =>
                    state = status;

                #endregion

                #region Public Properties
                public BatteryStatus Status
                {
                    get { return state; }
                    set { state = value; }
                }
                [DefaultValue(false)]
                public override bool IsInternal =>
                    false;

                public override byte Func_Id =>
                Id;

                public override string Func_Name =>
                     "BatteryStatus";

                public override byte Func_InterfaceId =>
                    96;

                public override TU16 DefaultTimeOut =>
                    (ushort)2;
                #endregion

                #region Serialization

                public override void
                    ToBinaryStream(BinaryWriter writer)
                {
                    try
                    {
                        // The bytes written are exactly those of BatteryStatus.ToBinaryStream,
                        // with no framing added.
                        state.ToBinaryStream(writer);
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }

                public override void
                    ParseBinaryStream(BinaryReader reader, int count)
                {
                    try
                    {
                        // The out argument replaces state with a new instance from UnPack, then
                        // Parsed on the response is marked complete.
                        Globals.UnPack(reader, out state);
                        Parsed = ParsedStatus.Complete;
                    }
                    catch (Exception)
                    {
                        Parsed = ParsedStatus.Failed;
                        throw;
                    }
                }

                #endregion
            }
            #endregion
        }
}
