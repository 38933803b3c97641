/*
 * Lists correction user kinds; the upper-case names are aliases with the same integer values, so
 * each compares equal to its partner.
 */
using TorvaDor.Interfaces.Gnss.Rtk;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
  public enum CorrectionUserType : int
  {
    InActive = 0,
    NTRIP = 1,
    DirectIP = 2,
    Unknown = 3,
    INACTIVE = InActive,
    DIRECT_IP = DirectIP,
    UNKNOWN = Unknown
  }

}
