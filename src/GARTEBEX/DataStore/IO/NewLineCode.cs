/*
 * Enumerates three line-break conventions: LF alone, CR alone, or CR followed by LF.
 */
namespace GARTEBEX.DataStore.IO
{
    public enum NewLineCode
    {
        LF,
        CR,
        CRLF
    }
}
