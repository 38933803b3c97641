namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// The kind of an instrument file. The values cross the native boundary as ints.
/// </summary>
public enum FileTypeProxy {
  FT_File = 0,
  FT_Folder = 1,
  FT_Scan = 2,
  FT_Panorama = 3,
  FILE = FT_File,
  FOLDER = FT_Folder,
  SCAN = FT_Scan,
  PANORAMA = FT_Panorama
}

}
