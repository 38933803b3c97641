/*
 * Stand-in for the maker's native TorvaDor.CSWrapped.Vision.dll (built as
 * libTorvaDor.CSWrapped.Vision.so), which can't be had here. It serves the vision system of the
 * simulated S-Series sensor that the Common stand-in creates: one overview camera, looking where
 * the telescope points, whose image feature captures a small uniformly gray picture, made here as
 * a 24-bit BMP file, with the time it was taken. Its video feature streams that picture as its
 * frames (image captures, as the captures are) while started, and its panorama feature turns the
 * telescope over a rectangular frame tile by tile, one picture at each tile. It has no H.264 frame
 * decoder (creating one gives none) and no focus feature, and takes no capture parameter but the
 * panorama's frame. Objects are opaque malloc'd structs; cameras and features belong to the vision
 * system, captures, parameters and estimates to their caller.
 */
#include <math.h>
#include <pthread.h>
#include <stdint.h>
#include <sys/time.h>
#include <unistd.h>
#include "CSWrapped.h"
#include "Scanner.h"

/* CameraInformationProxy, CameraFeatureTypeProxy, CaptureTypeProxy, ImageFormatTypeProxy,
   CaptureParameterTypeProxy, PanoramaStateProxy */
#define CI_OVERVIEW 3
#define CFT_IMAGE 1
#define CFT_PANORAMA 2
#define CFT_VIDEO 3
#define CT_IMAGE 0
#define IFT_BMP 1
#define CPT_FRAME 7
#define PANORAMA_NOTRUNNING 0
#define PANORAMA_RUNNING 1

/* The picture the camera takes, the angle between its pixels (rad), the time a video frame and a
   panorama tile take (us) and how much neighbouring tiles overlap. */
#define IMAGE_WIDTH 64
#define IMAGE_HEIGHT 48
#define IMAGE_GRAY 128
#define BMP_HEADER_SIZE 54
#define PIXEL_ANGLE 0.001
#define FRAME_TIME_US 100000
#define TILE_TIME_US 20000
#define TILE_OVERLAP 0.1

SWIG_CALLBACK_REGISTRATION(TorvaDorVision)
static int moduleTypeIdentifier;

/* ---- Registration (the static constructors of VisionNativeMethods' helpers) ---- */

void SetModuleTypeIdentifier_TorvaDorVision(int identifier)
{
    moduleTypeIdentifier = identifier;
}

static void RaiseArgumentOutOfRange(const char *message, const char *paramName)
{
    if (argumentExceptionCallbacks[2] != NULL)
    {
        argumentExceptionCallbacks[2](message, paramName);
    }
}

/* Sets an InvalidOperationException pending for the managed caller. */
static void RaiseInvalidOperation(const char *message)
{
    if (exceptionCallbacks[5] != NULL)
    {
        exceptionCallbacks[5](message);
    }
}

/* ---- Listeners (SWIG directors: the managed override is called back with an event object) ---- */

/* The new, director_connect and delete entry points of the listener NAME. */
#define LISTENER_ENTRY_POINTS(NAME) \
    Listener *CSharp_new_##NAME(void) { return NewListener(); } \
    void CSharp_##NAME##_director_connect(Listener *listener, void *callback) { ConnectListener(listener, callback); } \
    void CSharp_delete_##NAME(Listener *listener) { free(listener); }

LISTENER_ENTRY_POINTS(IVideoStreamingUpdateListenerProxy)
LISTENER_ENTRY_POINTS(IPanoramaImageListenerProxy)
LISTENER_ENTRY_POINTS(IPanoramaStateListenerProxy)
LISTENER_ENTRY_POINTS(IPanoramaStatusListenerProxy)

/* ---- The vision system of a sensor, its camera and the camera's features ---- */

typedef struct Camera Camera;

typedef struct
{
    int type;
    Camera *camera;
} CameraFeature;

/*
 * The camera: its features, and the state of its video and panorama. The lock guards the
 * listeners and the states; listeners are called back under it, so a listener removed is never
 * called again.
 */
