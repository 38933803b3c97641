/*
 * Holds a variance-covariance observation: six terms forming the upper triangle of a symmetric 3x3
 * matrix over x, y and z, plus a unit variance, all fixed at construction because the setters are
 * private.
 */
using TorvaDor.Interfaces.Gnss.Positioning;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Positioning
{
    public class VCVObservation : IVCVObservation
    {
        #region Constructors

        /// <summary>
        /// Arguments run row by row through the triangle (xx, xy, xz, yy, yz, zz), not diagonal
        /// first, so callers pass each covariance between the variances.
        /// </summary>
        public VCVObservation(double vCVxx, double vCVxy, double vCVxz, double vCVyy, double vCVyz, double vCVzz,
            double unitVariance)
        {
            VCVxx = vCVxx;
            VCVyy = vCVyy;
            VCVzz = vCVzz;
            VCVxy = vCVxy;
            VCVxz = vCVxz;
            VCVyz = vCVyz;
            UnitVariance = unitVariance;
        }

        #endregion Constructors

        #region Public Properties

        public virtual ObservationType ObservationType => ObservationType.VCV;

        public double VCVxx { get; private set; }

        public double VCVxy { get; private set; }

        public double VCVxz { get; private set; }

        public double VCVyy { get; private set; }

        public double VCVyz { get; private set; }

        public double VCVzz { get; private set; }

        public double UnitVariance { get; private set; }

        #endregion Public Properties
    }
}
