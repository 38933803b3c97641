using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using TorvaDor.Interfaces.Files;
using TorvaDor.Interfaces.Scanner.Points;
using TorvaDor.Interfaces.Utilities.Point;

namespace TorvaDor.Interfaces.Scanner
{
    /// <summary>
    /// The class of event arguments for a scan file event.
    /// </summary>
    public class ScanFileEventArgs : EventArgs
    {
        /// <summary>
        /// Gets info of the downloaded scan file
        /// </summary>
        public IFileInfo ScanFileInfo { get; private set; }
        /// <summary>
        /// Initializes a new instance of the ScanFileEventArgs class.
        /// </summary>
        public ScanFileEventArgs()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ScanFileEventArgs class.
        /// </summary>
        /// <param name="scanFileInfo">scanning file info.</param>
        public ScanFileEventArgs(IFileInfo scanFileInfo)
        {
            // The parameterless constructor leaves ScanFileInfo null, so handlers cannot assume a
            // file is present.
            ScanFileInfo = scanFileInfo;
        }
    }

    /// <summary>
    /// The class of event arguments for the scan state change event.
    /// </summary>
    public class ScanStateChangeEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the ScanStateChangeEventArgs class.
        /// </summary>
        /// <param name="state">The new scan state.</param>
        public ScanStateChangeEventArgs(ScanState state)
        {
            State = state;
        }

        /// <summary>
        /// Gets the scan state.
        /// </summary>
        public ScanState State { get; private set; }
    }

    /// <summary>
    /// The class of event arguments for the scan data event.
    /// </summary>
    public class ScanDataEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the ScanDataEventArgs class.
        /// </summary>
        /// <param name="points">A set of 3D points in cartesian coordinates.</param>
        /// <param name="format">the format type of the point set.</param>
        /// <exception cref="ArgumentNullException">
        ///     when points is null.
        /// </exception>
        public ScanDataEventArgs(IEnumerable<I3DPoint> points, PointFormatType format)
        {
            if (points == null)
            {
                // The parameter name passed here is "Points", not "points", so it does not match
                // the constructor's parameter name.
                throw new ArgumentNullException("Points");
            }

            // The points are copied into an array up front, so a lazy or later-mutated source
            // sequence cannot change what handlers see; an empty sequence is accepted and gives an
            // empty set.
            PointSet = new Collection<I3DPoint>(points.ToArray());
            PointFormatType = format;
        }

        /// <summary>
        /// Gets a sequence of 3D points.
        /// </summary>
        public IEnumerable<I3DPoint> PointSet { get; private set; }

        /// <summary>
        /// Gets type of scanned point.
        /// </summary>
        public PointFormatType PointFormatType { get; private set; }
    }

    /// <summary>
    /// The class of event arguments for the scan progress event.
    /// </summary>
    public class ScanProgressEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the ScanProgressEventArgs class.
        /// </summary>
        public ScanProgressEventArgs()
        {
            // The default instance reports no estimate and zero progress.
            Estimate = null;
            PercentageDone = 0d;
        }

        /// <summary>
        /// Initializes a new instance of the ScanProgressEventArgs class.
        /// </summary>
        /// <param name="percentage">Value between 0 and 1 which represents progress of scanning</param>
        /// <param name="scanEstimate">Estimation of scanning.</param>
        /// <exception cref="ArgumentNullException">if estimate is null</exception>
        /// <exception cref="ArgumentOutOfRangeException">if percentage less than 0 or greater than 1</exception>
        public ScanProgressEventArgs(double percentage, IScanEstimate scanEstimate)
        {
            // A null estimate is rejected here because the percentage-only constructor is the way
            // to report progress without an estimate.
            if (scanEstimate == null)
            {
                throw new ArgumentNullException("scanEstimate", "Use another constructor.");
            }

            // Both ends are inclusive: 0 and 1 pass, while -0.01 or 1.01 throw. NaN fails both
            // comparisons and is accepted.
            if ((percentage < 0) || (percentage > 1))
            {
                throw new ArgumentOutOfRangeException("percentage", "Should be between 0 and 1.");
            }

            Estimate = scanEstimate;
            PercentageDone = percentage;
        }

        /// <summary>
        /// Initializes a new instance of the ScanProgressEventArgs class.
        /// </summary>
        /// <param name="percentage">Value between 0 and 1 which represents progress of scanning</param>
        /// <exception cref="ArgumentOutOfRangeException">if percentage less than 0 or greater than 1</exception>
        public ScanProgressEventArgs(double percentage)
        {
            // Same inclusive 0..1 range check as the two-argument constructor; keep both in step
            // if the range changes.
            if ((percentage < 0) || (percentage > 1))
            {
                throw new ArgumentOutOfRangeException("percentage", "Should be between 0 and 1.");
            }

            // Estimate stays null on this path, so handlers must check it before use.
            Estimate = null;
            PercentageDone = percentage;
        }

        /// <summary>
        /// Gets time estimation of scanning process
        /// </summary>
        public IScanEstimate Estimate { get; private set; }

        /// <summary>
        /// Gets value between 0 and 1 which represents progress of scanning
        /// </summary>
        public double PercentageDone { get; private set; }
    }

    /// <summary>
    /// The class of event arguments for the scan status event.
    /// </summary>
    public class ScanStatusEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the ScanStatusEventArgs class.
        /// </summary>
        public ScanStatusEventArgs()
        {
            // The default instance carries no estimate and zero progress.
            Estimate = null;
            PercentageDone = 0d;
        }

        /// <summary>
        /// Initializes a new instance of the ScanStatusEventArgs class.
        /// </summary>
        /// <param name="scanEstimate">Estimation of scanning.</param>
        /// <param name="percentage">Value between 0 and 1 which represents progress of scanning</param>
        /// <exception cref="ArgumentNullException">if estimate is null</exception>
        /// <exception cref="ArgumentOutOfRangeException">if percentage less than 0 or greater than 1</exception>
        public ScanStatusEventArgs(IScanEstimate scanEstimate, double percentage)
        {
            // Mirrors ScanProgressEventArgs: a null estimate must go through the percentage-only
            // constructor.
            if (scanEstimate == null)
            {
                throw new ArgumentNullException("scanEstimate", "Use another constructor");
            }

            // Inclusive range 0..1; a value such as 0.5 means half done, not 50.
            if ((percentage < 0) || (percentage > 1))
            {
                throw new ArgumentOutOfRangeException("percentage", "Should be between 0 and 1");
            }

            Estimate = scanEstimate;
            PercentageDone = percentage;
        }

        /// <summary>
        /// Initializes a new instance of the ScanStatusEventArgs class.
        /// </summary>
        /// <param name="percentage">Value between 0 and 1 which represents progress of scanning.</param>
        /// <exception cref="ArgumentOutOfRangeException">
        ///     if percentage less than 0 or greater than 1.
        /// </exception>
        public ScanStatusEventArgs(double percentage)
        {
            if ((percentage < 0) || (percentage > 1))
            {
                throw new ArgumentOutOfRangeException("percentage", "Should be between 0 and 1");
            }

            // No estimate on this path; consumers must treat Estimate as optional.
            Estimate = null;
            PercentageDone = percentage;
        }

        /// <summary>
        /// Gets time estimation of scanning process
        /// </summary>
        public IScanEstimate Estimate { get; private set; }

        /// <summary>
        /// Gets value between 0 and 1 which represents progress of scanning
        /// </summary>
        public double PercentageDone { get; private set; }
    }
}