struct Camera
{
    int information;
    SsiInterface *ssiInterface;
    CameraFeature image;
    CameraFeature video;
    CameraFeature panorama;
    pthread_mutex_t lock;
    int videoState;
    PointerVector videoUpdateListeners;
    PointerVector videoStateListeners;
    pthread_t videoThread;
    int panoramaState;
    volatile int panoramaStopRequested;
    PointerVector panoramaImageListeners;
    PointerVector panoramaStateListeners;
    PointerVector panoramaStatusListeners;
};

typedef struct Vision
{
    SsiInterface *ssiInterface;
    Camera camera;
    struct Vision *next;
} Vision;

static Vision *visions;
static pthread_mutex_t visionsLock = PTHREAD_MUTEX_INITIALIZER;

Vision *CSharp_ISsiVisionProxy_getSsiVision(SsiInterface *ssiInterface)
{
    if (ssiInterface == NULL || ssiInterface->type != IT_VISION)
    {
        return NULL;
    }
    pthread_mutex_lock(&visionsLock);
    Vision *vision = visions;
    while (vision != NULL && vision->ssiInterface != ssiInterface)
    {
        vision = vision->next;
    }
    if (vision == NULL)
    {
        vision = calloc(1, sizeof(Vision));
        vision->ssiInterface = ssiInterface;
        Camera *camera = &vision->camera;
        camera->information = CI_OVERVIEW;
        camera->ssiInterface = ssiInterface;
        camera->image = (CameraFeature){ CFT_IMAGE, camera };
        camera->video = (CameraFeature){ CFT_VIDEO, camera };
        camera->panorama = (CameraFeature){ CFT_PANORAMA, camera };
        pthread_mutex_init(&camera->lock, NULL);
        camera->videoState = SS_NOTSTREAMING;
        camera->panoramaState = PANORAMA_NOTRUNNING;
        vision->next = visions;
        visions = vision;
    }
    pthread_mutex_unlock(&visionsLock);
    return vision;
}

SsiInterface *CSharp_ISsiVisionProxy_SWIGUpcast(Vision *vision)
{
    return vision->ssiInterface;
}

void *CSharp_ISsiVisionProxy_CreateFrameDecoder(Vision *vision, int frameDecoderType)
{
    return NULL;
}

IntVector *CSharp_ISsiVisionProxy_listAvailableCameras(Vision *vision)
{
    IntVector *vector = IntVector_New();
    IntVector_Add(vector, vision->camera.information);
    return vector;
}

void CSharp_delete_CameraInformationVector(IntVector *vector) { IntVector_Delete(vector); }
unsigned int CSharp_CameraInformationVector_size(IntVector *vector) { return vector->count; }

int CSharp_CameraInformationVector_getitem(IntVector *vector, int index)
{
    if (index < 0 || index >= vector->count)
    {
        RaiseArgumentOutOfRange("The index is out of range.", "index");
        return 0;
    }
    return vector->items[index];
}

unsigned int CSharp_ISsiVisionProxy_hasCamera(Vision *vision, int cameraInformation)
{
    return cameraInformation == vision->camera.information;
}

Camera *CSharp_ISsiVisionProxy_getCamera(Vision *vision, int cameraInformation)
{
    if (cameraInformation != vision->camera.information)
    {
        RaiseArgumentOutOfRange("The instrument has no such camera.", "cameraId");
        return NULL;
    }
    return &vision->camera;
}

int CSharp_ICameraProxy_getCameraInfo(Camera *camera)
{
    return camera->information;
}

CameraFeature *CSharp_ICameraProxy_getFeature(Camera *camera, int featureType)
{
    CameraFeature *features[] = { &camera->image, &camera->video, &camera->panorama };
    for (int i = 0; i < 3; i++)
    {
        if (features[i]->type == featureType)
        {
            return features[i];
        }
    }
    return NULL;
}

unsigned int CSharp_ICameraProxy_hasFeature(Camera *camera, int featureType)
{
    return CSharp_ICameraProxy_getFeature(camera, featureType) != NULL;
}

static CameraFeature *FeatureOfType(CameraFeature *feature, int type)
{
    return feature != NULL && feature->type == type ? feature : NULL;
}

