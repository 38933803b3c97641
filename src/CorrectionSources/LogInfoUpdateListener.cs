/*
 * Turns log-status callbacks from the GNSS driver proxy into LogInfoUpdateEventArgs and hands them
 * to an event queue rather than raising an event directly. When the proxy calls onLogInfoUpdate,
 * the proxy's container is walked entry by entry. Each entry is rebuilt as the matching
 * interface-side log info object, and the finished container is enqueued. Enum values from the
 * proxy are translated back to interface enums through small MappingTable subclasses nested at the
 * end of the class. EventInvokeQueue has to be assigned before callbacks arrive, or the updates
 * are dropped.
 */
using System;
using System.Collections.Generic;
using TorvaDor.DriverProxy.Gnss.Wrapper;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.Interfaces.Gnss.DataLog;
using TorvaDor.DriverCommon.Interfaces.Gnss.DataLog;
using TorvaDor.Interfaces.Gnss.Antenna;

namespace CorrectionSources
{
  /// <summary>
  /// Implements both the proxy listener callback and IListenerBridge, so one object receives the
  /// driver callbacks and also exposes the queue and handler properties that the bridge interface
  /// requires.
  /// </summary>
  internal class LogInfoUpdateListener : ILogInfoListenerProxy, IListenerBridge<LogInfoUpdateEventArgs>
  {
      

      /// <summary>
      /// Destination for converted updates. While it is null, onLogInfoUpdate discards every
      /// callback without converting it.
      /// </summary>
      public IEventInvokeQueue<LogInfoUpdateEventArgs> EventInvokeQueue
      {
          get;
          set;
      }
      
      public EventHandler<LogInfoUpdateEventArgs> EventHandler
      {
          get;
          set;
      }

      /// <summary>
      /// The whole conversion runs synchronously inside this callback, on the caller's thread, and
      /// only the finished event args are placed on the queue.
      /// </summary>
      public override void onLogInfoUpdate(LogInfoUpdateProxy logInfoUpdate)
      {
          // Checked before the container is read, so no conversion work is done when there is
          // nowhere to deliver the result.
          if (EventInvokeQueue == null)
          {
            return;
          }

          EventInvokeQueue.Enqueue(new LogInfoUpdateEventArgs(ReadLogInfoList(logInfoUpdate.getLogInfoContainer())));
          
      }

