namespace Brimeto.Vce.Geometry {
	using System;

	/// <summary>
	/// This class implements the model for performing ray trace calculations for a lens.
	/// </summary>
	/// <remarks>
	/// The camera coordinate system is as follows:<br/>
	/// o (unit ray) entering the aperture is in a negative one steradian cone in the -Z direction<br />
	/// o +X is to the right in the image, normal to the aperture<br />
	/// o +Y is up in the image, normal to the aperture<br />
	/// 
	/// Angle of incidence for camera coordinates is <see cref="BiVector3D" />:<br />
	/// o azimuth component x = 0, tan(azimuth) for image x/z<br />
	/// o azimuth component y = 0, tan(azimuth) for image y/z<br />
	/// o azimuth z = 0<br />
	/// 
	/// </remarks>
	public class OpticLens {
		/// <summary>
		/// Lens model type. The default value is Unknown, which makes IsValid false, so an instance
		/// built with the parameterless constructor returns Invalid from every angle method.
		/// </summary>
		private LensType type;
		/// <summary>
		/// Distortion coefficients. Only the odd indices from 3 upward enter the model: k[3] is
		/// applied to -alpha^2 and k[5] to alpha^4.
		/// </summary>
		private double[] k = new double[5];
		private BiVector3D dangle = new BiVector3D(0D, 0D, 0D);
		private double angMag = 1D;
		private const double EPS = 1E-12;

		/// <summary>
		/// This constructor creates an instance with all of the lens model parameters.
		/// </summary>
		/// <param name="lensType"> the model of the lens </param>
		/// <param name="lensDistortion"> lens distortion parameters of the f(x) (\(\kappa_1,\kappa_2,\kappa_3\)) and of the g(y) (\(\kappa_4, \kappa_5\)) distortion functions </param>
		/// <param name="decenteringAngle"> decentering angle to the camera frame expressed in the camera frame (angular rotation vector) </param>
		/// <param name="angularMagnification">the best fit linear relation between exit angle and incident angle</param>
		public OpticLens(LensType lensType, double[] lensDistortion,
			BiVector3D decenteringAngle, double angularMagnification) {
			// Decentering is a tilt about X and Y only. A Z component would be a roll of the
			// camera frame, not a lens property.
			if (0D != decenteringAngle.Z)
				throw new ArgumentOutOfRangeException(
					"The decentering angle for the Z axis must be 0.");
			// At least four coefficients are required so that k[3], the first term of the
			// distortion series, exists.
			if (lensDistortion.Length < 4)
				throw new ArgumentOutOfRangeException(
					"The lens distortion parameters are too few.");

			this.type = lensType;
			// The caller's array is stored, not copied, so later changes to it change this model.
			this.k = lensDistortion;
			this.dangle = decenteringAngle;
			this.angMag = angularMagnification;
		}

	    /// <summary>
	    /// Leaves the type at Unknown, so the instance stays invalid until fields are set.
	    /// </summary>
	    public OpticLens() {
		    
	    }

		/// <summary>
		/// The <see cref="LensType">model type</see> of the lens.
		/// </summary>
		public enum LensType { 
			/// <summary>
			/// Unknown lens model
			/// </summary>
			Unknown,
			/// <summary>
			/// Rectilinear lens model
			/// </summary>
			Rectilinear,
			/// <summary>
			/// The f-theta lens model
			/// </summary>
			FTheta 
		}

		/// <summary>
		/// Indicates if the lens model is valid.
		/// </summary>
		public bool IsValid {
			get {
				// Only NaN marks a coefficient invalid; infinities pass this check.
				double[] vals = this.k;

				// check for invalid distortion coefficients
				bool valid = true;
				for (int i = 0; i < vals.Length; i++) {
					if (Double.IsNaN(vals[i]))
						// it is invalid
						valid = false;

					if (!valid)
						// no need to continue
						break;
				}

				// Validity also needs a known lens type, a valid decentering angle and a non-NaN
				// magnification.
				if (LensType.Unknown != this.type && valid &&
					this.dangle.IsValid && !Double.IsNaN(this.angMag))
					// the model is valid
					return true;

				// invaild
				return false;
			}
		}

		/// <summary>
		/// The <see cref="LensType">model type</see> of the lens.
		/// </summary>
		public OpticLens.LensType Type {
			get {
				return this.type;
			}
		}

		/// <summary>
		/// angular magnification, i.e. the ratio between exit/incident angle.
		/// </summary>
		public double AngularMagnification {
			get { return this.angMag; }
		}

		/// <summary>
		/// The (copy) of lens distortion parameters of the f(x) (\(\kappa_1,\kappa_2,\kappa_3\)) and of the g(y) (\(\kappa_4, \kappa_5\)) distortion functions.
		/// </summary>
		/// <remarks>
		/// Please refer to the type documentation for the full documentation.
		/// </remarks>
		public double[] LensDistortion {
			get {
				// A clone is returned so callers cannot alter the coefficients through this
				// property.
				return (double[])this.k.Clone();
			}
		}