CameraFeature *CSharp_ICameraFeatureProxy_getCameraFeatureImage(CameraFeature *feature) { return FeatureOfType(feature, CFT_IMAGE); }
CameraFeature *CSharp_ICameraFeatureProxy_getCameraFeatureVideo(CameraFeature *feature) { return FeatureOfType(feature, CFT_VIDEO); }
CameraFeature *CSharp_ICameraFeatureProxy_getCameraFeaturePanorama(CameraFeature *feature) { return FeatureOfType(feature, CFT_PANORAMA); }
CameraFeature *CSharp_ICameraFeatureImageProxy_SWIGUpcast(CameraFeature *feature) { return feature; }
CameraFeature *CSharp_ICameraFeatureVideoProxy_SWIGUpcast(CameraFeature *feature) { return feature; }
CameraFeature *CSharp_ICameraFeaturePanoramaProxy_SWIGUpcast(CameraFeature *feature) { return feature; }

/* The capture parameters a feature takes: the panorama its frame, the others none. */
IntVector *CSharp_ICameraFeatureProxy_listSupportedCaptureParameterTypes(CameraFeature *feature)
{
    IntVector *vector = IntVector_New();
    if (feature->type == CFT_PANORAMA)
    {
        IntVector_Add(vector, CPT_FRAME);
    }
    return vector;
}

unsigned int CSharp_ICameraFeatureProxy_isSupported(CameraFeature *feature, int captureParameterType)
{
    return feature->type == CFT_PANORAMA && captureParameterType == CPT_FRAME;
}

static void RaiseArgumentException(const char *message, const char *paramName)
{
    if (argumentExceptionCallbacks[0] != NULL)
    {
        argumentExceptionCallbacks[0](message, paramName);
    }
}

INT_VECTOR_ITEMS(CaptureParameterTypeVector)
INT_VECTOR_ITEMS(FrameTypeVector)

/* ---- Captures ---- */

typedef struct
{
    int type;
    int format;
    unsigned int width;
    unsigned int height;
    int64_t timeStamp;
    int length;
    unsigned char *bytes;
} Capture;

/* The managed DataBuffer: a pointer and a byte count, passed by value. */
typedef struct
{
    unsigned char *pointer;
    unsigned int length;
} DataBuffer;

static void PutLittleEndian(unsigned char *at, uint32_t value, int size)
{
    for (int i = 0; i < size; i++)
    {
        at[i] = (unsigned char)(value >> (8 * i));
    }
}

/* A bottom-up 24-bit BMP file of the given size, every pixel the same gray. */
static unsigned char *GrayBitmap(unsigned int width, unsigned int height, int *length)
{
    unsigned int rowSize = (width * 3 + 3) & ~3u;
    *length = BMP_HEADER_SIZE + rowSize * height;
    unsigned char *bytes = calloc(1, *length);
    bytes[0] = 'B';
    bytes[1] = 'M';
    PutLittleEndian(bytes + 2, *length, 4);
    PutLittleEndian(bytes + 10, BMP_HEADER_SIZE, 4);
    PutLittleEndian(bytes + 14, 40, 4);
    PutLittleEndian(bytes + 18, width, 4);
    PutLittleEndian(bytes + 22, height, 4);
    PutLittleEndian(bytes + 26, 1, 2);
    PutLittleEndian(bytes + 28, 24, 2);
    PutLittleEndian(bytes + 34, rowSize * height, 4);
    for (unsigned int row = 0; row < height; row++)
    {
        memset(bytes + BMP_HEADER_SIZE + row * rowSize, IMAGE_GRAY, width * 3);
    }
    return bytes;
}

/* Takes a picture: the time stamp is in milliseconds since 1970. */
static Capture *NewCapture(void)
{
    struct timeval now;
    gettimeofday(&now, NULL);
    Capture *capture = calloc(1, sizeof(Capture));
    capture->type = CT_IMAGE;
    capture->format = IFT_BMP;
    capture->width = IMAGE_WIDTH;
    capture->height = IMAGE_HEIGHT;
    capture->timeStamp = (int64_t)now.tv_sec * 1000 + now.tv_usec / 1000;
    capture->bytes = GrayBitmap(IMAGE_WIDTH, IMAGE_HEIGHT, &capture->length);
    return capture;
}

