/*
 * Lists the fixed camera image sizes as static instances with a display name, width and height.
 * The constructor is private, so these seventeen fields are the only Resolution objects, and code
 * can compare them by reference since Equals is not overridden. Several entries share a name or a
 * size: HD1280x720, HD960x540 and HD960x720 are all named "HD", while HD960x540 and HDAOI960x540
 * have equal dimensions but are different objects.
 */
namespace TorvaDor.Interfaces.Vision.Image
{
    public class Resolution
    {
        public static readonly Resolution EightMP3296x2472 = new Resolution("8 MP", 3296, 2472);
        public static readonly Resolution FiveMP2592x1944 = new Resolution("5 MP", 2592, 1944);
        public static readonly Resolution QXGA2048x1536 = new Resolution("QXGA", 2048, 1536);
        public static readonly Resolution XGA1024x768 = new Resolution("XGA", 1024, 768);
        public static readonly Resolution XGA4TH512x384 = new Resolution("XGA 1/4", 512, 384);
        public static readonly Resolution XGA16TH256x192 = new Resolution("XGA 1/16", 256, 192);
        public static readonly Resolution WVGA752x480 = new Resolution("WVGA", 752, 480);
        public static readonly Resolution WVGA4TH376x240 = new Resolution("WVGA 1/4", 376, 240);
        public static readonly Resolution WVGA16TH184x120 = new Resolution("WVGA 1/16", 184, 120);
        public static readonly Resolution VGA640x480 = new Resolution("VGA", 640, 480);
        public static readonly Resolution QVGA320x240 = new Resolution("QVGA", 320, 240);
        public static readonly Resolution QQVGA160x120 = new Resolution("QQVGA", 160, 120);
        public static readonly Resolution HD1280x720 = new Resolution("HD", 1280, 720);
        public static readonly Resolution HD960x540 = new Resolution("HD", 960, 540);
        public static readonly Resolution HDAOI960x540 = new Resolution("HD AOI", 960, 540);
        public static readonly Resolution FULLHD1920x1080 = new Resolution("Full HD", 1920, 1080);
        public static readonly Resolution HD960x720 = new Resolution("HD", 960, 720);

        private readonly string _name;

        private int _width;
        private int _height;

        /// <summary>
        /// Width and Height are assigned only here through their private setters, so a Resolution
        /// never changes after creation.
        /// </summary>
        private Resolution(string name, int width, int height)
        {
            _name = name;
            Width = width;
            Height = height;
        }

        public int Width
        {
            get { return _width; }
            private set { _width = value; }
        }

        public int Height
        {
            get { return _height; }
            private set { _height = value; }
        }

        public override string ToString()
        {
            // Formats as name, width and height, so VGA640x480 gives "VGA 640 x 480" and HD960x540
            // gives "HD 960 x 540".
            return string.Format("{0} {1} x {2}", new object[] { _name, Width, Height });
        }
    }
}
