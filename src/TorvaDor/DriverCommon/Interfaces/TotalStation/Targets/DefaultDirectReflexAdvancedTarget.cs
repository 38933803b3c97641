/*
 * Keeps a direct-reflex search range as a min and max inside fixed limits, with type
 * DirectReflexLongRange. Each setter rejects values outside the limits and, if the new bound would
 * cross the other, moves that bound to the same value, so min stays at or below max.
 */
using System;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Targets
{
  /// <summary>
  /// Default implementation for <see cref="IDirectReflexAdvancedTarget"/>.
  /// </summary>
  public class DefaultDirectReflexAdvancedTarget : DefaultDirectReflexTarget, IDirectReflexAdvancedTarget
  {
    #region Fields
    private double drSearchRange;
    private double drSearchRangeMax;
    private bool useWeakSignal;
    private double drSearchRangeMinLimit;
    private double drSearchRangeMaxLimit;
    #endregion

    #region Constructor
    /// <summary>
    /// Limits are set first because both range setters check them; with limits 1 to 100 and initial
    /// 5 and 50, setting min 5 lifts max from 0 to 5, then max becomes 50.
    /// </summary>
    public DefaultDirectReflexAdvancedTarget(double searchRangeMinLimit, double searchRangeMaxLimit, double initialSearchRangeMin,
      double initialSearchRangeMax)
      : base(TargetType.DirectReflexLongRange)
    {
      DRSearchRangeMinLimit = searchRangeMinLimit;
      DRSearchRangeMaxLimit = searchRangeMaxLimit;
      DRSearchRangeMin = initialSearchRangeMin;
      DRSearchRangeMax = initialSearchRangeMax;
    }
    #endregion

    #region Properties
    public bool UseWeakSignal { get { return useWeakSignal; } set { useWeakSignal = value; } }
    public double DRSearchRangeMinLimit { get { return drSearchRangeMinLimit; } private set { drSearchRangeMinLimit = value; } }
    public double DRSearchRangeMaxLimit { get { return drSearchRangeMaxLimit; } private set { drSearchRangeMaxLimit = value; } }

    public double DRSearchRangeMin
    {
      get { return drSearchRange; }
      set
      {
        if (value < DRSearchRangeMinLimit)
        {
          throw new ArgumentOutOfRangeException("value", "Value must not be smaller than DR search range min limit.");
        }
        if (value > DRSearchRangeMaxLimit)
        {
          throw new ArgumentOutOfRangeException("value", "Value must not be bigger than DR search range max limit.");
        }
        // With min 5 and max 50, setting min to 60 first raises max to 60.
        if (value > DRSearchRangeMax)
        {
          DRSearchRangeMax = value;
        }

        drSearchRange = value;
      }
    }

    public double DRSearchRangeMax
    {
      get { return drSearchRangeMax; }
      set
      {
        if (value > DRSearchRangeMaxLimit)
        {
          throw new ArgumentOutOfRangeException("value", "Value must not be bigger than DR search range max limit.");
        }
        if (value < DRSearchRangeMinLimit)
        {
          throw new ArgumentOutOfRangeException("value", "Value must not be smaller than DR search range min limit.");
        }
        // With min 5 and max 50, setting max to 3 first lowers min to 3; that nested set does not
        // recurse, since 3 is not above max.
        if (value < DRSearchRangeMin)
        {
          DRSearchRangeMin = value;
        }

        drSearchRangeMax = value;
      }
    }

    #endregion
  }
}
