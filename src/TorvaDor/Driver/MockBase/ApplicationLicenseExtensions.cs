namespace TorvaDor.Driver.MockBase
{
  public static class ApplicationLicenseExtensions
  {
    /// <summary>
    /// Advanced total-station functions, such as scanning, are licensed as the model
    /// "TotalStationAdvanced": allowed only where the licence allows that model.
    /// </summary>
    public static bool IsTotalStationAdvancedAllowed(this IApplicationLicense license)
    {
      return license.IsSensorDriverAllowed("TotalStationAdvanced");
    }
  }
}
