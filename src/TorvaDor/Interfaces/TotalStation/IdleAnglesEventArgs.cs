/*
 * Event data that hands one SphericalAngles value to idle-angle handlers, fixed once the object is
 * constructed.
 */
using System;
using TorvaDor;

namespace TorvaDor.Interfaces.TotalStation
{
    public class IdleAnglesEventArgs : EventArgs
    {
        public IdleAnglesEventArgs(SphericalAngles angles)
        {
            Angles = angles;
        }

        SphericalAngles angles;
        public SphericalAngles Angles { get { return angles; } private set { angles = value; } }
    }
}
