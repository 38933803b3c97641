using GARTEBEX.Model.Raw;

namespace GARTEBEX.DataStore.Computation.Data
{
    /// <summary>
    /// A horizontal and a vertical angle read together, with flags telling which were entered by
    /// hand.
    /// </summary>
    public class Angles
    {
        public Angle HorizontalAngle { get; }

        public Angle VerticalAngle { get; }

        public DataFlags Flags { get; set; } = DataFlags.None;

        public bool HasHorizontalAngle => !Angle.IsNaN(HorizontalAngle);

        public bool HasVerticalAngle => !Angle.IsNaN(VerticalAngle);

        public Angles(Angle horizontalAngle, Angle verticalAngle)
        {
            HorizontalAngle = horizontalAngle;
            VerticalAngle = verticalAngle;
        }
    }
}
