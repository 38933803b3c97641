using System.Collections.Concurrent;
using System.Linq;
using Tests.Drivers;
using TorvaDor;
using TorvaDor.Interfaces.Gnss.Positioning;
using TorvaDor.Interfaces.Gnss.Rtk;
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

                rtk.DisconnectCorrectionSource(LinkParameterType.InternalInternet);
                while (NextSolution(positions) != SolutionType.Autonomous) { }
                rtk.EndSurvey();
                positioning.StopPositioning();
            }
        }
    }
}
