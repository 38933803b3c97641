/*
 * Stores one set of datum transformation parameters as a mutable record for use through the
 * IDatumRtcmParameters interface. Each getter returns its backing field, and each setter stores
 * the value exactly as given, with no conversion, range check or check against any other field.
 * Callers fill the object through the setters and read the values back through the getters.
 */
namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
	/// <summary>
	/// A new instance starts with default values: 0 for the ints and doubles, null for the four
	/// strings, and default(T) for the two enum fields. As a result, a reader cannot tell an unset
	/// field from one set to zero. The fields are not locked, so a reader on another thread can see
	/// some fields from an older update and some from a newer one.
	/// </summary>
	public class DatumRtcmParameters : global::TorvaDor.Interfaces.Gnss.Rtk.IDatumRtcmParameters
	{
		private int messageNumber;

		public int MessageNumber
		{
			get
			{
				return messageNumber;
			}
			set
			{
				messageNumber = value;
			}
		}

		/// <summary>
		/// Nothing links SourceNameCounter to SourceName. Assigning a 5-character name leaves the
		/// counter at whatever value it held, so a caller that needs the two to agree must set
		/// both.
		/// </summary>
		private int sourceNameCounter;

		public int SourceNameCounter
		{
			get
			{
				return sourceNameCounter;
			}
			set
			{
				sourceNameCounter = value;
			}
		}

		private global::System.String sourceName;

		public global::System.String SourceName
		{
			get
			{
				return sourceName;
			}
			set
			{
				sourceName = value;
			}
		}

		private global::System.String sourceKey;

		public global::System.String SourceKey
		{
			get
			{
				return sourceKey;
			}
			set
			{
				sourceKey = value;
			}
		}

		/// <summary>
		/// TargetNameCounter is likewise independent of TargetName and is never updated when the
		/// name changes.
		/// </summary>
		private int targetNameCounter;

		public int TargetNameCounter
		{
			get
			{
				return targetNameCounter;
			}
			set
			{
				targetNameCounter = value;
			}
		}

		private global::System.String targetName;

		public global::System.String TargetName
		{
			get
			{
				return targetName;
			}
			set
			{
				targetName = value;
			}
		}

		private global::System.String targetKey;

		public global::System.String TargetKey
		{
			get
			{
				return targetKey;
			}
			set
			{
				targetKey = value;
			}
		}

		private int systemIdNumber;

		public int SystemIDNumber
		{
			get
			{
				return systemIdNumber;
			}
			set
			{
				systemIdNumber = value;
			}
		}

		/// <summary>
		/// This is a plain int with no bit-width or range limit applied, so negative or very large
		/// values are kept as given.
		/// </summary>
		private int involvedTransformationMessages;

		public int InvolvedTransformationMessages
		{
			get
			{
				return involvedTransformationMessages;
			}
			set
			{
				involvedTransformationMessages = value;
			}
		}

		private int plateNumber;

		public int PlateNumber
		{
			get
			{
				return plateNumber;
			}
			set
			{
				plateNumber = value;
			}
		}

		/// <summary>
		/// Any int cast to RtcmDatumCalculationType is accepted, including values with no named
		/// member, because C# enums do not restrict assignment.
		/// </summary>
		private global::TorvaDor.Interfaces.Gnss.Rtk.RtcmDatumCalculationType computationIndicator;

		public global::TorvaDor.Interfaces.Gnss.Rtk.RtcmDatumCalculationType ComputationIndicator
		{
			get
			{
				return computationIndicator;
			}
			set
			{
				computationIndicator = value;
			}
		}

		private global::TorvaDor.Interfaces.Gnss.Rtk.RtcmHeightIndicationType heightIndicator;

		public global::TorvaDor.Interfaces.Gnss.Rtk.RtcmHeightIndicationType HeightIndicator
		{
			get
			{
				return heightIndicator;
			}
			set
			{
				heightIndicator = value;
			}
		}

		/// <summary>
		/// The four valid-area values are independent of each other. Nothing checks, for example,
		/// that a latitude origin of 95 lies within ±90, or that the extents are non-negative.
		/// </summary>
		private double validAreaLatOrigin;

		public double ValidAreaLatOrigin
		{
			get
			{
				return validAreaLatOrigin;
			}
			set
			{
				validAreaLatOrigin = value;
			}
		}

		private double validAreaLongOrigin;

		public double ValidAreaLongOrigin
		{
			get
			{
				return validAreaLongOrigin;
			}
			set
			{
				validAreaLongOrigin = value;
			}
		}

		private double validAreaLatExtents;

		public double ValidAreaLatExtents
		{
			get
			{
				return validAreaLatExtents;
			}
			set
			{
				validAreaLatExtents = value;
			}
		}

		private double validAreaLongExtents;

		public double ValidAreaLongExtents
		{
			get
			{
				return validAreaLongExtents;
			}
			set
			{
				validAreaLongExtents = value;
			}
		}

		/// <summary>
		/// DX, DY, DZ, RX, RY, RZ and SF are stored exactly as given, so any unit or scaling must
		/// be applied by the code that sets or reads them.
		/// </summary>
		private double dx;

		public double DX
		{
			get
			{
				return dx;
			}
			set
			{
				dx = value;
			}
		}

		private double dy;

		public double DY
		{
			get
			{
				return dy;
			}
			set
			{
				dy = value;
			}
		}

		private double dz;

		public double DZ
		{
			get
			{
				return dz;
			}
			set
			{
				dz = value;
			}
		}

		private double rx;

		public double RX
		{
			get
			{
				return rx;
			}
			set
			{
				rx = value;
			}
		}

		private double ry;

		public double RY
		{
			get
			{
				return ry;
			}
			set
			{
				ry = value;
			}
		}

		private double rz;

		public double RZ
		{
			get
			{
				return rz;
			}
			set
			{
				rz = value;
			}
		}

		private double sf;

		public double SF
		{
			get
			{
				return sf;
			}
			set
			{
				sf = value;
			}
		}

		private double moloBadekasX;

		public double MoloBadekasX
		{
			get
			{
				return moloBadekasX;
			}
			set
			{
				moloBadekasX = value;
			}
		}

		private double moloBadekasY;

		public double MoloBadekasY
		{
			get
			{
				return moloBadekasY;
			}
			set
			{
				moloBadekasY = value;
			}
		}

		private double moloBadekasZ;

		public double MoloBadekasZ
		{
			get
			{
				return moloBadekasZ;
			}
			set
			{
				moloBadekasZ = value;
			}
		}

		/// <summary>
		/// Each semi-major and semi-minor axis pair is stored with no check that the major axis is
		/// at least the minor one. Values of 10 and 20 are accepted as readily as 20 and 10.
		/// </summary>
		private double sourceSemiMajorAxis;

		public double SourceSemiMajorAxis
		{
			get
			{
				return sourceSemiMajorAxis;
			}
			set
			{
				sourceSemiMajorAxis = value;
			}
		}

		private double sourceSemiMinorAxis;

		public double SourceSemiMinorAxis
		{
			get
			{
				return sourceSemiMinorAxis;
			}
			set
			{
				sourceSemiMinorAxis = value;
			}
		}

		private double targetSemiMajorAxis;

		public double TargetSemiMajorAxis
		{
			get
			{
				return targetSemiMajorAxis;
			}
			set
			{
				targetSemiMajorAxis = value;
			}
		}

		private double targetSemiMinorAxis;

		public double TargetSemiMinorAxis
		{
			get
			{
				return targetSemiMinorAxis;
			}
			set
			{
				targetSemiMinorAxis = value;
			}
		}

		/// <summary>
		/// Neither quality indicator is bounded, and both keep exactly the value set.
		/// </summary>
		private int horz7PQualityIndicator;

		public int Horz7PQualityIndicator
		{
			get
			{
				return horz7PQualityIndicator;
			}
			set
			{
				horz7PQualityIndicator = value;
			}
		}

		private int vert7PQualityIndicator;

		public int Vert7PQualityIndicator
		{
			get
			{
				return vert7PQualityIndicator;
			}
			set
			{
				vert7PQualityIndicator = value;
			}
		}
	}
}
