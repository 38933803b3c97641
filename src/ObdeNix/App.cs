using System;
using System.Diagnostics;
using System.Threading;

using GARTEBEX.InstrumentControl;

namespace ObdeNix
{
    /// <summary>
    /// Start class, with its own Main. It runs until Ctrl+C.
    /// </summary>
    public class App
    {
        //TotalStationとの接続クラス
        private SyriFen mng = null;
        private MessageDispatcher disp = null;
        // Link to the outside controller (G3D)
        private ExternalConnection conn = null;

        public static int Main(string[] args)
        {
            var app = new App();
            var started = app.OnStartup();

            if (started)
            {
                var exit = new ManualResetEventSlim(false);
                Console.CancelKeyPress += (sender, e) =>
                {
                    e.Cancel = true;
                    exit.Set();
                };
                exit.Wait();
            }

            app.OnExit();
            return started ? 0 : 1;
        }

        /// <summary>
        /// Returns false when the outside controller cannot be reached.
        /// </summary>
        public bool OnStartup()
        {
            DataManager.Initialize();

            mng = new SyriFen();
            mng.Init(this);

            disp = new MessageDispatcher(this, mng);

            conn = new ExternalConnection();
            conn.MessageReceived += OnMessageReceived;
            try
            {
                return conn.Connect();
            }
            catch (DllNotFoundException ex)
            {
                DebugWriteLine("ERROR: OnStartup:[" + ex.Message + "]");
                return false;
            }
        }

        public void OnExit()
        {
            mng.DisConnectTs();
            InstrumentManagement.Dispose();
            conn.Disconnect();
        }

        /// <summary>
        /// Runs on the listener thread. @$CON goes to SyriFen, everything else to the dispatcher;
        /// an exception (a malformed parameter) would end the listener, so it is only logged.
        /// </summary>
        private void OnMessageReceived(string message)
        {
            try
            {
                if (message.StartsWith("@$CON"))
                {
                    mng.ConnectionTS(message.Substring(5));
                }
                else
                {
                    disp.Dispatch(message);
                }
            }
            catch (Exception ex)
            {
                DebugWriteLine("ERROR: OnMessageReceived:[" + message + "][" + ex.Message + "]");
            }
        }

        public bool SendMessage(string message)
        {
            return conn.SendMessage(message);
        }

        public static void DebugWriteLine(string message)
        {
            Debug.WriteLine(message);
        }

        public static void TraceWriteLine(string message)
        {
            Trace.WriteLine(message);
        }
    }
}
