namespace TorvaDor.Interfaces.Vision.Image
{
    /// <summary>
    /// Whether an image is flipped; flipped both ways is the same as rotated by 180 degrees.
    /// </summary>
    public enum FlipType
    {
        NotFlipped,
        HorizontalAndVertical,
        None = NotFlipped,
        Rotate180 = HorizontalAndVertical,
        VerticallyAndHorizontally = HorizontalAndVertical
    }
}