      /// <summary>
      /// Produces a LogInfoContainer with exactly one element per proxy entry, in the proxy's
      /// order. Each loop pass adds one item, so the result's count matches the proxy list's count.
      /// </summary>
      private static ILogInfoContainer ReadLogInfoList(LogInfoContainerProxy logInfoContainerProxy)
      {
          var logInfoList = new List<ILogInfo>();

          foreach (var logInfoProxy in logInfoContainerProxy.getLogInfoList())
          {
              ILogInfo logInfo;
              switch (logInfoProxy.getLoggingInfoType())
              {
                  case LoggingInfoTypeProxy.LogInfo_AvailableMemory:
                      logInfo = new AvailableMemory(logInfoProxy.getAvailableMemory().getBytes());
                      break;

                  case LoggingInfoTypeProxy.LogInfo_LogFileInfo:
                      // The receiver file info is wrapped in a ReceiverFileInfoAdapter built
                      // around the proxy's own receiver file info object.
                      logInfo = new LogFileInfo(new ReceiverFileInfoAdapter(logInfoProxy.getLogFileInfo().getReceiverFileInfo()));
                      break;

                  case LoggingInfoTypeProxy.LogInfo_LoggingTime:
                      logInfo = new LogTime(logInfoProxy.getLogTime().getTime());
                      break;

                  case LoggingInfoTypeProxy.LogInfo_LogStartTime:
                      // The proxy value is treated as seconds counted from 1970-01-01 00:00:00;
                      // for example, 86400 becomes 1970-01-02 00:00:00. This base DateTime has
                      // DateTimeKind.Unspecified, so the result carries no UTC or local marker.
                      var dtStart = new System.DateTime(1970, 1, 1, 0, 0, 0);
                      logInfo = new LogStartTime(dtStart.AddSeconds(logInfoProxy.getLogStartTime().getStartTime()));
                      break;

                  case LoggingInfoTypeProxy.LogInfo_LoggingTimeFastStatic:
                      var logTimeFastStatic = logInfoProxy.getLogTimeFastStatic();
                      // The times for 4, 5 and 6 satellites are passed positionally, so their
                      // order has to match LogTimeFastStatic's constructor.
                      logInfo = new LogTimeFastStatic(logTimeFastStatic.getTime4SV(),
                                                      logTimeFastStatic.getTime5SV(),
                                                      logTimeFastStatic.getTime6SV());
                      break;

                  case LoggingInfoTypeProxy.LogInfo_LogState:
                      // MapValueToKey looks up the interface enum that Fill paired with this proxy
                      // value. Fill adds pairs with the interface value first and the proxy value
                      // second, which is why the reverse lookup is used here.
                      logInfo = new LogState(LogActivityStateMap.Map.MapValueToKey(logInfoProxy.getLogState().getLogActivityState()));
                      break;

                  case LoggingInfoTypeProxy.LogInfo_LogTimeToGo:
                      logInfo = new LogTimeToGo(logInfoProxy.getLogTimeToGo().getTime());
                      break;

                  case LoggingInfoTypeProxy.LogInfo_SessionState:
                      logInfo = new LogSessionState(SessionStateMap.Map.MapValueToKey(logInfoProxy.getLogSessionState().getSessionState()));
                      break;

                  case LoggingInfoTypeProxy.LogInfo_SurveyMode:
                      logInfo = new LogSurveyMode(SurveyModeMap.Map.MapValueToKey(logInfoProxy.getLogSurveyMode().getSurveyMode()));
                      break;

                  case LoggingInfoTypeProxy.LogInfo_SurveyMotionState:                      
		      // The motion state is translated with the map that SurveyLogger provides, not with
		      // one nested in this class.
		      logInfo = new LogSurveyMotionState(SurveyLogger.SurveyMotionStateMap.Map.MapValueToKey(logInfoProxy.getLogSurveyMotionState().getSurveyMotionState()));
                      break;

                  case LoggingInfoTypeProxy.LogInfo_SurveyType:
                      logInfo = new LogSurveyType(SurveyTypeMap.Map.MapValueToKey(logInfoProxy.getLogSurveyType().getSurveyType()));
                      break;

                  case LoggingInfoTypeProxy.LogInfo_AntennaHeight:
                      var heightConfigurationProxy = logInfoProxy.getLogAntennaHeight().getHeightConfiguration();
                      // The height and the mapped measurement method are combined into one
                      // interface AntennaHeightConfiguration.
                      logInfo = new LogAntennaHeight(new AntennaHeightConfiguration(heightConfigurationProxy.getAntennaHeight(), MeasurementMethodMap.Map.MapValueToKey(heightConfigurationProxy.getMeasurementMethod())));
                      break;

                  case LoggingInfoTypeProxy.LogInfo_PointName:
                      logInfo = new LogPointName(logInfoProxy.getLogPointName().getName());
                      break;

                  case LoggingInfoTypeProxy.LogInfo_SessionName:
                      logInfo = new LogSessionName(logInfoProxy.getLogSessionName().getName());
                      break;

                  case LoggingInfoTypeProxy.LogInfo_Antenna:
                      var antennaProxy = logInfoProxy.getLogAntenna().getAntenna();
                      // The variable starts as null and is assigned only for the Internal or
                      // External proxy types. Any other antenna type produces a LogAntenna that
                      // wraps null.
                      TorvaDor.Interfaces.Gnss.Antenna.IAntenna antenna = null;
                      var antennaHeightConfiguration = antennaProxy.getAntennaHeightConfiguration();
                      // The antenna's own height configuration is converted the same way as in the
                      // AntennaHeight case.
                      var antHeightConfiguration = new TorvaDor.Interfaces.Gnss.Antenna.AntennaHeightConfiguration(antennaHeightConfiguration.getAntennaHeight(), MeasurementMethodMap.Map.MapValueToKey(antennaHeightConfiguration.getMeasurementMethod()));
                      var measurementMethodsProxy = antennaProxy.listSupportedMeasurementMethods();
                      var measurementMethodList = new List<TorvaDor.Interfaces.Gnss.Antenna.MeasurementMethod>();
                      // Supported measurement methods are mapped one at a time, keeping the
                      // proxy's order.
                      foreach (var mm in measurementMethodsProxy)
                      {
                          measurementMethodList.Add(MeasurementMethodMap.Map.MapValueToKey(mm));
                      }
                      var antennaType = antennaProxy.getType();
                      // Both antenna classes take identical arguments, so the proxy's antenna type
                      // decides only which concrete class is built.
                      if (antennaType == AntennaTypeProxy.Internal)
                      {
                        antenna = new TorvaDor.DriverCommon.Interfaces.Gnss.Antenna.AntennaInternal(antennaProxy.getID(), antennaProxy.getSerialNumber(), antHeightConfiguration, measurementMethodList, antennaProxy.getTrueAntennaHeight());
                      }
                      else if (antennaType == AntennaTypeProxy.External)
                      {
                        antenna = new TorvaDor.DriverCommon.Interfaces.Gnss.Antenna.AntennaExternal(antennaProxy.getID(), antennaProxy.getSerialNumber(), antHeightConfiguration, measurementMethodList, antennaProxy.getTrueAntennaHeight());
                      }
                      logInfo = new LogAntenna(antenna);
                      break;

                  case LoggingInfoTypeProxy.LogInfo_EpochInterval:
                      logInfo = new LogInterval(logInfoProxy.getLogInterval().getInterval());
                      break;

                  case LoggingInfoTypeProxy.LogInfo_StaticEpochs:
                      logInfo = new LogStaticEpochs(logInfoProxy.getLogStaticEpochs().getEpochs());
                      break;

                  case LoggingInfoTypeProxy.LogInfo_ElevationMask:
                      logInfo = new LogElevationMask(logInfoProxy.getLogElevationMask().getElevationMask());
                      break;

                  case LoggingInfoTypeProxy.LogInfo_PostProcessingAssessment:
                      var assessment = logInfoProxy.getLogPostProcessingAssessment();
                      // Arguments are passed positionally, so this order has to match
                      // LogPostProcessingAssessment's constructor.
                      logInfo = new LogPostProcessingAssessment(assessment.getCurrentHorizontal(),
                                                                assessment.getCurrentVertical(),
                                                                assessment.getNumberOfUsedSatellites(),
                                                                assessment.getCurrentLoggingDuration(),
                                                                assessment.getCode(),
                                                                assessment.getCarrier());
                      break;
                  case LoggingInfoTypeProxy.LogInfo_AchievedBaselineLength:
                      logInfo = new LogAchievedBaselineLength(logInfoProxy.getLogAchievedBaselineLength().getAchievedBaselineLength());
                      break;
                  default:
                      // An unrecognised entry type still takes a slot in the list, holding null,
                      // so anything reading the container must tolerate null items.
                      logInfo = null;
                      break;
              }

              logInfoList.Add(logInfo);
          }

          return new LogInfoContainer(logInfoList);
      }

