namespace TorvaDor.Interfaces.Scanner
{
    /// <summary>
    /// Define the interface of resolution specified by Speed and Frequency
    /// </summary>
    public interface IResolutionSpeed : IScanResolution
    {
        /// <summary>
        /// Gets or sets the vertical speed (Hz, points/revolution) of the scan mirror.
        /// For pulse-modulated system, the frequency of the scan mirror assembly.
        /// For phase-shift system, scan speed in terms of points per scan mirror revolution.
        /// </summary>
        double Frequency { get; set; }

        /// <summary>
        /// Gets the minimum vertical speed (Hz, points/revolution) of the scan mirror.
        /// For pulse-modulated system, the frequency of the scan mirror assembly.
        /// For phase-shift system, scan speed in terms of points per scan mirror revolution.
        /// </summary>
        double FrequencyMin { get; }

        /// <summary>
        /// Gets the maximum vertical speed (Hz, points/revolution) of the scan mirror.
        /// For pulse-modulated system, the frequency of the scan mirror assembly.
        /// For phase-shift system, scan speed in terms of points per scan mirror revolution.
        /// </summary>
        double FrequencyMax { get; }

        /// <summary>
        /// Gets or sets the horizontal speed (Hz) of of the scan mirror.
        /// </summary>
        double VerticalSpeed { get; set; }

        /// <summary>
        /// Gets the minimum horizontal speed (Hz) of the scan mirror.
        /// </summary>
        double VerticalSpeedMin { get; }

        /// <summary>
        /// Gets the maximum vertical speed (Hz) of the scan mirror.
        /// </summary>
        double VerticalSpeedMax { get; }
    }
}
