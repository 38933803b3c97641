/*
 * Stand-in for the maker's native TorvaDor.CSWrapped.Vision.dll (built as
 * libTorvaDor.CSWrapped.Vision.so), which can't be had here. It serves the vision system of the
 * simulated S-Series sensor that the Common stand-in creates: one overview camera whose image
 * feature captures a small uniformly gray picture, made here as a 24-bit BMP file, with the time
 * it was taken. It has no H.264 frame decoder (creating one gives none) and no video, focus or
 * panorama feature. Objects are opaque malloc'd structs; cameras and features belong to the vision
 * system, captures to their caller.
 */
#include <pthread.h>
#include <stdint.h>
#include <sys/time.h>
#include "CSWrapped.h"

/* CameraInformationProxy, CameraFeatureTypeProxy, CaptureTypeProxy, ImageFormatTypeProxy */
#define CI_OVERVIEW 3
#define CFT_IMAGE 1
#define CT_IMAGE 0
#define IFT_BMP 1

/* The picture the camera takes. */
#define IMAGE_WIDTH 64
#define IMAGE_HEIGHT 48
#define IMAGE_GRAY 128
#define BMP_HEADER_SIZE 54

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

/* ---- The vision system of a sensor, its camera and the camera's image feature ---- */

typedef struct
{
    int type;
} CameraFeature;

typedef struct
{
    int information;
    CameraFeature image;
} Camera;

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
        vision->camera.information = CI_OVERVIEW;
        vision->camera.image.type = CFT_IMAGE;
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

unsigned int CSharp_ICameraProxy_hasFeature(Camera *camera, int featureType)
{
    return featureType == camera->image.type;
}

CameraFeature *CSharp_ICameraProxy_getFeature(Camera *camera, int featureType)
{
    return featureType == camera->image.type ? &camera->image : NULL;
}

CameraFeature *CSharp_ICameraFeatureProxy_getCameraFeatureImage(CameraFeature *feature)
{
    return feature != NULL && feature->type == CFT_IMAGE ? feature : NULL;
}

CameraFeature *CSharp_ICameraFeatureImageProxy_SWIGUpcast(CameraFeature *feature)
{
    return feature;
}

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
Capture *CSharp_ICameraFeatureImageProxy_captureImage__SWIG_0(CameraFeature *feature)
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
