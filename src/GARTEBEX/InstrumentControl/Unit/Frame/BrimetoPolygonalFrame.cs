using System;
using System.Collections.Generic;
using System.Linq;
using GARTEBEX.DataStore.Computation.Data;
using TorvaDor;
using TorvaDor.Interfaces.Scanner;
using TorvaDor.Interfaces.Utilities.Frame;
using TorvaDor.Interfaces.Vision.CaptureParameter;

namespace GARTEBEX.InstrumentControl.Unit.Frame
{
    /// <summary>
    /// Polygonal capture region given by its vertices in order; it is turned into an SDK polygonal
    /// frame for either panorama capture or scanning, depending on which constructor was used.
    /// </summary>
    public sealed class BrimetoPolygonalFrame : IPolygonalFrame
    {
        public FrameType FrameType { get { return FrameType.Polygonal; } }

        public IEnumerable<Angles> Vertices { get { return _vertices.ToList(); } }

        private readonly List<Angles> _vertices = new List<Angles>();

        private ICaptureParameterFrame _panoramaFrame;
        private IScanParameter _scanParameter;

        private BrimetoPolygonalFrame() { }

        internal BrimetoPolygonalFrame(ICaptureParameterFrame panoramaFrame)
        {
            _panoramaFrame = panoramaFrame;
        }

        internal BrimetoPolygonalFrame(IScanParameter scanParameter)
        {
            _scanParameter = scanParameter;
        }

        public void Add(Angles angle)
        {
            _vertices.Add(angle);
        }

        public void Remove(Angles angle)
        {
            _vertices.Remove(angle);
        }

        public void Clear()
        {
            _vertices.Clear();
        }

        internal IFramePolygonal CreateFrame()
        {
            IFramePolygonal frame = null;

            if (_panoramaFrame != null)
            {
                frame = _panoramaFrame.CreateFrame(TorvaDor.Interfaces.Utilities.Types.FrameType.Polygonal) as IFramePolygonal;
            }
            else if (_scanParameter != null)
            {
                frame = _scanParameter.CreateScanFrame(TorvaDor.Interfaces.Utilities.Types.FrameType.Polygonal) as IFramePolygonal;
            }

            var vertices = _vertices
                .Select(x => BrimetoFrameHelper.NormalizeAngles(new HaVaAngles(x.HorizontalAngle.Comp, x.VerticalAngle.Comp)))
                .ToList();

            if (vertices.Any(x => x.VerticalAngle < frame.VerticalLimitMin || x.VerticalAngle > frame.VerticalLimitMax))
            {
                throw new ArgumentOutOfRangeException(
                    "VerticalLimit",
                    $"Vertical angle is less than {frame.VerticalLimitMin} or bigger than {frame.VerticalLimitMax}");
            }

            frame.VertexList = vertices;

            return frame;
        }
    }
}
