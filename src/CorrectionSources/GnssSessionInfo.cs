/*
 * Reads and deletes logging sessions on a GNSS sensor through the SSI session-info proxy.
 * ReadSessionList turns the proxy's nested result, one entry list per session, into a
 * SessionListContainer of LogInfoContainer objects by converting each recognised log-info type to
 * its public counterpart. Session names are wrapped in LogInfoSessionName, which keeps its proxy
 * object so DeleteSession can pass the native name back to the proxy. Both operations lock the
 * same object, so a delete never runs during a list read.
 */
using System;
using System.Collections.Generic;

using TorvaDor.DriverProxy.Gnss.Wrapper;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Gnss.DataLog;
using TorvaDor.DriverCommon.Interfaces.Gnss.Antenna;
using TorvaDor.DriverCommon.Interfaces.Gnss.SessionInfo;

using TorvaDor.DriverProxy.Gnss.Bridge;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.Interfaces.Gnss.SessionInfo;
using TorvaDor.Interfaces.Gnss.DataLog;
using TorvaDor.Interfaces.Gnss.Antenna;

namespace CorrectionSources
{
    #region LogSessionName subclasses

    /// <summary>
    /// The name is fixed at construction from the proxy, and UpdateFromProxy does nothing, so the
    /// name is never refreshed.
    /// </summary>
    internal class LogInfoSessionName : LogSessionName, IProxyObjectHolder<ILogInfoProxy>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LogInfoSessionName"/> class.
        /// </summary>
        public LogInfoSessionName(ILogInfoProxy proxyObject)
            : base(ILogInfoProxy.getLogSessionName(proxyObject).getName())
        {
            // Kept so DeleteSession can recover the proxy's own session-name object instead of
            // rebuilding it from the string.
            this.ProxyObject = proxyObject;
        }

        /// <inheritdoc />
        public ILogInfoProxy ProxyObject { get; private set; }

