/*
 * Declares a flat set of static LogEvent fields in one internal partial class of the Logging
 * namespace. None of them is given a value here, so each holds the default value of LogEvent until
 * some code assigns it. Because the fields are not readonly, any code in the assembly can replace
 * one at any time, and every reader then sees the new value. The class is internal, so the public
 * modifier exposes these fields only within the assembly.
 */
namespace Logging
{
    #region Module 0 Core

    internal static partial class LogEvents
    {
        #region Subauthority 0 Core

#pragma warning disable 1591

        /// <summary>
        /// Warning 1591, the C# compiler's notice for a publicly visible member without an XML doc
        /// comment, is switched off around this block so the bare field list builds without one
        /// warning per field when documentation output is enabled.
        /// </summary>
        public static LogEvent ResourceLoaderConstructed;
        public static LogEvent LoadingEmbeddedTables;
        public static LogEvent SettingUpProductFromEmbeddedTable;
        public static LogEvent SettingUpProductFromDownloadCache;
        public static LogEvent SettingUpProject;
        public static LogEvent MessageRecorder;
        public static LogEvent UnitClockTester;
        public static LogEvent MessageRecorderDetail;
        public static LogEvent WaitingForClockRolloverTest;
        public static LogEvent UnexpectedObservationBlock;
        public static LogEvent ClockRolloverTestStarted;
        public static LogEvent ClockRolloverReported;
        public static LogEvent GenericMessage;
        public static LogEvent ResourceLoaderCreated;
        public static LogEvent ResourceLoaderInitialized;
        public static LogEvent FileLocationLoadIncomplete;
        public static LogEvent ShowingReceiverSaveContents;
        public static LogEvent ConfigurationSaved;
        public static LogEvent ArchiveFailed;
        public static LogEvent RinexLoggingStopped;
        public static LogEvent GeneratingPackage;
        public static LogEvent CompressingPackage;
        public static LogEvent PackageSaved;
        public static LogEvent CollectingReceiverDownloadCache;
        public static LogEvent CollectingLocalDownloadCache;
        public static LogEvent CollectingPatchCache;
        public static LogEvent CollectingReceiverFileSystem;
        /// <summary>
        /// BaseType and RoverType are separate from their InLocalCache counterparts
        /// below. Each of the four can be set or reassigned on its own.
        /// </summary>
        public static LogEvent BaseType;
        public static LogEvent RoverType;
        public static LogEvent BaseTypeInLocalCache;
        public static LogEvent RoverTypeInLocalCache;
        /// <summary>
        /// The fields have no initializers, so their order carries no meaning. Adding, removing or
        /// reordering one affects only the code that refers to it by name. A field read before
        /// anything assigns it yields the LogEvent default rather than a configured event.
        /// </summary>
        public static LogEvent ReceiverProductSerialNumber;
        public static LogEvent ReceiverIsBaseAndRover;
        public static LogEvent RoverProductName;
        public static LogEvent BaseProductName;
        public static LogEvent ConfigurationDataExclusionNote;
        public static LogEvent NotConfigured;
        public static LogEvent StartingWifi;
        public static LogEvent WifiStartTimeout;
        public static LogEvent WifiStartError;
        public static LogEvent TetheringUrl;
        public static LogEvent ReceiverCreated;
        public static LogEvent NullReceiverMessageIgnored;
        public static LogEvent NullMessageBuilderCommandIgnored;
        public static LogEvent MessageBuilderCommandIgnored;
        public static LogEvent CommandForReceiverIgnored;
        public static LogEvent AcceptSettingsWithoutTargetIgnored;
        public static LogEvent AcceptSettingsForOtherReceiverIgnored;
        public static LogEvent AntennaRetrieverFixed;
        public static LogEvent AntennaRetrieverObservableRejected;
        public static LogEvent FixingConfigurationRetriever;
        public static LogEvent TimedResourceCollectionStarting;
        public static LogEvent TimerListCount;
        public static LogEvent CleanupTimerResourceExists;
        public static LogEvent AddingDiscoveredDevice;
        public static LogEvent DeviceNotInCleanupList;
        public static LogEvent DuplicateDeviceInCleanupList;
        public static LogEvent NewName;
        public static LogEvent DiscoveryStarted;
        public static LogEvent NoWifiAccessPoint;
        /// <summary>
        /// The warning is restored just after this last field, so a public member added below the
        /// restore is checked for a doc comment again. To skip that check, add the new field above
        /// this point.
        /// </summary>
        public static LogEvent WifiAccessPointsScanned;

#pragma warning restore 1591

        #endregion
    }

    #endregion
}