		/// <summary>
		/// The angle to the camera frame expressed in the camera frame (angular rotation vector).
		/// </summary>
		/// <remarks>
		/// Please refer to the type documentation for the full documentation.
		/// </remarks>
		public BiVector3D DecenteringAngle {
			get {
				return this.dangle.Clone();
			}
		}

		/// <summary>
		/// This methods computes the exit angle (in the image) from the incident angle (an object) using the lens model.
		/// </summary>
		/// <remarks>
		/// Please refer to the type documentation for the lens model equation.
		/// </remarks>
		/// <param name="objectAngle">incident angle of the ray</param>
		/// <returns>angle of the ray exiting the lens</returns>
		public BiVector3D ExitAngle(BiVector3D objectAngle) {
			// only valid data
			if (!this.IsValid || !objectAngle.IsValid)
				return BiVector3D.Invalid;

			// magnitude of the angle of incidence from the optical axis
			double alpha = objectAngle.Magnitude;

			// negative square of the angle magnitude
			double alpha2 = -alpha*alpha;

			int i;
			BiVector3D z, x, q2, V;

			// Calculation 1 of 3
			// Exit angle from angular magnification
			// if the object angle is 0, the image angle is 0
			if (objectAngle.Equals(BiVector3D.Zero)) {
				// refraction angle
				z = BiVector3D.Zero;
			} else {
				switch (this.type) {
					// mapping to the focal plane array.
					case LensType.Rectilinear:
						// Rectilinear: the tangent-plane angle scales linearly, so the image angle
						// is angMag times the object angle.
						z = this.angMag*objectAngle;
						break;

					// mapping to the radial axis from the optical center
					case LensType.FTheta: 
						// F-theta: the image radius is proportional to the true off-axis angle
						// atan(alpha). With angMag 1 and alpha 1 (45 degrees) the radius is about
						// 0.785 along the same direction.
						z = this.angMag*Math.Atan(alpha)*objectAngle.Direction;
						break;

					// undefined lens type
					default:
						throw new InvalidOperationException("The lens type is invalid for this operation.");
				}
			}

			// Calculation 2 of 3
			// Apply distortion
			double q1 = 0;
			// Each term multiplies by -alpha^2 again, so the signs alternate. With alpha 0.1, k[3]
			// 2 and k[5] 0, q1 is 2 * -0.01 = -0.02.
			double r = alpha2;

			// Steps over the odd indices 3, 5, 7 and so on; even indices beyond 3 are skipped
			// here.
			for (i=3; i<this.k.Length; i+=2) {
				q1+= this.k[i]*r;
				r*= alpha2;
			}

			x = q1*objectAngle;

			// Calculation 3 of 3
			// Apply decentering
			Spinor3D F;

			// The symmetric decentering term, -2 alpha^2 times the decentering angle.
			q2 = 2*alpha2*this.dangle;
			// The sandwich product a*d*a of bivectors. Its scalar part must vanish for the result
			// to be a pure angle, which the next check enforces to machine epsilon.
			F = objectAngle & this.dangle & objectAngle;

			// check to see if the angle is within the magnitude error
			if (Math.Abs(F.Scalar) > 2.220446049250313E-16)
				throw new InvalidOperationException("Decentering angle math error.");

			// Only the bivector part is added to the exit angle.
			V = F.BiVector;

			// add the calculated angles together
			return z + x + q2 + V;
		}