Capture *CSharp_ICameraFeatureImageProxy_captureImage__SWIG_0(CameraFeature *feature)
{
    return NewCapture();
}

/* The image feature takes no capture parameter: the picture is the same with any. */
Capture *CSharp_ICameraFeatureImageProxy_captureImage__SWIG_1(CameraFeature *feature, PointerVector *parameters)
{
    return NewCapture();
}

void CSharp_delete_ICaptureProxy(Capture *capture)
{
    if (capture != NULL)
    {
        free(capture->bytes);
        free(capture);
    }
}

int CSharp_ICaptureProxy_getCaptureType(Capture *capture)
{
    return capture->type;
}

Capture *CSharp_ICaptureProxy_clone(Capture *capture)
{
    Capture *copy = malloc(sizeof(Capture));
    *copy = *capture;
    copy->bytes = malloc(capture->length);
    memcpy(copy->bytes, capture->bytes, capture->length);
    return copy;
}

Capture *CSharp_IImageCaptureProxy_getIImageCapture(Capture *capture)
{
    return capture != NULL && capture->type == CT_IMAGE ? capture : NULL;
}

Capture *CSharp_IImageCaptureProxy_SWIGUpcast(Capture *capture)
{
    return capture;
}

int CSharp_IImageCaptureProxy_getStreamLength(Capture *capture)
{
    return capture->length;
}

/* Copies the image file into the buffer, as much as fits; returns the number of bytes copied. */
int CSharp_IImageCaptureProxy_getStream(Capture *capture, DataBuffer buffer)
{
    int length = capture->length < (int)buffer.length ? capture->length : (int)buffer.length;
    memcpy(buffer.pointer, capture->bytes, length);
    return length;
}

unsigned int CSharp_IImageCaptureProxy_getWidth(Capture *capture) { return capture->width; }
unsigned int CSharp_IImageCaptureProxy_getHeight(Capture *capture) { return capture->height; }
int CSharp_IImageCaptureProxy_getFormat(Capture *capture) { return capture->format; }
int64_t CSharp_IImageCaptureProxy_getTimeStamp(Capture *capture) { return capture->timeStamp; }

/* A capture carries no imaging property. */
unsigned int CSharp_IImageCaptureProxy_hasProperty(Capture *capture, int imagingPropertyType) { return 0; }

/* ---- Capture parameters (the panorama's frame) and the lists of them the caller hands in ---- */

/* A frame parameter: the frame the caller set (NULL until set) and its default, the camera's
   field of view when the parameter was made. */
typedef struct
{
    int type;
    ScanFrame defaultFrame;
    ScanFrame *frame;
} CaptureParameter;

/* The camera's field of view: a picture's extent around where the telescope points. */
static ScanFrame FieldOfView(Camera *camera)
{
    SphericalAngles direction = camera->ssiInterface->sensor->direction;
    double halfWidth = IMAGE_WIDTH * PIXEL_ANGLE / 2, halfHeight = IMAGE_HEIGHT * PIXEL_ANGLE / 2;
    return (ScanFrame){ FT_RECTANGULAR, { direction.horizontal - halfWidth, direction.vertical - halfHeight },
        { direction.horizontal + halfWidth, direction.vertical + halfHeight } };
}

CaptureParameter *CSharp_ICameraFeatureProxy_createCaptureParameter(CameraFeature *feature, int captureParameterType)
{
    if (!CSharp_ICameraFeatureProxy_isSupported(feature, captureParameterType))
    {
        RaiseArgumentException("The camera feature takes no such capture parameter.", "type");
        return NULL;
    }
    CaptureParameter *parameter = calloc(1, sizeof(CaptureParameter));
    parameter->type = captureParameterType;
    parameter->defaultFrame = FieldOfView(feature->camera);
    return parameter;
}

void CSharp_delete_ICaptureParameterProxy(CaptureParameter *parameter)
{
    if (parameter != NULL)
    {
        free(parameter->frame);
        free(parameter);
    }
}

