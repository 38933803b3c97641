/*
 * Holds a distortion description as an image property tagged Distortion: a LensType, an angular
 * magnification, four symmetric coefficients and two asymmetric ones for row and column. The
 * values are stored as given and exposed read-only, with no check on their range or on how they
 * fit the chosen lens type.
 */
using Brimeto.Contracts.SpatialImaging;
using TorvaDor.Interfaces.Vision.Property;

namespace TorvaDor.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyIntrinsicDistortion : IImagePropertyIntrinsicDistortion
    {
         #region Constructor

        /// <summary>
        /// All eight parameters are required and positional. symmetric2 through symmetric8 map one
        /// to one onto Symmetric2 through Symmetric8, and the row value comes before the column
        /// value.
        /// </summary>
        public ImagePropertyIntrinsicDistortion(LensType lens,
            double angularMagnification,
            double symmetric2,
            double symmetric4,
            double symmetric6,
            double symmetric8,
            double asymmetricRow,
            double asymmetricCol)
        {
            Lens = lens;
            AngularMagnification = angularMagnification;
            Symmetric2 = symmetric2;
            Symmetric4 = symmetric4;
            Symmetric6 = symmetric6;
            Symmetric8 = symmetric8; 
            AsymmetricRow = asymmetricRow;
            AsymmetricCol = asymmetricCol;
        }
        #endregion Constructor

        #region Public Properties

        public ImagingPropertyType ImagingPropertyType
        {
            get { return ImagingPropertyType.Distortion; }
        }

        #endregion Public Properties
        
        #region IImagePropertyIntrinsicDistortion Properties

        public LensType Lens { get; private set; }

        public double AngularMagnification { get; private set; }
        public double Symmetric2 { get; private set; }
        public double Symmetric4 { get; private set; }
        public double Symmetric6 { get; private set; }
        public double Symmetric8 { get; private set; }
        public double AsymmetricRow { get; private set; }
        public double AsymmetricCol { get; private set; }

        #endregion IImagePropertyIntrinsicDistortion Properties
    }
}
