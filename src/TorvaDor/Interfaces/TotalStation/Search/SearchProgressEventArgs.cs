/*
 * Event data for search progress, holding a whole percentage checked at construction.
 */
using System;

namespace TorvaDor.Interfaces.TotalStation.Search
{
    public class SearchProgressEventArgs : EventArgs
    {
        public SearchProgressEventArgs(int percentage)
        {
            // Both ends are inclusive: 0 and 100 are accepted, while -1 or 101 throw.
            if (percentage < 0 || percentage > 100)
            {
                throw new ArgumentOutOfRangeException("percentage", "Should be between 0 and 100.");
            }

            Percentage = percentage;
        }

        int percentage;
        public int Percentage { get { return percentage; } private set { percentage = value; } }
    }
}
