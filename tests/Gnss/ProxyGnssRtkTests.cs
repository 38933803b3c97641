using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Tests.Drivers;
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Gnss.Rtk;
using TorvaDor.Interfaces.Gnss.Positioning;
using TorvaDor.Interfaces.Gnss.RadioConfigurationGnss;
using TorvaDor.Interfaces.Gnss.Rtk;
using TorvaDor.Interfaces.Gnss.RtkInitialization;
using Xunit;

namespace Tests.Gnss
{
    /// <summary>RTK surveys of the mock GNSS receiver over the GNSS proxy, with each kind of correction source.</summary>
    public class ProxyGnssRtkTests
    {
        private static SolutionType NextSolution(BlockingCollection<IObservation[]> positions)
        {
            return ProxyGnssTests.Next(positions).OfType<ISolutionTypeObservation>().Single().SolutionType;
        }

        [Fact]
        public void AnNtripSurveyFixesTheSolutionUntilItsSourceIsDisconnected()
        {
            using (var sensor = Host.ConnectMockGnssProxy())
            {
                var rtk = sensor.GetInterface<ISsiRtkSurvey>();
                var internet = (ILinkParameterInternalInternetSettings)rtk.CreateLinkParameter(LinkParameterType.InternalInternet);
                internet.APN = "internet.example";
                Assert.Equal("internet.example", ((ILinkParameterInternalInternetSettings)rtk.CreateLinkParameter(LinkParameterType.InternalInternet)).APN);
                var ntrip = (ICorrectionDataSourceNTRIPSettings)rtk.CreateCorrectionDataSource(CorrectionDataSourceType.NTRIP);
                Assert.Equal(2101, ntrip.ServerPort);
                ntrip.ServerAddress = "localhost";
                Assert.True(Assert.Throws<NTRIPSetupException>(() => rtk.StartSurvey(new SurveySettings { CorrectionDataSource = ntrip })).IsAuthorizationFaulty);
                ntrip.User = "surveyor";
                ntrip.MountPointRequested += (s, e) => e.MountPoint = e.LoadSourceTable().Single(entry => entry[2] == "CMRx")[0];

                var positions = new BlockingCollection<IObservation[]>();
                var positioning = sensor.GetInterface<ISsiPositioning>();
                positioning.NewPositioningObservations += (s, e) => positions.Add(e.GetObservations().GetObservations().ToArray());
                positioning.StartPositioning(new PositioningSettings());
                Assert.Equal(SolutionType.Autonomous, NextSolution(positions));
                rtk.StartSurvey(new SurveySettings { CorrectionDataSource = ntrip });
                while (NextSolution(positions) != SolutionType.RTKFloat) { }
                Assert.Equal(SolutionType.RTKFixed, NextSolution(positions));
                sensor.GetInterface<ISsiRtkInitialization>().Reset();
                while (NextSolution(positions) != SolutionType.RTKFloat) { }

                rtk.DisconnectCorrectionSource(LinkParameterType.InternalInternet);
                while (NextSolution(positions) != SolutionType.Autonomous) { }
                rtk.EndSurvey();
                positioning.StopPositioning();
            }
        }
    
