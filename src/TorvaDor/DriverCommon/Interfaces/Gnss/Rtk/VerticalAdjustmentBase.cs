using System;
using TorvaDor.Interfaces.Gnss.Rtk;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The VerticalAdjustmentBase class.
    /// </summary>
    public abstract class VerticalAdjustmentBase : IVerticalAdjustment
    {
        #region Public Functions

        /// <summary>
        /// Returns the geoid model name based on the Geoid Grid file.
        /// </summary>
        /// <returns>Geoid model name.</returns>
        public abstract string GetGeoidModelName();

        #endregion

        #region Implementation of Interface IVerticalAdjustment

        /// <summary>
        /// Gets or sets the geoid grid file full path.
        /// </summary>
        /// <value>
        /// The geoid grid file full path.
        /// </value>
        public abstract string GeoidGridFileFullPath { get; set; }

        #endregion

        #region Implementation of interface IDisposable

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        public abstract void Dispose();
        #endregion
    }
}
