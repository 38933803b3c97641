using System.IO;
using System.Linq;
using Tests.Drivers;
using TorvaDor.Interfaces.Gnss.DataLog;
using TorvaDor.Interfaces.Gnss.ReceiverFiles;
using TorvaDor.Interfaces.Gnss.SessionInfo;
using Xunit;

namespace Tests.Gnss
{
    /// <summary>Data logging of the mock GNSS receiver over the GNSS proxy: the sessions and the receiver's files.</summary>
    public class ProxyGnssLoggingTests
    {
        [Fact]
        public void ALoggedSessionLeavesItsFileAndItsInformationOnTheReceiver()
        {
            using (var sensor = Host.ConnectMockGnssProxy())
            {
                var logger = sensor.GetInterface<ISsiDataLogSurvey>();
                var file = logger.CreateLogParameter(LogParameterType.LogFile);
                file.FileName = "Mark1.T04";
                var interval = logger.CreateLogParameter(LogParameterType.LogInterval);
                interval.Interval = 5;
                Assert.NotNull(logger.StartSurvey(new LogSettings(SurveyLogSessionType.StaticSingle, file, interval)));
                Assert.True(logger.IsLoggingActive);
                Assert.Equal(5, logger.LogInterval);
                Assert.Throws<System.InvalidOperationException>(() => logger.StartSurvey(new LogSettings(SurveyLogSessionType.StaticSingle)));
                logger.EndSurvey();
                Assert.False(logger.IsLoggingActive);

                var session = sensor.GetInterface<ISsiSessionInfo>().ReadSessionList().Sessions.Single();
                Assert.Equal("Session001", session.GetLogInfo(LoggingInfoType.SessionName).Name);
                Assert.Equal(5, session.GetLogInfo(LoggingInfoType.EpochInterval).Interval);

                var files = sensor.GetInterface<ISsiReceiverFiles>();
                var logged = files.ReadFileList().ReceiverFileInfos.Single();
                Assert.Equal("Mark1.T04", logged.FileName);
                var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
                files.ImportFile(logged, folder);
                Assert.Equal(logged.Size / 64, (uint)File.ReadAllLines(Path.Combine(folder, "Mark1.T04")).Length);
                Directory.Delete(folder, true);
                files.DeleteFile(logged);
                Assert.Empty(files.ReadFileList().ReceiverFileInfos);
                sensor.GetInterface<ISsiSessionInfo>().DeleteSession(session.GetLogInfo(LoggingInfoType.SessionName));
                Assert.Empty(sensor.GetInterface<ISsiSessionInfo>().ReadSessionList().Sessions);
            }
        }
    }
}