      #region Helper classes 

      /// <summary>
      /// Pairs each interface LogActivityState with the proxy value of the same name, Active and
      /// Inactive. The listener reads it through the static Map member.
      /// </summary>
      private class LogActivityStateMap : TorvaDor.DriverCommon.MappingTable<LogActivityStateMap, TorvaDor.Interfaces.Gnss.DataLog.LogActivityState, LogActivityStateProxy>
      {
          protected override void Fill()
          {
            Add(TorvaDor.Interfaces.Gnss.DataLog.LogActivityState.Active, LogActivityStateProxy.LogActivityState_Active);
            Add(TorvaDor.Interfaces.Gnss.DataLog.LogActivityState.Inactive, LogActivityStateProxy.LogActivityState_Inactive);
          }
      }

      /// <summary>
      /// Maps the three session states, Waiting, Active and Ready, each to the proxy value of the
      /// same name.
      /// </summary>
      private class SessionStateMap : TorvaDor.DriverCommon.MappingTable<SessionStateMap, TorvaDor.Interfaces.Gnss.DataLog.SessionState, SessionStateProxy>
      {
          protected override void Fill()
          {
            Add(TorvaDor.Interfaces.Gnss.DataLog.SessionState.Waiting, SessionStateProxy.SessionState_Waiting);
            Add(TorvaDor.Interfaces.Gnss.DataLog.SessionState.Active, SessionStateProxy.SessionState_Active);
            Add(TorvaDor.Interfaces.Gnss.DataLog.SessionState.Ready, SessionStateProxy.SessionState_Ready);
          }
      }

      private class SurveyTypeMap : TorvaDor.DriverCommon.MappingTable<SurveyTypeMap, TorvaDor.Interfaces.Gnss.DataLog.SurveyType, SurveyTypeProxy>
      {
      }

      /// <summary>
      /// Maps the four survey modes, NoSurvey, Manual, Auto and Scheduled, each to the proxy value
      /// of the same name.
      /// </summary>
      private class SurveyModeMap : TorvaDor.DriverCommon.MappingTable<SurveyModeMap, TorvaDor.Interfaces.Gnss.DataLog.SurveyMode, SurveyModeProxy>
      {
          protected override void Fill()
          {
            Add(TorvaDor.Interfaces.Gnss.DataLog.SurveyMode.NoSurvey, SurveyModeProxy.SurveyMode_NoSurvey);
            Add(TorvaDor.Interfaces.Gnss.DataLog.SurveyMode.Manual, SurveyModeProxy.SurveyMode_Manual);
            Add(TorvaDor.Interfaces.Gnss.DataLog.SurveyMode.Auto, SurveyModeProxy.SurveyMode_Auto);
            Add(TorvaDor.Interfaces.Gnss.DataLog.SurveyMode.Scheduled, SurveyModeProxy.SurveyMode_Scheduled);
          }
      }

      #endregion
    }
}
