using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using GARTEBEX.InstrumentControl;
using Tests.Drivers;
using Xunit;
using ObdeNixApp = global::ObdeNix.App;

namespace Tests.ObdeNix
{
    /// <summary>
    /// ObdeNix started in this process drives the S-Series stand-in, found by discovery as a
    /// Bluetooth device; the test plays the outside controller. ObdeNix's own start sets up the
    /// instrument management for its scrubbed application id, which the host entitles to no
    /// driver; the test then sets it up for an application the host's table entitles. The
    /// collection runs alone: ObdeNix's start disposes every controller of the management.
    /// </summary>
    [CollectionDefinition("ObdeNix instrument", DisableParallelization = true)]
    public class ObdeNixInstrumentCollection
    {
    }

    [Collection("ObdeNix instrument")]
    public class InstrumentCommandTests
    {
        private const string Address = "00:11:22:33:44:55";

        /// <summary>The prism stands at 0.5 rad, 1.55 rad (28°38'52", 88°48'30"), 25 m away.</summary>
        private const string PrismAngles = "0283852" + "0884830";

        /// <summary>Presses a key of the stand-in instrument (0 twist, 1 up, 2 down, 3 enter, 4 side).</summary>
        [DllImport("TorvaDor.CSWrapped.TotalStation.dll")]
        private static extern void CSWrapped_PressButton(int button, bool longPress);

        private sealed class Controller : IDisposable
        {
            private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
            private readonly ObdeNixApp _app = new ObdeNixApp();
            private readonly TcpClient _client;
            private readonly StreamReader _reader;
            private readonly StreamWriter _writer;

            public Controller(bool entitled = true)
            {
                _listener.Start();
                Environment.SetEnvironmentVariable("GZG3D_PORT", ((IPEndPoint)_listener.LocalEndpoint).Port.ToString());
                Environment.SetEnvironmentVariable("CSI_BLUETOOTH_DEVICE", Address + ",7");
                var accept = _listener.AcceptTcpClientAsync();
                Assert.True(_app.OnStartup());
                if (entitled)
                {
                    InstrumentManagement.Init(Host.Unrestricted, string.Empty);
                }

                _client = accept.Result;
                _client.ReceiveTimeout = 20000;
                _reader = new StreamReader(_client.GetStream());
                _writer = new StreamWriter(_client.GetStream()) { AutoFlush = true };
            }

            public void Send(string message) => _writer.Write(message + "\r\n");

            /// <summary>Skips the lines before the first that starts with the prefix.</summary>
            public string Await(string prefix)
            {
                string line;
                while (!(line = _reader.ReadLine()).StartsWith(prefix))
                {
                }

                return line;
            }

            /// <summary>Reads until a line with each prefix came, in any order.</summary>
            public string[] AwaitAll(params string[] prefixes)
            {
                var lines = new string[prefixes.Length];
                while (Array.IndexOf(lines, null) >= 0)
                {
                    var line = _reader.ReadLine();
                    var i = Array.FindIndex(prefixes, line.StartsWith);
                    if (i >= 0 && lines[i] == null)
                    {
                        lines[i] = line;
                    }
                }

                return lines;
            }

            public string Ask(string message, string prefix)
            {
                Send(message);
                return Await(prefix);
            }

            public void Connect() => Assert.Equal("@_CON10", Ask("@$CON1" + Address + "-01-01", "@_CON"));

            public void Dispose()
            {
                _app.OnExit();
                _client.Close();
                _listener.Stop();
                Environment.SetEnvironmentVariable("CSI_BLUETOOTH_DEVICE", null);
            }
        }

