/*
 * A LaserPointerAdvanced-type target carrying only an operation mode that can be changed at any
 * time.
 */
using TorvaDor.Interfaces.TotalStation.Targets;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Targets
{
  /// <summary>
  /// Default implementation for <see cref="ILaserPointerAdvancedTarget"/>.
  /// </summary>
  public class DefaultLaserPointerAdvancedTarget : DefaultTargetBase, ILaserPointerAdvancedTarget
  {
    private LaserPointerOperationMode operationMode;

    public DefaultLaserPointerAdvancedTarget(LaserPointerOperationMode operationMode)
      : base(TargetType.LaserPointerAdvanced)
    {
      // Assigned through the property, which accepts any value without validation.
      OperationMode = operationMode;
    }

    public LaserPointerOperationMode OperationMode { get { return operationMode; } set { operationMode = value; } }
  }
}
