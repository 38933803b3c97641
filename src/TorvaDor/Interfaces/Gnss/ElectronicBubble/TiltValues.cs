namespace TorvaDor.Interfaces.Gnss.ElectronicBubble
{
    /// <summary>
    /// Tilt of the receiver along its X and Y axes.
    /// </summary>
    public class TiltValues
    {
        public double X { get; set; }
        public double Y { get; set; }
    }
}