		/// <summary>
		/// This methods computes the incident angle (the object) from the observed angle in the image (the exit angle) using the lens model.
		/// </summary>
		/// <remarks>
		/// Please refer to the <see cref="ExitAngle" /> and  <see cref="OpticLens" />documentation for the lens model equation.
		/// </remarks>
		/// <param name="imageAngle">observed angle of the ray</param>
		/// <returns>angle of the ray entering the lens</returns>
		public BiVector3D EntranceAngle(BiVector3D imageAngle) {
			// only valid data
			if (!this.IsValid || !imageAngle.IsValid)
				return BiVector3D.Invalid;

			// The zero image angle maps straight back to the zero object angle without iterating.
			if (imageAngle.Equals(BiVector3D.Zero))
				// refraction angle
				return BiVector3D.Zero;

			// Calculation 1 of 2
			// Exit angle from angular magnification, rough estimate
			// the image angle
			BiVector3D gamma = imageAngle;
			double magImageAngular = gamma.Magnitude;
			BiVector3D dirImageAngular = gamma.Direction;
			BiVector3D alpha;
			switch (this.type) {
				// mapping to the focal plane array.
				case LensType.Rectilinear:
					// Exact inverse of the rectilinear term, ignoring distortion and decentering.
					// It serves only as the starting guess.
					alpha = gamma/this.angMag;
					break;

				// mapping to the yz plane of z=1
				case LensType.FTheta:
					// where does the vector cross the z=1 plane
					if (magImageAngular <= 2.220446049250313E-16)
						// straight on
						alpha = BiVector3D.Zero;
					else
						// non-linear mapping
						alpha = Math.Tan(magImageAngular/this.angMag)*dirImageAngular;
					// Inverse of the f-theta term, tan(|gamma| / angMag) along the image
					// direction. It ignores distortion and decentering.
					break;

				// undefined lens type
				default:
					throw new InvalidOperationException("The lens type is undefined.");
			}

			// Calculation 2 of 2
			// Use the rough estimate as the initial guess for a Newton iteration
			double dgammaTol = Math.Sqrt(2.220446049250313E-16);
			// The tolerance is relative to the starting guess, so a larger off-axis angle accepts
			// a larger final step.
			double tol = dgammaTol*alpha.Magnitude;
			// At most 25 Newton steps. If the loop does not converge, the last estimate is
			// returned without any signal.
			for (int i = 0; i < 25; i++) {
				// Calculate the inverse jacobian. For a Camera coordinate system, only x and y
				double[,] inv = this.JacobInverse(alpha, dgammaTol);

				// update x(k) -> x(k+1)
				BiVector3D gammaErr = gamma - this.ExitAngle(alpha);
				// Only X and Y are updated. Z stays 0 as the camera angle convention requires.
				BiVector3D vec = new BiVector3D(inv[0, 0]*gammaErr.X + inv[0, 1]*gammaErr.Y,
					inv[1, 0]*gammaErr.X + inv[1, 1]*gammaErr.Y, 0);
				alpha+= vec;

				// bail as we have converged
				if (vec.Magnitude < tol)
					break;
			}

			return alpha;
		}

		/// <summary>
		/// This method returns the inverted 2x2 matrix of the first derivative of the non linear lens model.
		/// </summary>
		/// <param name="angle">an angle (s.t. gamma = f(alpha))</param>
		/// <param name="scale">the evaluation scale</param>
		/// <returns>inverted 2x2 matrix</returns>
		private double[,] JacobInverse(BiVector3D angle, double scale) {
			// Create two offset vectors very small relative to the angle
			double magScale = angle.Magnitude*scale;
			// Central differences with a step proportional to the angle magnitude, about 1.49e-8
			// of it.
			BiVector3D v1 = new BiVector3D(magScale, 0, 0);
			BiVector3D v2 = new BiVector3D(0, magScale, 0);
			BiVector3D v3 = new BiVector3D(ExitAngle(angle + v1) - ExitAngle(angle - v1));
			BiVector3D v4 = new BiVector3D(ExitAngle(angle + v2) - ExitAngle(angle - v2));

			// Evaluate this normalized to the evaluation scale.
			double magn = 1/(2*magScale);

			// the jacobian
			double[,] J = new double[,] {{magn * v3.X, magn * v3.Y}, {magn * v4.X, magn * v4.Y}};

			// Determinant of the 2x2 Jacobian.
			double detJ = J[0, 0]*J[1, 1] - J[0, 1]*J[1, 0];

			// even with good error correction this overflows for ill condition values.
			if (!(Math.Abs(detJ) > Double.MinValue))
				return new double[,] {{Double.NaN, Double.NaN}, {Double.NaN, Double.NaN}};

			// Invert the jacobian
			double detJinv = 1/detJ;

			// 2x2 matrix invert using Cramer's method and inverse adjoint method \(A^T c_{ij}\)
			return new double[,] {{J[1, 1]*detJinv, -J[0, 1]*detJinv}, {-J[1, 0]*detJinv, J[0, 0]*detJinv}};
		}

		/// <summary>
		/// Determines whether the lens models are equal.
		/// </summary>
		/// <param name="obj">the object to compare with</param>
		/// <returns>true if equal, false otherwise</returns>
		public override bool Equals(object obj) {
			// equivalence is compared by the properties.
			// are the objects equal?
			OpticLens comparison = obj as OpticLens;

			// if null object, not equal.
			if (null == comparison)
				return false;

			// dangle
			if (!this.dangle.Equals(comparison.dangle))
				return false;

			// distortion
			if (this.k.Length != comparison.k.Length)
				return false;

			// Coefficients are compared exactly, with no tolerance.
			for (int i = 0; i < this.k.Length; i++) {
				if (this.k[i] != comparison.LensDistortion[i])
					return false;
			}

			// type
			if (this.type != comparison.type)
				return false;

			// angular magnification
			if (this.angMag != comparison.angMag)
				return false;

			// fine
			return true;
		}

		/// <summary>
		/// This degrades quality but is optimized for terseness
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode() {
			return this.angMag.GetHashCode() +
				this.dangle.GetHashCode() + 
				this.HashDistortion() + 
				this.type.GetHashCode();
		}

		private int HashDistortion() {
			int h = this.k.Length;
			for (int i = 0; i < this.k.Length; i++)
				h = unchecked(h*31 + this.k[i].GetHashCode());
			return h;
		}
	}
}
