/*
 * Declares the managed entry points into one native vision library, covering capture parameters,
 * image properties and their contract properties, typed vectors, events, listeners, camera
 * features, the camera, a frame decoder and the vision root object. Native objects go into every
 * call as HandleRef and come back as raw nint pointers, which wrapper classes turn into managed
 * objects and later free through the matching delete export. Native errors travel the other way:
 * the library calls delegates registered by ExceptionCallbacks, which build managed exceptions and
 * park them per thread in PendingExceptionHolder until they are taken. The three static holder
 * fields make that registration happen, and also the string callback and module identifier
 * registration, by running the holders' static constructors.
 */
namespace CaptureParameters {
    using System;
    using System.Runtime.InteropServices;
    /// <summary>
    /// Holds only static members and nested helper types. Each extern targets the same DLL and uses
    /// DllImport's defaults: no CharSet, no SetLastError, and the platform's default calling
    /// convention. A wrapper that needs a different marshaling rule for one call has to change that
    /// attribute; the others are unaffected.
    /// </summary>
    internal class VisionNativeMethods {
        /// <summary>
        /// The instance carries no state. Creating it runs the ExceptionCallbacks static
        /// constructor, which builds fourteen delegates and hands them to the two native
        /// registration exports. The field exists to trigger that registration.
        /// </summary>
        protected static VisionNativeMethods.ExceptionCallbacks ExceptionRegistry = new ExceptionCallbacks();
        /// <summary>
        /// Creating this instance runs StringCallbackHolder's static constructor, which builds the
        /// string delegate and passes it to the native registration export. As with
        /// ExceptionRegistry, the object itself is not otherwise used.
        /// </summary>
        protected static VisionNativeMethods.StringCallbackHolder StringCallbackRegistry = new StringCallbackHolder();
        /// <summary>
        /// File name of the native library. Every DllImport attribute in this class repeats this
        /// same string literally, so renaming the library means changing each attribute as well as
        /// this constant.
        /// </summary>
        private const string DllName = "TorvaDor.CSWrapped.Vision.dll";
        /// <summary>
        /// Private, so only this class's own initialization touches it. Creating the instance runs
        /// ModuleIdentifier's static constructor, which sends one integer identifier to the native
        /// library and registers this module's SetPendingException under that same integer.
        /// </summary>
        private static VisionNativeMethods.ModuleIdentifier ModuleRegistry = new ModuleIdentifier();
        ///////////////////////////////////////////////////////////////
        // P/Invoke
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_ICaptureParameterProxy")]
        public static extern void CSharp_delete_ICaptureParameterProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns the parameter's kind as a plain int. Throughout this class, native enum values
        /// cross the boundary as int, and the managed side casts them to its enums. The numeric
        /// values of the managed and native enums therefore have to stay identical; a reordered
        /// enum on either side silently maps to the wrong kind.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterProxy_getType")]
        public static extern int CSharp_ICaptureParameterProxy_getType(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// This export and the following getCaptureParameter accessors all take the same generic
        /// parameter handle and return an untyped raw pointer for one specific parameter kind. The
        /// pointer carries no type information, so the wrapper the caller builds around it must
        /// match the accessor it called.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterProxy_getCaptureParameterBrightness")]
        public static extern nint CSharp_ICaptureParameterProxy_getCaptureParameterBrightness(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// The pointer returned here is what the ICaptureParameterFrameProxy exports further down
        /// expect once it is wrapped in a HandleRef. Those exports list frame types, create frames,
        /// and get, set or reset the frame.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterProxy_getCaptureParameterFrame")]
        public static extern nint CSharp_ICaptureParameterProxy_getCaptureParameterFrame(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Leads to the frame-rate-maximum view. Its exports below report supported rates as a
        /// FrameRateVector and read or write the current maximum as a single int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterProxy_getCaptureParameterFrameRateMaximum")]
        public static extern nint CSharp_ICaptureParameterProxy_getCaptureParameterFrameRateMaximum(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// The overlap view reached through this pointer exposes get, set, minimum and maximum, all
        /// as int. Nothing in these signatures enforces that a value set lies between the reported
        /// minimum and maximum.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterProxy_getCaptureParameterPanoramaOverlap")]
        public static extern nint CSharp_ICaptureParameterProxy_getCaptureParameterPanoramaOverlap(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Unlike most parameter views, the image-format view works with IImageFormat objects
        /// passed by handle rather than with plain ints. See the ICaptureParameterImageFormatProxy
        /// and IImageFormatProxy exports below.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterProxy_getCaptureParameterImageFormat")]
        public static extern nint CSharp_ICaptureParameterProxy_getCaptureParameterImageFormat(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Points at the image-resolution view. Its supported values come back as a
        /// ResolutionVector of ints, and isSupported checks a single int against the native list.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterProxy_getCaptureParameterImageResolution")]
        public static extern nint CSharp_ICaptureParameterProxy_getCaptureParameterImageResolution(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// The optical zoom view works in integer steps. It also reports a magnification as a
        /// double for any step number passed in.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterProxy_getCaptureParameterOpticalZoom")]
        public static extern nint CSharp_ICaptureParameterProxy_getCaptureParameterOpticalZoom(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns the sharpness view, which exposes an int maximum and an int modifier that can be
        /// read and written.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterProxy_getCaptureParameterSharpness")]
        public static extern nint CSharp_ICaptureParameterProxy_getCaptureParameterSharpness(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// The video-quality view behind this pointer reads and writes its value as a double, not
        /// as an enum int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterProxy_getCaptureParameterVideoQuality")]
        public static extern nint CSharp_ICaptureParameterProxy_getCaptureParameterVideoQuality(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Same shape as the optical zoom view (step count, current step, magnification per step)
        /// but for the video digital zoom exports below.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterProxy_getCaptureParameterVideoDigitalZoom")]
        public static extern nint CSharp_ICaptureParameterProxy_getCaptureParameterVideoDigitalZoom(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Video resolution mirrors image resolution: a ResolutionVector of supported ints, an
        /// isSupported check, and a get/set pair.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterProxy_getCaptureParameterVideoResolution")]
        public static extern nint CSharp_ICaptureParameterProxy_getCaptureParameterVideoResolution(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Leads to the white-balance view, whose supported types are listed in a
        /// WhiteBalanceTypeVector and passed as ints.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterProxy_getCaptureParameterWhiteBalance")]
        public static extern nint CSharp_ICaptureParameterProxy_getCaptureParameterWhiteBalance(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// The brightness reference window view reads and writes three doubles whose names say they
        /// are normalized: centre column, centre row and window size.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterProxy_getCaptureParameterBrightnessReferenceWindow")]
        public static extern nint CSharp_ICaptureParameterProxy_getCaptureParameterBrightnessReferenceWindow(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// The panorama resolution view returned here follows the same list / isSupported / get /
        /// set pattern as the other resolution views.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterProxy_getCaptureParameterPanoramaResolution")]
        public static extern nint CSharp_ICaptureParameterProxy_getCaptureParameterPanoramaResolution(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns the dynamic-range view, which has only an int getter and setter, with no list of
        /// supported values.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterProxy_getCaptureParameterDynamicRange")]
        public static extern nint CSharp_ICaptureParameterProxy_getCaptureParameterDynamicRange(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Panorama exposure modes are listed in a PanoramaExposureModeVector and chosen by int
        /// through the view this pointer leads to.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterProxy_getCaptureParameterPanoramaExposureMode")]
        public static extern nint CSharp_ICaptureParameterProxy_getCaptureParameterPanoramaExposureMode(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees the native object behind the handle. Every delete export in this class has this
        /// shape: it returns void and takes one HandleRef. A wrapper must call it at most once per
        /// owned object and must not use the handle afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IPanoramicCaptureParameterProxy")]
        public static extern void CSharp_delete_IPanoramicCaptureParameterProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Deletes a native image capture parameter. The HandleRef keeps the managed wrapper alive
        /// until the native call returns, so a finalizer cannot run against the same object halfway
        /// through.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IImageCaptureParameterProxy")]
        public static extern void CSharp_delete_IImageCaptureParameterProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Deletes a native video capture parameter. This is the counterpart of the pointers
        /// returned by the video vector getitem and the SWIGUpcast export for this type.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IVideoCaptureParameterProxy")]
        public static extern void CSharp_delete_IVideoCaptureParameterProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees a native automatic camera calibration object.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_ICameraCalibrationAutomaticProxy")]
        public static extern void CSharp_delete_ICameraCalibrationAutomaticProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Takes the calibration object's handle and returns a raw pointer obtained from it. The
        /// caller wraps the result; these signatures do not show whether that pointer is a separate
        /// object needing its own delete.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraCalibrationAutomaticProxy_getCameraCalibrationAutomatic")]
        public static extern nint CSharp_ICameraCalibrationAutomaticProxy_getCameraCalibrationAutomatic(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees a native calibration reset object. It shares its shape with the automatic
        /// calibration pair just above.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_ICameraCalibrationResetProxy")]
        public static extern void CSharp_delete_ICameraCalibrationResetProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns a raw pointer derived from the reset object. Like the automatic variant, this
        /// accessor has a matching SWIGUpcast export near the end of the class.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraCalibrationResetProxy_getCameraCalibrationReset")]
        public static extern nint CSharp_ICameraCalibrationResetProxy_getCameraCalibrationReset(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Element count as uint, while getitem takes an int index. A loop must convert the count;
        /// for example, a size of 3 gives valid indices 0, 1 and 2. A count above int.MaxValue
        /// could not be addressed through getitem.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_StringVectorVision_size")]
        public static extern uint CSharp_StringVectorVision_size(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// The returned string is copied into a managed string by the marshaler, which then frees
        /// the native buffer with CoTaskMemFree. The native side must therefore allocate the
        /// returned text that way. With no CharSet given, the default character set applies.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_StringVectorVision_getitem")]
        public static extern string CSharp_StringVectorVision_getitem(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Creates an empty native string vector and returns its raw pointer. Whoever wraps that
        /// pointer owns it and must eventually pass it to the matching delete export.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_new_StringVectorVision")]
        public static extern nint CSharp_new_StringVectorVision();

        /// <summary>
        /// Frees a string vector created by the constructor export above or handed out by a native
        /// call that transfers ownership.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_StringVectorVision")]
        public static extern void CSharp_delete_StringVectorVision(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Count of capture parameter types in the vector, as uint. The ICameraFeatureProxy listing
        /// export further down returns a vector pointer of this kind for its supported types.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_CaptureParameterTypeVector_size")]
        public static extern uint CSharp_CaptureParameterTypeVector_size(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns the element at the given int index as an enum int. No bounds check is visible
        /// here, so any range check happens on the native side.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_CaptureParameterTypeVector_getitem")]
        public static extern int CSharp_CaptureParameterTypeVector_getitem(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Allocates an empty native vector of capture parameter types and hands back its raw
        /// pointer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_new_CaptureParameterTypeVector")]
        public static extern nint CSharp_new_CaptureParameterTypeVector();

        /// <summary>
        /// Releases a capture parameter type vector; use the handle of a vector this side owns.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_CaptureParameterTypeVector")]
        public static extern void CSharp_delete_CaptureParameterTypeVector(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Reports how many panorama exposure modes the vector holds.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_PanoramaExposureModeVector_size")]
        public static extern uint CSharp_PanoramaExposureModeVector_size(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Reads one panorama exposure mode by index; the result is an int that the caller maps to
        /// its enum.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_PanoramaExposureModeVector_getitem")]
        public static extern int CSharp_PanoramaExposureModeVector_getitem(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Builds an empty panorama exposure mode vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_new_PanoramaExposureModeVector")]
        public static extern nint CSharp_new_PanoramaExposureModeVector();

        /// <summary>
        /// Destroys a panorama exposure mode vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_PanoramaExposureModeVector")]
        public static extern void CSharp_delete_PanoramaExposureModeVector(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Gives the number of panorama resolutions stored, as uint.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_PanoramaResolutionVector_size")]
        public static extern uint CSharp_PanoramaResolutionVector_size(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Fetches the panorama resolution at an int index as an enum int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_PanoramaResolutionVector_getitem")]
        public static extern int CSharp_PanoramaResolutionVector_getitem(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Returns a pointer to a newly allocated, empty panorama resolution vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_new_PanoramaResolutionVector")]
        public static extern nint CSharp_new_PanoramaResolutionVector();

        /// <summary>
        /// Frees a panorama resolution vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_PanoramaResolutionVector")]
        public static extern void CSharp_delete_PanoramaResolutionVector(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Element count of a frame rate vector. The listSupportedFrameRates export returns a
        /// pointer to this kind of vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_FrameRateVector_size")]
        public static extern uint CSharp_FrameRateVector_size(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns one frame rate as int. The frame-rate-maximum view takes and returns rates in
        /// the same int form, so these values can be passed straight to its isSupported and
        /// setFrameRateMaximum exports.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_FrameRateVector_getitem")]
        public static extern int CSharp_FrameRateVector_getitem(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Allocates an empty frame rate vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_new_FrameRateVector")]
        public static extern nint CSharp_new_FrameRateVector();

        /// <summary>
        /// Frees a frame rate vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_FrameRateVector")]
        public static extern void CSharp_delete_FrameRateVector(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Size of a frame type vector, which is what listAllFrameTypes on the frame parameter view
        /// returns.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_FrameTypeVector_size")]
        public static extern uint CSharp_FrameTypeVector_size(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns one frame type as int. That int is the form that createFrame on the frame
        /// parameter view accepts.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_FrameTypeVector_getitem")]
        public static extern int CSharp_FrameTypeVector_getitem(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Creates an empty frame type vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_new_FrameTypeVector")]
        public static extern nint CSharp_new_FrameTypeVector();

        /// <summary>
        /// Releases a frame type vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_FrameTypeVector")]
        public static extern void CSharp_delete_FrameTypeVector(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Number of white balance types held by the vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_WhiteBalanceTypeVector_size")]
        public static extern uint CSharp_WhiteBalanceTypeVector_size(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// One white balance type by index, as int. The same int form is passed to isSupported and
        /// setWhiteBalanceType on the white balance view.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_WhiteBalanceTypeVector_getitem")]
        public static extern int CSharp_WhiteBalanceTypeVector_getitem(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Allocates an empty white balance type vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_new_WhiteBalanceTypeVector")]
        public static extern nint CSharp_new_WhiteBalanceTypeVector();

        /// <summary>
        /// Frees a white balance type vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_WhiteBalanceTypeVector")]
        public static extern void CSharp_delete_WhiteBalanceTypeVector(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Count of camera information entries. listAvailableCameras on the vision root returns a
        /// raw vector pointer that the wrapper reads through exports like this one.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_CameraInformationVector_size")]
        public static extern uint CSharp_CameraInformationVector_size(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Each camera information entry arrives as an int rather than a structure, so it can be
        /// handed directly to hasCamera or getCamera, which also take an int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_CameraInformationVector_getitem")]
        public static extern int CSharp_CameraInformationVector_getitem(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Creates an empty camera information vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_new_CameraInformationVector")]
        public static extern nint CSharp_new_CameraInformationVector();

        /// <summary>
        /// Destroys a camera information vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_CameraInformationVector")]
        public static extern void CSharp_delete_CameraInformationVector(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Number of image capture parameter objects in the vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImageCaptureParameterVector_size")]
        public static extern uint CSharp_IImageCaptureParameterVector_size(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Unlike the enum vectors, this vector holds objects, so getitem returns a raw pointer
        /// instead of an int. These signatures do not show whether the pointer stays valid after
        /// the vector is deleted, so a wrapper should not outlive the vector without knowing that.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImageCaptureParameterVector_getitem")]
        public static extern nint CSharp_IImageCaptureParameterVector_getitem(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Allocates an empty vector of image capture parameter objects.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_new_IImageCaptureParameterVector")]
        public static extern nint CSharp_new_IImageCaptureParameterVector();

        /// <summary>
        /// Frees the vector of image capture parameter objects.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IImageCaptureParameterVector")]
        public static extern void CSharp_delete_IImageCaptureParameterVector(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Count of image format types, as listed by the image format view.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ImageFormatTypeVector_size")]
        public static extern uint CSharp_ImageFormatTypeVector_size(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Reads one image format type as int; createImageFormat on the image format view takes the
        /// same int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ImageFormatTypeVector_getitem")]
        public static extern int CSharp_ImageFormatTypeVector_getitem(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Builds an empty image format type vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_new_ImageFormatTypeVector")]
        public static extern nint CSharp_new_ImageFormatTypeVector();

        /// <summary>
        /// Frees an image format type vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_ImageFormatTypeVector")]
        public static extern void CSharp_delete_ImageFormatTypeVector(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Number of panoramic capture parameter objects held.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IPanoramicCaptureParameterVector_size")]
        public static extern uint CSharp_IPanoramicCaptureParameterVector_size(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns a raw pointer to a panoramic capture parameter element, not a value copy.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IPanoramicCaptureParameterVector_getitem")]
        public static extern nint CSharp_IPanoramicCaptureParameterVector_getitem(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Creates an empty panoramic capture parameter vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_new_IPanoramicCaptureParameterVector")]
        public static extern nint CSharp_new_IPanoramicCaptureParameterVector();

        /// <summary>
        /// Frees a panoramic capture parameter vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IPanoramicCaptureParameterVector")]
        public static extern void CSharp_delete_IPanoramicCaptureParameterVector(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Count of video capture parameter objects.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IVideoCaptureParameterVector_size")]
        public static extern uint CSharp_IVideoCaptureParameterVector_size(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns a raw pointer to the video capture parameter at the given index.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IVideoCaptureParameterVector_getitem")]
        public static extern nint CSharp_IVideoCaptureParameterVector_getitem(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Allocates an empty video capture parameter vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_new_IVideoCaptureParameterVector")]
        public static extern nint CSharp_new_IVideoCaptureParameterVector();

        /// <summary>
        /// Destroys a video capture parameter vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IVideoCaptureParameterVector")]
        public static extern void CSharp_delete_IVideoCaptureParameterVector(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Number of resolutions in the vector, as uint.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ResolutionVector_size")]
        public static extern uint CSharp_ResolutionVector_size(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Reads one resolution value as int. The image and video resolution views both list their
        /// supported values with this vector kind.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ResolutionVector_getitem")]
        public static extern int CSharp_ResolutionVector_getitem(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Creates an empty resolution vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_new_ResolutionVector")]
        public static extern nint CSharp_new_ResolutionVector();

        /// <summary>
        /// Frees a resolution vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_ResolutionVector")]
        public static extern void CSharp_delete_ResolutionVector(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Count of imaging property types. listSupportedPropertyTypes on the property container
        /// returns this kind of vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ImagingPropertyTypeVector_size")]
        public static extern uint CSharp_ImagingPropertyTypeVector_size(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns one imaging property type as int, suitable for hasProperty or getProperty on the
        /// container, image capture or camera.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ImagingPropertyTypeVector_getitem")]
        public static extern int CSharp_ImagingPropertyTypeVector_getitem(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Allocates an empty imaging property type vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_new_ImagingPropertyTypeVector")]
        public static extern nint CSharp_new_ImagingPropertyTypeVector();

        /// <summary>
        /// Frees an imaging property type vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_ImagingPropertyTypeVector")]
        public static extern void CSharp_delete_ImagingPropertyTypeVector(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Number of focus modes held. listSupportedFocusModes on the focus feature hands back this
        /// kind of vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_FocusModeVectorVision_size")]
        public static extern uint CSharp_FocusModeVectorVision_size(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Reads one focus mode as int; setFocusMode and isFocusModeSupported take the same int
        /// form.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_FocusModeVectorVision_getitem")]
        public static extern int CSharp_FocusModeVectorVision_getitem(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Creates an empty focus mode vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_new_FocusModeVectorVision")]
        public static extern nint CSharp_new_FocusModeVectorVision();

        /// <summary>
        /// Frees a focus mode vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_FocusModeVectorVision")]
        public static extern void CSharp_delete_FocusModeVectorVision(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Empties the native vector. Any element pointers read from it earlier may no longer refer
        /// to live elements, depending on how the native side stores them.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterVector_Clear")]
        public static extern void CSharp_ICaptureParameterVector_Clear(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Appends the object behind the second handle. The HandleRef keeps that element's wrapper
        /// alive only for the duration of this call; whether the native vector stores a copy or the
        /// pointer itself is not visible from this signature.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterVector_Add")]
        public static extern void CSharp_ICaptureParameterVector_Add(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Current element count, as uint.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterVector_size")]
        public static extern uint CSharp_ICaptureParameterVector_size(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns the allocated capacity, which may exceed the size.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterVector_capacity")]
        public static extern uint CSharp_ICaptureParameterVector_capacity(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Takes the requested capacity as uint, while index-based exports of this vector use int.
        /// This leaves reserve able to express values that getitem can never index.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterVector_reserve")]
        public static extern void CSharp_ICaptureParameterVector_reserve(System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

        /// <summary>
        /// Parameterless constructor; it creates an empty vector and returns its raw pointer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_new_ICaptureParameterVector__SWIG_0")]
        public static extern nint CSharp_new_ICaptureParameterVector__SWIG_0();

        /// <summary>
        /// Constructor that takes an existing native object by handle. The numbered suffixes only
        /// separate overloads that would otherwise share one native export name.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_new_ICaptureParameterVector__SWIG_1")]
        public static extern nint CSharp_new_ICaptureParameterVector__SWIG_1(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Constructor overload that takes a single int and returns a new vector pointer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_new_ICaptureParameterVector__SWIG_2")]
        public static extern nint CSharp_new_ICaptureParameterVector__SWIG_2(int jarg1);

        /// <summary>
        /// Same signature as getitem just below, but a separate native export. A wrapper choosing
        /// between the two picks a different native function, so they are not interchangeable
        /// without knowing what each one returns.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterVector_getitemcopy")]
        public static extern nint CSharp_ICaptureParameterVector_getitemcopy(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Returns a raw element pointer for the given index.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterVector_getitem")]
        public static extern nint CSharp_ICaptureParameterVector_getitem(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Replaces the element at the int index with the object behind the third handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterVector_setitem")]
        public static extern void CSharp_ICaptureParameterVector_setitem(System.Runtime.InteropServices.HandleRef jarg1, int jarg2, System.Runtime.InteropServices.HandleRef jarg3);

        /// <summary>
        /// Appends every element of the vector behind the second handle to the first vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterVector_AddRange")]
        public static extern void CSharp_ICaptureParameterVector_AddRange(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Takes two ints and returns a raw pointer to a vector. The caller must wrap the result
        /// and release it through the delete export when it owns it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterVector_GetRange")]
        public static extern nint CSharp_ICaptureParameterVector_GetRange(System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

        /// <summary>
        /// Inserts one element handle at the given int position.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterVector_Insert")]
        public static extern void CSharp_ICaptureParameterVector_Insert(System.Runtime.InteropServices.HandleRef jarg1, int jarg2, System.Runtime.InteropServices.HandleRef jarg3);

        /// <summary>
        /// Inserts the contents of another vector handle at the given int position.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterVector_InsertRange")]
        public static extern void CSharp_ICaptureParameterVector_InsertRange(System.Runtime.InteropServices.HandleRef jarg1, int jarg2, System.Runtime.InteropServices.HandleRef jarg3);

        /// <summary>
        /// Removes the element at the int index.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterVector_RemoveAt")]
        public static extern void CSharp_ICaptureParameterVector_RemoveAt(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Removes elements described by two ints from the vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterVector_RemoveRange")]
        public static extern void CSharp_ICaptureParameterVector_RemoveRange(System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

        /// <summary>
        /// Takes one element handle and an int, and returns a raw pointer to a vector built from
        /// them.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterVector_Repeat")]
        public static extern nint CSharp_ICaptureParameterVector_Repeat(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Reverses the whole vector in place. This parameterless overload needs only the vector
        /// handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterVector_Reverse__SWIG_0")]
        public static extern void CSharp_ICaptureParameterVector_Reverse__SWIG_0(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Overload of Reverse that also takes two ints, so only part of the vector is affected.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterVector_Reverse__SWIG_1")]
        public static extern void CSharp_ICaptureParameterVector_Reverse__SWIG_1(System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

        /// <summary>
        /// Overwrites elements starting at the int position with those of another vector handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterVector_SetRange")]
        public static extern void CSharp_ICaptureParameterVector_SetRange(System.Runtime.InteropServices.HandleRef jarg1, int jarg2, System.Runtime.InteropServices.HandleRef jarg3);

        /// <summary>
        /// Returns bool with default marshaling. That default is the four-byte Win32 BOOL, so the
        /// native export must return a 4-byte integer; a one-byte C++ bool would leave the upper
        /// bytes undefined.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterVector_Contains")]
        public static extern bool CSharp_ICaptureParameterVector_Contains(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Returns an int position for the element handle passed in. What value signals absence is
        /// decided natively.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterVector_IndexOf")]
        public static extern int CSharp_ICaptureParameterVector_IndexOf(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Same as IndexOf, but searching from the end.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterVector_LastIndexOf")]
        public static extern int CSharp_ICaptureParameterVector_LastIndexOf(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Removes the element matching the handle and reports through a BOOL-marshaled bool
        /// whether anything was removed.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterVector_Remove")]
        public static extern bool CSharp_ICaptureParameterVector_Remove(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Frees the capture parameter vector itself.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_ICaptureParameterVector")]
        public static extern void CSharp_delete_ICaptureParameterVector(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Builds a focus state event from a state given as int and returns its raw pointer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_new_FocusStateChangedEventProxy")]
        public static extern nint CSharp_new_FocusStateChangedEventProxy(int jarg1);

        /// <summary>
        /// Frees a focus state event.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_FocusStateChangedEventProxy")]
        public static extern void CSharp_delete_FocusStateChangedEventProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Reads back the state int that the event carries.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_FocusStateChangedEventProxy_getState")]
        public static extern int CSharp_FocusStateChangedEventProxy_getState(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees a native focus state listener.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IFocusStateChangedListenerProxy")]
        public static extern void CSharp_delete_IFocusStateChangedListenerProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Invokes the listener's focusStateChanged with an event handle. The HandleRef keeps both
        /// the listener and the event wrappers alive while the native call runs.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IFocusStateChangedListenerProxy_focusStateChanged")]
        public static extern void CSharp_IFocusStateChangedListenerProxy_focusStateChanged(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Creates a native listener object; director_connect below links it to managed code.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_new_IFocusStateChangedListenerProxy")]
        public static extern nint CSharp_new_IFocusStateChangedListenerProxy();

        /// <summary>
        /// Hands the native listener a managed delegate to call when focusStateChanged fires. The
        /// native side stores only a function pointer, so the managed wrapper must keep the
        /// delegate object referenced for as long as the listener may fire. A collected delegate
        /// leaves native code calling a dead thunk.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IFocusStateChangedListenerProxy_director_connect")]
        public static extern void CSharp_IFocusStateChangedListenerProxy_director_connect(System.Runtime.InteropServices.HandleRef jarg1, TorvaDor.DriverProxy.Vision.Wrapper.IFocusStateChangedListenerProxy.SwigDelegateIFocusStateChangedListenerProxy_0 jarg2);

        /// <summary>
        /// Creates a focus mode changed event from a mode given as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_new_FocusModeChangedEventProxy")]
        public static extern nint CSharp_new_FocusModeChangedEventProxy(int jarg1);

        /// <summary>
        /// Frees a focus mode changed event.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_FocusModeChangedEventProxy")]
        public static extern void CSharp_delete_FocusModeChangedEventProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns the mode int stored in the event.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_FocusModeChangedEventProxy_getMode")]
        public static extern int CSharp_FocusModeChangedEventProxy_getMode(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees a native focus mode listener.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IFocusModeChangedListenerProxy")]
        public static extern void CSharp_delete_IFocusModeChangedListenerProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Calls the listener's focusModeChanged with the event handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IFocusModeChangedListenerProxy_focusModeChanged")]
        public static extern void CSharp_IFocusModeChangedListenerProxy_focusModeChanged(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Allocates the native focus mode listener that director_connect attaches a delegate to.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_new_IFocusModeChangedListenerProxy")]
        public static extern nint CSharp_new_IFocusModeChangedListenerProxy();

        /// <summary>
        /// Connects the managed focus mode delegate. The same keep-alive rule as for the focus
        /// state listener applies: the delegate must stay referenced while native code can call it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IFocusModeChangedListenerProxy_director_connect")]
        public static extern void CSharp_IFocusModeChangedListenerProxy_director_connect(System.Runtime.InteropServices.HandleRef jarg1, TorvaDor.DriverProxy.Vision.Wrapper.IFocusModeChangedListenerProxy.SwigDelegateIFocusModeChangedListenerProxy_0 jarg2);

        /// <summary>
        /// Creates a focus changed event from a distance given as a double.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_new_FocusChangedEventProxy")]
        public static extern nint CSharp_new_FocusChangedEventProxy(double jarg1);

        /// <summary>
        /// Frees a focus changed event.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_FocusChangedEventProxy")]
        public static extern void CSharp_delete_FocusChangedEventProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns the double distance the event was created with.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_FocusChangedEventProxy_getFocusDistance")]
        public static extern double CSharp_FocusChangedEventProxy_getFocusDistance(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees a native focus changed listener.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IFocusChangedListenerProxy")]
        public static extern void CSharp_delete_IFocusChangedListenerProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Invokes focusChanged on the listener with the event handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IFocusChangedListenerProxy_focusChanged")]
        public static extern void CSharp_IFocusChangedListenerProxy_focusChanged(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Allocates the native focus changed listener.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_new_IFocusChangedListenerProxy")]
        public static extern nint CSharp_new_IFocusChangedListenerProxy();

        /// <summary>
        /// Attaches the managed delegate for focus changes. It stays valid only while the delegate
        /// object is referenced from managed code.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IFocusChangedListenerProxy_director_connect")]
        public static extern void CSharp_IFocusChangedListenerProxy_director_connect(System.Runtime.InteropServices.HandleRef jarg1, TorvaDor.DriverProxy.Vision.Wrapper.IFocusChangedListenerProxy.SwigDelegateIFocusChangedListenerProxy_0 jarg2);

        /// <summary>
        /// Frees a native exposure object.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IExposureProxy")]
        public static extern void CSharp_delete_IExposureProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns the exposure kind as int. The automatic and manual exposure proxies below each
        /// have their own SWIGUpcast export.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IExposureProxy_getExposureType")]
        public static extern int CSharp_IExposureProxy_getExposureType(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees an automatic exposure object. No accessors are declared for it besides its upcast.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IExposureAutomaticProxy")]
        public static extern void CSharp_delete_IExposureAutomaticProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees a manual exposure object.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IExposureManualProxy")]
        public static extern void CSharp_delete_IExposureManualProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Lower bound for the exposure time, in milliseconds by its name, as a double.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IExposureManualProxy_getMinExposureMilliseconds")]
        public static extern double CSharp_IExposureManualProxy_getMinExposureMilliseconds(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Upper bound counterpart of getMinExposureMilliseconds.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IExposureManualProxy_getMaxExposureMilliseconds")]
        public static extern double CSharp_IExposureManualProxy_getMaxExposureMilliseconds(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Current manual exposure time as a double.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IExposureManualProxy_getMilliseconds")]
        public static extern double CSharp_IExposureManualProxy_getMilliseconds(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Sets the exposure time. The export accepts any double; whether values outside the min
        /// and max bounds are clamped or rejected is decided natively.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IExposureManualProxy_setMilliseconds")]
        public static extern void CSharp_IExposureManualProxy_setMilliseconds(System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

        /// <summary>
        /// Frees a native imaging property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IImagingPropertyProxy")]
        public static extern void CSharp_delete_IImagingPropertyProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns which property kind this object is, as int. A wrapper can use that int to decide
        /// which of the typed accessors below applies.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagingPropertyProxy_getImagingPropertyType")]
        public static extern int CSharp_IImagingPropertyProxy_getImagingPropertyType(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns a raw pointer produced by the native clone. The signature does not show
        /// ownership, so the wrapper's owning flag decides whether delete is called on it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagingPropertyProxy_clone")]
        public static extern nint CSharp_IImagingPropertyProxy_clone(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// This accessor and the following getImageProperty ones take the generic property handle
        /// and return an untyped pointer to one specific property view. The caller must wrap the
        /// pointer in the type that matches the accessor it called.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagingPropertyProxy_getImagePropertyCameraSpecs")]
        public static extern nint CSharp_IImagingPropertyProxy_getImagePropertyCameraSpecs(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Leads to the camera-relative-to-telescope property, whose contract values come through
        /// getContractProperty.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagingPropertyProxy_getImagePropertyExtrinsicCameraRelativeToTelescope")]
        public static extern nint CSharp_IImagingPropertyProxy_getImagePropertyExtrinsicCameraRelativeToTelescope(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Pointer to the telescope-relative-to-instrument property view.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagingPropertyProxy_getImagePropertyExtrinsicTelescopeRelativeToInstrument")]
        public static extern nint CSharp_IImagingPropertyProxy_getImagePropertyExtrinsicTelescopeRelativeToInstrument(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Pointer to the slope distance property view, which exposes its distance as a double.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagingPropertyProxy_getImagePropertySlopeDistance")]
        public static extern nint CSharp_IImagingPropertyProxy_getImagePropertySlopeDistance(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Pointer to the Edm-relative-to-telescope property view.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagingPropertyProxy_getImagePropertyExtrinsicEdmRelativeToTelescope")]
        public static extern nint CSharp_IImagingPropertyProxy_getImagePropertyExtrinsicEdmRelativeToTelescope(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Pointer to the intrinsic property view. Its contract property reports the image size and
        /// the principal point in pixels.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagingPropertyProxy_getImagePropertyIntrinsic")]
        public static extern nint CSharp_IImagingPropertyProxy_getImagePropertyIntrinsic(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Pointer to the intrinsic distortion property view.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagingPropertyProxy_getImagePropertyIntrinsicDistortion")]
        public static extern nint CSharp_IImagingPropertyProxy_getImagePropertyIntrinsicDistortion(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Pointer to the intrinsic image property view, whose contract property is read through
        /// getContractProperty.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagingPropertyProxy_getImagePropertyIntrinsicImage")]
        public static extern nint CSharp_IImagingPropertyProxy_getImagePropertyIntrinsicImage(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Pointer to the white balance image property, which reports its type as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagingPropertyProxy_getImagePropertyWhiteBalance")]
        public static extern nint CSharp_IImagingPropertyProxy_getImagePropertyWhiteBalance(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Pointer to the JPEG settings property, whose quality is a double.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagingPropertyProxy_getImagePropertyJpegSettings")]
        public static extern nint CSharp_IImagingPropertyProxy_getImagePropertyJpegSettings(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Pointer to the digital zoom step property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagingPropertyProxy_getImagePropertyDigitalZoomStep")]
        public static extern nint CSharp_IImagingPropertyProxy_getImagePropertyDigitalZoomStep(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Pointer to the optical zoom step property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagingPropertyProxy_getImagePropertyOpticalZoomStep")]
        public static extern nint CSharp_IImagingPropertyProxy_getImagePropertyOpticalZoomStep(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Pointer to the camera id property, whose getID returns an int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagingPropertyProxy_getCameraImagePropertyCameraId")]
        public static extern nint CSharp_IImagingPropertyProxy_getCameraImagePropertyCameraId(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Pointer to the flip property, which reports its flip type as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagingPropertyProxy_getImagePropertyFlip")]
        public static extern nint CSharp_IImagingPropertyProxy_getImagePropertyFlip(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Pointer to the orientation property. Its getOrientation returns a string rather than an
        /// enum int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagingPropertyProxy_getCameraImagePropertyOrientation")]
        public static extern nint CSharp_IImagingPropertyProxy_getCameraImagePropertyOrientation(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Pointer to the video frame metadata, whose fields are all read as uint.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagingPropertyProxy_getVideoFrameMetaData")]
        public static extern nint CSharp_IImagingPropertyProxy_getVideoFrameMetaData(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees a white balance image property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IImagePropertyWhiteBalanceProxy")]
        public static extern void CSharp_delete_IImagePropertyWhiteBalanceProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns the recorded white balance type as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagePropertyWhiteBalanceProxy_getWhiteBalanceType")]
        public static extern int CSharp_IImagePropertyWhiteBalanceProxy_getWhiteBalanceType(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees a JPEG settings property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IImagePropertyJpegSettingsProxy")]
        public static extern void CSharp_delete_IImagePropertyJpegSettingsProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns the JPEG quality stored with the image, as a double.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagePropertyJpegSettingsProxy_getQuality")]
        public static extern double CSharp_IImagePropertyJpegSettingsProxy_getQuality(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees an exposure image property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IImagePropertyExposureProxy")]
        public static extern void CSharp_delete_IImagePropertyExposureProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns a raw pointer to an exposure object, to be wrapped as the exposure proxy
        /// declared above.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagePropertyExposureProxy_getExposure")]
        public static extern nint CSharp_IImagePropertyExposureProxy_getExposure(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees an exposure compensation property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IImagePropertyExposureCompensationProxy")]
        public static extern void CSharp_delete_IImagePropertyExposureCompensationProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns the compensation value as a double.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagePropertyExposureCompensationProxy_getExposureValue")]
        public static extern double CSharp_IImagePropertyExposureCompensationProxy_getExposureValue(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees the camera-relative-to-telescope property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IImagePropertyExtrinsicCameraRelativeToTelescopeProxy")]
        public static extern void CSharp_delete_IImagePropertyExtrinsicCameraRelativeToTelescopeProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// This property exposes its own getImagingPropertyType export, separate from the base
        /// property's, while taking the same handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagePropertyExtrinsicCameraRelativeToTelescopeProxy_getImagingPropertyType")]
        public static extern int CSharp_IImagePropertyExtrinsicCameraRelativeToTelescopeProxy_getImagingPropertyType(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns the contract property pointer whose position, rotation and tracker offsets are
        /// read by the IExtrinsicCameraRelativeToTelescopeImagePropertyProxy exports.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagePropertyExtrinsicCameraRelativeToTelescopeProxy_getContractProperty")]
        public static extern nint CSharp_IImagePropertyExtrinsicCameraRelativeToTelescopeProxy_getContractProperty(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees the telescope-relative-to-instrument property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy")]
        public static extern void CSharp_delete_IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Property type of the telescope-relative-to-instrument property, as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy_getImagingPropertyType")]
        public static extern int CSharp_IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy_getImagingPropertyType(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Contract property pointer for telescope-to-instrument values. Those values, including
        /// the trunnion, are read through the exports further down.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy_getContractProperty")]
        public static extern nint CSharp_IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy_getContractProperty(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees a slope distance property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IImagePropertySlopeDistanceProxy")]
        public static extern void CSharp_delete_IImagePropertySlopeDistanceProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// The slope distance is available here directly as a double, with no contract property
        /// step in between.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagePropertySlopeDistanceProxy_getSlopeDistance")]
        public static extern double CSharp_IImagePropertySlopeDistanceProxy_getSlopeDistance(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Property type int for the slope distance property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagePropertySlopeDistanceProxy_getImagingPropertyType")]
        public static extern int CSharp_IImagePropertySlopeDistanceProxy_getImagingPropertyType(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees the Edm-relative-to-telescope property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IImagePropertyExtrinsicEdmRelativeToTelescopeProxy")]
        public static extern void CSharp_delete_IImagePropertyExtrinsicEdmRelativeToTelescopeProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Property type int for the Edm-relative-to-telescope property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagePropertyExtrinsicEdmRelativeToTelescopeProxy_getImagingPropertyType")]
        public static extern int CSharp_IImagePropertyExtrinsicEdmRelativeToTelescopeProxy_getImagingPropertyType(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Contract property pointer for the Edm position and rotation values.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagePropertyExtrinsicEdmRelativeToTelescopeProxy_getContractProperty")]
        public static extern nint CSharp_IImagePropertyExtrinsicEdmRelativeToTelescopeProxy_getContractProperty(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees an intrinsic property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IImagePropertyIntrinsicProxy")]
        public static extern void CSharp_delete_IImagePropertyIntrinsicProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Contract property pointer read through the IIntrinsicImagePropertyProxy exports.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagePropertyIntrinsicProxy_getContractProperty")]
        public static extern nint CSharp_IImagePropertyIntrinsicProxy_getContractProperty(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees an intrinsic distortion property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IImagePropertyIntrinsicDistortionProxy")]
        public static extern void CSharp_delete_IImagePropertyIntrinsicDistortionProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Contract property pointer read through the IIntrinsicDistortionImagePropertyProxy
        /// exports.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagePropertyIntrinsicDistortionProxy_getContractProperty")]
        public static extern nint CSharp_IImagePropertyIntrinsicDistortionProxy_getContractProperty(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees an intrinsic image property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IImagePropertyIntrinsicImageProxy")]
        public static extern void CSharp_delete_IImagePropertyIntrinsicImageProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Contract property pointer for the intrinsic image. The cropping exports further down
        /// take handles of the same raw pointer form, but the wrapper decides which type it builds.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagePropertyIntrinsicImageProxy_getContractProperty")]
        public static extern nint CSharp_IImagePropertyIntrinsicImageProxy_getContractProperty(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees a camera specs property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IImagePropertyCameraSpecsProxy")]
        public static extern void CSharp_delete_IImagePropertyCameraSpecsProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Contract property pointer whose pixel size is read through the ICameraPropertyProxy
        /// export.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagePropertyCameraSpecsProxy_getContractProperty")]
        public static extern nint CSharp_IImagePropertyCameraSpecsProxy_getContractProperty(System.Runtime.InteropServices.HandleRef jarg1);

        // Contract properties (Brimeto.ContractsProxy.Wrapper), handed out by getContractProperty.
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_ICameraPropertyProxy")]
        public static extern void CSharp_delete_ICameraPropertyProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Pixel size as a double. The unit is not fixed by this signature.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraPropertyProxy_getPixelSize")]
        public static extern double CSharp_ICameraPropertyProxy_getPixelSize(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees a camera-relative-to-telescope contract property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy")]
        public static extern void CSharp_delete_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// X component of the camera position, as a double. The Y and Z exports below share the
        /// same form.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraPositionX")]
        public static extern double CSharp_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraPositionX(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Y component of the camera position.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraPositionY")]
        public static extern double CSharp_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraPositionY(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Z component of the camera position.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraPositionZ")]
        public static extern double CSharp_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraPositionZ(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Rotation about X, as a double. Units and sign convention are defined natively.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraRotationX")]
        public static extern double CSharp_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraRotationX(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Rotation about Y.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraRotationY")]
        public static extern double CSharp_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraRotationY(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Rotation about Z.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraRotationZ")]
        public static extern double CSharp_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getCameraRotationZ(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Horizontal tracker offset as a double.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getHorizontalTrackerOffset")]
        public static extern double CSharp_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getHorizontalTrackerOffset(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Vertical tracker offset as a double.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getVerticalTrackerOffset")]
        public static extern double CSharp_IExtrinsicCameraRelativeToTelescopeImagePropertyProxy_getVerticalTrackerOffset(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees an Edm-relative-to-telescope contract property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IExtrinsicEdmRelativeToTelescopeImagePropertyProxy")]
        public static extern void CSharp_delete_IExtrinsicEdmRelativeToTelescopeImagePropertyProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Edm position X as a double. The six Edm accessors mirror the camera ones but have no
        /// tracker offsets.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IExtrinsicEdmRelativeToTelescopeImagePropertyProxy_getEdmPositionX")]
        public static extern double CSharp_IExtrinsicEdmRelativeToTelescopeImagePropertyProxy_getEdmPositionX(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Edm position Y.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IExtrinsicEdmRelativeToTelescopeImagePropertyProxy_getEdmPositionY")]
        public static extern double CSharp_IExtrinsicEdmRelativeToTelescopeImagePropertyProxy_getEdmPositionY(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Edm position Z.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IExtrinsicEdmRelativeToTelescopeImagePropertyProxy_getEdmPositionZ")]
        public static extern double CSharp_IExtrinsicEdmRelativeToTelescopeImagePropertyProxy_getEdmPositionZ(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Edm rotation about X.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IExtrinsicEdmRelativeToTelescopeImagePropertyProxy_getEdmRotationX")]
        public static extern double CSharp_IExtrinsicEdmRelativeToTelescopeImagePropertyProxy_getEdmRotationX(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Edm rotation about Y.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IExtrinsicEdmRelativeToTelescopeImagePropertyProxy_getEdmRotationY")]
        public static extern double CSharp_IExtrinsicEdmRelativeToTelescopeImagePropertyProxy_getEdmRotationY(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Edm rotation about Z.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IExtrinsicEdmRelativeToTelescopeImagePropertyProxy_getEdmRotationZ")]
        public static extern double CSharp_IExtrinsicEdmRelativeToTelescopeImagePropertyProxy_getEdmRotationZ(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees a telescope-relative-to-instrument contract property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy")]
        public static extern void CSharp_delete_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Position X of the telescope relative to the instrument.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getPositionX")]
        public static extern double CSharp_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getPositionX(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Position Y.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getPositionY")]
        public static extern double CSharp_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getPositionY(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Position Z.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getPositionZ")]
        public static extern double CSharp_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getPositionZ(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Rotation about X.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getRotationX")]
        public static extern double CSharp_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getRotationX(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Rotation about Y.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getRotationY")]
        public static extern double CSharp_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getRotationY(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Rotation about Z.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getRotationZ")]
        public static extern double CSharp_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getRotationZ(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Trunnion value as a double. It is the one field that this contract property has and the
        /// camera and Edm ones lack.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getTrunnion")]
        public static extern double CSharp_IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy_getTrunnion(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees an intrinsic contract property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IIntrinsicImagePropertyProxy")]
        public static extern void CSharp_delete_IIntrinsicImagePropertyProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Image width in pixels as int. The image capture's getWidth returns uint instead, so
        /// comparing the two needs a cast.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IIntrinsicImagePropertyProxy_getWidthInPixel")]
        public static extern int CSharp_IIntrinsicImagePropertyProxy_getWidthInPixel(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Image height in pixels as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IIntrinsicImagePropertyProxy_getHeightInPixel")]
        public static extern int CSharp_IIntrinsicImagePropertyProxy_getHeightInPixel(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Principal distance expressed in pixels, as a double.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IIntrinsicImagePropertyProxy_getPrincipalDistanceInPixel")]
        public static extern double CSharp_IIntrinsicImagePropertyProxy_getPrincipalDistanceInPixel(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Column of the principal point in pixels; fractional values are possible since it is a
        /// double.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IIntrinsicImagePropertyProxy_getPrincipalPointColumnInPixel")]
        public static extern double CSharp_IIntrinsicImagePropertyProxy_getPrincipalPointColumnInPixel(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Row of the principal point in pixels, as a double.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IIntrinsicImagePropertyProxy_getPrincipalPointRowInPixel")]
        public static extern double CSharp_IIntrinsicImagePropertyProxy_getPrincipalPointRowInPixel(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees an intrinsic distortion contract property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IIntrinsicDistortionImagePropertyProxy")]
        public static extern void CSharp_delete_IIntrinsicDistortionImagePropertyProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Lens identifier as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IIntrinsicDistortionImagePropertyProxy_getLens")]
        public static extern int CSharp_IIntrinsicDistortionImagePropertyProxy_getLens(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Angular magnification as a double.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IIntrinsicDistortionImagePropertyProxy_getAngularMagnification")]
        public static extern double CSharp_IIntrinsicDistortionImagePropertyProxy_getAngularMagnification(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Symmetric distortion coefficient; the 2, 4, 6 and 8 exports each return one double.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IIntrinsicDistortionImagePropertyProxy_getSymmetric2")]
        public static extern double CSharp_IIntrinsicDistortionImagePropertyProxy_getSymmetric2(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Symmetric coefficient with suffix 4.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IIntrinsicDistortionImagePropertyProxy_getSymmetric4")]
        public static extern double CSharp_IIntrinsicDistortionImagePropertyProxy_getSymmetric4(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Symmetric coefficient with suffix 6.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IIntrinsicDistortionImagePropertyProxy_getSymmetric6")]
        public static extern double CSharp_IIntrinsicDistortionImagePropertyProxy_getSymmetric6(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Symmetric coefficient with suffix 8.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IIntrinsicDistortionImagePropertyProxy_getSymmetric8")]
        public static extern double CSharp_IIntrinsicDistortionImagePropertyProxy_getSymmetric8(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Asymmetric coefficient for rows.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IIntrinsicDistortionImagePropertyProxy_getAsymmetricRow")]
        public static extern double CSharp_IIntrinsicDistortionImagePropertyProxy_getAsymmetricRow(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Asymmetric coefficient for columns.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IIntrinsicDistortionImagePropertyProxy_getAsymmetricCol")]
        public static extern double CSharp_IIntrinsicDistortionImagePropertyProxy_getAsymmetricCol(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees an intrinsic cropping contract property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IIntrinsicCroppingPropertyProxy")]
        public static extern void CSharp_delete_IIntrinsicCroppingPropertyProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Width of the resulting image as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IIntrinsicCroppingPropertyProxy_getImageWidth")]
        public static extern int CSharp_IIntrinsicCroppingPropertyProxy_getImageWidth(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Height of the resulting image as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IIntrinsicCroppingPropertyProxy_getImageHeight")]
        public static extern int CSharp_IIntrinsicCroppingPropertyProxy_getImageHeight(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Source column where the crop starts, in pixels.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IIntrinsicCroppingPropertyProxy_getSourceColumnInPixel")]
        public static extern int CSharp_IIntrinsicCroppingPropertyProxy_getSourceColumnInPixel(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Source row where the crop starts, in pixels.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IIntrinsicCroppingPropertyProxy_getSourceRowInPixel")]
        public static extern int CSharp_IIntrinsicCroppingPropertyProxy_getSourceRowInPixel(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Width of the source region in pixels. Together with the column start it gives the
        /// region's column extent; for example, column 100 and width 640 cover source columns 100
        /// to 739.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IIntrinsicCroppingPropertyProxy_getSourceWidthInPixel")]
        public static extern int CSharp_IIntrinsicCroppingPropertyProxy_getSourceWidthInPixel(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Height of the source region in pixels.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IIntrinsicCroppingPropertyProxy_getSourceHeightInPixel")]
        public static extern int CSharp_IIntrinsicCroppingPropertyProxy_getSourceHeightInPixel(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees an aperture property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IImagePropertyApertureProxy")]
        public static extern void CSharp_delete_IImagePropertyApertureProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Focal number as a double.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagePropertyApertureProxy_getFocalNumber")]
        public static extern double CSharp_IImagePropertyApertureProxy_getFocalNumber(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees an optical zoom step property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IImagePropertyOpticalZoomStepProxy")]
        public static extern void CSharp_delete_IImagePropertyOpticalZoomStepProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Optical zoom step recorded with the image, as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagePropertyOpticalZoomStepProxy_getZoomStep")]
        public static extern int CSharp_IImagePropertyOpticalZoomStepProxy_getZoomStep(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees a digital zoom step property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IImagePropertyDigitalZoomStepProxy")]
        public static extern void CSharp_delete_IImagePropertyDigitalZoomStepProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Digital zoom step recorded with the image.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagePropertyDigitalZoomStepProxy_getZoomStep")]
        public static extern int CSharp_IImagePropertyDigitalZoomStepProxy_getZoomStep(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees a flip property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IImagePropertyFlipProxy")]
        public static extern void CSharp_delete_IImagePropertyFlipProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Flip type as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagePropertyFlipProxy_getFlipType")]
        public static extern int CSharp_IImagePropertyFlipProxy_getFlipType(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Container constructor that takes one bool. That bool crosses as a four-byte BOOL by
        /// default marshaling.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_new_ImagePropertyContainerProxy__SWIG_0")]
        public static extern nint CSharp_new_ImagePropertyContainerProxy__SWIG_0(bool jarg1);

        /// <summary>
        /// Parameterless container constructor.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_new_ImagePropertyContainerProxy__SWIG_1")]
        public static extern nint CSharp_new_ImagePropertyContainerProxy__SWIG_1();

        /// <summary>
        /// Frees a property container.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_ImagePropertyContainerProxy")]
        public static extern void CSharp_delete_ImagePropertyContainerProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns a pointer to an imaging property type vector that lists what the container
        /// holds.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ImagePropertyContainerProxy_listSupportedPropertyTypes")]
        public static extern nint CSharp_ImagePropertyContainerProxy_listSupportedPropertyTypes(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Checks for a property type given as int. Checking first lets a caller avoid asking
        /// getProperty for a type the container lacks.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ImagePropertyContainerProxy_hasProperty")]
        public static extern bool CSharp_ImagePropertyContainerProxy_hasProperty(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Returns a raw pointer to the property of the given type.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ImagePropertyContainerProxy_getProperty")]
        public static extern nint CSharp_ImagePropertyContainerProxy_getProperty(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Adds the property behind the second handle to the container. The HandleRef keeps that
        /// property's wrapper alive only for this call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ImagePropertyContainerProxy_addProperty")]
        public static extern void CSharp_ImagePropertyContainerProxy_addProperty(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Frees a camera id property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_ICameraImagePropertyCameraIdProxy")]
        public static extern void CSharp_delete_ICameraImagePropertyCameraIdProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Camera id as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraImagePropertyCameraIdProxy_getID")]
        public static extern int CSharp_ICameraImagePropertyCameraIdProxy_getID(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees an orientation property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_ICameraImagePropertyOrientationProxy")]
        public static extern void CSharp_delete_ICameraImagePropertyOrientationProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns the orientation as a string. As with every string return here, the marshaler
        /// frees the native buffer with CoTaskMemFree after copying it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraImagePropertyOrientationProxy_getOrientation")]
        public static extern string CSharp_ICameraImagePropertyOrientationProxy_getOrientation(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees a video frame metadata object.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IVideoFrameMetaDataProxy")]
        public static extern void CSharp_delete_IVideoFrameMetaDataProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Timestamp as a 32-bit uint. The image capture's getTimeStamp returns a 64-bit long, so
        /// the two are not directly interchangeable.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IVideoFrameMetaDataProxy_getTimestamp")]
        public static extern uint CSharp_IVideoFrameMetaDataProxy_getTimestamp(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Flags as a uint bit field.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IVideoFrameMetaDataProxy_getFlags")]
        public static extern uint CSharp_IVideoFrameMetaDataProxy_getFlags(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// One of four uint fields with the suffixes 0 to 3; they are read the same way as the
        /// flags.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IVideoFrameMetaDataProxy_getReversed0")]
        public static extern uint CSharp_IVideoFrameMetaDataProxy_getReversed0(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Second of the four suffixed uint fields.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IVideoFrameMetaDataProxy_getReversed1")]
        public static extern uint CSharp_IVideoFrameMetaDataProxy_getReversed1(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Third of the four suffixed uint fields.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IVideoFrameMetaDataProxy_getReversed2")]
        public static extern uint CSharp_IVideoFrameMetaDataProxy_getReversed2(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Fourth of the four suffixed uint fields.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IVideoFrameMetaDataProxy_getReversed3")]
        public static extern uint CSharp_IVideoFrameMetaDataProxy_getReversed3(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees a capture object.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_ICaptureProxy")]
        public static extern void CSharp_delete_ICaptureProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Capture kind as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureProxy_getCaptureType")]
        public static extern int CSharp_ICaptureProxy_getCaptureType(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns a raw pointer to a native clone of the capture.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureProxy_clone")]
        public static extern nint CSharp_ICaptureProxy_clone(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees an image format object.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IImageFormatProxy")]
        public static extern void CSharp_delete_IImageFormatProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Format type as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImageFormatProxy_getFormatType")]
        public static extern int CSharp_IImageFormatProxy_getFormatType(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Clones the image format and returns the copy's raw pointer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImageFormatProxy_clone")]
        public static extern nint CSharp_IImageFormatProxy_clone(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns the pointer for the JPEG-specific view of the image format.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImageFormatProxy_getIImageFormatJpeg")]
        public static extern nint CSharp_IImageFormatProxy_getIImageFormatJpeg(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees a JPEG image format.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IImageFormatJpegProxy")]
        public static extern void CSharp_delete_IImageFormatJpegProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// JPEG quality as a double.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImageFormatJpegProxy_getQuality")]
        public static extern double CSharp_IImageFormatJpegProxy_getQuality(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Sets the JPEG quality. The range check, if any, is done natively.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImageFormatJpegProxy_setQuality")]
        public static extern void CSharp_IImageFormatJpegProxy_setQuality(System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

        /// <summary>
        /// Frees an image capture.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IImageCaptureProxy")]
        public static extern void CSharp_delete_IImageCaptureProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Length of the image stream as int. It pairs with getStream below, so a caller can size
        /// its buffer first.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImageCaptureProxy_getStreamLength")]
        public static extern int CSharp_IImageCaptureProxy_getStreamLength(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Fills the memory that the DataBuffer describes. The struct is passed by value, so native
        /// code can write through Pointer but any change it makes to Length does not reach the
        /// caller. The buffer must stay pinned until the call returns.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImageCaptureProxy_getStream")]
        public static extern int CSharp_IImageCaptureProxy_getStream(System.Runtime.InteropServices.HandleRef jarg1, VisionNativeMethods.DataBuffer jarg2);

        /// <summary>
        /// Image width as uint.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImageCaptureProxy_getWidth")]
        public static extern uint CSharp_IImageCaptureProxy_getWidth(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Image height as uint.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImageCaptureProxy_getHeight")]
        public static extern uint CSharp_IImageCaptureProxy_getHeight(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Image format as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImageCaptureProxy_getFormat")]
        public static extern int CSharp_IImageCaptureProxy_getFormat(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Capture time as a 64-bit long.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImageCaptureProxy_getTimeStamp")]
        public static extern long CSharp_IImageCaptureProxy_getTimeStamp(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Checks whether the image capture carries a property of the given int type.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImageCaptureProxy_hasProperty")]
        public static extern bool CSharp_IImageCaptureProxy_hasProperty(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Returns a raw pointer to that property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImageCaptureProxy_getProperty")]
        public static extern nint CSharp_IImageCaptureProxy_getProperty(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Returns a raw pointer taken from the image capture handle; the caller wraps it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImageCaptureProxy_getIImageCapture")]
        public static extern nint CSharp_IImageCaptureProxy_getIImageCapture(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Builds an image update event around an image capture handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_new_ImageUpdateEventProxy")]
        public static extern nint CSharp_new_ImageUpdateEventProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees an image update event.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_ImageUpdateEventProxy")]
        public static extern void CSharp_delete_ImageUpdateEventProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns the image pointer held by the event.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ImageUpdateEventProxy_getImage")]
        public static extern nint CSharp_ImageUpdateEventProxy_getImage(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees a panorama estimate.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IPanoramaEstimateProxy")]
        public static extern void CSharp_delete_IPanoramaEstimateProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Number of images completed, as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IPanoramaEstimateProxy_getImagesCompleted")]
        public static extern int CSharp_IPanoramaEstimateProxy_getImagesCompleted(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Total number of images, as int. With getImagesCompleted it gives progress; for example,
        /// 6 of 24 is one quarter.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IPanoramaEstimateProxy_getImagesTotal")]
        public static extern int CSharp_IPanoramaEstimateProxy_getImagesTotal(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns a raw pointer for the time estimate rather than a number.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IPanoramaEstimateProxy_getTimeEstimate")]
        public static extern nint CSharp_IPanoramaEstimateProxy_getTimeEstimate(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees panorama file info.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IPanoramaFileInfoProxy")]
        public static extern void CSharp_delete_IPanoramaFileInfoProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Panorama id as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IPanoramaFileInfoProxy_GetPanoramaId")]
        public static extern int CSharp_IPanoramaFileInfoProxy_GetPanoramaId(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Id of the corresponding scan, as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IPanoramaFileInfoProxy_GetCorrespondingScanId")]
        public static extern int CSharp_IPanoramaFileInfoProxy_GetCorrespondingScanId(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Number of captures as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IPanoramaFileInfoProxy_GetNumberOfCaptures")]
        public static extern int CSharp_IPanoramaFileInfoProxy_GetNumberOfCaptures(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Copies thumbnail data into the DataBuffer for the given int. GetThumbnailSize takes the
        /// same int, so the buffer can be sized beforehand.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IPanoramaFileInfoProxy_GetThumbnail")]
        public static extern int CSharp_IPanoramaFileInfoProxy_GetThumbnail(System.Runtime.InteropServices.HandleRef jarg1, VisionNativeMethods.DataBuffer jarg2, int jarg3);

        /// <summary>
        /// Thumbnail size in bytes for the given int, as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IPanoramaFileInfoProxy_GetThumbnailSize")]
        public static extern int CSharp_IPanoramaFileInfoProxy_GetThumbnailSize(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Returns a raw pointer to the panorama parameter stored in the file info.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IPanoramaFileInfoProxy_GetPanoramaParameter")]
        public static extern nint CSharp_IPanoramaFileInfoProxy_GetPanoramaParameter(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns a raw pointer taken from the file info handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IPanoramaFileInfoProxy_getAsPanoramaFileInfo")]
        public static extern nint CSharp_IPanoramaFileInfoProxy_getAsPanoramaFileInfo(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Builds a panorama status event from an estimate handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_new_PanoramaStatusUpdateEventProxy")]
        public static extern nint CSharp_new_PanoramaStatusUpdateEventProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees a panorama status event.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_PanoramaStatusUpdateEventProxy")]
        public static extern void CSharp_delete_PanoramaStatusUpdateEventProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns the estimate pointer carried by the event.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_PanoramaStatusUpdateEventProxy_getEstimate")]
        public static extern nint CSharp_PanoramaStatusUpdateEventProxy_getEstimate(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Builds a panorama state event from a state int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_new_PanoramaStateUpdateEventProxy")]
        public static extern nint CSharp_new_PanoramaStateUpdateEventProxy(int jarg1);

        /// <summary>
        /// Frees a panorama state event.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_PanoramaStateUpdateEventProxy")]
        public static extern void CSharp_delete_PanoramaStateUpdateEventProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns the state int carried by the event.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_PanoramaStateUpdateEventProxy_getState")]
        public static extern int CSharp_PanoramaStateUpdateEventProxy_getState(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Builds a panorama update event from a capture handle and an int image index.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_new_PanoramaUpdateEventProxy")]
        public static extern nint CSharp_new_PanoramaUpdateEventProxy(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Frees a panorama update event.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_PanoramaUpdateEventProxy")]
        public static extern void CSharp_delete_PanoramaUpdateEventProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns the image index given at construction.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_PanoramaUpdateEventProxy_getImageIndex")]
        public static extern int CSharp_PanoramaUpdateEventProxy_getImageIndex(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns the capture pointer held by the event.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_PanoramaUpdateEventProxy_getCapture")]
        public static extern nint CSharp_PanoramaUpdateEventProxy_getCapture(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Allocates a native panorama state listener.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_new_IPanoramaStateListenerProxy")]
        public static extern nint CSharp_new_IPanoramaStateListenerProxy();

        /// <summary>
        /// Frees a panorama state listener.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IPanoramaStateListenerProxy")]
        public static extern void CSharp_delete_IPanoramaStateListenerProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Calls onPanoramaStateChange with an event handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IPanoramaStateListenerProxy_onPanoramaStateChange")]
        public static extern void CSharp_IPanoramaStateListenerProxy_onPanoramaStateChange(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Connects the managed delegate for state changes. The delegate must remain referenced
        /// while the listener is registered.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IPanoramaStateListenerProxy_director_connect")]
        public static extern void CSharp_IPanoramaStateListenerProxy_director_connect(System.Runtime.InteropServices.HandleRef jarg1, TorvaDor.DriverProxy.Vision.Wrapper.IPanoramaStateListenerProxy.SwigDelegateIPanoramaStateListenerProxy_0 jarg2);

        /// <summary>
        /// Allocates a native panorama image listener.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_new_IPanoramaImageListenerProxy")]
        public static extern nint CSharp_new_IPanoramaImageListenerProxy();

        /// <summary>
        /// Frees a panorama image listener.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IPanoramaImageListenerProxy")]
        public static extern void CSharp_delete_IPanoramaImageListenerProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Calls onPanoramaUpdate with an update event handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IPanoramaImageListenerProxy_onPanoramaUpdate")]
        public static extern void CSharp_IPanoramaImageListenerProxy_onPanoramaUpdate(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Connects the managed delegate for panorama updates, with the same keep-alive rule as the
        /// other listeners.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IPanoramaImageListenerProxy_director_connect")]
        public static extern void CSharp_IPanoramaImageListenerProxy_director_connect(System.Runtime.InteropServices.HandleRef jarg1, TorvaDor.DriverProxy.Vision.Wrapper.IPanoramaImageListenerProxy.SwigDelegateIPanoramaImageListenerProxy_0 jarg2);

        /// <summary>
        /// Allocates a native panorama status listener.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_new_IPanoramaStatusListenerProxy")]
        public static extern nint CSharp_new_IPanoramaStatusListenerProxy();

        /// <summary>
        /// Frees a panorama status listener.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IPanoramaStatusListenerProxy")]
        public static extern void CSharp_delete_IPanoramaStatusListenerProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Calls onPanoramaStatusChange with a status event handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IPanoramaStatusListenerProxy_onPanoramaStatusChange")]
        public static extern void CSharp_IPanoramaStatusListenerProxy_onPanoramaStatusChange(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Connects the managed delegate for status changes.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IPanoramaStatusListenerProxy_director_connect")]
        public static extern void CSharp_IPanoramaStatusListenerProxy_director_connect(System.Runtime.InteropServices.HandleRef jarg1, TorvaDor.DriverProxy.Vision.Wrapper.IPanoramaStatusListenerProxy.SwigDelegateIPanoramaStatusListenerProxy_0 jarg2);

        /// <summary>
        /// Builds a video streaming update event from an image capture handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_new_VideoStreamingUpdateEventProxy")]
        public static extern nint CSharp_new_VideoStreamingUpdateEventProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees a video streaming update event.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_VideoStreamingUpdateEventProxy")]
        public static extern void CSharp_delete_VideoStreamingUpdateEventProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns the image capture pointer carried by the event.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_VideoStreamingUpdateEventProxy_getImageCapture")]
        public static extern nint CSharp_VideoStreamingUpdateEventProxy_getImageCapture(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees a video streaming listener.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IVideoStreamingUpdateListenerProxy")]
        public static extern void CSharp_delete_IVideoStreamingUpdateListenerProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Calls videoStreamingUpdate with an event handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IVideoStreamingUpdateListenerProxy_videoStreamingUpdate")]
        public static extern void CSharp_IVideoStreamingUpdateListenerProxy_videoStreamingUpdate(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Allocates a native video streaming listener.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_new_IVideoStreamingUpdateListenerProxy")]
        public static extern nint CSharp_new_IVideoStreamingUpdateListenerProxy();

        /// <summary>
        /// Connects the managed streaming delegate. The native listener keeps only a function
        /// pointer, so the delegate object must stay referenced.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IVideoStreamingUpdateListenerProxy_director_connect")]
        public static extern void CSharp_IVideoStreamingUpdateListenerProxy_director_connect(System.Runtime.InteropServices.HandleRef jarg1, TorvaDor.DriverProxy.Vision.Wrapper.IVideoStreamingUpdateListenerProxy.SwigDelegateIVideoStreamingUpdateListenerProxy_0 jarg2);

        /// <summary>
        /// Frees a brightness parameter.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_ICaptureParameterBrightnessProxy")]
        public static extern void CSharp_delete_ICaptureParameterBrightnessProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Minimum brightness as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterBrightnessProxy_getMinBrightness")]
        public static extern int CSharp_ICaptureParameterBrightnessProxy_getMinBrightness(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Maximum brightness as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterBrightnessProxy_getMaxBrightness")]
        public static extern int CSharp_ICaptureParameterBrightnessProxy_getMaxBrightness(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Current brightness as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterBrightnessProxy_getBrightness")]
        public static extern int CSharp_ICaptureParameterBrightnessProxy_getBrightness(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Sets the brightness. The int is not checked against the bounds here.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterBrightnessProxy_setBrightness")]
        public static extern void CSharp_ICaptureParameterBrightnessProxy_setBrightness(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Frees a frame parameter.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_ICaptureParameterFrameProxy")]
        public static extern void CSharp_delete_ICaptureParameterFrameProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns a pointer to a frame type vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterFrameProxy_listAllFrameTypes")]
        public static extern nint CSharp_ICaptureParameterFrameProxy_listAllFrameTypes(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Creates a frame of the given type int and returns its raw pointer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterFrameProxy_createFrame")]
        public static extern nint CSharp_ICaptureParameterFrameProxy_createFrame(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Returns a pointer to the current frame.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterFrameProxy_getFrame")]
        public static extern nint CSharp_ICaptureParameterFrameProxy_getFrame(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Sets the frame from the object behind the second handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterFrameProxy_setFrame")]
        public static extern void CSharp_ICaptureParameterFrameProxy_setFrame(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Returns a pointer to the default frame.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterFrameProxy_getDefaultFrame")]
        public static extern nint CSharp_ICaptureParameterFrameProxy_getDefaultFrame(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees a frame-rate-maximum parameter.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_ICaptureParameterFrameRateMaximumProxy")]
        public static extern void CSharp_delete_ICaptureParameterFrameRateMaximumProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns a pointer to a frame rate vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterFrameRateMaximumProxy_listSupportedFrameRates")]
        public static extern nint CSharp_ICaptureParameterFrameRateMaximumProxy_listSupportedFrameRates(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Checks one rate int against the supported list.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterFrameRateMaximumProxy_isSupported")]
        public static extern bool CSharp_ICaptureParameterFrameRateMaximumProxy_isSupported(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Current maximum rate as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterFrameRateMaximumProxy_getFrameRateMaximum")]
        public static extern int CSharp_ICaptureParameterFrameRateMaximumProxy_getFrameRateMaximum(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Sets the maximum rate as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterFrameRateMaximumProxy_setFrameRateMaximum")]
        public static extern void CSharp_ICaptureParameterFrameRateMaximumProxy_setFrameRateMaximum(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Frees an overlap parameter.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_ICaptureParameterPanoramaOverlapProxy")]
        public static extern void CSharp_delete_ICaptureParameterPanoramaOverlapProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Current overlap as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterPanoramaOverlapProxy_getOverlap")]
        public static extern int CSharp_ICaptureParameterPanoramaOverlapProxy_getOverlap(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Sets the overlap as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterPanoramaOverlapProxy_setOverlap")]
        public static extern void CSharp_ICaptureParameterPanoramaOverlapProxy_setOverlap(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Upper overlap bound as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterPanoramaOverlapProxy_getOverlapMaximum")]
        public static extern int CSharp_ICaptureParameterPanoramaOverlapProxy_getOverlapMaximum(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Lower overlap bound as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterPanoramaOverlapProxy_getOverlapMinimum")]
        public static extern int CSharp_ICaptureParameterPanoramaOverlapProxy_getOverlapMinimum(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees a panorama resolution parameter.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_ICaptureParameterPanoramaResolutionProxy")]
        public static extern void CSharp_delete_ICaptureParameterPanoramaResolutionProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns a pointer to a panorama resolution vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterPanoramaResolutionProxy_listSupportedResolutions")]
        public static extern nint CSharp_ICaptureParameterPanoramaResolutionProxy_listSupportedResolutions(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Checks one resolution int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterPanoramaResolutionProxy_isSupported")]
        public static extern bool CSharp_ICaptureParameterPanoramaResolutionProxy_isSupported(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Current panorama resolution.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterPanoramaResolutionProxy_getResolution")]
        public static extern int CSharp_ICaptureParameterPanoramaResolutionProxy_getResolution(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Sets the panorama resolution.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterPanoramaResolutionProxy_setResolution")]
        public static extern void CSharp_ICaptureParameterPanoramaResolutionProxy_setResolution(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Frees a panorama exposure mode parameter.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_ICaptureParameterPanoramaExposureModeProxy")]
        public static extern void CSharp_delete_ICaptureParameterPanoramaExposureModeProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns a pointer to a panorama exposure mode vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterPanoramaExposureModeProxy_listSupportedExposureModes")]
        public static extern nint CSharp_ICaptureParameterPanoramaExposureModeProxy_listSupportedExposureModes(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Checks one exposure mode int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterPanoramaExposureModeProxy_isSupported")]
        public static extern bool CSharp_ICaptureParameterPanoramaExposureModeProxy_isSupported(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Current exposure mode.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterPanoramaExposureModeProxy_getExposureMode")]
        public static extern int CSharp_ICaptureParameterPanoramaExposureModeProxy_getExposureMode(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Sets the exposure mode.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterPanoramaExposureModeProxy_setExposureMode")]
        public static extern void CSharp_ICaptureParameterPanoramaExposureModeProxy_setExposureMode(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Frees an image format parameter.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_ICaptureParameterImageFormatProxy")]
        public static extern void CSharp_delete_ICaptureParameterImageFormatProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns a pointer to an image format type vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterImageFormatProxy_listSupportedImageFormatTypes")]
        public static extern nint CSharp_ICaptureParameterImageFormatProxy_listSupportedImageFormatTypes(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Checks one format type int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterImageFormatProxy_isSupported")]
        public static extern bool CSharp_ICaptureParameterImageFormatProxy_isSupported(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Creates an image format object for a type int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterImageFormatProxy_createImageFormat")]
        public static extern nint CSharp_ICaptureParameterImageFormatProxy_createImageFormat(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Returns a pointer to the current image format object.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterImageFormatProxy_getImageFormat")]
        public static extern nint CSharp_ICaptureParameterImageFormatProxy_getImageFormat(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Sets the format from an image format handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterImageFormatProxy_setImageFormat")]
        public static extern void CSharp_ICaptureParameterImageFormatProxy_setImageFormat(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Returns a pointer to the default image format.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterImageFormatProxy_getDefaultImageFormat")]
        public static extern nint CSharp_ICaptureParameterImageFormatProxy_getDefaultImageFormat(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees an image resolution parameter.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_ICaptureParameterImageResolutionProxy")]
        public static extern void CSharp_delete_ICaptureParameterImageResolutionProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns a pointer to a resolution vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterImageResolutionProxy_listSupportedResolutions")]
        public static extern nint CSharp_ICaptureParameterImageResolutionProxy_listSupportedResolutions(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Checks one resolution int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterImageResolutionProxy_isSupported")]
        public static extern bool CSharp_ICaptureParameterImageResolutionProxy_isSupported(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Current image resolution.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterImageResolutionProxy_getResolution")]
        public static extern int CSharp_ICaptureParameterImageResolutionProxy_getResolution(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Sets the image resolution.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterImageResolutionProxy_setResolution")]
        public static extern void CSharp_ICaptureParameterImageResolutionProxy_setResolution(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Frees an optical zoom parameter.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_ICaptureParameterOpticalZoomProxy")]
        public static extern void CSharp_delete_ICaptureParameterOpticalZoomProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Number of zoom steps as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterOpticalZoomProxy_getNumberOfSteps")]
        public static extern int CSharp_ICaptureParameterOpticalZoomProxy_getNumberOfSteps(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Current zoom step.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterOpticalZoomProxy_getZoomStep")]
        public static extern int CSharp_ICaptureParameterOpticalZoomProxy_getZoomStep(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Sets the zoom step.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterOpticalZoomProxy_setZoomStep")]
        public static extern void CSharp_ICaptureParameterOpticalZoomProxy_setZoomStep(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Magnification for the step int passed in, as a double.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterOpticalZoomProxy_getMagnification")]
        public static extern double CSharp_ICaptureParameterOpticalZoomProxy_getMagnification(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Frees a sharpness parameter.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_ICaptureParameterSharpnessProxy")]
        public static extern void CSharp_delete_ICaptureParameterSharpnessProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Maximum sharpness value as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterSharpnessProxy_getMaxSharpnessValue")]
        public static extern int CSharp_ICaptureParameterSharpnessProxy_getMaxSharpnessValue(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Current sharpness modifier as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterSharpnessProxy_getSharpnessModifier")]
        public static extern int CSharp_ICaptureParameterSharpnessProxy_getSharpnessModifier(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Sets the sharpness modifier.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterSharpnessProxy_setSharpnessModifier")]
        public static extern void CSharp_ICaptureParameterSharpnessProxy_setSharpnessModifier(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Frees a video quality parameter.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_ICaptureParameterVideoQualityProxy")]
        public static extern void CSharp_delete_ICaptureParameterVideoQualityProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Video quality as a double.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterVideoQualityProxy_getVideoQuality")]
        public static extern double CSharp_ICaptureParameterVideoQualityProxy_getVideoQuality(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Sets the video quality.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterVideoQualityProxy_setVideoQuality")]
        public static extern void CSharp_ICaptureParameterVideoQualityProxy_setVideoQuality(System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

        /// <summary>
        /// Frees a video digital zoom parameter.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_ICaptureParameterVideoDigitalZoomProxy")]
        public static extern void CSharp_delete_ICaptureParameterVideoDigitalZoomProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Number of digital zoom steps.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterVideoDigitalZoomProxy_getNumberOfSteps")]
        public static extern int CSharp_ICaptureParameterVideoDigitalZoomProxy_getNumberOfSteps(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Current digital zoom step.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterVideoDigitalZoomProxy_getZoomStep")]
        public static extern int CSharp_ICaptureParameterVideoDigitalZoomProxy_getZoomStep(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Sets the digital zoom step.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterVideoDigitalZoomProxy_setZoomStep")]
        public static extern void CSharp_ICaptureParameterVideoDigitalZoomProxy_setZoomStep(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Magnification for the given step, as a double.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterVideoDigitalZoomProxy_getMagnification")]
        public static extern double CSharp_ICaptureParameterVideoDigitalZoomProxy_getMagnification(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Frees a video resolution parameter.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_ICaptureParameterVideoResolutionProxy")]
        public static extern void CSharp_delete_ICaptureParameterVideoResolutionProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns a pointer to a resolution vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterVideoResolutionProxy_listSupportedResolutions")]
        public static extern nint CSharp_ICaptureParameterVideoResolutionProxy_listSupportedResolutions(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Checks one video resolution int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterVideoResolutionProxy_isSupported")]
        public static extern bool CSharp_ICaptureParameterVideoResolutionProxy_isSupported(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Current video resolution.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterVideoResolutionProxy_getResolution")]
        public static extern int CSharp_ICaptureParameterVideoResolutionProxy_getResolution(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Sets the video resolution.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterVideoResolutionProxy_setResolution")]
        public static extern void CSharp_ICaptureParameterVideoResolutionProxy_setResolution(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Frees a white balance parameter.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_ICaptureParameterWhiteBalanceProxy")]
        public static extern void CSharp_delete_ICaptureParameterWhiteBalanceProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns a pointer to a white balance type vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterWhiteBalanceProxy_listSupportedWhiteBalanceTypes")]
        public static extern nint CSharp_ICaptureParameterWhiteBalanceProxy_listSupportedWhiteBalanceTypes(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Checks one white balance type int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterWhiteBalanceProxy_isSupported")]
        public static extern bool CSharp_ICaptureParameterWhiteBalanceProxy_isSupported(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Current white balance type.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterWhiteBalanceProxy_getWhiteBalanceType")]
        public static extern int CSharp_ICaptureParameterWhiteBalanceProxy_getWhiteBalanceType(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Sets the white balance type.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterWhiteBalanceProxy_setWhiteBalanceType")]
        public static extern void CSharp_ICaptureParameterWhiteBalanceProxy_setWhiteBalanceType(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Frees a brightness reference window parameter.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_ICaptureParameterBrightnessReferenceWindowProxy")]
        public static extern void CSharp_delete_ICaptureParameterBrightnessReferenceWindowProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Normalized centre column as a double.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterBrightnessReferenceWindowProxy_getNormalizedCenterColumn")]
        public static extern double CSharp_ICaptureParameterBrightnessReferenceWindowProxy_getNormalizedCenterColumn(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Sets the normalized centre column.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterBrightnessReferenceWindowProxy_setNormalizedCenterColumn")]
        public static extern void CSharp_ICaptureParameterBrightnessReferenceWindowProxy_setNormalizedCenterColumn(System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

        /// <summary>
        /// Normalized centre row.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterBrightnessReferenceWindowProxy_getNormalizedCenterRow")]
        public static extern double CSharp_ICaptureParameterBrightnessReferenceWindowProxy_getNormalizedCenterRow(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Sets the normalized centre row.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterBrightnessReferenceWindowProxy_setNormalizedCenterRow")]
        public static extern void CSharp_ICaptureParameterBrightnessReferenceWindowProxy_setNormalizedCenterRow(System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

        /// <summary>
        /// Normalized window size.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterBrightnessReferenceWindowProxy_getNormalizedWindowSize")]
        public static extern double CSharp_ICaptureParameterBrightnessReferenceWindowProxy_getNormalizedWindowSize(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Sets the normalized window size.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterBrightnessReferenceWindowProxy_setNormalizedWindowSize")]
        public static extern void CSharp_ICaptureParameterBrightnessReferenceWindowProxy_setNormalizedWindowSize(System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

        /// <summary>
        /// Frees a dynamic range parameter.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_ICaptureParameterDynamicRangeProxy")]
        public static extern void CSharp_delete_ICaptureParameterDynamicRangeProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Dynamic range as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterDynamicRangeProxy_getDynamicRange")]
        public static extern int CSharp_ICaptureParameterDynamicRangeProxy_getDynamicRange(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Sets the dynamic range.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterDynamicRangeProxy_setDynamicRange")]
        public static extern void CSharp_ICaptureParameterDynamicRangeProxy_setDynamicRange(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Frees a camera feature.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_ICameraFeatureProxy")]
        public static extern void CSharp_delete_ICameraFeatureProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Feature type as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureProxy_getFeatureType")]
        public static extern int CSharp_ICameraFeatureProxy_getFeatureType(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns a pointer to a capture parameter type vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureProxy_listSupportedCaptureParameterTypes")]
        public static extern nint CSharp_ICameraFeatureProxy_listSupportedCaptureParameterTypes(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Checks one parameter type int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureProxy_isSupported")]
        public static extern bool CSharp_ICameraFeatureProxy_isSupported(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Creates a capture parameter of the given type and returns its raw pointer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureProxy_createCaptureParameter")]
        public static extern nint CSharp_ICameraFeatureProxy_createCaptureParameter(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Returns the basic feature view pointer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureProxy_getCameraFeatureBasic")]
        public static extern nint CSharp_ICameraFeatureProxy_getCameraFeatureBasic(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns the image feature view pointer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureProxy_getCameraFeatureImage")]
        public static extern nint CSharp_ICameraFeatureProxy_getCameraFeatureImage(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns the video feature view pointer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureProxy_getCameraFeatureVideo")]
        public static extern nint CSharp_ICameraFeatureProxy_getCameraFeatureVideo(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns the focus feature view pointer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureProxy_getCameraFeatureFocus")]
        public static extern nint CSharp_ICameraFeatureProxy_getCameraFeatureFocus(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns the panorama feature view pointer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureProxy_getCameraFeaturePanorama")]
        public static extern nint CSharp_ICameraFeatureProxy_getCameraFeaturePanorama(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees a basic feature.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_ICameraFeatureBasicProxy")]
        public static extern void CSharp_delete_ICameraFeatureBasicProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Applies the parameter object behind the second handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureBasicProxy_setParameter")]
        public static extern void CSharp_ICameraFeatureBasicProxy_setParameter(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Frees an image feature.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_ICameraFeatureImageProxy")]
        public static extern void CSharp_delete_ICameraFeatureImageProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Captures an image without a parameter argument and returns its raw pointer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureImageProxy_captureImage__SWIG_0")]
        public static extern nint CSharp_ICameraFeatureImageProxy_captureImage__SWIG_0(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Captures an image using a parameter handle and returns its raw pointer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureImageProxy_captureImage__SWIG_1")]
        public static extern nint CSharp_ICameraFeatureImageProxy_captureImage__SWIG_1(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Frees a focus feature.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_ICameraFeatureFocusProxy")]
        public static extern void CSharp_delete_ICameraFeatureFocusProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Registers a focus state listener. The HandleRef keeps the listener wrapper alive only
        /// during this call, so the wrapper and its connected delegate must be kept referenced
        /// until removal.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureFocusProxy_addFocusStateChangedListener")]
        public static extern void CSharp_ICameraFeatureFocusProxy_addFocusStateChangedListener(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Unregisters the focus state listener.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureFocusProxy_removeFocusStateChangedListener")]
        public static extern void CSharp_ICameraFeatureFocusProxy_removeFocusStateChangedListener(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Registers a focus changed listener.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureFocusProxy_addFocusChangedListener")]
        public static extern void CSharp_ICameraFeatureFocusProxy_addFocusChangedListener(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Unregisters the focus changed listener.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureFocusProxy_removeFocusChangedListener")]
        public static extern void CSharp_ICameraFeatureFocusProxy_removeFocusChangedListener(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Registers a focus mode listener.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureFocusProxy_addFocusModeChangedListener")]
        public static extern void CSharp_ICameraFeatureFocusProxy_addFocusModeChangedListener(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Unregisters the focus mode listener.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureFocusProxy_removeFocusModeChangedListener")]
        public static extern void CSharp_ICameraFeatureFocusProxy_removeFocusModeChangedListener(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Current focus state as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureFocusProxy_getCurrentFocusState")]
        public static extern int CSharp_ICameraFeatureFocusProxy_getCurrentFocusState(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Current focus mode as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureFocusProxy_getFocusMode")]
        public static extern int CSharp_ICameraFeatureFocusProxy_getFocusMode(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Sets the focus mode.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureFocusProxy_setFocusMode")]
        public static extern void CSharp_ICameraFeatureFocusProxy_setFocusMode(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Returns a pointer to a focus mode vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureFocusProxy_listSupportedFocusModes")]
        public static extern nint CSharp_ICameraFeatureFocusProxy_listSupportedFocusModes(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Checks one focus mode int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureFocusProxy_isFocusModeSupported")]
        public static extern bool CSharp_ICameraFeatureFocusProxy_isFocusModeSupported(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Minimum position step as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureFocusProxy_getMinimumPositionStep")]
        public static extern int CSharp_ICameraFeatureFocusProxy_getMinimumPositionStep(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Maximum position step as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureFocusProxy_getMaximumPositionStep")]
        public static extern int CSharp_ICameraFeatureFocusProxy_getMaximumPositionStep(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Sets the position step.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureFocusProxy_setPositionStep")]
        public static extern void CSharp_ICameraFeatureFocusProxy_setPositionStep(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Current position step.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureFocusProxy_getPositionStep")]
        public static extern int CSharp_ICameraFeatureFocusProxy_getPositionStep(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Focuses to a distance given as a double.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureFocusProxy_focusToDistance")]
        public static extern void CSharp_ICameraFeatureFocusProxy_focusToDistance(System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

        /// <summary>
        /// Current focus distance as a double.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureFocusProxy_getCurrentFocusDistance")]
        public static extern double CSharp_ICameraFeatureFocusProxy_getCurrentFocusDistance(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees a panorama feature.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_ICameraFeaturePanoramaProxy")]
        public static extern void CSharp_delete_ICameraFeaturePanoramaProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Registers a panorama image listener.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeaturePanoramaProxy_addPanoramaImageListener")]
        public static extern void CSharp_ICameraFeaturePanoramaProxy_addPanoramaImageListener(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Unregisters the panorama image listener.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeaturePanoramaProxy_removePanoramaImageListener")]
        public static extern void CSharp_ICameraFeaturePanoramaProxy_removePanoramaImageListener(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Registers a panorama state listener.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeaturePanoramaProxy_addPanoramaStateListener")]
        public static extern void CSharp_ICameraFeaturePanoramaProxy_addPanoramaStateListener(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Unregisters the panorama state listener.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeaturePanoramaProxy_removePanoramaStateListener")]
        public static extern void CSharp_ICameraFeaturePanoramaProxy_removePanoramaStateListener(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Registers a panorama status listener.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeaturePanoramaProxy_addPanoramaStatusListener")]
        public static extern void CSharp_ICameraFeaturePanoramaProxy_addPanoramaStatusListener(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Unregisters the panorama status listener.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeaturePanoramaProxy_removePanoramaStatusListener")]
        public static extern void CSharp_ICameraFeaturePanoramaProxy_removePanoramaStatusListener(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Starts a panorama with a parameter handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeaturePanoramaProxy_startPanorama")]
        public static extern void CSharp_ICameraFeaturePanoramaProxy_startPanorama(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Stops the panorama.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeaturePanoramaProxy_stopPanorama")]
        public static extern void CSharp_ICameraFeaturePanoramaProxy_stopPanorama(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Estimates a panorama for a parameter handle and returns a raw pointer to the estimate.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeaturePanoramaProxy_estimatePanorama")]
        public static extern nint CSharp_ICameraFeaturePanoramaProxy_estimatePanorama(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Panorama state as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeaturePanoramaProxy_getPanoramaState")]
        public static extern int CSharp_ICameraFeaturePanoramaProxy_getPanoramaState(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Frees a video feature.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_ICameraFeatureVideoProxy")]
        public static extern void CSharp_delete_ICameraFeatureVideoProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Registers a streaming update listener.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureVideoProxy_addVideoStreamingUpdateListener")]
        public static extern void CSharp_ICameraFeatureVideoProxy_addVideoStreamingUpdateListener(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Unregisters the streaming update listener.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureVideoProxy_removeVideoStreamingUpdateListener")]
        public static extern void CSharp_ICameraFeatureVideoProxy_removeVideoStreamingUpdateListener(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Registers a streaming state listener.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureVideoProxy_addStreamingStateChangedListener")]
        public static extern void CSharp_ICameraFeatureVideoProxy_addStreamingStateChangedListener(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Unregisters the streaming state listener.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureVideoProxy_removeStreamingStateChangedListener")]
        public static extern void CSharp_ICameraFeatureVideoProxy_removeStreamingStateChangedListener(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Streaming state as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureVideoProxy_getVideoStreamingState")]
        public static extern int CSharp_ICameraFeatureVideoProxy_getVideoStreamingState(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Starts video with a parameter handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureVideoProxy_startVideo")]
        public static extern void CSharp_ICameraFeatureVideoProxy_startVideo(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Stops video.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureVideoProxy_stopVideo")]
        public static extern void CSharp_ICameraFeatureVideoProxy_stopVideo(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Changes video settings from a parameter handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureVideoProxy_changeVideo")]
        public static extern void CSharp_ICameraFeatureVideoProxy_changeVideo(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Returns the communicator pointer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureVideoProxy_getCommunicator")]
        public static extern nint CSharp_ICameraFeatureVideoProxy_getCommunicator(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Sets the communicator from a handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureVideoProxy_setCommunicator")]
        public static extern void CSharp_ICameraFeatureVideoProxy_setCommunicator(System.Runtime.InteropServices.HandleRef jarg1, System.Runtime.InteropServices.HandleRef jarg2);

        /// <summary>
        /// Takes two doubles and returns a raw calibration pointer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureVideoProxy_getImageCalibration")]
        public static extern nint CSharp_ICameraFeatureVideoProxy_getImageCalibration(System.Runtime.InteropServices.HandleRef jarg1, double jarg2, double jarg3);

        /// <summary>
        /// Frees a camera.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_ICameraProxy")]
        public static extern void CSharp_delete_ICameraProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Camera information as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraProxy_getCameraInfo")]
        public static extern int CSharp_ICameraProxy_getCameraInfo(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Checks for a property type int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraProxy_hasProperty")]
        public static extern bool CSharp_ICameraProxy_hasProperty(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Returns a raw property pointer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraProxy_getProperty")]
        public static extern nint CSharp_ICameraProxy_getProperty(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Checks for a feature type int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraProxy_hasFeature")]
        public static extern bool CSharp_ICameraProxy_hasFeature(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Returns a raw feature pointer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraProxy_getFeature")]
        public static extern nint CSharp_ICameraProxy_getFeature(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Frees a frame decoder.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_IFrameDecoderProxy")]
        public static extern void CSharp_delete_IFrameDecoderProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Decoder type as int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IFrameDecoderProxy_Type")]
        public static extern int CSharp_IFrameDecoderProxy_Type(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Initializes the decoder with two ints.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IFrameDecoderProxy_InitDecoder")]
        public static extern void CSharp_IFrameDecoderProxy_InitDecoder(System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

        /// <summary>
        /// Closes the decoder.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IFrameDecoderProxy_CloseDecoder")]
        public static extern void CSharp_IFrameDecoderProxy_CloseDecoder(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Decodes between two DataBuffers passed by value and returns a uint result. Both buffers
        /// must stay pinned during the call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IFrameDecoderProxy_DecodeFrame__SWIG_0")]
        public static extern uint CSharp_IFrameDecoderProxy_DecodeFrame__SWIG_0(System.Runtime.InteropServices.HandleRef jarg1, VisionNativeMethods.DataBuffer jarg2, VisionNativeMethods.DataBuffer jarg3);

        /// <summary>
        /// Same as the overload above, plus an out int that the native side writes back.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IFrameDecoderProxy_DecodeFrame__SWIG_1")]
        public static extern uint CSharp_IFrameDecoderProxy_DecodeFrame__SWIG_1(System.Runtime.InteropServices.HandleRef jarg1, VisionNativeMethods.DataBuffer jarg2, VisionNativeMethods.DataBuffer jarg3, out int jarg4);

        /// <summary>
        /// Frees the vision root object.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_delete_ISsiVisionProxy")]
        public static extern void CSharp_delete_ISsiVisionProxy(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Returns a pointer to a camera information vector.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ISsiVisionProxy_listAvailableCameras")]
        public static extern nint CSharp_ISsiVisionProxy_listAvailableCameras(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// Checks for a camera by int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ISsiVisionProxy_hasCamera")]
        public static extern bool CSharp_ISsiVisionProxy_hasCamera(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Returns a raw camera pointer for an int.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ISsiVisionProxy_getCamera")]
        public static extern nint CSharp_ISsiVisionProxy_getCamera(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Creates a frame decoder for a type int and returns its raw pointer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ISsiVisionProxy_CreateFrameDecoder")]
        public static extern nint CSharp_ISsiVisionProxy_CreateFrameDecoder(System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

        /// <summary>
        /// Returns a raw pointer taken from the vision root handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ISsiVisionProxy_getSsiVision")]
        public static extern nint CSharp_ISsiVisionProxy_getSsiVision(System.Runtime.InteropServices.HandleRef jarg1);

        /// <summary>
        /// This export and the others named SWIGUpcast take and return a raw pointer rather than a
        /// HandleRef, so they can be used before any wrapper exists. The result is computed
        /// natively and must be used as returned, never assumed equal to the input.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IPanoramicCaptureParameterProxy_SWIGUpcast")]
        public static extern nint CSharp_IPanoramicCaptureParameterProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for image capture parameters.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImageCaptureParameterProxy_SWIGUpcast")]
        public static extern nint CSharp_IImageCaptureParameterProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for video capture parameters.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IVideoCaptureParameterProxy_SWIGUpcast")]
        public static extern nint CSharp_IVideoCaptureParameterProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for automatic calibration.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraCalibrationAutomaticProxy_SWIGUpcast")]
        public static extern nint CSharp_ICameraCalibrationAutomaticProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for calibration reset.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraCalibrationResetProxy_SWIGUpcast")]
        public static extern nint CSharp_ICameraCalibrationResetProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for automatic exposure.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IExposureAutomaticProxy_SWIGUpcast")]
        public static extern nint CSharp_IExposureAutomaticProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for manual exposure.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IExposureManualProxy_SWIGUpcast")]
        public static extern nint CSharp_IExposureManualProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for the white balance property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagePropertyWhiteBalanceProxy_SWIGUpcast")]
        public static extern nint CSharp_IImagePropertyWhiteBalanceProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for the JPEG settings property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagePropertyJpegSettingsProxy_SWIGUpcast")]
        public static extern nint CSharp_IImagePropertyJpegSettingsProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for the exposure property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagePropertyExposureProxy_SWIGUpcast")]
        public static extern nint CSharp_IImagePropertyExposureProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for the exposure compensation property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagePropertyExposureCompensationProxy_SWIGUpcast")]
        public static extern nint CSharp_IImagePropertyExposureCompensationProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for the camera-relative-to-telescope property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagePropertyExtrinsicCameraRelativeToTelescopeProxy_SWIGUpcast")]
        public static extern nint CSharp_IImagePropertyExtrinsicCameraRelativeToTelescopeProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for the telescope-relative-to-instrument property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy_SWIGUpcast")]
        public static extern nint CSharp_IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for the slope distance property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagePropertySlopeDistanceProxy_SWIGUpcast")]
        public static extern nint CSharp_IImagePropertySlopeDistanceProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for the Edm-relative-to-telescope property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagePropertyExtrinsicEdmRelativeToTelescopeProxy_SWIGUpcast")]
        public static extern nint CSharp_IImagePropertyExtrinsicEdmRelativeToTelescopeProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for the intrinsic property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagePropertyIntrinsicProxy_SWIGUpcast")]
        public static extern nint CSharp_IImagePropertyIntrinsicProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for the intrinsic distortion property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagePropertyIntrinsicDistortionProxy_SWIGUpcast")]
        public static extern nint CSharp_IImagePropertyIntrinsicDistortionProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for the intrinsic image property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagePropertyIntrinsicImageProxy_SWIGUpcast")]
        public static extern nint CSharp_IImagePropertyIntrinsicImageProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for the camera specs property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagePropertyCameraSpecsProxy_SWIGUpcast")]
        public static extern nint CSharp_IImagePropertyCameraSpecsProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for the aperture property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagePropertyApertureProxy_SWIGUpcast")]
        public static extern nint CSharp_IImagePropertyApertureProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for the optical zoom step property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagePropertyOpticalZoomStepProxy_SWIGUpcast")]
        public static extern nint CSharp_IImagePropertyOpticalZoomStepProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for the digital zoom step property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagePropertyDigitalZoomStepProxy_SWIGUpcast")]
        public static extern nint CSharp_IImagePropertyDigitalZoomStepProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for the flip property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagePropertyFlipProxy_SWIGUpcast")]
        public static extern nint CSharp_IImagePropertyFlipProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for the camera id property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraImagePropertyCameraIdProxy_SWIGUpcast")]
        public static extern nint CSharp_ICameraImagePropertyCameraIdProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for the orientation property.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraImagePropertyOrientationProxy_SWIGUpcast")]
        public static extern nint CSharp_ICameraImagePropertyOrientationProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for video frame metadata.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IVideoFrameMetaDataProxy_SWIGUpcast")]
        public static extern nint CSharp_IVideoFrameMetaDataProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for the JPEG format.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImageFormatJpegProxy_SWIGUpcast")]
        public static extern nint CSharp_IImageFormatJpegProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for the image property capture.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImagePropertyCaptureProxy_SWIGUpcast")]
        public static extern nint CSharp_IImagePropertyCaptureProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for image capture.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IImageCaptureProxy_SWIGUpcast")]
        public static extern nint CSharp_IImageCaptureProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for panorama file info.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_IPanoramaFileInfoProxy_SWIGUpcast")]
        public static extern nint CSharp_IPanoramaFileInfoProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for the frame parameter.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterFrameProxy_SWIGUpcast")]
        public static extern nint CSharp_ICaptureParameterFrameProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for the frame-rate-maximum parameter.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterFrameRateMaximumProxy_SWIGUpcast")]
        public static extern nint CSharp_ICaptureParameterFrameRateMaximumProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for the overlap parameter.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterPanoramaOverlapProxy_SWIGUpcast")]
        public static extern nint CSharp_ICaptureParameterPanoramaOverlapProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for the panorama resolution parameter.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterPanoramaResolutionProxy_SWIGUpcast")]
        public static extern nint CSharp_ICaptureParameterPanoramaResolutionProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for the image format parameter.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterImageFormatProxy_SWIGUpcast")]
        public static extern nint CSharp_ICaptureParameterImageFormatProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for the image resolution parameter.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterImageResolutionProxy_SWIGUpcast")]
        public static extern nint CSharp_ICaptureParameterImageResolutionProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for the video quality parameter.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterVideoQualityProxy_SWIGUpcast")]
        public static extern nint CSharp_ICaptureParameterVideoQualityProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for the video digital zoom parameter.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterVideoDigitalZoomProxy_SWIGUpcast")]
        public static extern nint CSharp_ICaptureParameterVideoDigitalZoomProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for the video resolution parameter.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterVideoResolutionProxy_SWIGUpcast")]
        public static extern nint CSharp_ICaptureParameterVideoResolutionProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for the dynamic range parameter.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICaptureParameterDynamicRangeProxy_SWIGUpcast")]
        public static extern nint CSharp_ICaptureParameterDynamicRangeProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for the basic feature.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureBasicProxy_SWIGUpcast")]
        public static extern nint CSharp_ICameraFeatureBasicProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for the image feature.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureImageProxy_SWIGUpcast")]
        public static extern nint CSharp_ICameraFeatureImageProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for the focus feature.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureFocusProxy_SWIGUpcast")]
        public static extern nint CSharp_ICameraFeatureFocusProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for the panorama feature.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeaturePanoramaProxy_SWIGUpcast")]
        public static extern nint CSharp_ICameraFeaturePanoramaProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for the video feature.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ICameraFeatureVideoProxy_SWIGUpcast")]
        public static extern nint CSharp_ICameraFeatureVideoProxy_SWIGUpcast(nint jarg1);

        /// <summary>
        /// Pointer conversion for the vision root object.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="CSharp_ISsiVisionProxy_SWIGUpcast")]
        public static extern nint CSharp_ISsiVisionProxy_SWIGUpcast(nint jarg1);

        ///////////////////////////////////////////////////////////////
        // Exception handling
        public class CallbackAttributes {
            // Marks a callback method with the delegate type it is registered as.
            public class CallbackTypeAttribute : System.Attribute {
                /// <summary>
                /// Holds the delegate type named where the attribute is applied, such as
                /// typeof(ExceptionCallback) on the SetPending methods below.
                /// </summary>
                private System.Type delegateType;

                /// <summary>
                /// Stores the given type without checking it.
                /// </summary>
                public CallbackTypeAttribute(System.Type type) {
                    delegateType = type;
                }
            }

            /// <summary>
            /// Marker attribute with no data; it is applied to the two callback delegate types.
            /// </summary>
            public class UnmanagedCallbackAttribute : System.Attribute {
                /// <summary>
                /// Parameterless constructor with no body.
                /// </summary>
                public UnmanagedCallbackAttribute() {
                }
            }
        }

        /// <summary>
        /// Protected, so only this class and classes derived from it can name it. Its static
        /// constructor performs all exception callback registration.
        /// </summary>
        protected class ExceptionCallbacks {
            /// <summary>
            /// Static fields keep each delegate reachable for the life of the process. The native
            /// side stores only function pointers, so without these references the delegates could
            /// be collected and a later native error would call a dead thunk.
            /// </summary>
            private static ExceptionCallback applicationDelegate;
            /// <summary>
            /// Arithmetic error callback, held for the same keep-alive reason.
            /// </summary>
            private static ExceptionCallback arithmeticDelegate;
            /// <summary>
            /// Divide-by-zero callback.
            /// </summary>
            private static ExceptionCallback divideByZeroDelegate;
            /// <summary>
            /// Index-out-of-range callback.
            /// </summary>
            private static ExceptionCallback indexOutOfRangeDelegate;
            /// <summary>
            /// Invalid-cast callback.
            /// </summary>
            private static ExceptionCallback invalidCastDelegate;
            /// <summary>
            /// Invalid-operation callback.
            /// </summary>
            private static ExceptionCallback invalidOperationDelegate;
            /// <summary>
            /// IO error callback.
            /// </summary>
            private static ExceptionCallback ioDelegate;
            /// <summary>
            /// Null-reference callback.
            /// </summary>
            private static ExceptionCallback nullReferenceDelegate;
            /// <summary>
            /// Out-of-memory callback.
            /// </summary>
            private static ExceptionCallback outOfMemoryDelegate;
            /// <summary>
            /// Overflow callback.
            /// </summary>
            private static ExceptionCallback overflowDelegate;
            /// <summary>
            /// General system error callback.
            /// </summary>
            private static ExceptionCallback systemDelegate;
            /// <summary>
            /// Argument error callback, which takes a message and a parameter name.
            /// </summary>
            private static ArgumentExceptionCallback argumentDelegate;
            /// <summary>
            /// Argument-null callback.
            /// </summary>
            private static ArgumentExceptionCallback argumentNullDelegate;
            /// <summary>
            /// Argument-out-of-range callback.
            /// </summary>
            private static ArgumentExceptionCallback argumentOutOfRangeDelegate;

            /// <summary>
            /// Registers the eleven single-string callbacks. Only their position identifies each
            /// one, so the argument order must match the native parameter order exactly; a swap
            /// would raise the wrong exception type.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="SWIGRegisterExceptionCallbacks_TorvaDorVision")]
            public static extern void SWIGRegisterExceptionCallbacks_TorvaDorVision(ExceptionCallback applicationCallback, ExceptionCallback arithmeticCallback, ExceptionCallback divideByZeroCallback, ExceptionCallback indexOutOfRangeCallback, ExceptionCallback invalidCastCallback, ExceptionCallback invalidOperationCallback, ExceptionCallback ioCallback, ExceptionCallback nullReferenceCallback, ExceptionCallback outOfMemoryCallback, ExceptionCallback overflowCallback, ExceptionCallback systemCallback);

            /// <summary>
            /// Registers the three callbacks that take two strings, again matched by position.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_TorvaDorVision")]
            public static extern void SWIGRegisterExceptionArgumentCallbacks_TorvaDorVision(ArgumentExceptionCallback argumentCallback, ArgumentExceptionCallback argumentNullCallback, ArgumentExceptionCallback argumentOutOfRangeCallback);

            /// <summary>
            /// Invoked by native code with a message. It takes any exception already pending on
            /// this thread and nests it as the inner exception. For example, if a native IO error
            /// arrives first and then an application error, the stored result is an
            /// ApplicationException with the IOException inside it.
            /// </summary>
            [VisionNativeMethods.CallbackAttributes.CallbackTypeAttribute(typeof(ExceptionCallback))]
            private static void SetPendingApplicationException(string message) {
                // TakePendingException runs before SetPendingException, so the slot is empty again
                // and SetPendingException does not throw its FATAL error.
                VisionNativeMethods.PendingExceptionHolder.SetPendingException(new System.ApplicationException(message, VisionNativeMethods.PendingExceptionHolder.TakePendingException()));
            }

            /// <summary>
            /// Same pattern, producing ArithmeticException.
            /// </summary>
            [VisionNativeMethods.CallbackAttributes.CallbackTypeAttribute(typeof(ExceptionCallback))]
            private static void SetPendingArithmeticException(string message) {
                // The inner exception is whatever was pending, or null.
                VisionNativeMethods.PendingExceptionHolder.SetPendingException(new System.ArithmeticException(message, VisionNativeMethods.PendingExceptionHolder.TakePendingException()));
            }

            /// <summary>
            /// Same pattern for DivideByZeroException.
            /// </summary>
            [VisionNativeMethods.CallbackAttributes.CallbackTypeAttribute(typeof(ExceptionCallback))]
            private static void SetPendingDivideByZeroException(string message) {
                // Nests the previously pending exception.
                VisionNativeMethods.PendingExceptionHolder.SetPendingException(new System.DivideByZeroException(message, VisionNativeMethods.PendingExceptionHolder.TakePendingException()));
            }

            /// <summary>
            /// Same pattern for IndexOutOfRangeException.
            /// </summary>
            [VisionNativeMethods.CallbackAttributes.CallbackTypeAttribute(typeof(ExceptionCallback))]
            private static void SetPendingIndexOutOfRangeException(string message) {
                // Nests the previous pending exception.
                VisionNativeMethods.PendingExceptionHolder.SetPendingException(new System.IndexOutOfRangeException(message, VisionNativeMethods.PendingExceptionHolder.TakePendingException()));
            }

            /// <summary>
            /// Same pattern for InvalidCastException.
            /// </summary>
            [VisionNativeMethods.CallbackAttributes.CallbackTypeAttribute(typeof(ExceptionCallback))]
            private static void SetPendingInvalidCastException(string message) {
                // Nests the previous pending exception.
                VisionNativeMethods.PendingExceptionHolder.SetPendingException(new System.InvalidCastException(message, VisionNativeMethods.PendingExceptionHolder.TakePendingException()));
            }

            /// <summary>
            /// Same pattern for InvalidOperationException.
            /// </summary>
            [VisionNativeMethods.CallbackAttributes.CallbackTypeAttribute(typeof(ExceptionCallback))]
            private static void SetPendingInvalidOperationException(string message) {
                // Nests the previous pending exception.
                VisionNativeMethods.PendingExceptionHolder.SetPendingException(new System.InvalidOperationException(message, VisionNativeMethods.PendingExceptionHolder.TakePendingException()));
            }

            /// <summary>
            /// Same pattern for IOException.
            /// </summary>
            [VisionNativeMethods.CallbackAttributes.CallbackTypeAttribute(typeof(ExceptionCallback))]
            private static void SetPendingIOException(string message) {
                // Nests the previous pending exception.
                VisionNativeMethods.PendingExceptionHolder.SetPendingException(new System.IO.IOException(message, VisionNativeMethods.PendingExceptionHolder.TakePendingException()));
            }

            /// <summary>
            /// Same pattern for NullReferenceException.
            /// </summary>
            [VisionNativeMethods.CallbackAttributes.CallbackTypeAttribute(typeof(ExceptionCallback))]
            private static void SetPendingNullReferenceException(string message) {
                // Nests the previous pending exception.
                VisionNativeMethods.PendingExceptionHolder.SetPendingException(new System.NullReferenceException(message, VisionNativeMethods.PendingExceptionHolder.TakePendingException()));
            }

            /// <summary>
            /// Same pattern for OutOfMemoryException; building it still requires allocation.
            /// </summary>
            [VisionNativeMethods.CallbackAttributes.CallbackTypeAttribute(typeof(ExceptionCallback))]
            private static void SetPendingOutOfMemoryException(string message) {
                // Nests the previous pending exception.
                VisionNativeMethods.PendingExceptionHolder.SetPendingException(new System.OutOfMemoryException(message, VisionNativeMethods.PendingExceptionHolder.TakePendingException()));
            }

            /// <summary>
            /// Same pattern for OverflowException.
            /// </summary>
            [VisionNativeMethods.CallbackAttributes.CallbackTypeAttribute(typeof(ExceptionCallback))]
            private static void SetPendingOverflowException(string message) {
                // Nests the previous pending exception.
                VisionNativeMethods.PendingExceptionHolder.SetPendingException(new System.OverflowException(message, VisionNativeMethods.PendingExceptionHolder.TakePendingException()));
            }

            /// <summary>
            /// Same pattern for SystemException.
            /// </summary>
            [VisionNativeMethods.CallbackAttributes.CallbackTypeAttribute(typeof(ExceptionCallback))]
            private static void SetPendingSystemException(string message) {
                // Nests the previous pending exception.
                VisionNativeMethods.PendingExceptionHolder.SetPendingException(new System.SystemException(message, VisionNativeMethods.PendingExceptionHolder.TakePendingException()));
            }

            /// <summary>
            /// Takes a message and a parameter name. The ArgumentException constructor order is
            /// message, parameter name, inner.
            /// </summary>
            [VisionNativeMethods.CallbackAttributes.CallbackTypeAttribute(typeof(ArgumentExceptionCallback))]
            private static void SetPendingArgumentException(string message, string paramName) {
                // The previous pending exception becomes the inner exception.
                VisionNativeMethods.PendingExceptionHolder.SetPendingException(new System.ArgumentException(message, paramName, VisionNativeMethods.PendingExceptionHolder.TakePendingException()));
            }

            /// <summary>
            /// ArgumentNullException has no constructor that takes a parameter name, a message and
            /// an inner exception, so the inner exception's text is appended instead.
            /// </summary>
            [VisionNativeMethods.CallbackAttributes.CallbackTypeAttribute(typeof(ArgumentExceptionCallback))]
            private static void SetPendingArgumentNullException(string message, string paramName) {
                // Taking the pending exception clears it, so the following SetPendingException
                // call cannot hit the FATAL branch.
                System.Exception inner = VisionNativeMethods.PendingExceptionHolder.TakePendingException();
                if (inner != null) {
                    // For example, message "bad" with an inner exception message "io" becomes "bad
                    // Inner Exception: io". The inner exception object itself is dropped.
                    message += " Inner Exception: " + inner.Message;
                }
                // Note the order: parameter name first, then message.
                VisionNativeMethods.PendingExceptionHolder.SetPendingException(new System.ArgumentNullException(paramName, message));
            }

            /// <summary>
            /// Same approach as ArgumentNullException, because ArgumentOutOfRangeException also
            /// lacks a constructor with a parameter name, a message and an inner exception.
            /// </summary>
            [VisionNativeMethods.CallbackAttributes.CallbackTypeAttribute(typeof(ArgumentExceptionCallback))]
            private static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
                // Clears any pending exception for this thread.
                System.Exception inner = VisionNativeMethods.PendingExceptionHolder.TakePendingException();
                if (inner != null) {
                    // Only the inner exception's Message is kept, not its stack trace.
                    message += " Inner Exception: " + inner.Message;
                }
                // Parameter name first, message second.
                VisionNativeMethods.PendingExceptionHolder.SetPendingException(new System.ArgumentOutOfRangeException(paramName, message));
            }

            /// <summary>
            /// Builds all fourteen delegates into the static fields before registering them, so
            /// native code never receives a delegate that nothing references.
            /// </summary>
            static ExceptionCallbacks() {
                // Each delegate wraps one SetPending method.
                applicationDelegate = new ExceptionCallback(SetPendingApplicationException);
                arithmeticDelegate = new ExceptionCallback(SetPendingArithmeticException);
                divideByZeroDelegate = new ExceptionCallback(SetPendingDivideByZeroException);
                indexOutOfRangeDelegate = new ExceptionCallback(SetPendingIndexOutOfRangeException);
                invalidCastDelegate = new ExceptionCallback(SetPendingInvalidCastException);
                invalidOperationDelegate = new ExceptionCallback(SetPendingInvalidOperationException);
                ioDelegate = new ExceptionCallback(SetPendingIOException);
                nullReferenceDelegate = new ExceptionCallback(SetPendingNullReferenceException);
                outOfMemoryDelegate = new ExceptionCallback(SetPendingOutOfMemoryException);
                overflowDelegate = new ExceptionCallback(SetPendingOverflowException);
                systemDelegate = new ExceptionCallback(SetPendingSystemException);
                argumentDelegate = new ArgumentExceptionCallback(SetPendingArgumentException);
                argumentNullDelegate = new ArgumentExceptionCallback(SetPendingArgumentNullException);
                argumentOutOfRangeDelegate = new ArgumentExceptionCallback(SetPendingArgumentOutOfRangeException);
                // Sends the eleven single-string delegates in the order the native export expects.
                SWIGRegisterExceptionCallbacks_TorvaDorVision(applicationDelegate, arithmeticDelegate, divideByZeroDelegate, indexOutOfRangeDelegate, invalidCastDelegate, invalidOperationDelegate, ioDelegate, nullReferenceDelegate, outOfMemoryDelegate, overflowDelegate, systemDelegate);
                // Sends the three argument delegates.
                SWIGRegisterExceptionArgumentCallbacks_TorvaDorVision(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
            }

            // Callback for handling application exceptions
            [VisionNativeMethods.CallbackAttributes.UnmanagedCallbackAttribute]
            public delegate void ExceptionCallback(string message);
            // Callback for handling application argument exceptions
            [VisionNativeMethods.CallbackAttributes.UnmanagedCallbackAttribute]
            public delegate void ArgumentExceptionCallback(string message, string paramName);
        }

        /// <summary>
        /// Stores one pending exception per thread, plus a count shared by all threads.
        /// </summary>
        public class PendingExceptionHolder {
            /// <summary>
            /// ThreadStatic gives each thread its own field. It starts as null on every thread,
            /// because there is no initializer.
            /// </summary>
            [System.ThreadStatic]
            private static System.Exception pendingException;
            /// <summary>
            /// Shared across threads and changed only under the lock. It lets callers skip the
            /// per-thread check when nothing is pending anywhere.
            /// </summary>
            private static int numExceptionsPending;

            /// <summary>
            /// True only when the shared count is positive and this thread's field is set.
            /// </summary>
            public static bool HasPendingException {
                get {
                    bool pending = false;
                    // The count is read without the lock, and a positive count may belong to
                    // another thread. For example, if thread A sets an exception, the count is 1,
                    // but thread B's own field is null, so B gets false.
                    if (numExceptionsPending > 0) {
                        if (pendingException != null) {
                            pending = true;
                        }
                    }
                    // Returns false whenever either check fails.
                    return pending;
                }
            }

            /// <summary>
            /// Stores e for this thread. It refuses to overwrite an exception that has not been
            /// taken.
            /// </summary>
            public static void SetPendingException(System.Exception e) {
                // If one is already pending, it throws an ApplicationException that embeds the
                // earlier exception's text and uses e as the inner exception. The stored exception
                // and the count stay unchanged.
                if (pendingException != null) {
                    throw new System.ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
                }
                // No lock is needed here, because the field is per-thread.
                pendingException = e;
                // Uses the same lock object as TakePendingException, so increments and decrements
                // do not interleave.
                System.Type lockObject = typeof(VisionNativeMethods);
                bool lockTaken = false;
                try {
                    // Enter with ref lockTaken, so the finally block releases the lock only if it
                    // was actually acquired.
                    System.Threading.Monitor.Enter(lockObject, ref lockTaken);
                    // Counts one more pending exception across all threads.
                    numExceptionsPending++;
                } finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(lockObject);
                    }
                }
            }

            /// <summary>
            /// Returns this thread's pending exception and clears it, or returns null without
            /// changing anything.
            /// </summary>
            public static System.Exception TakePendingException() {
                System.Exception e = null;
                // Quick check first; if nothing is pending anywhere, it skips the per-thread
                // field.
                if (numExceptionsPending > 0) {
                    if (pendingException != null) {
                        // Keeps the exception to return.
                        e = pendingException;
                        System.Type lockObject = typeof(VisionNativeMethods);
                        // Clears the field before the decrement, so a nested SetPendingException
                        // on this thread would not throw.
                        pendingException = null;
                        bool lockTaken = false;
                        try {
                            System.Threading.Monitor.Enter(lockObject, ref lockTaken);
                            // Trace: after one SetPendingException the count is 1; this call
                            // returns the exception and drops the count to 0.
                            numExceptionsPending--;
                        } finally {
                            if (lockTaken) {
                                System.Threading.Monitor.Exit(lockObject);
                            }
                        }
                    }
                }
                // Null means nothing was pending on this thread.
                return e;
            }
        }

        /// <summary>
        /// Protected holder for the native string callback. Its static constructor performs the
        /// registration.
        /// </summary>
        protected class StringCallbackHolder {
            /// <summary>
            /// Static so the delegate stays reachable while native code holds its function pointer.
            /// </summary>
            private static StringCallback stringDelegate;

            /// <summary>
            /// Gives the native side the string callback delegate.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="SWIGRegisterStringCallback_TorvaDorVision")]
            public static extern void SWIGRegisterStringCallback_TorvaDorVision(StringCallback callback);

            /// <summary>
            /// Native code calls this with a C string, which the marshaler turns into a managed
            /// string on entry.
            /// </summary>
            [VisionNativeMethods.CallbackAttributes.CallbackTypeAttribute(typeof(StringCallback))]
            private static string CreateString(string cString) {
                // Returns the same string. On return the marshaler makes a native copy allocated
                // with CoTaskMemAlloc, which the native side then owns.
                return cString;
            }

            /// <summary>
            /// Builds and stores the delegate, then registers it.
            /// </summary>
            static StringCallbackHolder() {
                // Stores the delegate before registering it.
                stringDelegate = new StringCallback(CreateString);
                // Registers it with the native side.
                SWIGRegisterStringCallback_TorvaDorVision(stringDelegate);
            }

            // Callback that hands managed strings over to native code
            [VisionNativeMethods.CallbackAttributes.UnmanagedCallbackAttribute]
            public delegate string StringCallback(string message);
        }

        /// <summary>
        /// Passed by value, in default sequential layout: a pointer-sized field followed by a uint.
        /// The native side receives a copy, so it can write through Pointer, but any change it
        /// makes to Length is not visible to the caller.
        /// </summary>
        public struct DataBuffer {
            /// <summary>
            /// Start of caller-owned memory. It must stay pinned or unmanaged for the whole native
            /// call.
            /// </summary>
            public nint Pointer;
            /// <summary>
            /// Length of that memory, at most uint.MaxValue.
            /// </summary>
            public uint Length;

            /// <summary>
            /// Sets both fields as given, without validation; a zero pointer or a zero length is
            /// accepted.
            /// </summary>
            public DataBuffer(nint pointer, uint length) {
                Pointer = pointer;
                Length = length;
            }
        }

        /// <summary>
        /// Private helper whose static constructor sends this module's identifier to native code
        /// and to the common exception helper.
        /// </summary>
        private class ModuleIdentifier {
            /// <summary>
            /// The static field keeps the object alive, so its hash code stays tied to a live
            /// object for the life of the process.
            /// </summary>
            private static object moduleIdentifier;

            // Registers an identifier unique to this module with the native side and with the
            // common exception helper, so that exceptions raised in this module are routed here.
            [System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Vision.dll", EntryPoint="SetModuleTypeIdentifier_TorvaDorVision")]
            public static extern void SetModuleTypeIdentifier_TorvaDorVision(int identifier);

            /// <summary>
            /// Both registrations use the same GetHashCode value, so the native identifier and the
            /// key used with the helper match.
            /// </summary>
            static ModuleIdentifier() {
                // A fresh object gives this module its own identity.
                moduleIdentifier = new object();
                // Sends the object's hash code as an int.
                SetModuleTypeIdentifier_TorvaDorVision(moduleIdentifier.GetHashCode());
                // Registers a delegate to SetPendingException under the same hash code, so
                // exceptions the helper routes to this key end up pending on the calling thread
                // here.
                TorvaDor.DriverProxy.Common.Wrapper.TorvaDorCommonPINVOKE.SsiExceptionHelper.AddExceptionSetter(moduleIdentifier.GetHashCode(), new TorvaDor.DriverProxy.Common.Wrapper.TorvaDorCommonPINVOKE.SsiExceptionHelper.SsiExceptionSetDelegate(VisionNativeMethods.PendingExceptionHolder.SetPendingException));
            }
        }
    }
}