        [Fact]
        public void ConnectsOverBluetoothAndItsRadioBehindTheLicenceAndDisconnects()
        {
            // For ObdeNix's own application the instrument connects but offers no feature.
            using (var unentitled = new Controller(false))
            {
                unentitled.Connect();
                Assert.Equal("@_SYS100000000000", unentitled.Ask("@?SYS", "@_SYS"));
            }

            using (var controller = new Controller())
            {
                controller.Connect();
                Assert.Equal("@_SER" + "S5 5\" DR Plus Blueto" + "S5-0000366".PadRight(20) + "S-Series R2025.1".PadRight(20), controller.Ask("@?SER", "@_SER"));
                Assert.Equal("@_CON10", controller.Ask("@$CON0", "@_CON"));
                Assert.Equal("@_SYS000000000000", controller.Ask("@?SYS", "@_SYS"));
                // Maker and mode given: through the Bluetooth radio.
                Assert.Equal("@_CON10", controller.Ask("@$CON1" + Address + "001002", "@_CON"));
                Assert.Equal("@_SYS111100111110", controller.Ask("@?SYS", "@_SYS"));
                Assert.Equal("@_CON10", controller.Ask("@$CON0", "@_CON"));
            }
        }

        [Fact]
        public void ActionsTurnMeasureAndFlipTheInstrument()
        {
            using (var controller = new Controller())
            {
                controller.Connect();
                controller.Ask("@$ROL02" + PrismAngles, "@_STS004");
                Assert.Equal("@_ANG" + PrismAngles, controller.Ask("@?ANG", "@_ANG"));
                controller.Send("@$MSR202");
                Assert.Equal("@_AVD" + PrismAngles + "0025000", controller.Await("@_AVD"));

                // 10° to the right of the prism the ground is 10 m away.
                controller.Ask("@$ROL10" + "0100000" + "0000000", "@_STS004");
                Assert.Equal("@_ANG" + "0383852" + "0884830", controller.Ask("@?ANG", "@_ANG"));
                Assert.Equal("@_AVD" + "0383852" + "0884830" + "0010000", controller.Ask("@$MSR201", "@_AVD"));

                // A search over a window that misses the prism doesn't find it; one over a window
                // that holds it turns to the prism and locks on (target lock on: STS001).
                controller.Send("@!SCH" + "0050000" + "0050000");
                controller.Ask("@$SCH1", "@_ERR0020");
                Assert.Equal("@_ALC2", controller.Ask("@?ALC", "@_ALC"));
                controller.Send("@!SCH" + "0300000" + "0300000");
                controller.Ask("@$SCH1", "@_STS001");
                Assert.Equal("@_ALC1", controller.Ask("@?ALC", "@_ALC"));
                Assert.Equal("@_ANG" + PrismAngles, controller.Ask("@?ANG", "@_ANG"));
                // Turning away loses the lock (STS002).
                controller.Send("@$ROL10" + "0100000" + "0000000");
                controller.AwaitAll("@_STS004", "@_STS002");

                controller.Ask("@$REV", "@_STS005");
                Assert.Equal("@_ANG" + "2183852" + "2711130", controller.Ask("@?ANG", "@_ANG"));

                // The joystick turns the telescope up (on face 2 the zenith angle falls) until stopped.
                controller.Send("@$ROT111");
                System.Threading.Thread.Sleep(500);
                controller.Send("@$ROT000");
                Assert.InRange(int.Parse(controller.Ask("@?ANG", "@_ANG").Substring(12, 3)), 250, 270);
            }
        }

        [Fact]
        public void SettingsReachTheInstrumentAndReadBack()
        {
            using (var controller = new Controller())
            {
                controller.Connect();
                // The offset is kept for the instrument after it disconnects; 0 puts it back.
                controller.Send("@!HAN1234500");
                Assert.Equal("@_ANG" + "1234500" + "0900000", controller.Ask("@?ANG", "@_ANG"));
                controller.Send("@!HAN0000000");
                Assert.Equal("@_RTI050", controller.Ask("@?RTI", "@_RTI"));
                // The brightness is set in the background.
                controller.Send("@!RTI080");
                System.Threading.Thread.Sleep(500);
                Assert.Equal("@_RTI080", controller.Ask("@?RTI", "@_RTI"));
                // The compensator's wire value is inverted: 1 is off.
                controller.Ask("@!CPS1", "@_STS007");
                Assert.Equal("@_CPS1", controller.Ask("@?CPS", "@_CPS"));
                controller.Send("@!AST050");
                Assert.Equal("@_AST050", controller.Ask("@?AST", "@_AST"));
                controller.Ask("@!TGT1", "@_STS011");
                Assert.Equal("@_TGT1", controller.Ask("@?TGT", "@_TGT"));
                controller.Send("@!LPT1");
                Assert.Equal("@_LPT1", controller.Ask("@?LPT", "@_LPT"));
                // The track light and the laser pointer exclude each other.
                Assert.Equal("@_LGT0", controller.Ask("@?LGT", "@_LGT"));
                controller.Ask("@!LGT1", "@_STS013");
                Assert.Equal("@_LGT1", controller.Ask("@?LGT", "@_LGT"));
                Assert.Equal("@_LPT0", controller.Ask("@?LPT", "@_LPT"));
                controller.Ask("@!MSR1", "@_STS010");
                Assert.Equal("@_MSR1", controller.Ask("@?MSR", "@_MSR"));
                // A 360° prism.
                controller.Send("@!PIF10000");
                Assert.Equal("@_PIF10000", controller.Ask("@?PIF", "@_PIF"));
                // ObdeNix keeps the mode for the next instrument.
                controller.Ask("@!MSR0", "@_STS010");
            }
        }