int CSharp_ICaptureParameterProxy_getType(CaptureParameter *parameter) { return parameter->type; }

CaptureParameter *CSharp_ICaptureParameterProxy_getCaptureParameterFrame(CaptureParameter *parameter)
{
    return parameter != NULL && parameter->type == CPT_FRAME ? parameter : NULL;
}

CaptureParameter *CSharp_ICaptureParameterFrameProxy_SWIGUpcast(CaptureParameter *parameter) { return parameter; }
CaptureParameter *CSharp_IPanoramicCaptureParameterProxy_SWIGUpcast(CaptureParameter *parameter) { return parameter; }

IntVector *CSharp_ICaptureParameterFrameProxy_listAllFrameTypes(CaptureParameter *parameter)
{
    IntVector *vector = IntVector_New();
    IntVector_Add(vector, FT_RECTANGULAR);
    return vector;
}

/* A new frame (the caller's) starts as the default one. */
ScanFrame *CSharp_ICaptureParameterFrameProxy_createFrame(CaptureParameter *parameter, int frameType)
{
    if (frameType != FT_RECTANGULAR)
    {
        RaiseArgumentException("The panorama takes rectangular frames only.", "frameType");
        return NULL;
    }
    ScanFrame *frame = malloc(sizeof(ScanFrame));
    *frame = parameter->defaultFrame;
    return frame;
}

/* The parameter keeps its own copy of the frame. */
void CSharp_ICaptureParameterFrameProxy_setFrame(CaptureParameter *parameter, ScanFrame *frame)
{
    if (frame == NULL || frame->type != FT_RECTANGULAR)
    {
        RaiseArgumentException("The panorama takes rectangular frames only.", "frame");
        return;
    }
    if (parameter->frame == NULL)
    {
        parameter->frame = malloc(sizeof(ScanFrame));
    }
    *parameter->frame = *frame;
}

/* A list of parameters; the parameters are the caller's. */
PointerVector *CSharp_new_ICaptureParameterVector__SWIG_0(void) { return calloc(1, sizeof(PointerVector)); }
void CSharp_ICaptureParameterVector_Add(PointerVector *vector, CaptureParameter *parameter) { PointerVector_Add(vector, parameter); }

void CSharp_delete_ICaptureParameterVector(PointerVector *vector)
{
    if (vector != NULL)
    {
        free(vector->items);
        free(vector);
    }
}

/* ---- Video: the picture of the camera's view, a frame each FRAME_TIME_US while streaming ---- */

/* A frame handed to the listeners; it lives for the call. */
typedef struct
{
    Capture *capture;
} VideoStreamingUpdateEvent;

Capture *CSharp_VideoStreamingUpdateEventProxy_getImageCapture(VideoStreamingUpdateEvent *event) { return event->capture; }

static void AddListener(Camera *camera, PointerVector *listeners, void *listener)
{
    if (listener != NULL)
    {
        pthread_mutex_lock(&camera->lock);
        PointerVector_Add(listeners, listener);
        pthread_mutex_unlock(&camera->lock);
    }
}

static void RemoveListener(Camera *camera, PointerVector *listeners, void *listener)
{
    pthread_mutex_lock(&camera->lock);
    PointerVector_Remove(listeners, listener);
    pthread_mutex_unlock(&camera->lock);
}

void CSharp_ICameraFeatureVideoProxy_addVideoStreamingUpdateListener(CameraFeature *feature, Listener *listener) { AddListener(feature->camera, &feature->camera->videoUpdateListeners, listener); }
void CSharp_ICameraFeatureVideoProxy_removeVideoStreamingUpdateListener(CameraFeature *feature, Listener *listener) { RemoveListener(feature->camera, &feature->camera->videoUpdateListeners, listener); }
void CSharp_ICameraFeatureVideoProxy_addStreamingStateChangedListener(CameraFeature *feature, StreamingStateListener *listener) { AddListener(feature->camera, &feature->camera->videoStateListeners, listener); }
void CSharp_ICameraFeatureVideoProxy_removeStreamingStateChangedListener(CameraFeature *feature, StreamingStateListener *listener) { RemoveListener(feature->camera, &feature->camera->videoStateListeners, listener); }

