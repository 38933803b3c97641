/*
 * Holds one calibration parameter whose reported type is always the ignore-warning kind, carrying
 * a boolean that the constructor sets and the Ignore property can change later.
 */
using System;

namespace TorvaDor.DriverCommon.Interfaces.Calibration
{
  public class CalibrationParameterIgnoreWarning : TorvaDor.Interfaces.Calibration.ICalibrationParameterIgnoreWarning
  {
    private bool m_ignore;
    public CalibrationParameterIgnoreWarning(bool ignore)
    {
      m_ignore = ignore;
    }

    public TorvaDor.Interfaces.Calibration.CalibrationParameterType Type
    {
        get
      {
        // The type stays fixed whatever the flag holds.
        return TorvaDor.Interfaces.Calibration.CalibrationParameterType.IgnoreWarning;
      }
    }

    public virtual bool Ignore
    {
      get
      {
        return m_ignore;
      }
      set
      {
        m_ignore = value;
      }
    }
  }
}
