/*
 * Codes for the command manager: its events, the open, close and query functions, and the states a
 * queried command can report.
 */
namespace Brimeto.Core.CmdMgr
{
    internal enum EventId : byte
    {
        CommandCompleted = 2,
        IssueComplete = 1
    }

    internal enum FunctionId : byte
    {
        OpenCommand = 1,
        CloseCommand = 2,
        QueryCommand = 3
    }

    internal enum QueryStatus : uint
    {
        None = 0,
        Completed = 1,
        InProgress = 2,
        Closed = 3,
        Failed = 4
    }
}