/* Reads one of the camera's states under its lock. */
static int StateOf(Camera *camera, int *state)
{
    pthread_mutex_lock(&camera->lock);
    int value = *state;
    pthread_mutex_unlock(&camera->lock);
    return value;
}

int CSharp_ICameraFeatureVideoProxy_getVideoStreamingState(CameraFeature *feature)
{
    return StateOf(feature->camera, &feature->camera->videoState);
}

/* Sets the video's state and tells the listeners (a StreamingStateListener has the Listener
   layout); the caller holds the camera's lock. */
static void SetVideoStateLocked(Camera *camera, int state)
{
    camera->videoState = state;
    StreamingStateChangedEvent event = { state };
    Notify(&camera->videoStateListeners, &event);
}

static void SetVideoState(Camera *camera, int state)
{
    pthread_mutex_lock(&camera->lock);
    SetVideoStateLocked(camera, state);
    pthread_mutex_unlock(&camera->lock);
}

/* Streams until stopped (stopVideo waits for it) or until the instrument is disconnected, which
   ends the video. */
static void *StreamVideo(void *argument)
{
    Camera *camera = argument;
    for (;;)
    {
        usleep(FRAME_TIME_US);
        pthread_mutex_lock(&camera->lock);
        if (camera->videoState != SS_STREAMING)
        {
            pthread_mutex_unlock(&camera->lock);
            return NULL;
        }
        if (camera->ssiInterface->sensor->connectionState != CS_CONNECTED)
        {
            SetVideoStateLocked(camera, SS_NOTSTREAMING);
            pthread_detach(pthread_self());
            pthread_mutex_unlock(&camera->lock);
            return NULL;
        }
        VideoStreamingUpdateEvent event = { NewCapture() };
        Notify(&camera->videoUpdateListeners, &event);
        pthread_mutex_unlock(&camera->lock);
        CSharp_delete_ICaptureProxy(event.capture);
    }
}

/* Starts streaming; the video takes no capture parameter. */
void CSharp_ICameraFeatureVideoProxy_startVideo(CameraFeature *feature, PointerVector *parameters)
{
    Camera *camera = feature->camera;
    if (CSharp_ICameraFeatureVideoProxy_getVideoStreamingState(feature) != SS_NOTSTREAMING)
    {
        RaiseInvalidOperation("The video is streaming.");
        return;
    }
    SetVideoState(camera, SS_STARTING);
    SetVideoState(camera, SS_STREAMING);
    if (pthread_create(&camera->videoThread, NULL, StreamVideo, camera) != 0)
    {
        SetVideoState(camera, SS_NOTSTREAMING);
        RaiseInvalidOperation("The video could not be started.");
    }
}

void CSharp_ICameraFeatureVideoProxy_changeVideo(CameraFeature *feature, PointerVector *parameters)
{
    if (CSharp_ICameraFeatureVideoProxy_getVideoStreamingState(feature) != SS_STREAMING)
    {
        RaiseInvalidOperation("The video is not streaming.");
    }
}

/* Stops streaming after the frame under way; a video not streaming stays so. */
void CSharp_ICameraFeatureVideoProxy_stopVideo(CameraFeature *feature)
{
    Camera *camera = feature->camera;
    pthread_mutex_lock(&camera->lock);
    if (camera->videoState != SS_STREAMING)
    {
        pthread_mutex_unlock(&camera->lock);
        return;
    }
    SetVideoStateLocked(camera, SS_STOPPING);
    pthread_mutex_unlock(&camera->lock);
    pthread_join(camera->videoThread, NULL);
    SetVideoState(camera, SS_NOTSTREAMING);
}

/* ---- Panoramas: tiles over a rectangular frame, the telescope turned to each ---- */

typedef struct
{
    TimeEstimate time;
    int imagesCompleted;
    int imagesTotal;
} PanoramaEstimate;

/* The events handed to the listeners; they live for the call. */
typedef struct
{
    Capture *capture;
    int imageIndex;
} PanoramaUpdateEvent;

