/*
 * Lists the connection states reported to listeners, covering connect, disconnect, a dropped link
 * and a later reconnection.
 */
namespace GARTEBEX.InstrumentControl
{
    public enum ConnectionState
    {
        Connected,
        Connecting,
        Disconnected,
        Disconnecting,
        /// <summary>
        /// PC側のレーザー受信量低下を原因としてリンクが切れた場合
        /// Instrumentの状態は変化しない
        /// </summary>
        LinkDown,
        Reconnected
    }
}