        [Fact]
        public void EachSourceConnectsOverItsLinkOnceItsSettingsAreComplete()
        {
            using (var sensor = Host.ConnectMockGnssProxy())
            {
                var rtk = sensor.GetInterface<ISsiRtkSurvey>();
                Assert.Equal(CorrectionDataSourceType.GSMExternal, rtk.ListSupportedCorrectionDataSourceTypes(LinkParameterType.BluetoothModem).Single());
                var gsm = (ICorrectionDataSourceGSMInternalSettings)rtk.CreateCorrectionDataSource(CorrectionDataSourceType.GSMInternal);
                Assert.Throws<System.InvalidOperationException>(() => rtk.StartSurvey(new SurveySettings { CorrectionDataSource = gsm }));
                gsm.DialInNumber = "+4930123456";
                rtk.StartSurvey(new SurveySettings { CorrectionDataSource = gsm });
                Assert.Throws<System.InvalidOperationException>(() => rtk.StartSurvey(new SurveySettings { CorrectionDataSource = gsm }));
                rtk.EndSurvey();

                var external = (ICorrectionDataSourceGSMExternalSettings)rtk.CreateCorrectionDataSource(CorrectionDataSourceType.GSMExternal);
                external.DialInNumber = "+4930123456";
                Assert.Throws<System.InvalidOperationException>(() => rtk.StartSurvey(new SurveySettings { CorrectionDataSource = external }));
                ((ILinkParameterBluetoothModemSettings)rtk.CreateLinkParameter(LinkParameterType.BluetoothModem)).BluetoothAddress = "00:11:22:33:44:55";
                rtk.StartSurvey(new SurveySettings { CorrectionDataSource = external });
                rtk.EndSurvey();

                var hub = (ICorrectionDataSourceBrimetoHubSettings)rtk.CreateCorrectionDataSource(CorrectionDataSourceType.BrimetoHub);
                ((ILinkParameterInternalInternetSettings)rtk.CreateLinkParameter(LinkParameterType.InternalInternet)).APN = "internet.example";
                hub.UseLocalSettings = true;
                Assert.True(Assert.Throws<NTRIPSetupException>(() => rtk.StartSurvey(new SurveySettings { CorrectionDataSource = hub })).HasSetupFailed);
                hub.UseLocalSettings = false;
                rtk.StartSurvey(new SurveySettings { CorrectionDataSource = hub });
                rtk.EndSurvey();

                var radio = (ILinkParameterInternalRadioSettings)rtk.CreateLinkParameter(LinkParameterType.InternalRadio);
                radio.ChannelId = radio.ScanForChannels().Single(channel => channel.InUse).Id;
                Assert.Equal(3, ((ILinkParameterInternalRadioSettings)rtk.CreateLinkParameter(LinkParameterType.InternalRadio)).ChannelId);

                // External corrections flow once the first data is handed in.
                var positions = new BlockingCollection<IObservation[]>();
                var positioning = sensor.GetInterface<ISsiPositioning>();
                positioning.NewPositioningObservations += (s, e) => positions.Add(e.GetObservations().GetObservations().ToArray());
                positioning.StartPositioning(new PositioningSettings());
                rtk.StartSurvey(new SurveySettings { CorrectionDataSource = rtk.CreateCorrectionDataSource(CorrectionDataSourceType.ExternalRTK) });
                Assert.Equal(SolutionType.Autonomous, NextSolution(positions));
                ((ILinkParameterExternalCorrectionDataSettings)rtk.CreateLinkParameter(LinkParameterType.ExternalCorrectionData)).InputCorrectionData(new byte[] { 0xD3, 0, 0 });
                while (NextSolution(positions) != SolutionType.RTKFixed) { }
                positioning.StopPositioning();
            }
        }

        [Fact]
        public void SourcesReportTheirConnectionAsItGoes()
        {
            using (var sensor = Host.ConnectMockGnssProxy())
            {
                var rtk = sensor.GetInterface<ISsiRtkSurvey>();
                ((ILinkParameterInternalInternetSettings)rtk.CreateLinkParameter(LinkParameterType.InternalInternet)).APN = "internet.example";
                var ntrip = (ICorrectionDataSourceNTRIPSettings)rtk.CreateCorrectionDataSource(CorrectionDataSourceType.NTRIP);
                ntrip.ServerAddress = "localhost";
                ntrip.User = "surveyor";
                ntrip.MountPoint = "RTCM3";
                var steps = new BlockingCollection<GPRSNtripStartStatus>();
                ntrip.ConnectionStatusChanged += (s, e) => steps.Add(e.Status);
                rtk.StartSurvey(new SurveySettings { CorrectionDataSource = ntrip });
                Assert.Equal(GPRSNtripStartStatus.Prepare, ProxyGnssTests.Next(steps));
                while (ProxyGnssTests.Next(steps) != GPRSNtripStartStatus.NTRIPRunning) { }
                rtk.EndSurvey();

                var gsm = (ICorrectionDataSourceGSMInternalSettings)rtk.CreateCorrectionDataSource(CorrectionDataSourceType.GSMInternal);
                gsm.DialInNumber = "+4930123456";
                var dial = new BlockingCollection<GSMModemDialStatus>();
                gsm.DialInStatusChanged += (s, e) => dial.Add(e.Status);
                rtk.StartSurvey(new SurveySettings { CorrectionDataSource = gsm });
                while (ProxyGnssTests.Next(dial) != GSMModemDialStatus.Connected) { }
                rtk.EndSurvey();
                Assert.Equal(GSMModemDialStatus.HangingUp, ProxyGnssTests.Next(dial));
            }
        }