typedef struct
{
    int state;
} PanoramaStateUpdateEvent;

typedef struct
{
    PanoramaEstimate estimate;
} PanoramaStatusUpdateEvent;

void CSharp_delete_IPanoramaEstimateProxy(PanoramaEstimate *estimate) { free(estimate); }
int CSharp_IPanoramaEstimateProxy_getImagesCompleted(PanoramaEstimate *estimate) { return estimate->imagesCompleted; }
int CSharp_IPanoramaEstimateProxy_getImagesTotal(PanoramaEstimate *estimate) { return estimate->imagesTotal; }
TimeEstimate *CSharp_IPanoramaEstimateProxy_getTimeEstimate(PanoramaEstimate *estimate) { return &estimate->time; }
Capture *CSharp_PanoramaUpdateEventProxy_getCapture(PanoramaUpdateEvent *event) { return event->capture; }
int CSharp_PanoramaUpdateEventProxy_getImageIndex(PanoramaUpdateEvent *event) { return event->imageIndex; }
int CSharp_PanoramaStateUpdateEventProxy_getState(PanoramaStateUpdateEvent *event) { return event->state; }
PanoramaEstimate *CSharp_PanoramaStatusUpdateEventProxy_getEstimate(PanoramaStatusUpdateEvent *event) { return &event->estimate; }

void CSharp_ICameraFeaturePanoramaProxy_addPanoramaImageListener(CameraFeature *feature, Listener *listener) { AddListener(feature->camera, &feature->camera->panoramaImageListeners, listener); }
void CSharp_ICameraFeaturePanoramaProxy_removePanoramaImageListener(CameraFeature *feature, Listener *listener) { RemoveListener(feature->camera, &feature->camera->panoramaImageListeners, listener); }
void CSharp_ICameraFeaturePanoramaProxy_addPanoramaStateListener(CameraFeature *feature, Listener *listener) { AddListener(feature->camera, &feature->camera->panoramaStateListeners, listener); }
void CSharp_ICameraFeaturePanoramaProxy_removePanoramaStateListener(CameraFeature *feature, Listener *listener) { RemoveListener(feature->camera, &feature->camera->panoramaStateListeners, listener); }
void CSharp_ICameraFeaturePanoramaProxy_addPanoramaStatusListener(CameraFeature *feature, Listener *listener) { AddListener(feature->camera, &feature->camera->panoramaStatusListeners, listener); }
void CSharp_ICameraFeaturePanoramaProxy_removePanoramaStatusListener(CameraFeature *feature, Listener *listener) { RemoveListener(feature->camera, &feature->camera->panoramaStatusListeners, listener); }

int CSharp_ICameraFeaturePanoramaProxy_getPanoramaState(CameraFeature *feature)
{
    return StateOf(feature->camera, &feature->camera->panoramaState);
}

static void SetPanoramaState(Camera *camera, int state)
{
    pthread_mutex_lock(&camera->lock);
    camera->panoramaState = state;
    PanoramaStateUpdateEvent event = { state };
    Notify(&camera->panoramaStateListeners, &event);
    pthread_mutex_unlock(&camera->lock);
}

/*
 * The tiles over the parameters' frame (or, with none set, the camera's field where the telescope
 * points): columns from the left to the right edge (clockwise, across north if it must), rows from
 * the upper to the lower edge, each tile a picture's field, neighbours overlapping by TILE_OVERLAP.
 */
typedef struct
{
    ScanFrame frame;
    int columns;
    int rows;
    double horizontalStep;
    double verticalStep;
} Tiles;

