namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// The kind of a sensor property. The values cross the native boundary as ints.
/// </summary>
public enum SensorPropertyTypeProxy {
  SPT_Firmware = 0,
  SPT_FirmwareWarrantyDate = 1,
  SPT_Name = 2,
  SPT_Model = 3,
  SPT_SerialNumber = 4,
  SPT_InstalledMemory = 5,
  SPT_FirmwareUpdateRecommended = 6,
  SPT_Licensed = 7,
  SPT_NeedsConfiguration = 8,
  NumberOfChannels = 9,
  ReceiverId = 10,
  IsCatalystReceiver = 11
}

}
