/*
 * Holds the settings for a PointCloudScanner scan: its manager, angular resolution, frame and
 * point format. Each Create method builds an instance of a listed type. Each setter rejects null
 * and any value whose type tag is missing from the matching List method, so the factories and the
 * lists must change together. The spans given to the constructor size every frame this object
 * builds. EstimateScan passes the current frame and resolution to the scanner, and Begin/End run
 * it through AsyncHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Scanner;
using TorvaDor.DriverCommon.Interfaces.Utilities.Frame;
using TorvaDor.Interfaces.Scanner;
using TorvaDor.Interfaces.Scanner.Points;
using TorvaDor.Interfaces.Utilities.Frame;
using TorvaDor.Interfaces.Utilities.Types;

namespace Messages
{
    internal partial class ScanParameters : IScanParameter
    {
        private readonly PointCloudScanner _scanner;
        private IScanResolution _Resolution;
        private IFrame _Frame;
        /// <summary>
        /// XYZi is the default and also the only format ListAllPointFormatTypes yields.
        /// </summary>
        private PointFormatType _PointFormatType = PointFormatType.XYZi;
        /// <summary>
        /// The spans are fixed at construction and are used by every CreateScanFrame call.
        /// </summary>
        private readonly double _XSpan;
        private readonly double _YSpan;
        private IScanManagement _Manager;

        public ScanParameters(PointCloudScanner bnScanner, double xSpan, double ySpan)
        {
            _scanner = bnScanner;
            _XSpan = xSpan;
            _YSpan = ySpan;
            // These defaults must come after the span fields are assigned, because CreateScanFrame
            // reads _XSpan and _YSpan.
            _Manager = CreateScanManager(ScanManageType.ManagedExternal);
            _Resolution = CreateScanResolution(ResolutionType.Normal);
            _Frame = CreateScanFrame(FrameType.Rectangular);
        }
        public IScanManagement Manager
        {
            get
            {
                return _Manager;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value", "Manager");

                // Only the ScanManageType tag is checked, not the concrete class of the value.
                if (!ListSupportedScanManageTypes().Contains(value.ScanManageType))
                {
                    throw new ArgumentException("Given scan manager is not recognized. Use CreateScanManager to build an instance of this object properly.");
                }
                this._Manager = value;
            }
        }
        public IEnumerable<ResolutionType> ListAllScanResolutionTypes()
        {
            return new ResolutionType[] { ResolutionType.Normal, ResolutionType.Custom };
        }
        public IScanManagement CreateScanManager(ScanManageType scanManageType)
        {
            if (scanManageType == ScanManageType.ManagedExternal)
                return new ManagementExternalStorage(string.Empty, new ScanLimit(0, 0));

            // Any type other than ManagedExternal, the only one ListSupportedScanManageTypes
            // yields, throws.
            throw new NotSupportedException();
        }
        public IEnumerable<ScanManageType> ListSupportedScanManageTypes()
        {
            yield return ScanManageType.ManagedExternal;
        }

        /// <summary>
        /// Each preset returns two identical angle pairs, and the step halves with each lower
        /// preset: RES32 uses 0.001, RES16 0.0005, RES8 0.00025 and RES4 0.000125.
        /// </summary>
        private SphericalAngles[] GetPresetResolutionArray(PresetType presetType)
        {
            switch (presetType)
            {
                case PresetType.RES32:
                    return new[] { new SphericalAngles(0.001, 0.001), new SphericalAngles(0.001, 0.001) };
                case PresetType.RES16:
                    return new[] { new SphericalAngles(0.0005, 0.0005), new SphericalAngles(0.0005, 0.0005) };
                case PresetType.RES8:
                    return new[] { new SphericalAngles(0.00025, 0.00025), new SphericalAngles(0.00025, 0.00025) };
                case PresetType.RES4:
                    return new[] { new SphericalAngles(0.000125, 0.000125), new SphericalAngles(0.000125, 0.000125) };
                default:
                    throw new NotSupportedException("PresetType is not supported");
            }
        }
        public IScanResolution Resolution
        {
            get { return _Resolution; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");
                // Only the ResolutionType tag is checked, so any object reporting Normal or Custom
                // is accepted.
                if (!ListAllScanResolutionTypes().Contains(value.ResolutionType))
                {
                    throw new ArgumentException("Given scan resolution is not recognized. Use CreateScanResolution to build an instance of this object properly.");
                }
                _Resolution = value;
            }
        }


        /// <summary>
        /// Normal is a preset resolution (RES32 to RES4, starting at RES32); Custom is any angular
        /// interval between the RES4 and RES32 spacings.
        /// </summary>
        public IScanResolution CreateScanResolution(ResolutionType resolutionType)
        {
            switch (resolutionType)
            {
                case ResolutionType.Normal:
                    // The lookup method is passed as a delegate, so the preset base can fetch the
                    // angles for whichever preset is chosen.
                    return new NormalResolution(GetPresetResolutionArray);
                case ResolutionType.Custom:
                    // Min comes from RES4 element 0 (0.000125, 0.000125) and max from RES32
                    // element 1 (0.001, 0.001), so custom intervals lie between those spacings.
                    return new CustomResolution(GetPresetResolutionArray(PresetType.RES4)[0], GetPresetResolutionArray(PresetType.RES32)[1]);
                default:
                    throw new ArgumentException("Resolution type not supported.");
            }
        }

        /// <summary>
        /// The frame types CreateScanFrame builds.
        /// </summary>
        public IEnumerable<FrameType> ListAllFrameTypes()
        {
            // There are seven types here, and each one needs a matching case in CreateScanFrame's
            // switch.
            return new FrameType[] { FrameType.Rectangular, FrameType.RectangularComplementary, FrameType.Polygonal, FrameType.Dome, FrameType.Full, FrameType.Ring, FrameType.Planar };
        }

        /// <summary>
        /// This class starts at RES32 and offers the four presets from coarsest to finest.
        /// </summary>
        private class NormalResolution : ResolutionPresetAngular
        {
            public NormalResolution(Func<PresetType, SphericalAngles[]> getPresetAngular)
                : base(PresetType.RES32, new[] { PresetType.RES32, PresetType.RES16, PresetType.RES8, PresetType.RES4 }, getPresetAngular)
            {
            }

            public override ResolutionType ResolutionType => ResolutionType.Normal;
        }

        private class CustomResolution : ResolutionAngular
        {
            public CustomResolution(SphericalAngles resolutionMin, SphericalAngles resolutionMax)
                : base(resolutionMin, resolutionMax)
            {
            }

            public override ResolutionType ResolutionType => ResolutionType.Custom;
        }

        public IFrame CreateScanFrame(FrameType scanFrameType)
        {
            // Unlisted types are rejected here, so the switch default is reached only for a listed
            // type that has no case.
            if (!ListAllFrameTypes().Contains(scanFrameType))
                throw new ArgumentException("Frame type not supported.");

            switch (scanFrameType)
            {
                case FrameType.Rectangular:
                    return new FrameRectangular(_XSpan, _YSpan);
                case FrameType.RectangularComplementary:
                    return new FrameRectangularComplementary(_XSpan, _YSpan);
                case FrameType.Polygonal:
                     return new FramePolygonal(_XSpan, _YSpan);
                case FrameType.Dome:
                     // Only the dome frame gets an extra setting: VerticalAngle is set to Math.PI
                     // / 2, about 1.5708.
                     return new FrameDome(_XSpan, _YSpan) {VerticalAngle = Math.PI/2};
                case FrameType.Full:
                     return new FrameFull(_XSpan, _YSpan);
                case FrameType.Ring:
                     return new FrameRing(_XSpan, _YSpan);
                case FrameType.Planar:
                        return new FramePlanar(_XSpan, _YSpan);
                default:
                    throw new ArgumentOutOfRangeException("scanFrameType");
            }
        }

        public IFrame Frame
        {
            get { return _Frame; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value", "Frame value");
                // As with the other setters, only the FrameType tag is checked.
                if (!ListAllFrameTypes().Contains(value.FrameType))
                {
                    throw new ArgumentException("Given scan frame is not recognized. Use CreateScanFrame to build an instance of this object properly.");
                }
                _Frame = value;
            }
        }

        /// <summary>
        /// Lists all supported point format types. At least one point is returned.
        /// </summary>
        public IEnumerable<PointFormatType> ListAllPointFormatTypes()
        {
            yield return PointFormatType.XYZi;
        }

        /// <summary>
        /// Get or sets the point format type of this scan parameter.
        /// </summary>
        public PointFormatType PointFormatType
        {
            get { return _PointFormatType; }
            set
            {
                // Since only XYZi is listed, any other value throws.
                if (!ListAllPointFormatTypes().Contains(value))
                    throw new ArgumentException("Unknown point format type found.");
                _PointFormatType = value;
            }
        }

        public IAsyncResult BeginEstimateScan(AsyncCallback callback, object state)
        {
            // EstimateScan is passed as a delegate, so the estimate reads Frame and Resolution
            // when it runs, not when Begin is called.
            return AsyncHelper.BeginMethod(EstimateScan, callback, state);
        }

        public IScanEstimate EndEstimateScan(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<IScanEstimate>(asyncResult);
        }

        public IScanEstimate EstimateScan()
        {
            // The estimate uses whatever Frame and Resolution are set at call time.
            return _scanner.GetScanEstimate(Frame, Resolution);
        }

        public bool SaveParameter()
        {
            // This always returns false, and nothing is stored.
            return false;
        }
    }
}
