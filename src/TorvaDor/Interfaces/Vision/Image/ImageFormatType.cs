namespace TorvaDor.Interfaces.Vision.Image
{
    /// <summary>
    /// Format of an image. The IT_ names are other spellings of the same formats.
    /// </summary>
    public enum ImageFormatType
    {
        Jpeg,
        Bmp,
        IT_RawRgbaPixels32NoHeader,
        IT_RGB_Tiff,
        Raw,
        IT_H264,
        Basic,
        MJpeg,
        RawBgr,
        IT_JPEG = Jpeg,
        IT_BMP = Bmp,
        IT_Raw = Raw
    }
}