        [Fact]
        public void TheSurveyMonitorAnswersTheCastersDigestChallengeWithTheWholeNonce()
        {
            var caster = new Caster();
            using (var sensor = Host.Driver(Host.Manager(Host.Unrestricted), "BrimetoMockGnss").CreateSensor())
            using (var monitor = new SurveyMonitor((SensorBase)sensor, (host, port) => caster))
            {
                monitor.CheckEnvironment("surveyor", "secret");
            }
            Assert.Contains("nonce=\"" + Caster.Nonce + "\"", caster.Requests.Last());
        }

        [Fact]
        public void TheRadioAndItsExternalLinkAreSetAndReadBack()
        {
            using (var sensor = Host.ConnectMockGnssProxy())
            {
                var rtk = sensor.GetInterface<ISsiRtkSurvey>();
                var external = (ILinkParameterExternalRadioSettings)rtk.CreateLinkParameter(LinkParameterType.ExternalRadio);
                external.Port = 1;
                external.BaudRate = 9600;
                external.DataBits = 8;
                external.StopBits = 1;
                Assert.Throws<System.InvalidOperationException>(() => external.ScanForChannels());
                external.BaudRate = 38400;
                Assert.Equal(3, external.ScanForChannels().Single(channel => channel.InUse).Id);
                Assert.Equal(38400, ((ILinkParameterExternalRadioSettings)rtk.CreateLinkParameter(LinkParameterType.ExternalRadio)).BaudRate);

                var radio = sensor.GetInterface<ISsiRadioConfigurationGnss>();
                Assert.Contains(RadioProtocolType.TrimMark3, radio.ListSupportedRadioModes());
                var satel = (IRadioConfigurationSatel)radio.CreateRadioConfiguration(RadioProtocolType.Satel);
                satel.Speed = 19200;
                satel.ScramblerOn = true;
                radio.SetRadioConfiguration(satel);
                var used = (IRadioConfigurationSatel)radio.GetRadioConfiguration();
                Assert.Equal(19200, used.Speed);
                Assert.True(used.ScramblerOn);
                used.OutputPower = 3;
                Assert.Throws<System.ArgumentException>(() => radio.SetRadioConfiguration(used));
                Assert.Throws<System.ArgumentException>(() => radio.CreateRadioConfiguration(RadioProtocolType.TrimMark2));
            }
        }

        /// <summary>A caster that challenges the first request for digest authentication with a 32-digit nonce.</summary>
        private sealed class Caster : ITCPCommunicator
        {
            internal const string Nonce = "0123456789abcdef0123456789abcdef";

            internal readonly List<string> Requests = new List<string>();

            public event EventHandler<ConnectionStateChangedEventArgs> ConnectionStateChanged { add { } remove { } }

            public EventHandler<MessageReceivedArgs> MessageReceived { get; set; }

            public bool Connect() => true;

            public bool CancelConnect() => true;

            public bool Disconnect() => true;

            public void PushMessage(byte[] message)
            {
                Requests.Add(Encoding.ASCII.GetString(message));
                var answer = Encoding.ASCII.GetBytes(Requests.Count == 1
                    ? "HTTP/1.1 401 Unauthorized\r\nWWW-Authenticate: Digest realm=\"AutoConnect\", qop=\"auth\", nonce=\"" + Nonce + "\"\r\n\r\n"
                    : "HTTP/1.1 200 OK\r\n\r\n");
                MessageReceived(this, new MessageReceivedArgs(answer, answer.Length));
            }
        }
    }
}
