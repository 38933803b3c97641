/*
 * Maps each interface kind a total station bridge can be asked for to the SSI proxy kind that
 * wraps it, by overriding Fill of a shared InterfaceTypeMap. Fill keeps the base entries and then
 * adds total station kinds, a few general kinds, and the vision and scanner kinds. A single static
 * Instance is created for callers to share.
 */
namespace CalibrationBridge {
  using TorvaDor.DriverProxy.Common.Wrapper;

  internal class TotalStationInterfaceTypeMap : global::TorvaDor.DriverProxy.Common.Bridge.InterfaceTypeMap {
    /// <summary>
    /// Built once, when the class is first used, and shared by every caller instead of each one
    /// making its own map.
    /// </summary>
    internal static readonly TotalStationInterfaceTypeMap Instance = new TotalStationInterfaceTypeMap();
    protected override void Fill( ) {
      // Base entries are added first, so the pairings below are added on top of whatever the base
      // Fill registers.
      base.Fill();

      // Each kind is an InterfaceType, so kinds from separate families share one key space.
      Add( TorvaDor.Interfaces.TotalStation.InterfaceTypeTotalStation.Target, SsiInterfaceTypeProxy.TargetProxy );
      Add( TorvaDor.Interfaces.TotalStation.InterfaceTypeTotalStation.IdleData, SsiInterfaceTypeProxy.IdleDataProxy );
      Add( TorvaDor.Interfaces.TotalStation.InterfaceTypeTotalStation.SearchAndMeasure, SsiInterfaceTypeProxy.SearchAndMeasureProxy );
      Add( TorvaDor.Interfaces.TotalStation.InterfaceTypeTotalStation.MultiTargetSearch, SsiInterfaceTypeProxy.MultiTargetSearchProxy );
      Add( TorvaDor.Interfaces.TotalStation.InterfaceTypeTotalStation.MeasurePoints, SsiInterfaceTypeProxy.MeasurePointsProxy );
      Add( TorvaDor.Interfaces.TotalStation.InterfaceTypeTotalStation.Measurement, SsiInterfaceTypeProxy.MeasurementProxy );
      Add( TorvaDor.Interfaces.TotalStation.InterfaceTypeTotalStation.Search, SsiInterfaceTypeProxy.SearchProxy );
      Add( TorvaDor.Interfaces.TotalStation.InterfaceTypeTotalStation.Tracking, SsiInterfaceTypeProxy.TrackingProxy );
      Add( TorvaDor.Interfaces.TotalStation.InterfaceTypeTotalStation.TargetAiming, SsiInterfaceTypeProxy.TargetAimingProxy );
      Add( TorvaDor.Interfaces.TotalStation.InterfaceTypeTotalStation.TargetIdScanning, SsiInterfaceTypeProxy.TargetIdScanningProxy );
      // Display, InstrumentFiles and StatusLight come from the general InterfaceType family rather
      // than the total station one. They still map into the same SSI proxy enumeration as the
      // other entries.
      Add( TorvaDor.Interfaces.InterfaceType.Display, SsiInterfaceTypeProxy.DisplayProxy );
      Add( TorvaDor.Interfaces.InterfaceType.InstrumentFiles, SsiInterfaceTypeProxy.InstrumentFilesProxy );
      Add( TorvaDor.Interfaces.InterfaceType.StatusLight, SsiInterfaceTypeProxy.StatusLightProxy );
      // The total station kinds resume here, mixed in among the general ones. Placing an entry in
      // a different spot only changes the order of the Add calls.
      Add( TorvaDor.Interfaces.TotalStation.InterfaceTypeTotalStation.TrackLight, SsiInterfaceTypeProxy.TrackLightProxy );
      Add( TorvaDor.Interfaces.TotalStation.InterfaceTypeTotalStation.Reticle, SsiInterfaceTypeProxy.ReticleProxy );
      Add( TorvaDor.Interfaces.TotalStation.InterfaceTypeTotalStation.HorizontalAngleAdjustment, SsiInterfaceTypeProxy.HorizontalAngleAdjustmentProxy );
      Add( TorvaDor.Interfaces.TotalStation.InterfaceTypeTotalStation.LaserPlummet, SsiInterfaceTypeProxy.LaserPlummetProxy );
      Add( TorvaDor.Interfaces.TotalStation.InterfaceTypeTotalStation.IdleAngles, SsiInterfaceTypeProxy.IdleAnglesProxy );
      Add( TorvaDor.Interfaces.TotalStation.InterfaceTypeTotalStation.RadioConfigurationTS, SsiInterfaceTypeProxy.RadioConfigurationTSProxy );
      Add( TorvaDor.Interfaces.TotalStation.InterfaceTypeTotalStation.ServoFocus, SsiInterfaceTypeProxy.ServoFocusProxy );
      // ServoFocus and ServoFocusAdvanced are separate keys, each with its own proxy, so one never
      // stands in for the other.
      Add( TorvaDor.Interfaces.TotalStation.InterfaceTypeTotalStation.ServoFocusAdvanced, SsiInterfaceTypeProxy.ServoFocusAdvancedProxy );
      Add( TorvaDor.Interfaces.TotalStation.InterfaceTypeTotalStation.Face, SsiInterfaceTypeProxy.FaceProxy );
      // Vision and scanner kinds come from their own families, so their values must not collide
      // with the total station ones.
      Add( TorvaDor.Interfaces.Vision.InterfaceTypeVision.Vision, SsiInterfaceTypeProxy.VisionProxy );
      Add( TorvaDor.Interfaces.Scanner.InterfaceTypeScanner.Scanner, SsiInterfaceTypeProxy.ScannerProxy );
    }
  }
}
