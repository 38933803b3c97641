using System;
using System.Collections.Generic;
using TorvaDor.Interfaces.Utilities.Frame;
using TorvaDor.Interfaces.Utilities.Types;

namespace TorvaDor.DriverCommon.Interfaces.Utilities.Frame
{
    /// <summary>
    /// This class implements polygonal frames using the IFrame interface.
    /// The aim of this class is to aggregate the implementations of the Frame polygonal concrete classes
    /// as much as possible through some common properties and methods.
    /// </summary>
    public abstract class FramePolygonalBase : FrameBase, IFramePolygonal
    {
        /// <summary>
        /// The local frame storage
        /// </summary>
        private HaVaAngles[] _verticesArray;

        /// <summary>
        /// initializer.
        /// </summary>
        /// <param name="verticalLimitMin"></param>
        /// <param name="verticalLimitMax"></param>
        protected FramePolygonalBase(double verticalLimitMin, double verticalLimitMax) : base(verticalLimitMin, verticalLimitMax)
        {
            // Starting empty rather than null lets BoundingFrame detect an unset vertex list by
            // length and return null.
            _verticesArray = Array.Empty<HaVaAngles>();
        }

        /// <summary>
        /// The list of vertices "ICollection" backed by the frame local storage array.  when setting value of the list, the values are copied into the array, so the collection passed to this property, is not the collection for this class.
        /// </summary>
        /// <remarks>This method throws ArgumentNullException if the input value.VertexList is null, and an ArgumentOutOfRangeException if the horizontal span was bigger than 2Pi </remarks>
        /// <exception cref="System.ArgumentNullException"></exception>
        /// <exception cref="System.ArgumentOutOfRangeException"></exception>
        public ICollection<HaVaAngles> VertexList
        {
            get
            {
                // Callers get a copy of the array, so changing the returned collection never
                // alters the stored vertices.
                return (ICollection<HaVaAngles>)_verticesArray.Clone();
            }
            set
            {
                // Validation runs before anything is stored, so a rejected list leaves the
                // previous vertices in place.
                EnsureVertexListSettingIsLegal(value);

                // Only the horizontal minimum and maximum are used here; the vertical limits are
                // ignored by this check.
                ComputeLimits(value, out var min, out var vaMin, out var startHa, out var vaMax);

                // With vertices in radians at 0.1 and 6.5, the span is 6.4, which exceeds 2Pi by
                // about 0.117, so the list is rejected.
                var diff = (startHa - min) - 2*Math.PI;
                if (diff > double.Epsilon)
                {
                    throw new ArgumentOutOfRangeException("VertexList", $"Horizontal span is bigger than 2Pi. Value:{startHa - min}");
                }

                // A new array is allocated, so the caller's collection stays separate from the
                // frame's storage.
                _verticesArray = new HaVaAngles[value.Count];
                value.CopyTo(_verticesArray, 0);
            }
        }

        private void EnsureVertexListSettingIsLegal(ICollection<HaVaAngles> hv)
        {

            if (hv == null)
            {
                throw new ArgumentNullException("VertexList");
            }

            // Fewer than three vertices cannot enclose an area, so the list is refused before any
            // vertex is checked.
            if(hv.Count < 3) // Definitely not enough to for the rest of the class work
            {
                throw new ArgumentException("A polygon frame should consist of at least 3 vertices.");
            }

            var prevVertex = new HaVaAngles?();
            foreach (var vtx in hv)
            {
                // On the first vertex there is no previous one, so the vertex is paired with
                // itself.
                EnsureSuccessiveVerticesAreValid(vtx, prevVertex.GetValueOrDefault(vtx));
                EnsureVertexIsValid(vtx);
                prevVertex = vtx;
            }
        }

        /// <summary>
        /// Frame being bounded. Same as BoundedFrame.
        /// </summary>
        public IFrameRectangular BoundingFrame
        {
            get
            {
                // A frame whose vertex list has never been set has no bounds, and the spans then
                // report NaN.
                if (_verticesArray.Length == 0)   // returns null if vertex list has not been set.
                {
                    return null;
                }

                ComputeLimits(_verticesArray, out var haMin, out var vaMin, out var haMax, out var vaMax);

                // When the horizontal angles wind by more than Pi in total, the bound covers the
                // full circle and extends down to the vertical limit.
                if (IsSumOfAnglesNegative(_verticesArray))   // FrameRectangular: polygon oriented in other direction
                {
                    haMin = 0;
                    haMax = 2 * Math.PI;
                    vaMax = VerticalLimitMax;
                }

                // This brings a minimum above 2Pi back into the first turn and shifts the maximum
                // by the same amount to keep the span.
                if (haMin > (2 * Math.PI))
                {
                    haMin -= 2 * Math.PI;
                    haMax -= 2 * Math.PI;
                }

                // A span wider than Pi is taken as a wrap across zero, so the corners are swapped
                // and one of them is moved by 2Pi. For example, 0.2 and 6.0 become a minimum of
                // 6.0 and a maximum of about 6.483.
                if ((haMax - haMin) > Math.PI)
                {
                    if ((haMax- (2 * Math.PI)) < 0)
                    {
                        var tmp = haMax;
                        haMax = haMin + 2 * Math.PI;
                        haMin = tmp;
                    }
                    else
                    {
                        var tmp = haMin;
                        haMin = haMax - 2 * Math.PI;
                        haMax = tmp;
                    }
                }

                // copy geometric member of boundedFrame
                var boundedFrame = new FrameRectangular(this);

                boundedFrame.SetOppositeCorners(new HaVaAngles(haMin, vaMin), new HaVaAngles(haMax, vaMax));

                return boundedFrame;
            }
        }
        
