using System.Collections.Generic;

namespace a {
    internal static partial class g {
        public class CoordinateList : List<e> {
            /// <summary>
            /// Stores the longitude in a and the latitude in b, so callers pass longitude first.
            /// </summary>
            public void AddCoordinate(double lon, double lat) {
                Add(new e { a = lon, b = lat });
            }
        }
    }
}
