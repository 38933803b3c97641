namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// The kind of a calibration parameter. The values cross the native boundary as ints.
/// </summary>
public enum CalibrationParameterTypeProxy {
  CPT_IgnoreWarning = 0,
  CPT_ReportFilePath = 1,
  CPT_CameraInformation = 2
}

}
