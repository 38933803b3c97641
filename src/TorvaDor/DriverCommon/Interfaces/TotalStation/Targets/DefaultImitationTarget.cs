using TorvaDor.Interfaces.TotalStation.Targets;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    ///     Represents an imitation target.
    /// </summary>
    /// <seealso cref="IImitationTarget" />
    public class DefaultImitationTarget : DefaultTargetBase, IImitationTarget
    {
        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        public DefaultImitationTarget()
            : base(TargetType.Imitation)
        {
        }

        #endregion
    }
}
