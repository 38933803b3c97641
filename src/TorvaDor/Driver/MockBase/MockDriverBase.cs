using TorvaDor.DriverCommon;

namespace TorvaDor.Driver.MockBase
{
  /// <summary>
  /// Base of the mock drivers: a driver whose sensors simulate the instrument themselves.
  /// </summary>
  public abstract class MockDriverBase : DriverBase
  {
    protected MockDriverBase(IApplicationLicense license)
      : base(license)
    {
    }
  }
}