        /// <inheritdoc />
        public void UpdateFromProxy()
        {
        }
    }

    #endregion

    internal class GnssSessionInfo : SsiSessionInfoBase
    {
        private readonly ProxyGnssSensor mSensor;
        private readonly ISsiSessionInfoProxy mSessionInfoProxy;
        /// <summary>
        /// Lock object shared by DeleteSession and ReadSessionList to serialise all calls on
        /// mSessionInfoProxy.
        /// </summary>
        private readonly object mSessionInformation = new object();

        /// <summary>
        /// Initializes a new instance of the <see cref="GnssSessionInfo"/> class.
        /// </summary>
        public GnssSessionInfo(ProxyGnssSensor proxySensor, ISsiInterfaceProxy interfaceProxy)
        {
            this.mSensor = proxySensor;
            this.mSessionInfoProxy = ISsiSessionInfoProxy.getSsiSessionInfo(interfaceProxy);
        }

        /// <inheritdoc />
        public override void DeleteSession(ILogSessionName sessionName)
        {
            lock (this.mSessionInformation)
            {
                // Only names produced by ReadSessionList can be deleted; any other ILogSessionName
                // implementation, or null, makes the cast yield null and the call throw
                // ArgumentException.
                LogInfoSessionName sessionName2 = sessionName as LogInfoSessionName;

                if (sessionName2 == null)
                {
                    throw new ArgumentException("Unknown sessionName subclass", "sessionName");
                }

                // Passes the stored proxy's session-name object, so the sensor receives the name
                // exactly as it reported it.
                this.mSessionInfoProxy.deleteSession(ILogInfoProxy.getLogSessionName(sessionName2.ProxyObject));
            }
        }

        /// <inheritdoc />
        public override SessionListContainer ReadSessionList()
        {
            lock (this.mSessionInformation)
            {
                // Actually module seems to return a list of lists, one list per log session.
                List<ILogInfoContainer> sessionInfoContainerList = new List<ILogInfoContainer>();

                // One container is added per session even if none of its entries are recognised,
                // in which case its list is empty.
                foreach (LogInfoContainerProxy sessionInfo in mSessionInfoProxy.readSessionList().getSessionInfo())
                {
                    List<ILogInfo> sessionInfoList = new List<ILogInfo>();

                    foreach (ILogInfoProxy logInfo in sessionInfo.getLogInfoList())
                    {
                        switch (logInfo.getLoggingInfoType())
                        {
                            case LoggingInfoTypeProxy.LogInfo_LoggingTime:
                                sessionInfoList.Add(new LogTime(ILogInfoProxy.getLogTime(logInfo).getTime()));
                                break;

                            case LoggingInfoTypeProxy.LogInfo_LogStartTime:
                                // The proxy gives seconds since midnight 1970-01-01; for example
                                // 86400 becomes 1970-01-02 00:00. The resulting DateTime has
                                // Unspecified kind.
                                sessionInfoList.Add(new LogStartTime(new DateTime(1970, 1, 1, 0, 0, 0).AddSeconds(ILogInfoProxy.getLogStartTime(logInfo).getStartTime())));
                                break;

                            case LoggingInfoTypeProxy.LogInfo_SessionName:
                                // A clone is stored rather than the loop variable, so the name
                                // holds its own proxy object for later DeleteSession calls.
                                sessionInfoList.Add(new LogInfoSessionName(logInfo.clone()));
                                break;

                            case LoggingInfoTypeProxy.LogInfo_PointName:
                            // These two types are recognised but produce no entry.
                            case LoggingInfoTypeProxy.LogInfo_StaticEpochs:
                                break;

                            case LoggingInfoTypeProxy.LogInfo_AntennaHeight:
                                // HeightConfiguration has the assumed height and the method. The true antenna height is with the model below.
                                AntennaHeightConfigurationProxy heightConfiguration = ILogInfoProxy.getLogAntennaHeight(logInfo).getHeightConfiguration();
                                // The proxy's measurement method is converted to the public enum
                                // by reverse lookup in the shared mapping table.
                                sessionInfoList.Add(new LogAntennaHeight(new AntennaHeightConfiguration(heightConfiguration.getAntennaHeight(), MappingTable<MeasurementMethodMap, MeasurementMethod, MeasurementMethodProxy>.Map.MapValueToKey(heightConfiguration.getMeasurementMethod()))));
                                break;

                            case LoggingInfoTypeProxy.LogInfo_ElevationMask:
                                sessionInfoList.Add(new LogElevationMask(ILogInfoProxy.getLogElevationMask(logInfo).getElevationMask()));
                                break;

                            case LoggingInfoTypeProxy.LogInfo_Antenna:
                                IAntennaProxy logAntenna = ILogInfoProxy.getLogAntenna(logInfo).getAntenna();
                                // Stays null for antenna types other than External or Internal,
                                // and a LogAntenna holding null is still added below.
                                IAntenna antenna = null;

                                AntennaHeightConfigurationProxy heightConfiguration2 = logAntenna.getAntennaHeightConfiguration();
                                List<MeasurementMethod> measurementMethods = new List<MeasurementMethod>();

                                // Supported methods are converted one by one, keeping the proxy's
                                // order.
                                foreach (MeasurementMethodProxy mmp in logAntenna.listSupportedMeasurementMethods())
                                {
                                    measurementMethods.Add(MappingTable<MeasurementMethodMap, MeasurementMethod, MeasurementMethodProxy>.Map.MapValueToKey(mmp));
                                }

                                AntennaTypeProxy antennaType = logAntenna.getType();
                                switch (antennaType)
                                {
                                    case AntennaTypeProxy.External:
                                        antenna = new AntennaExternal(
                                            logAntenna.getID(),
                                            logAntenna.getSerialNumber(),
                                            new AntennaHeightConfiguration(
                                                heightConfiguration2.getAntennaHeight(),
                                                MappingTable<MeasurementMethodMap, MeasurementMethod, MeasurementMethodProxy>.Map.MapValueToKey(heightConfiguration2.getMeasurementMethod())),
                                            measurementMethods,
                                            logAntenna.getTrueAntennaHeight());
                                        break;

                                    case AntennaTypeProxy.Internal:
                                        antenna = new AntennaInternal(
                                            logAntenna.getID(),
                                            logAntenna.getSerialNumber(),
                                            new AntennaHeightConfiguration(
                                                heightConfiguration2.getAntennaHeight(),
                                                MappingTable<MeasurementMethodMap, MeasurementMethod, MeasurementMethodProxy>.Map.MapValueToKey(heightConfiguration2.getMeasurementMethod())),
                                            measurementMethods,
                                            logAntenna.getTrueAntennaHeight());
                                        break;

                                    default:
                                        break;
                                }

                                sessionInfoList.Add(new LogAntenna(antenna));
                                break;

                            case LoggingInfoTypeProxy.LogInfo_EpochInterval:
                                sessionInfoList.Add(new LogInterval(ILogInfoProxy.getLogInterval(logInfo).getInterval()));
                                break;

                            // Unrecognised log-info types are dropped without error.
                            default:
                                break;
                        }
                    }

                    // Each session's converted entries become one container, in the order the
                    // proxy returned the sessions.
                    sessionInfoContainerList.Add(new LogInfoContainer(sessionInfoList));
                }

                return new SessionListContainer(sessionInfoContainerList);
            }
        }
    }
}
