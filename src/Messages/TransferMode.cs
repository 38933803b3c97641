/*
 * Byte transfer phases: Idle is 0, and Start through Abort take the values 4 through 9.
 */
namespace Messages
{
    internal enum TransferMode : byte
    {
        Idle = 0,
        Start = 4,
        Progress = 5,
        Pause = 6,
        Resume = 7,
        Finish = 8,
        Abort = 9
    }
}
