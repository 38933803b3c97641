/*
 * Defines the request and response messages for the PerformTestAction, RunProcess,
 * GetOwireBusStatusAtScan, SimulateShutdown and RunFileCheck functions on interface 0xFE. Each
 * function is a pair of classes sharing the same Func_Id, Func_Name, interface id and
 * DefaultTimeOut, so both halves carry the same function number and name. ToBinaryStream writes
 * the fields in declaration order, and where ParseBinaryStream is overridden it reads them back in
 * that order. Parsing sets Parsed to Complete on success, or to Failed before rethrowing an error.
 * Messages without fields write nothing and mark themselves parsed at once.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.SupervisorDiagnostic
{
    [Request]
    internal class PerformTestAction_Request : DeviceRequest<PerformTestAction_Request>
    {
        /// <summary>
        /// Func_Id reports this number, and the matching response class uses the same 0x12.
        /// </summary>
        public const byte Id = 0x12;

        public PerformTestAction_Request()
        {
            action = TestAction.None;
            // Starting with an empty array instead of null lets ToBinaryStream run on a
            // default-constructed request.
            paramters = new TArray<TU32>();
        }

        /// <summary>
        /// The parameter array goes straight into the field rather than through the Paramters
        /// property, which skips the TU32[] conversion.
        /// </summary>
        public PerformTestAction_Request(TestAction action, TArray<TU32> paramters)
        {
            Action = action;
            this.paramters = paramters;
        }

        TestAction action;

        public TestAction Action { get { return action; } set { action = value; } }

        TArray<TU32> paramters;

        /// <summary>
        /// The property converts between the TArray&lt;TU32&gt; field and a plain TU32[] by cast.
        /// The field itself is what gets serialized.
        /// </summary>
        public TU32[] Paramters { get { return (TU32[])paramters; } set { paramters = (TArray<TU32>)value; } }

        /// <summary>
        /// IsInternal is fixed at false for every message here. The DefaultValue attribute only
        /// records false as the default for component-model tools.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)] public override bool IsInternal { get { return false; } }

        public override byte Func_Id => Id;
        public override string Func_Name => "PerformTestAction";

        public override byte Func_InterfaceId => 0xFE;

        /// <summary>
        /// DefaultTimeOut is 0 for PerformTestAction, GetOwireBusStatusAtScan and SimulateShutdown,
        /// 3 for RunProcess and 10 for RunFileCheck, and each response repeats its request's value.
        /// </summary>
        public override TU16 DefaultTimeOut => 0;

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The action is written first through CalrivoSerializeRoot.WriteEnum and the
                // parameter array second, so any reader of this payload has to take them in that
                // order.
                CalrivoSerializeRoot.WriteEnum<TestAction>(action, writer);
                paramters.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }
    }

    [Response]
    internal class PerformTestAction_Response : DeviceResponse<PerformTestAction_Response>
    {
        public const byte Id = 0x12;

        /// <summary>
        /// A fresh instance holds an empty result array, which ParseBinaryStream replaces with
        /// whatever it unpacks.
        /// </summary>
        public PerformTestAction_Response() { result = new TArray<TU32>(); }

        public PerformTestAction_Response(TArray<TU32> result)
        {
            this.result = result;
        }

        TArray<TU32> result;

        public TU32[] Result { get { return (TU32[])result; } set { result = (TArray<TU32>)value; } }

        [System.ComponentModel.DefaultValue(false)] public override bool IsInternal { get { return false; } }

        public override byte Func_Id => Id;
        public override string Func_Name => "PerformTestAction";

        public override byte Func_InterfaceId => 0xFE;

        public override TU16 DefaultTimeOut => 0;

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // Writing the array alone keeps this layout identical to what ParseBinaryStream
                // unpacks.
                result.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // The count argument is not used here, and the amount read is left to UnPack.
                reader.UnPack(out result);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Parsed is marked Failed before the exception is rethrown, so a caller that
                // catches it can still see that this response did not parse.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }


    [Request]
    internal class RunProcess_Request : DeviceRequest<RunProcess_Request>
    {
        public const byte Id = 0x13;

        public RunProcess_Request()
        {
            // Every field starts as a new instance, so ToBinaryStream can write a default request
            // without null fields.
            flags = new TU32();
            applicationFullpathW = new TStringW();
            commandLine = new TStringW();
            workingDir = new TStringW();
            consoleOutput = new ConsoleTarget();
            consoleError = new ConsoleTarget();
        }

        /// <summary>
        /// The six values are assigned through their properties, which store them unchanged.
        /// </summary>
        public RunProcess_Request(TU32 flags, TStringW applicationFullpathW, TStringW commandLine, TStringW workingDir, ConsoleTarget consoleOutput, ConsoleTarget consoleError)
        {
            Flags = flags;
            ApplicationFullpathW = applicationFullpathW;
            CommandLine = commandLine;
            WorkingDir = workingDir;
            ConsoleOutput = consoleOutput;
            ConsoleError = consoleError;
        }

        TU32 flags;

        public TU32 Flags { get { return flags; } set { flags = value; } }

        TStringW applicationFullpathW;

        public TStringW ApplicationFullpathW { get { return applicationFullpathW; } set { applicationFullpathW = value; } }

        TStringW commandLine;

        public TStringW CommandLine { get { return commandLine; } set { commandLine = value; } }

        TStringW workingDir;

        public TStringW WorkingDir { get { return workingDir; } set { workingDir = value; } }

        ConsoleTarget consoleOutput;

        public ConsoleTarget ConsoleOutput { get { return consoleOutput; } set { consoleOutput = value; } }

        ConsoleTarget consoleError;

        public ConsoleTarget ConsoleError { get { return consoleError; } set { consoleError = value; } }

        [System.ComponentModel.DefaultValue(false)] public override bool IsInternal { get { return false; } }

        public override byte Func_Id => Id;
        public override string Func_Name => "RunProcess";

        public override byte Func_InterfaceId => 0xFE;

        public override TU16 DefaultTimeOut => 3;

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The layout is flags, application path, command line, working directory, then the
                // output and error console targets. Reordering these lines changes the wire
                // format.
                flags.ToBinaryStream(writer);
                applicationFullpathW.ToBinaryStream(writer);
                commandLine.ToBinaryStream(writer);
                workingDir.ToBinaryStream(writer);
                consoleOutput.ToBinaryStream(writer);
                consoleError.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }
    }

    [Response]
    internal class RunProcess_Response : DeviceResponse<RunProcess_Response>
    {
        /// <summary>
        /// The response reuses its request's number, as every pair in this file does, from 0x12
        /// through 0x16.
        /// </summary>
        public const byte Id = 0x13;

        public RunProcess_Response() { result = new TU32(); }

        public RunProcess_Response(TU32 result)
        {
            Result = result;
        }

        TU32 result;

        public TU32 Result { get { return result; } set { result = value; } }

        [System.ComponentModel.DefaultValue(false)] public override bool IsInternal { get { return false; } }

        public override byte Func_Id => Id;
        public override string Func_Name => "RunProcess";

        public override byte Func_InterfaceId => 0xFE;

        public override TU16 DefaultTimeOut => 3;

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // Only the TU32 result is written, mirroring the single UnPack in
                // ParseBinaryStream.
                result.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // A single TU32 result is unpacked, and count is ignored as in the other parsers.
                reader.UnPack(out result);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }


    [Request]
    internal class GetOwireBusStatusAtScan_Request : DeviceRequest<GetOwireBusStatusAtScan_Request>
    {
        public const byte Id = 0x14;

        /// <summary>
        /// This request carries no fields. ToBinaryStream writes no bytes and ParseBinaryStream
        /// only sets Parsed.
        /// </summary>
        public GetOwireBusStatusAtScan_Request() { }


        [System.ComponentModel.DefaultValue(false)] public override bool IsInternal { get { return false; } }

        public override byte Func_Id => Id;
        public override string Func_Name => "GetOwireBusStatusAtScan";

        public override byte Func_InterfaceId => 0xFE;

        public override TU16 DefaultTimeOut => 0;

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // There is nothing to read, so parsing is reported Complete whatever count is.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    [Response]
    internal class GetOwireBusStatusAtScan_Response : DeviceResponse<GetOwireBusStatusAtScan_Response>
    {
        public const byte Id = 0x14;

        /// <summary>
        /// A default response reports OneWireBusStatusFlags.AllOk until ParseBinaryStream
        /// overwrites it.
        /// </summary>
        public GetOwireBusStatusAtScan_Response() { busStatus = OneWireBusStatusFlags.AllOk; }

        public GetOwireBusStatusAtScan_Response(OneWireBusStatusFlags busStatus)
        {
            BusStatus = busStatus;
        }

        OneWireBusStatusFlags busStatus;

        public OneWireBusStatusFlags BusStatus { get { return busStatus; } set { busStatus = value; } }

        [System.ComponentModel.DefaultValue(false)] public override bool IsInternal { get { return false; } }

        public override byte Func_Id => Id;
        public override string Func_Name => "GetOwireBusStatusAtScan";

        public override byte Func_InterfaceId => 0xFE;

        public override TU16 DefaultTimeOut => 0;

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The status is written through the same WriteEnum helper the requests use for
                // their enums.
                CalrivoSerializeRoot.WriteEnum<OneWireBusStatusFlags>(busStatus, writer);
            }
            catch (Exception) { throw; }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Reading with ReadEnum mirrors the WriteEnum call in ToBinaryStream. Unlike an
                // out argument, the field is assigned only after ReadEnum returns, so a failed
                // read leaves the previous status in place while Parsed turns Failed.
                busStatus = (OneWireBusStatusFlags)reader.ReadEnum<OneWireBusStatusFlags>();
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    [Request]
    internal class SimulateShutdown_Request : DeviceRequest<SimulateShutdown_Request>
    {
        public const byte Id = 0x15;

        /// <summary>
        /// default(SimulateShutdownReason) is the enum's zero value, which need not be one of its
        /// named members.
        /// </summary>
        public SimulateShutdown_Request() { shutdownReason = default(SimulateShutdownReason); }

        public SimulateShutdown_Request(SimulateShutdownReason shutdownReason)
        {
            ShutdownReason = shutdownReason;
        }

        SimulateShutdownReason shutdownReason;

        public SimulateShutdownReason ShutdownReason { get { return shutdownReason; } set { shutdownReason = value; } }

        [System.ComponentModel.DefaultValue(false)] public override bool IsInternal { get { return false; } }

        public override byte Func_Id => Id;
        public override string Func_Name => "SimulateShutdown";

        public override byte Func_InterfaceId => 0xFE;

        public override TU16 DefaultTimeOut => 0;

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                CalrivoSerializeRoot.WriteEnum<SimulateShutdownReason>(shutdownReason, writer);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// ParseBinaryStream reads back the single enum that ToBinaryStream writes, so this payload
        /// can be both produced and consumed.
        /// </summary>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                shutdownReason = (SimulateShutdownReason)reader.ReadEnum<SimulateShutdownReason>();
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    [Response]
    internal class SimulateShutdown_Response : DeviceResponse<SimulateShutdown_Response>
    {
        public const byte Id = 0x15;

        /// <summary>
        /// The response has no fields, so its serialized form is empty and parsing it consumes no
        /// bytes.
        /// </summary>
        public SimulateShutdown_Response() { }

        [System.ComponentModel.DefaultValue(false)] public override bool IsInternal { get { return false; } }

        public override byte Func_Id => Id;
        public override string Func_Name => "SimulateShutdown";

        public override byte Func_InterfaceId => 0xFE;

        public override TU16 DefaultTimeOut => 0;

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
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
    }

    [Request]
    internal class RunFileCheck_Request : DeviceRequest<RunFileCheck_Request>
    {
        public const byte Id = 0x16;

        /// <summary>
        /// Argument starts as a new TStringA, so a default request can be serialized without a null
        /// field.
        /// </summary>
        public RunFileCheck_Request() { argument = new TStringA(); }

        public RunFileCheck_Request(TStringA argument)
        {
            Argument = argument;
        }

        TStringA argument;

        public TStringA Argument { get { return argument; } set { argument = value; } }

        [System.ComponentModel.DefaultValue(false)] public override bool IsInternal { get { return false; } }

        public override byte Func_Id => Id;
        public override string Func_Name => "RunFileCheck";

        public override byte Func_InterfaceId => 0xFE;

        public override TU16 DefaultTimeOut => 10;

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The single TStringA is the whole payload, and ParseBinaryStream reads it back
                // with UnPack in the same form.
                argument.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                reader.UnPack(out argument);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    [Response]
    internal class RunFileCheck_Response : DeviceResponse<RunFileCheck_Response>
    {
        public const byte Id = 0x16;

        /// <summary>
        /// Like SimulateShutdown_Response, this response has no fields and writes an empty payload.
        /// </summary>
        public RunFileCheck_Response() { }

        [System.ComponentModel.DefaultValue(false)] public override bool IsInternal { get { return false; } }

        public override byte Func_Id => Id;
        public override string Func_Name => "RunFileCheck";

        public override byte Func_InterfaceId => 0xFE;

        public override TU16 DefaultTimeOut => 10;

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Parsed becomes Complete without reading anything, whatever count holds.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