static Tiles TilesOf(CameraFeature *feature, PointerVector *parameters)
{
    Tiles tiles;
    tiles.frame = FieldOfView(feature->camera);
    for (int i = 0; parameters != NULL && i < parameters->count; i++)
    {
        CaptureParameter *parameter = parameters->items[i];
        if (parameter->type == CPT_FRAME && parameter->frame != NULL)
        {
            tiles.frame = *parameter->frame;
        }
    }
    double verticalSpan = fabs(tiles.frame.lowerRight.vertical - tiles.frame.upperLeft.vertical);
    tiles.horizontalStep = IMAGE_WIDTH * PIXEL_ANGLE * (1 - TILE_OVERLAP);
    tiles.verticalStep = IMAGE_HEIGHT * PIXEL_ANGLE * (1 - TILE_OVERLAP);
    tiles.columns = (int)fmax(1, ceil(ScanFrame_HorizontalSpan(&tiles.frame) / tiles.horizontalStep - 1e-9));
    tiles.rows = (int)fmax(1, ceil(verticalSpan / tiles.verticalStep - 1e-9));
    return tiles;
}

/* The estimate after completed of the tiles, the time counted at TILE_TIME_US a tile. */
static PanoramaEstimate EstimateOf(Tiles *tiles, int completed)
{
    PanoramaEstimate estimate;
    estimate.imagesTotal = tiles->columns * tiles->rows;
    estimate.imagesCompleted = completed;
    estimate.time.predicted = estimate.imagesTotal * TILE_TIME_US / 1e6;
    estimate.time.elapsed = completed * TILE_TIME_US / 1e6;
    estimate.time.remaining = estimate.time.predicted - estimate.time.elapsed;
    return estimate;
}

PanoramaEstimate *CSharp_ICameraFeaturePanoramaProxy_estimatePanorama(CameraFeature *feature, PointerVector *parameters)
{
    Tiles tiles = TilesOf(feature, parameters);
    PanoramaEstimate *estimate = malloc(sizeof(PanoramaEstimate));
    *estimate = EstimateOf(&tiles, 0);
    return estimate;
}

/*
 * Takes the panorama and returns when it is done or stopped: the telescope turns to each tile's
 * centre in turn and the camera takes its picture there, handed to the image listeners with its
 * index (from 1) and the progress to the status listeners.
 */
void CSharp_ICameraFeaturePanoramaProxy_startPanorama(CameraFeature *feature, PointerVector *parameters)
{
    Camera *camera = feature->camera;
    Sensor *sensor = camera->ssiInterface->sensor;
    pthread_mutex_lock(&camera->lock);
    if (camera->panoramaState != PANORAMA_NOTRUNNING)
    {
        pthread_mutex_unlock(&camera->lock);
        RaiseInvalidOperation("A panorama is running.");
        return;
    }
    camera->panoramaStopRequested = 0;
    pthread_mutex_unlock(&camera->lock);
    Tiles tiles = TilesOf(feature, parameters);
    SetPanoramaState(camera, PANORAMA_RUNNING);
    for (int row = 0; row < tiles.rows; row++)
    {
        for (int column = 0; column < tiles.columns && !camera->panoramaStopRequested; column++)
        {
            sensor->direction.horizontal = fmod(tiles.frame.upperLeft.horizontal + (column + 0.5) * tiles.horizontalStep + 2 * M_PI, 2 * M_PI);
            sensor->direction.vertical = fmin(tiles.frame.upperLeft.vertical, tiles.frame.lowerRight.vertical) + (row + 0.5) * tiles.verticalStep;
            usleep(TILE_TIME_US);
            int index = row * tiles.columns + column + 1;
            PanoramaUpdateEvent image = { NewCapture(), index };
            PanoramaStatusUpdateEvent status = { EstimateOf(&tiles, index) };
            pthread_mutex_lock(&camera->lock);
            Notify(&camera->panoramaImageListeners, &image);
            Notify(&camera->panoramaStatusListeners, &status);
            pthread_mutex_unlock(&camera->lock);
            CSharp_delete_ICaptureProxy(image.capture);
        }
    }
    SetPanoramaState(camera, PANORAMA_NOTRUNNING);
}

/* Stops a panorama under way after the tile it is at and waits until it has ended. */
void CSharp_ICameraFeaturePanoramaProxy_stopPanorama(CameraFeature *feature)
{
    feature->camera->panoramaStopRequested = 1;
    while (CSharp_ICameraFeaturePanoramaProxy_getPanoramaState(feature) != PANORAMA_NOTRUNNING)
    {
        usleep(1000);
    }
}
