/*
 * Wraps a native connection from GzG3DConnect.dll. Connect creates an instance, connects it and
 * starts a background task that loops on receive, raising MessageReceived for each non-empty read.
 * SendMessage and the listener's teardown share a one-slot semaphore around the handle. A negative
 * read length ends the loop, after which the listener disconnects, deletes the instance and zeroes
 * the handle; Disconnect and Dispose only cancel the pending receive.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace ObdeNix
{
    public class ExternalConnection : IDisposable
    {
        #region DLL Management

        //! 연결 객체 생성
        [DllImport("GzG3DConnect.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr GZG3D_CreateInstance();

        //! 연결 객체 삭제
        [DllImport("GzG3DConnect.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void GZG3D_DeleteInstance(IntPtr hConnectionHandle);

        //! 연결
        [DllImport("GzG3DConnect.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool GZG3D_ConnectG3D(IntPtr hConnectionHandle);

        //! 연결 해제
        [DllImport("GzG3DConnect.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool GZG3D_DisConnect(IntPtr hConnectionHandle);

        //! 데이터 전송 
        [DllImport("GzG3DConnect.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool GZG3D_SendData(IntPtr hConnectionHandle, string sendData, UIntPtr recvDataSize);

        //! 데이터 수신
        [DllImport("GzG3DConnect.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int GZG3D_RecvData(IntPtr hConnectionHandle, StringBuilder recvData, UIntPtr recvDataSize);

        //! 데이터 수신 취소
        [DllImport("GzG3DConnect.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool GZG3D_CancelRecvData(IntPtr hConnectionHandle);

        #endregion DLL Management

        public delegate void MessageReceivedEventHandler(string message);
        /// <summary>
        /// Raised on the listener's background task thread, once per read with a positive length,
        /// carrying the buffer's text.
        /// </summary>
        public event MessageReceivedEventHandler MessageReceived = null;

        public bool Connect()
        {
            // A non-zero handle means a connection is live or its listener has not finished
            // teardown, so a second call fails.
            if (_connectionHandle != IntPtr.Zero)
            {
                App.DebugWriteLine("ERROR: Connect(_connectionHandle != IntPtr.Zero)");
                return false;
            }

            _connectionHandle = GZG3D_CreateInstance();
            if (GZG3D_ConnectG3D(_connectionHandle))
            {
                InitializeListener();
                return true;
            }

            // Clearing the handle makes SendMessage report failure and lets Connect be called
            // again.
            _connectionHandle = IntPtr.Zero;
            App.DebugWriteLine("ERROR: Connect(!ExternalConnection.GZG3D_ConnectG3D)");
            return false;
        }

        public void Disconnect()
        {
            if (_connectionHandle == IntPtr.Zero)
            {
                App.DebugWriteLine("ERROR: Disconnect(_connectionHandle == IntPtr.Zero)");
                return;
            }

            // Only cancels the pending receive; ListnerMain disconnects, deletes and clears the
            // handle once its read returns a negative length.
            GZG3D_CancelRecvData(_connectionHandle);
        }

        public void Dispose()
        {
            Disconnect();
        }

        public bool SendMessage(string message)
        {
            // Serializes sends with each other and with the listener's teardown, so a send never
            // uses the handle while it is being released.
            _lockObject.Wait();
            if (_connectionHandle == IntPtr.Zero)
            {
                _lockObject.Release();
                App.DebugWriteLine("ERROR: SendMessage(_connectionHandle == IntPtr.Zero)");
                return false;
            }
            var result = GZG3D_SendData(_connectionHandle, message, UIntPtr.Zero);
            _lockObject.Release();
            return result;
        }

        private IntPtr _connectionHandle = IntPtr.Zero;
        private readonly SemaphoreSlim _lockObject = new SemaphoreSlim(1, 1);

        private void InitializeListener()
        {
            Task.Run(() => { ListnerMain(); });
        }

        private void ListnerMain()
        {
            // One buffer is reused for every read and cleared after each one.
            var stringBuilder = new StringBuilder(1024);

            while (true)
            {
                int readLen = GZG3D_RecvData(_connectionHandle, stringBuilder, UIntPtr.Zero);

                // Connection LOST
                if (readLen < 0)
                {
                    break;
                }

                if (readLen > 0)
                {
                    // ToString copies the text before the Clear below empties the buffer.
                    MessageReceived?.Invoke(stringBuilder.ToString());
                }

                stringBuilder.Clear();
            }

            // Same lock as SendMessage; once released, SendMessage fails and Connect may create a
            // new instance.
            _lockObject.Wait();
            GZG3D_DisConnect(_connectionHandle);
            GZG3D_DeleteInstance(_connectionHandle);
            _connectionHandle = IntPtr.Zero;
            _lockObject.Release();
        }
    }
}
