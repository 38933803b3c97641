namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// A permission on a file system. The values cross the native boundary as ints.
/// </summary>
public enum FileSystemPermissionProxy {
  FSP_NoPermission = 0,
  FSP_Read = 1,
  FSP_Write = 2,
  FSP_Execute = 3
}

}
