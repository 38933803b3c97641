namespace TorvaDor.Interfaces.Vision.Property
{
    /// <summary>
    /// A property of a camera or of a captured image; ImagingPropertyType tells which
    /// IImageProperty* interface it has.
    /// </summary>
    public interface IImagingProperty
    {
        ImagingPropertyType ImagingPropertyType { get; }
    }
}
