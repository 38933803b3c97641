/*
 * Holds and validates a scanner's scan settings: resolution, frame, point format and storage
 * manager. Factory methods build the listed frame and resolution kinds with preset defaults. The
 * validating setters check each value against the matching list method before storing it. The
 * constructor seeds an angular resolution and a rectangular frame through these factories.
 * Estimation hands the current frame and resolution to the spherical scanner, either directly or
 * through an asynchronous begin/end pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor;
using TorvaDor.Driver.MockBase;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Scanner;
using TorvaDor.DriverCommon.Interfaces.Utilities.Frame;
using TorvaDor.Interfaces.Scanner;
using TorvaDor.Interfaces.Scanner.Points;
using TorvaDor.Interfaces.Utilities.Frame;
using TorvaDor.Interfaces.Utilities.Types;

namespace MockScanner
{
	internal class ScanParameters : IScanParameter
	{
		internal class RectangularFrame : FrameRectangular
		{
			public RectangularFrame()
				: base(0.0, 3.1415926535897931)
			{
				// The default corners span 0 to pi/6 radians (30 degrees) in both angles.
				SetOppositeCorners(new HaVaAngles(0.0, 0.0), new HaVaAngles(0.5235987755982988, 0.5235987755982988));
			}
		}

		internal class RectangularScanFrame : FrameRectangular
		{
			public override FrameType FrameType => FrameType.RectangularScan;

			public RectangularScanFrame()
				: base(0.0, 3.1415926535897931)
			{
				// It uses the same default corners as the plain rectangular frame; only the
				// reported frame type differs.
				SetOppositeCorners(new HaVaAngles(0.0, 0.0), new HaVaAngles(0.5235987755982988, 0.5235987755982988));
			}
		}

		internal class PolygonalFrame : FramePolygonal
		{
			public PolygonalFrame()
				: base(0.0, 3.1415926535897931)
			{
			}
		}

		internal class AngularResolution : ResolutionAngular
		{
			public AngularResolution()
				: base(new SphericalAngles(0.0001, 0.0001), new SphericalAngles(0.025, 0.025))
			{
				// The starting interval is 0.001 per axis, set after the base constructor receives
				// the pairs (0.0001, 0.0001) and (0.025, 0.025).
				IntervalInRadian = new SphericalAngles(0.001, 0.001);
			}
		}

		internal class SpatialResolution : ResolutionSpatial
		{
			public SpatialResolution()
				: base(0.001, double.MaxValue)
			{
				// The starting interval is 1 m; the base receives 0.001 and double.MaxValue.
				IntervalInMeter = 1.0;
			}
		}

		internal class TimeBasedResolution : ResolutionTimeBased
		{
			public TimeBasedResolution(System.TimeSpan timeLimitMin, System.TimeSpan timeLimitMax, System.TimeSpan defaultValue)
				: base(timeLimitMin, timeLimitMax)
			{
				TimeLimit = defaultValue;
			}
		}

		private readonly MockSensorBase sensor;

		private IScanResolution resolution;

		private IFrame frame;

		private PointFormatType pointFormatType;

		private IScanManagement manager = new ManagementExternalStorage();

		public IScanResolution Resolution
		{
			get
			{
				return resolution;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("Resolution");
				}
				// Only types returned by ListAllScanResolutionTypes pass, so a resolution of any
				// other kind is rejected wherever it was built.
				if (!ListAllScanResolutionTypes().Contains(value.ResolutionType))
				{
					throw new ArgumentException("Given scan resolution is not recognized. Use create scan resolution to build an instance of this object properly.");
				}
				resolution = value;
			}
		}

		public IFrame Frame
		{
			get
			{
				return frame;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("Frame");
				}
				if (!ListAllFrameTypes().Contains(value.FrameType))
				{
					throw new ArgumentException("Given scan frame is not recognized. Use Create scan frame to build an instance of this object properly.");
				}
				frame = value;
			}
		}

		public PointFormatType PointFormatType
		{
			get
			{
				return pointFormatType;
			}
			set
			{
				// An enum value cannot be null, so only membership in the spherical/Cartesian list
				// is checked.
				if (!ListAllPointFormatTypes().Contains(value))
				{
					throw new ArgumentException("Unknown point format type found");
				}
				pointFormatType = value;
			}
		}

		public IScanManagement Manager
		{
			get
			{
				return manager;
			}
			set
			{
				manager = value;
			}
		}

		public ScanParameters(MockSensorBase sensor)
		{
			this.sensor = sensor;
			// The defaults are built through the factories rather than the setters; the factories
			// run the same membership checks, so an unlisted default type would throw here.
			resolution = CreateScanResolution(ResolutionType.Angular);
			frame = CreateScanFrame(FrameType.Rectangular);
		}

		public global::System.Collections.Generic.IEnumerable<ResolutionType> ListAllScanResolutionTypes()
		{
			// This one-element array holds the enum's default value, so that value is the only
			// resolution type the checks accept.
			return new ResolutionType[1];
		}

		public IScanManagement CreateScanManager(ScanManageType manageType)
		{
			// The requested type is not consulted: every call returns a new external-storage
			// manager, the only type listed below.
			return new ManagementExternalStorage();
		}

		public global::System.Collections.Generic.IEnumerable<ScanManageType> ListSupportedScanManageTypes()
		{
			yield return ScanManageType.ExternalStorage;
		}

		public IScanResolution CreateScanResolution(ResolutionType resolutionType)
		{
			if (!ListAllScanResolutionTypes().Contains(resolutionType))
			{
				throw new ArgumentException("Unknown resolution type found.");
			}
			switch (resolutionType)
			{
			case ResolutionType.Angular:
				return new AngularResolution();
			case ResolutionType.Spatial:
				return new SpatialResolution();
			case ResolutionType.TimeBased:
				// The limits are 1 second and TimeSpan.MaxValue, with a 30-second starting limit.
				return new TimeBasedResolution(new global::System.TimeSpan(0, 0, 1), global::System.TimeSpan.MaxValue, new global::System.TimeSpan(0, 0, 30));
			default:
				throw new ArgumentException("Invalid Resolution Type.", "Scan resolution type");
			}
		}

		public global::System.Collections.Generic.IEnumerable<FrameType> ListAllFrameTypes()
		{
			return new FrameType[3]
			{
				FrameType.Rectangular,
				FrameType.RectangularScan,
				FrameType.Polygonal
			};
		}

		public IFrame CreateScanFrame(FrameType scanFrameType)
		{
			// The membership check runs before the switch, so an unlisted type gets this message;
			// the default branch is reached only if the list and the switch disagree.
			if (!ListAllFrameTypes().Contains(scanFrameType))
			{
				throw new ArgumentException("Frame type not supported.");
			}
			switch (scanFrameType)
			{
			case FrameType.Rectangular:
				return new RectangularFrame();
			case FrameType.RectangularScan:
				return new RectangularScanFrame();
			case FrameType.Polygonal:
				return new PolygonalFrame();
			default:
				throw new ArgumentOutOfRangeException("Scan frame type.");
			}
		}

		public global::System.Collections.Generic.IEnumerable<PointFormatType> ListAllPointFormatTypes()
		{
			return new PointFormatType[2]
			{
				PointFormatType.Spherical,
				PointFormatType.Cartesian
			};
		}

		public global::System.IAsyncResult BeginEstimateScan(global::System.AsyncCallback callback, object state)
		{
			// Runs EstimateScan through AsyncHelper; the result is collected by passing the
			// returned handle to EndEstimateScan.
			return AsyncHelper.BeginMethod(EstimateScan, callback, state);
		}

		public IScanEstimate EndEstimateScan(global::System.IAsyncResult asyncResult)
		{
			return AsyncHelper.EndMethod<IScanEstimate>(asyncResult);
		}

		public IScanEstimate EstimateScan()
		{
			// Reads Frame and Resolution when it runs and delegates to the spherical scanner's
			// static estimate.
			return SphericalScanner.EstimateScan(Frame, Resolution);
		}

		public bool SaveParameter()
		{
			// Always returns false without storing anything.
			return false;
		}
	}
}
