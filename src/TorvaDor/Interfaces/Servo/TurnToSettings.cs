using System.Collections.Generic;

namespace TorvaDor.Interfaces.Servo
{
    /// <summary>
    /// A turn: where to turn to, and how.
    /// </summary>
    public class TurnToSettings
    {
        /// <summary>
        /// Initializes a new instance of the TurnToSettings class without features.
        /// </summary>
        /// <param name="parameter">Where to turn to.</param>
        public TurnToSettings(ITurnToParameter parameter)
            : this(parameter, new ITurnToFeature[0])
        {
        }

        /// <summary>
        /// Initializes a new instance of the TurnToSettings class.
        /// </summary>
        /// <param name="parameter">Where to turn to.</param>
        /// <param name="features">How to turn.</param>
        public TurnToSettings(ITurnToParameter parameter, IEnumerable<ITurnToFeature> features)
        {
            Parameter = parameter;
            Features = features;
        }

        public ITurnToParameter Parameter { get; private set; }

        public IEnumerable<ITurnToFeature> Features { get; private set; }
    }
}
