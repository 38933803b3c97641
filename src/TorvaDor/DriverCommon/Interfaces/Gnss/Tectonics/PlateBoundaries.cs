using System.Collections.Generic;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Tectonics {
    internal static partial class PlateBoundaries {
        public class CoordinateList : List<BoundaryPoint> {
            /// <summary>
            /// Takes the longitude first, then the latitude.
            /// </summary>
            public void AddCoordinate(double lon, double lat) {
                Add(new BoundaryPoint { Longitude = lon, Latitude = lat });
            }
        }
    }
}