        /// <summary>
        /// Compute the limits of an IEnumerable of HaVaAngle.
        /// Horizontal span cannot be bigger than 2Pi.
        /// </summary>
        /// <param name="vertexList"></param>
        /// <param name="haMin"></param>
        /// <param name="vaMin"></param>
        /// <param name="haMax"></param>
        /// <param name="vaMax"></param>
        public static void ComputeLimits(System.Collections.Generic.IEnumerable<HaVaAngles> vertexList, out double haMin, out double vaMin, out double haMax, out double vaMax)
        {
            // The minimums start at the top of their range and the maximums at zero, so the first
            // vertex replaces all four values. On empty input these starting values are returned
            // unchanged, giving inverted limits.
            haMin = 2 * Math.PI;
            vaMin = Math.PI;
            haMax = 0;
            vaMax = 0;

            foreach (var hv in vertexList)
            {
                if (hv.HorizontalAngle < haMin)
                {
                    haMin = hv.HorizontalAngle;
                }

                if (hv.VerticalAngle < vaMin)
                {
                    vaMin = hv.VerticalAngle;
                }

                if (hv.HorizontalAngle > haMax)
                {
                    haMax = hv.HorizontalAngle;
                }

                if (hv.VerticalAngle > vaMax)
                {
                    vaMax = hv.VerticalAngle;
                }
            }
        }

        /// <summary>
        /// Determines if a list of vertices if FramePolygonal in a negative (-) or positive (+) direction.
        /// A the sum of the relative angles is negative, people looking toward the instrument 
        /// should see the target going from the right to the left.
        /// </summary>
        /// <param name="vertexList"></param>
        /// <returns></returns>
        static private bool IsSumOfAnglesNegative(System.Collections.Generic.IEnumerable<HaVaAngles> vertexList)
        {
            // This sums the horizontal steps between consecutive vertices without closing the
            // polygon back to the first vertex.
            var sum = 0.0;
            var isFirst = true;
            var prevHa = 0.0;
            foreach (var haVa in vertexList)
            {
                if (!isFirst)
                {
                    sum += (haVa.HorizontalAngle - prevHa);
                }
                else
                {
                    isFirst = false;
                }

                prevHa = haVa.HorizontalAngle;
            }
            // Despite the method name, a total change greater than Pi in either direction returns
            // true.
            return (Math.Abs(sum) > Math.PI);
        }

        /// <summary>
        /// Horizontal span of the bounding frame of the polygonal frame.
        /// Default value: double.NaN
        /// </summary>
        public double HorizontalSpan
        { get {
                var bounds = BoundingFrame as IFrameBounds;
                return bounds == null ? double.NaN : bounds.HorizontalSpan;
            }
        }

        /// <summary>
        /// Vertical span of the bounding Frame of the polygonal frame.
        /// Default value: double.NaN
        /// </summary>
        public double VerticalSpan
        {
            get
            {
                var bounds = BoundingFrame as IFrameBounds;
                return bounds == null ? double.NaN : bounds.VerticalSpan;
            }
        }

        /// <summary>
        /// Returns a boolean indicating equality with another instance.
        /// frameType, vertexList, and equality of the base class are used in the equality.
        /// </summary>
        /// <param name="other"></param>
        /// <returns>Tells if another frame object has an equal frame type, equal vertex list and equality in the base class instance members</returns>
        public override bool Equals(IFrame other)
        {
            if (!base.Equals(other)) return false;

            if (FrameType != other.FrameType) return false;

            var otherPolygonFrame = other as FramePolygonalBase;
            if (otherPolygonFrame == null) return false;
            // VertexList returns a fresh copy on each access, so this enumerator and the Count
            // below come from separate copies.
            var otherEnum = otherPolygonFrame.VertexList.GetEnumerator();

            // Compare that the two polygons have the same members
            if (otherPolygonFrame.VertexList.Count != _verticesArray.Length) return false;
            var thisEnum = _verticesArray.GetEnumerator();
            while (thisEnum.MoveNext() && otherEnum.MoveNext())
            {
                // A null entry on this side is skipped and is not compared.
                if (thisEnum.Current == null) continue;
                if (!thisEnum.Current.Equals(otherEnum.Current)) return false;
            }

            return true;
        }

        /// <summary>
        /// This property returns the type of frame (from the IFrame interface)
        /// </summary>
        public abstract FrameType FrameType { get; }
    }
}
