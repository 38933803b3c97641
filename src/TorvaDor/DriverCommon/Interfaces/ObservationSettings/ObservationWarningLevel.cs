using TorvaDor.Interfaces.ObservationSettings;

namespace TorvaDor.DriverCommon.Interfaces.ObservationSettings
{
  /// <summary>
  /// Default implementation of <see cref="IObservationWarningLevel"/>.
  /// </summary>
  public class ObservationWarningLevel : IObservationWarningLevel
  {
    /// <summary>
    /// Gets or sets the warning level.
    /// </summary>
    /// <value>One of the warning levels.</value>
    public virtual WarningLevel WarningLevel { get; set; }

    /// <summary>
    /// Gets the <see cref="IObservationParameter">observation parameter</see> type.
    /// </summary>
    /// <value><see cref="ObservationParameterType.WarningLevel"/></value>
    public ObservationParameterType ParameterType
    {
      // Constant per class. Code that looks parameters up by type relies on each
      // IObservationParameter class reporting exactly one ParameterType.
      get { return ObservationParameterType.WarningLevel; }
    }
  }
}
