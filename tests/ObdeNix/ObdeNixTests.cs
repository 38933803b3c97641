using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;
using DataManager = ObdeNix.DataManager;
using Second = ObdeNix.Second;
using VerticalOffset = ObdeNix.VerticalOffset;

namespace Tests.ObdeNix
{
    public class ObdeNixTests
    {
        /// <summary>
        /// The outside controller: ObdeNix.exe runs as its own process and connects through the
        /// GzG3DConnect stand-in to the port given in GZG3D_PORT.
        /// </summary>
        private sealed class Controller : IDisposable
        {
            private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
            private readonly Process _obdeNix;
            private readonly TcpClient _client;
            private readonly StreamReader _reader;
            private readonly StreamWriter _writer;

            public Controller(string locale = null)
            {
                _listener.Start();
                var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ObdeNix.exe");
                var start = new ProcessStartInfo("mono", $"\"{exe}\"") { UseShellExecute = false };
                start.EnvironmentVariables["GZG3D_PORT"] = ((IPEndPoint)_listener.LocalEndpoint).Port.ToString();
                if (locale != null)
                    start.EnvironmentVariables["LC_ALL"] = locale;
                _obdeNix = Process.Start(start);
                var accept = _listener.AcceptTcpClientAsync();
                if (!accept.Wait(TimeSpan.FromSeconds(60)))
                {
                    _obdeNix.Kill();
                    throw new TimeoutException("ObdeNix did not connect");
                }
                _client = accept.Result;
                _client.ReceiveTimeout = 30000;
                _reader = new StreamReader(_client.GetStream());
                _writer = new StreamWriter(_client.GetStream()) { AutoFlush = true };
            }

            public void Send(string message) => _writer.Write(message + "\r\n");

            public string Ask(string message)
            {
                Send(message);
                return _reader.ReadLine();
            }

            public void Dispose()
            {
                _client.Close();
                _listener.Stop();
                _obdeNix.Kill();
                _obdeNix.Dispose();
            }
        }

        [Fact]
        public void ControllerConnectsAndObdeNixAnswersItsCommands()
        {
            using (var controller = new Controller())
            {
                // Nothing is connected, so disconnecting succeeds; there is no Bluetooth
                // instrument here, so connecting fails.
                Assert.Equal("@_CON10", controller.Ask("@$CON0"));
                Assert.StartsWith("@_CON0", controller.Ask("@$CON100:11:22:33:44:55-01-01"));
                // Without an instrument every feature flag is 0 and each unit answers "none".
                Assert.Equal("@_SYS000000000000", controller.Ask("@?SYS"));
                Assert.Equal("@_NON005", controller.Ask("@$FCS0000000"));
                Assert.Equal("@_NON007", controller.Ask("@$ROT111"));
                Assert.Equal("@_NON001", controller.Ask("@?LPT"));
                Assert.Equal("@_NON010", controller.Ask("@!LIT00000"));
            }
        }

        [Fact]
        public void SettingsAreParsedAndReportedInTheWireFormat()
        {
            using (var controller = new Controller())
            {
                controller.Send("@!T-P-053099850");
                Assert.Equal("@_T-P-053099850", controller.Ask("@?T-P"));
                controller.Send("@!T-P0215101325");
                Assert.Equal("@_T-P0215101325", controller.Ask("@?T-P"));

                controller.Send("@!AVE07");
                // A malformed count is dropped without ending the listener.
                controller.Send("@!AVE7x");
                Assert.Equal("@_AVE07", controller.Ask("@?AVE"));

                controller.Send("@!SCH01230000053000");
                Assert.Equal("@_SCH01230000053000", controller.Ask("@?SCH"));
                controller.Send("@!RNG00501000");
                Assert.Equal("@_RNG00501000", controller.Ask("@?RNG"));
                controller.Send("@!PNP-005");
                Assert.Equal("@_PNP-005", controller.Ask("@?PNP"));
                controller.Send("@!AMD05");
                Assert.Equal("@_AMD05", controller.Ask("@?AMD"));
                controller.Send("@!AMD07");
                Assert.Equal("@_AMD05", controller.Ask("@?AMD"));
                controller.Send("@!VRT0");
                Assert.Equal("@_VRT0", controller.Ask("@?VRT"));
            }
        }

        [Fact]
        public void SettingsKeepTheWireFormatOnAMachineWritingADecimalComma()
        {
            // Under a German locale 21.5 is written 21,5; the messages still carry plain digits.
            using (var controller = new Controller("de_DE.UTF-8"))
            {
                controller.Send("@!T-P0215101325");
                Assert.Equal("@_T-P0215101325", controller.Ask("@?T-P"));
                controller.Send("@!SCH01230000053000");
                Assert.Equal("@_SCH01230000053000", controller.Ask("@?SCH"));
            }
        }

        [Fact]
        public void AnglesAreSnappedToTheStepAndTheVerticalReference()
        {
            var sec = Math.PI / (180 * 3600);
            var ha = (123 * 3600 + 45 * 60 + 13) * sec;
            var va = (90 * 3600 + 3) * sec;
            try
            {
                DataManager.MinimumAngleSecond = Second.S5;
                // 13" and 3" go up to the next 5" step; 12.3456 m is sent in millimetres.
                DataManager.VertiOfs = VerticalOffset.T0;
                Assert.Equal("1234515" + "0900005" + "0012346", DataManager.AVD(ha, va, 12.3456));
                // H0 measures from the horizon: 90°00'03" from the zenith is -3", 359°59'57",
                // which goes down to 55".
                DataManager.VertiOfs = VerticalOffset.H0;
                Assert.Equal("1234515" + "3595955", DataManager.ANG(ha, va));
            }
            finally
            {
                DataManager.MinimumAngleSecond = Second.S1;
                DataManager.VertiOfs = VerticalOffset.T0;
            }
        }
    }
}
