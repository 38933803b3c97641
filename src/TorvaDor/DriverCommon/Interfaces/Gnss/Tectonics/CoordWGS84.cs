namespace TorvaDor.DriverCommon.Interfaces.Gnss.Tectonics
{
    /// <summary>
    /// Description of a coordinate in World geodetic terms.
    /// </summary>
    public class CoordWGS84
    {
        /// <summary>
        /// Latitude.
        /// </summary>
        private double latitude;

        /// <summary>
        /// Longitude.
        /// </summary>
        private double longitude;

        /// <summary>
        /// Height.
        /// </summary>
        private double height;

        /// <summary>
        /// Initializes a new instance of the <see cref="CoordWGS84" /> class.
        /// </summary>
        public CoordWGS84()
        {
            // double.MaxValue marks a coordinate that has not been set. Note that AnyNull
            // and the horizontal and vertical checks test for zero, so they do not treat this
            // default as empty.
            this.Lat = double.MaxValue;
            this.Long = double.MaxValue;
            this.Height = double.MaxValue;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CoordWGS84" /> class.
        /// </summary>
        /// <param name="latitude">Latitude value.</param>
        /// <param name="longitude">Longitude value.</param>
        /// <param name="height">Height value.</param>
        public CoordWGS84(double latitude, double longitude, double height)
        {
            this.Lat = latitude;
            this.Long = longitude;
            this.Height = height;
        }

        /// <summary>
        /// Gets latitude.
        /// </summary>
        public double Lat
        {
            get => this.latitude;
            internal set => this.latitude = value;
        }

        /// <summary>
        /// Gets longitude.
        /// </summary>
        public double Long
        {
            get => this.longitude;
            internal set => this.longitude = value;
        }

        /// <summary>
        /// Gets height.
        /// </summary>
        public double Height
        {
            get => this.height;
            internal set => this.height = value;
        }

        /// <summary>
        /// Gets a value indicating whether the coordinate is absolute.
        /// </summary>
        public virtual bool IsAbsolute()
        {
            return true;
        }

        /// <summary>
        /// Checks whether object is "empty".
        /// </summary>
        /// <returns>Returns true if all components are not set.</returns>
        public virtual bool AllNull()
        {
            // Empty means every component is exactly zero, or every component still holds the unset
            // default. A genuine position at the origin with zero height is therefore reported as empty.
            if (this.Lat == 0 && this.Long == 0 && this.Height == 0)
            {
                return true;
            }

            if (this.Lat == double.MaxValue && this.Long == double.MaxValue && this.Height == double.MaxValue)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks whether object is "empty".
        /// </summary>
        /// <returns>Returns true if any component is not set.</returns>
        public virtual bool AnyNull()
        {
            // If any single component is exactly zero, the whole coordinate counts as partly
            // unset. A point on the equator, on the prime meridian or at zero height is reported
            // this way.
            if (this.Lat != 0 && this.Long != 0 && this.Height != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks whether object is horizontally "empty".
        /// </summary>
        /// <returns>Returns true if horizontal components are not set.</returns>
        public virtual bool NullHorizontal()
        {
            // Only an exact zero for both latitude and longitude counts as horizontally empty.
            return this.Lat == 0 && this.Long == 0;
        }

        /// <summary>
        /// Checks whether object is vertically "empty".
        /// </summary>
        /// <returns>Returns true if vertical component is not set.</returns>
        public virtual bool NullVertical()
        {
            return this.Height == 0;
        }
    }
}
