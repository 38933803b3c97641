/*
 * Defines the request and response pair for ValidateFile, function 0x13 on the same interface 0x10
 * as FileSize. The request sends a file area, a file name and a TU32 checksum, and the response
 * returns a TBool named Equal and a TU32 named Calculated. Each class serializes and parses one
 * fixed field order. Parsed becomes Complete after the last field, or Failed before any exception
 * is rethrown.
 */
namespace Brimeto.Core.FileTransfer
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using Brimeto.Types;
	using Brimeto.Types.Devices;

[Request]
    internal class ValidateFile_Request : DeviceRequest<ValidateFile_Request>
    {
        public const byte Id = 0x13;

        private Brimeto.Core.FileTransfer.FileArea fileArea; // FileArea

        private TStringA fileName; // FileName

        /// <summary>
        /// Sent after the name, so it is the last field on the wire for this request.
        /// </summary>
        private TU32 checksum; // Checksum

        public ValidateFile_Request()
        {
// A default request starts with FileArea.None, an empty name and a new TU32 for the checksum.
this.fileArea = Brimeto.Core.FileTransfer.FileArea.None;
this.fileName = new TStringA();
this.checksum = new TU32();
        }

        public ValidateFile_Request(
    Core.FileTransfer.FileArea fileArea , TStringA fileName , TU32 checksum)
{
this.fileArea = fileArea;
this.fileName = fileName;
this.checksum = checksum;
}
        public Core.FileTransfer.FileArea FileArea
{
get { return this.fileArea; }
set { this.fileArea = value; }
}
public TStringA FileName
{
get { return this.fileName; }
set { this.fileName = value; }
}
public TU32 Checksum
{
get { return this.checksum; }
set { this.checksum = value; }
}
        [DefaultValue(false)]
public override bool IsInternal
{
get { return false; }
}
public override byte Func_Id
{
get { return 0x13; }
}
public override string Func_Name
{
get { return "ValidateFile"; }
}
public override byte Func_InterfaceId
{
get { return 0x10; }
}
public override TU16 DefaultTimeOut
{
// Thirty, against FileSize's 2; both messages of this call carry the same value.
get { return (TU16)30; }
}
public override void ToBinaryStream(BinaryWriter writer)
{
try {
// Order is area, name, checksum, and it must match the three reads in ParseBinaryStream.
CalrivoSerializeRoot.WriteEnum<Core.FileTransfer.FileArea>(this.fileArea, writer);
this.fileName.ToBinaryStream(writer);
this.checksum.ToBinaryStream(writer);
} catch(Exception) {
throw;
}
}
public override void ParseBinaryStream(BinaryReader reader, int count)
{
try {
// The enum is read first and cast back to FileArea, mirroring the first write.
this.fileArea = (Core.FileTransfer.FileArea)CalrivoSerializeRoot.ReadEnum<Core.FileTransfer.FileArea>(reader);
Globals.UnPack(reader, out this.fileName);
Globals.UnPack(reader, out this.checksum);
// Set only once the checksum has also unpacked, so a short stream never shows Complete.
this.Parsed = ParsedStatus.Complete;
} catch(Exception) {
this.Parsed = ParsedStatus.Failed;
throw;
}
}
}

[Response]
    internal class ValidateFile_Response : DeviceResponse<ValidateFile_Response>
    {
        public const byte Id = 0x13;

        /// <summary>
        /// Equal and Calculated are independent fields; this class sets neither from the other.
        /// </summary>
        private TBool equal; // Equal

        private TU32 calculated; // Calculated

        public ValidateFile_Response()
        {
this.equal = new TBool();
this.calculated = new TU32();
        }

        public ValidateFile_Response(
    TBool equal , TU32 calculated)
{
this.equal = equal;
this.calculated = calculated;
}
        public TBool Equal
{
get { return this.equal; }
set { this.equal = value; }
}
public TU32 Calculated
{
get { return this.calculated; }
set { this.calculated = value; }
}
        [DefaultValue(false)]
public override bool IsInternal
{
get { return false; }
}
public override byte Func_Id
{
get { return 0x13; }
}
public override string Func_Name
{
get { return "ValidateFile"; }
}
public override byte Func_InterfaceId
{
get { return 0x10; }
}
public override TU16 DefaultTimeOut
{
get { return (TU16)30; }
}
public override void ToBinaryStream(BinaryWriter writer)
{
try {
// Equal goes out before Calculated, and ParseBinaryStream reads them in that order.
this.equal.ToBinaryStream(writer);
this.calculated.ToBinaryStream(writer);
} catch(Exception) {
throw;
}
}
public override void ParseBinaryStream(BinaryReader reader, int count)
{
try {
Globals.UnPack(reader, out this.equal);
Globals.UnPack(reader, out this.calculated);
this.Parsed = ParsedStatus.Complete;
} catch(Exception) {
// Failed is recorded before rethrowing, so a partly read response keeps whatever fields were
// unpacked.
this.Parsed = ParsedStatus.Failed;
throw;
}
}
}
}