        [Fact]
        public void QueriesAnswerFromTheInstrument()
        {
            using (var controller = new Controller())
            {
                controller.Connect();
                // The internal battery at 80 %, a level instrument, a standard atmosphere.
                Assert.Equal("@_BAT09", controller.Ask("@?BAT", "@_BAT"));
                Assert.Equal("@_TLT1", controller.Ask("@?TLT", "@_TLT"));
                Assert.Equal("@_PRS101325", controller.Ask("@?PRS", "@_PRS"));
                Assert.Equal("@_DIA1", controller.Ask("@?DIA", "@_DIA"));
            }
        }

        [Fact]
        public void StreamsAndStatusEventsComeUnprompted()
        {
            using (var controller = new Controller())
            {
                controller.Connect();
                controller.Send("@$SRM1");
                controller.Ask("@$ROL02" + PrismAngles, "@_STS004");
                Assert.Equal("@_SRM" + PrismAngles, controller.Await("@_SRM" + PrismAngles.Substring(0, 3)));
                controller.Send("@$SRM0");
                controller.Ask("@$TSM1", "@_STS031");
                Assert.Equal("@_TSM" + "00000000" + "00000000" + "00", controller.Await("@_TSM"));
                controller.Ask("@$TSM0", "@_STS032");
                // Tracking (the measurement mode 1) locks onto the prism in view: STS020, then its
                // results come as events.
                controller.Ask("@!MSR1", "@_STS010");
                // The measurement ends after its second result (STS021); the events come in any
                // order. Closing while a result is still due would make 021 create a unit its close
                // waits for.
                controller.Send("@$MSR202");
                Assert.Equal(new[] { "@_STS020", "@_AVD" + PrismAngles + "0025000", "@_STS021" }, controller.AwaitAll("@_STS020", "@_AVD", "@_STS021"));
                controller.Ask("@!MSR0", "@_STS010");
            }
        }

        [Fact]
        public void DisplayAndKeysSetReadBackAndReport()
        {
            using (var controller = new Controller())
            {
                controller.Connect();
                Assert.Equal("@_BLT1", controller.Ask("@?BLT", "@_BLT"));
                controller.Ask("@!BLT0", "@_STS025");
                Assert.Equal("@_BLT0", controller.Ask("@?BLT", "@_BLT"));
                // Holding ObdeNix's projection key toggles the display.
                CSWrapped_PressButton(1, true);
                controller.Await("@_STS025");
                Assert.Equal("@_BLT1", controller.Ask("@?BLT", "@_BLT"));
                CSWrapped_PressButton(3, false);
                controller.Await("@_BTN00");
                // The side key records unless set to focus; the measurement key records.
                controller.Send("@!SBF1");
                Assert.Equal("@_SBF1", controller.Ask("@?SBF", "@_SBF"));
                controller.Send("@!SBF0");
                Assert.Equal("@_SBF0", controller.Ask("@?SBF", "@_SBF"));
                controller.Ask("@$MSR201", "@_AVD");
                CSWrapped_PressButton(4, false);
                Assert.Equal("@_REC" + "0000000" + "0900000" + "0010000", controller.Await("@_REC"));
                CSWrapped_PressButton(2, false);
                controller.Await("@_REC");
            }
        }
    }
}
