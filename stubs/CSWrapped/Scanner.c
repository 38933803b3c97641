/*
 * Stand-in for the maker's native TorvaDor.CSWrapped.Scanner.dll (built as
 * libTorvaDor.CSWrapped.Scanner.so), which can't be had here. It serves the scanner of the
 * simulated S-Series sensor that the Common stand-in creates: scan parameters with a rectangular
 * frame and an angular resolution (the only frame and resolution types they list), the estimate of a
 * scan's points and time, and a scan that runs on its own thread over the frame the caller gives, row
 * by row. Each point lies in the direction of its frame angles at the distance the instrument
 * measures there (the prism's on the prism, else the ground's), with a mid-gray luminance. The scan
 * reports its state, its points and its progress to the listeners (SWIG directors) and can be
 * stopped. Frames, points and time estimates are read through the Common stand-in (ScanGeometry.c).
 */
#include <math.h>
#include <pthread.h>
#include <time.h>
#include <unistd.h>
#include "CSWrapped.h"
#include "Scanner.h"

/* ScanStateProxy */
#define SCAN_IDLE 0
#define SCAN_STARTING 1
#define SCAN_RUNNING 2
#define SCAN_STOPPING 7

/* PointFormatTypeProxy, ResolutionTypeProxy */
#define POINT_FORMAT_CARTESIAN_LUMINANCE 1
#define RESOLUTION_ANGULAR 0

/* What the simulated scanner offers: angular steps in radians, the time one row takes. */
#define RESOLUTION_MIN 0.0001
#define RESOLUTION_MAX 0.1
#define RESOLUTION_DEFAULT 0.01
#define DEFAULT_FRAME_HALF_SPAN 0.05
#define ROW_TIME_US 2000
#define POINT_LUMINANCE 128

SWIG_CALLBACK_REGISTRATION(TorvaDorScanner)
static int moduleTypeIdentifier;

/* Sets an InvalidOperationException pending for the managed caller. */
static void RaiseInvalidOperation(const char *message)
{
    if (exceptionCallbacks[5] != NULL)
    {
        exceptionCallbacks[5](message);
    }
}

static void RaiseArgumentException(const char *message, const char *paramName)
{
    if (argumentExceptionCallbacks[2] != NULL)
    {
        argumentExceptionCallbacks[2](message, paramName);
    }
}

/* ---- Registration (the static constructor of ScannerNative) ---- */

void SetModuleTypeIdentifier_TorvaDorScanner(int identifier)
{
    moduleTypeIdentifier = identifier;
}

/* ---- Listeners (SWIG directors: the managed override is called back with an update object) ---- */

Listener *CSharp_new_IScanDataListenerProxy(void) { return NewListener(); }
void CSharp_IScanDataListenerProxy_director_connect(Listener *listener, void *callback) { ConnectListener(listener, callback); }
void CSharp_delete_IScanDataListenerProxy(Listener *listener) { free(listener); }

Listener *CSharp_new_IScanProgressListenerProxy(void) { return NewListener(); }
void CSharp_IScanProgressListenerProxy_director_connect(Listener *listener, void *callback) { ConnectListener(listener, callback); }
void CSharp_delete_IScanProgressListenerProxy(Listener *listener) { free(listener); }

Listener *CSharp_new_IScanStateListenerProxy(void) { return NewListener(); }
void CSharp_IScanStateListenerProxy_director_connect(Listener *listener, void *callback) { ConnectListener(listener, callback); }
void CSharp_delete_IScanStateListenerProxy(Listener *listener) { free(listener); }

/* ---- Resolution (angular: the angle steps between neighbouring points) ---- */

typedef struct
{
    int type;
    SphericalAngles interval;
    SphericalAngles min;
    SphericalAngles max;
} Resolution;

int CSharp_IScanResolutionProxy_getResolutionType(Resolution *resolution) { return resolution->type; }

Resolution *CSharp_IScanResolutionProxy_clone(Resolution *resolution)
{
    Resolution *copy = malloc(sizeof(Resolution));
    *copy = *resolution;
    return copy;
}

void CSharp_delete_IScanResolutionProxy(Resolution *resolution) { free(resolution); }

Resolution *CSharp_IScanResolutionProxy_getResolutionAngular(Resolution *resolution)
{
    return resolution != NULL && resolution->type == RESOLUTION_ANGULAR ? resolution : NULL;
}

Resolution *CSharp_IResolutionAngularProxy_SWIGUpcast(Resolution *resolution) { return resolution; }

/* The angle pairs handed out are the caller's (the Common stand-in frees them). */
SphericalAngles *CSharp_IResolutionAngularProxy_getIntervalInRadian(Resolution *resolution)
{
    return SphericalAngles_New(resolution->interval.horizontal, resolution->interval.vertical);
}

void CSharp_IResolutionAngularProxy_setIntervalInRadian(Resolution *resolution, SphericalAngles *interval)
{
    resolution->interval = *interval;
}

SphericalAngles *CSharp_IResolutionAngularProxy_getResolutionMin(Resolution *resolution)
{
    return SphericalAngles_New(resolution->min.horizontal, resolution->min.vertical);
}

SphericalAngles *CSharp_IResolutionAngularProxy_getResolutionMax(Resolution *resolution)
{
    return SphericalAngles_New(resolution->max.horizontal, resolution->max.vertical);
}

/* ---- Scan parameters ---- */

/*
 * The defaults: a rectangular frame around the direction the telescope points to and the default
 * angular resolution. Frame and resolution are unset (NULL) until the caller sets them; the
 * parameter keeps its own copies.
 */
typedef struct
{
    ScanFrame defaultFrame;
    Resolution defaultResolution;
    ScanFrame *frame;
    Resolution *resolution;
    int pointFormat;
} ScanParameter;

void CSharp_delete_IScanParameterProxy(ScanParameter *parameter)
{
    if (parameter != NULL)
    {
        free(parameter->frame);
        free(parameter->resolution);
        free(parameter);
    }
}

ScanFrame *CSharp_IScanParameterProxy_getFrame(ScanParameter *parameter) { return parameter->frame; }
ScanFrame *CSharp_IScanParameterProxy_getDefaultFrame(ScanParameter *parameter) { return &parameter->defaultFrame; }

void CSharp_IScanParameterProxy_setFrame(ScanParameter *parameter, ScanFrame *frame)
{
    if (frame == NULL || frame->type != FT_RECTANGULAR)
    {
        RaiseInvalidOperation("The scanner scans rectangular frames only.");
        return;
    }
    if (parameter->frame == NULL)
    {
        parameter->frame = malloc(sizeof(ScanFrame));
    }
    *parameter->frame = *frame;
}

ScanFrame *CSharp_IScanParameterProxy_createScanFrame(ScanParameter *parameter, int frameType)
{
    if (frameType != FT_RECTANGULAR)
    {
        RaiseInvalidOperation("The scanner scans rectangular frames only.");
        return NULL;
    }
    ScanFrame *frame = malloc(sizeof(ScanFrame));
    *frame = parameter->defaultFrame;
    return frame;
}

Resolution *CSharp_IScanParameterProxy_getResolution(ScanParameter *parameter) { return parameter->resolution; }
Resolution *CSharp_IScanParameterProxy_getDefaultResolution(ScanParameter *parameter) { return &parameter->defaultResolution; }

void CSharp_IScanParameterProxy_setResolution(ScanParameter *parameter, Resolution *resolution)
{
    if (resolution == NULL || resolution->type != RESOLUTION_ANGULAR)
    {
        RaiseInvalidOperation("The scanner takes an angular resolution only.");
        return;
    }
    if (parameter->resolution == NULL)
    {
        parameter->resolution = malloc(sizeof(Resolution));
    }
    *parameter->resolution = *resolution;
}

int CSharp_IScanParameterProxy_getPointFormatType(ScanParameter *parameter) { return parameter->pointFormat; }

INT_VECTOR_ITEMS(FrameTypeVectorScanner)
INT_VECTOR_ITEMS(ResolutionTypeVector)

IntVector *CSharp_IScanParameterProxy_listAllFrameTypes(ScanParameter *parameter)
{
    IntVector *types = IntVector_New();
    IntVector_Add(types, FT_RECTANGULAR);
    return types;
}

IntVector *CSharp_IScanParameterProxy_listAllScanResolutionTypes(ScanParameter *parameter)
{
    IntVector *types = IntVector_New();
    IntVector_Add(types, RESOLUTION_ANGULAR);
    return types;
}

/* A new resolution (the caller's) at the default angle steps. */
Resolution *CSharp_IScanParameterProxy_createScanResolution(ScanParameter *parameter, int resolutionType)
{
    if (resolutionType != RESOLUTION_ANGULAR)
    {
        RaiseInvalidOperation("The scanner takes an angular resolution only.");
        return NULL;
    }
    Resolution *resolution = malloc(sizeof(Resolution));
    *resolution = parameter->defaultResolution;
    return resolution;
}

/* ---- Updates handed to the listeners (they live for the call) ---- */

typedef struct
{
    int state;
} ScanStateUpdate;

typedef struct
{
    TimeEstimate time;
    int pointsScanned;
    int pointsRemaining;
    int pointsPredicted;
} ScanEstimate;

typedef struct
{
    double percentageDone; /* the fraction done, 0 to 1 */
    ScanEstimate estimate;
} ScanProgressUpdate;

/* A set of points; the update's set belongs to the scan, the copies handed out to their caller. */
typedef struct
{
    int count;
    ScanPoint *points;
} PointSet;

typedef struct
{
    PointSet pointSet;
    int pointFormat;
} ScanDataUpdate;

int CSharp_ScanStateUpdateProxy_getScanState(ScanStateUpdate *update) { return update->state; }

double CSharp_ScanProgressUpdateProxy_getPercentageDone(ScanProgressUpdate *update) { return update->percentageDone; }
ScanEstimate *CSharp_ScanProgressUpdateProxy_getEstimate(ScanProgressUpdate *update) { return &update->estimate; }
TimeEstimate *CSharp_IScanEstimateProxy_getTimeEstimate(ScanEstimate *estimate) { return &estimate->time; }
int CSharp_IScanEstimateProxy_getPointsNumberRemaining(ScanEstimate *estimate) { return estimate->pointsRemaining; }
int CSharp_IScanEstimateProxy_getPointsNumberScanned(ScanEstimate *estimate) { return estimate->pointsScanned; }
int CSharp_IScanEstimateProxy_getPointsNumberPredicted(ScanEstimate *estimate) { return estimate->pointsPredicted; }
void CSharp_delete_IScanEstimateProxy(ScanEstimate *estimate) { free(estimate); }

/*
 * The grid a scan runs over: rows from the upper to the lower edge of the frame, each row from its
 * left to its right edge (clockwise, across north if it must), one angle step apart.
 */
static void Grid(const ScanFrame *frame, SphericalAngles step, int *columns, int *rows)
{
    *columns = (int)floor(ScanFrame_HorizontalSpan(frame) / step.horizontal + 1e-9) + 1;
    *rows = (int)floor((frame->lowerRight.vertical - frame->upperLeft.vertical) / step.vertical + 1e-9) + 1;
}

/* The points and the time (a row each ROW_TIME_US) a scan of the parameter's frame (or its default)
   at its resolution takes; the estimate is the caller's. */
ScanEstimate *CSharp_IScanParameterProxy_estimateScan(ScanParameter *parameter)
{
    int columns, rows;
    Grid(parameter->frame != NULL ? parameter->frame : &parameter->defaultFrame,
        (parameter->resolution != NULL ? parameter->resolution : &parameter->defaultResolution)->interval, &columns, &rows);
    ScanEstimate *estimate = calloc(1, sizeof(ScanEstimate));
    estimate->pointsPredicted = estimate->pointsRemaining = columns * rows;
    estimate->time.predicted = estimate->time.remaining = rows * ROW_TIME_US / 1e6;
    return estimate;
}

int CSharp_ScanDataUpdateProxy_getPointFormatType(ScanDataUpdate *update) { return update->pointFormat; }

PointSet *CSharp_ScanDataUpdateProxy_getPointSet(ScanDataUpdate *update)
{
    PointSet *copy = malloc(sizeof(PointSet));
    copy->count = update->pointSet.count;
    copy->points = malloc(copy->count * sizeof(ScanPoint));
    memcpy(copy->points, update->pointSet.points, copy->count * sizeof(ScanPoint));
    return copy;
}

void CSharp_delete_I3DPointVectorSCANNER(PointSet *pointSet)
{
    if (pointSet != NULL)
    {
        free(pointSet->points);
        free(pointSet);
    }
}

unsigned int CSharp_I3DPointVectorSCANNER_size(PointSet *pointSet) { return pointSet->count; }

ScanPoint *CSharp_I3DPointVectorSCANNER_getitem(PointSet *pointSet, int index)
{
    if (index < 0 || index >= pointSet->count)
    {
        RaiseArgumentException("The index is out of range.", "index");
        return NULL;
    }
    return &pointSet->points[index];
}

/* ---- The scanner of a sensor ---- */

/*
 * The scanner's state: its listeners, the scan state and, while a scan runs, its thread and what it
 * scans. The lock guards the listeners and the state; listeners are called back under it, so a
 * listener removed is never called again.
 */
typedef struct Scanner
{
    SsiInterface *ssiInterface;
    pthread_mutex_t lock;
    PointerVector dataListeners;
    PointerVector progressListeners;
    PointerVector stateListeners;
    int state;
    volatile int stopRequested;
    int threadStarted;
    pthread_t thread;
    ScanFrame frame;
    Resolution resolution;
    int pointFormat;
    double distance;
    SphericalAngles prismDirection;
    double prismDistance;
    struct Scanner *next;
} Scanner;

static Scanner *scanners;
static pthread_mutex_t scannersLock = PTHREAD_MUTEX_INITIALIZER;

Scanner *CSharp_ISsiScannerProxy_getSsiScanner(SsiInterface *ssiInterface)
{
    if (ssiInterface == NULL || ssiInterface->type != IT_SCANNER)
    {
        return NULL;
    }
    pthread_mutex_lock(&scannersLock);
    Scanner *scanner = scanners;
    while (scanner != NULL && scanner->ssiInterface != ssiInterface)
    {
        scanner = scanner->next;
    }
    if (scanner == NULL)
    {
        scanner = calloc(1, sizeof(Scanner));
        scanner->ssiInterface = ssiInterface;
        pthread_mutex_init(&scanner->lock, NULL);
        scanner->state = SCAN_IDLE;
        scanner->next = scanners;
        scanners = scanner;
    }
    pthread_mutex_unlock(&scannersLock);
    return scanner;
}

SsiInterface *CSharp_ISsiScannerProxy_SWIGUpcast(Scanner *scanner)
{
    return scanner->ssiInterface;
}

static void AddListener(Scanner *scanner, PointerVector *listeners, Listener *listener)
{
    if (listener != NULL)
    {
        pthread_mutex_lock(&scanner->lock);
        PointerVector_Add(listeners, listener);
        pthread_mutex_unlock(&scanner->lock);
    }
}

static void RemoveListener(Scanner *scanner, PointerVector *listeners, Listener *listener)
{
    pthread_mutex_lock(&scanner->lock);
    PointerVector_Remove(listeners, listener);
    pthread_mutex_unlock(&scanner->lock);
}

void CSharp_ISsiScannerProxy_addScanDataListener(Scanner *scanner, Listener *listener) { AddListener(scanner, &scanner->dataListeners, listener); }
void CSharp_ISsiScannerProxy_removeScanDataListener(Scanner *scanner, Listener *listener) { RemoveListener(scanner, &scanner->dataListeners, listener); }
void CSharp_ISsiScannerProxy_addScanProgressListener(Scanner *scanner, Listener *listener) { AddListener(scanner, &scanner->progressListeners, listener); }
void CSharp_ISsiScannerProxy_removeScanProgressListener(Scanner *scanner, Listener *listener) { RemoveListener(scanner, &scanner->progressListeners, listener); }
void CSharp_ISsiScannerProxy_addScanStateListener(Scanner *scanner, Listener *listener) { AddListener(scanner, &scanner->stateListeners, listener); }
void CSharp_ISsiScannerProxy_removeScanStateListener(Scanner *scanner, Listener *listener) { RemoveListener(scanner, &scanner->stateListeners, listener); }

static void SetState(Scanner *scanner, int state)
{
    pthread_mutex_lock(&scanner->lock);
    scanner->state = state;
    ScanStateUpdate update = { state };
    Notify(&scanner->stateListeners, &update);
    pthread_mutex_unlock(&scanner->lock);
}

int CSharp_ISsiScannerProxy_getScanningState(Scanner *scanner)
{
    pthread_mutex_lock(&scanner->lock);
    int state = scanner->state;
    pthread_mutex_unlock(&scanner->lock);
    return state;
}

ScanParameter *CSharp_ISsiScannerProxy_createScanParameter(Scanner *scanner)
{
    SphericalAngles direction = scanner->ssiInterface->sensor->direction;
    ScanParameter *parameter = calloc(1, sizeof(ScanParameter));
    parameter->defaultFrame.type = FT_RECTANGULAR;
    parameter->defaultFrame.upperLeft.horizontal = direction.horizontal - DEFAULT_FRAME_HALF_SPAN;
    parameter->defaultFrame.upperLeft.vertical = direction.vertical - DEFAULT_FRAME_HALF_SPAN;
    parameter->defaultFrame.lowerRight.horizontal = direction.horizontal + DEFAULT_FRAME_HALF_SPAN;
    parameter->defaultFrame.lowerRight.vertical = direction.vertical + DEFAULT_FRAME_HALF_SPAN;
    parameter->defaultResolution.type = RESOLUTION_ANGULAR;
    parameter->defaultResolution.interval = (SphericalAngles){ RESOLUTION_DEFAULT, RESOLUTION_DEFAULT, 1 };
    parameter->defaultResolution.min = (SphericalAngles){ RESOLUTION_MIN, RESOLUTION_MIN, 1 };
    parameter->defaultResolution.max = (SphericalAngles){ RESOLUTION_MAX, RESOLUTION_MAX, 1 };
    parameter->pointFormat = POINT_FORMAT_CARTESIAN_LUMINANCE;
    return parameter;
}

static double Seconds(void)
{
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    return now.tv_sec + now.tv_nsec / 1e9;
}

/*
 * The scan, over the frame's grid. A point lies in the direction of its angles at the distance the
 * instrument measures there: the prism's on the prism, else the ground's (horizontal angle clockwise
 * from the y axis, vertical angle from the zenith).
 */
static void *Scan(void *argument)
{
    Scanner *scanner = argument;
    ScanFrame frame = scanner->frame;
    SphericalAngles step = scanner->resolution.interval;
    int columns, rows;
    Grid(&frame, step, &columns, &rows);
    ScanDataUpdate data = { { columns, malloc(columns * sizeof(ScanPoint)) }, scanner->pointFormat };
    double start = Seconds();
    if (!scanner->stopRequested)
    {
        SetState(scanner, SCAN_RUNNING);
    }
    for (int row = 0; row < rows && !scanner->stopRequested; row++)
    {
        double vertical = frame.upperLeft.vertical + row * step.vertical;
        for (int column = 0; column < columns; column++)
        {
            double horizontal = frame.upperLeft.horizontal + column * step.horizontal;
            ScanPoint *point = &data.pointSet.points[column];
            double distance = SphericalAngles_AtPrism(scanner->prismDirection, horizontal, vertical) ? scanner->prismDistance : scanner->distance;
            point->x = distance * sin(vertical) * sin(horizontal);
            point->y = distance * sin(vertical) * cos(horizontal);
            point->z = distance * cos(vertical);
            point->luminance = POINT_LUMINANCE;
        }
        usleep(ROW_TIME_US);
        double elapsed = Seconds() - start;
        ScanProgressUpdate progress;
        progress.percentageDone = (double)(row + 1) / rows;
        progress.estimate.pointsScanned = (row + 1) * columns;
        progress.estimate.pointsPredicted = rows * columns;
        progress.estimate.pointsRemaining = (rows - row - 1) * columns;
        progress.estimate.time.elapsed = elapsed;
        progress.estimate.time.predicted = elapsed * rows / (row + 1);
        progress.estimate.time.remaining = progress.estimate.time.predicted - elapsed;
        pthread_mutex_lock(&scanner->lock);
        Notify(&scanner->dataListeners, &data);
        Notify(&scanner->progressListeners, &progress);
        pthread_mutex_unlock(&scanner->lock);
    }
    free(data.pointSet.points);
    SetState(scanner, SCAN_IDLE);
    return NULL;
}

static void JoinScan(Scanner *scanner)
{
    if (scanner->threadStarted)
    {
        pthread_join(scanner->thread, NULL);
        scanner->threadStarted = 0;
    }
}

/* Starts scanning the parameter's frame (or its default) at its resolution; the scan runs on. */
void CSharp_ISsiScannerProxy_startScan(Scanner *scanner, ScanParameter *parameter)
{
    if (CSharp_ISsiScannerProxy_getScanningState(scanner) != SCAN_IDLE)
    {
        RaiseInvalidOperation("A scan is running.");
        return;
    }
    JoinScan(scanner);
    scanner->frame = parameter->frame != NULL ? *parameter->frame : parameter->defaultFrame;
    scanner->resolution = parameter->resolution != NULL ? *parameter->resolution : parameter->defaultResolution;
    scanner->pointFormat = parameter->pointFormat;
    scanner->distance = scanner->ssiInterface->sensor->slopeDistance;
    scanner->prismDirection = scanner->ssiInterface->sensor->prismDirection;
    scanner->prismDistance = scanner->ssiInterface->sensor->prismDistance;
    scanner->stopRequested = 0;
    SetState(scanner, SCAN_STARTING);
    scanner->threadStarted = pthread_create(&scanner->thread, NULL, Scan, scanner) == 0;
    if (!scanner->threadStarted)
    {
        SetState(scanner, SCAN_IDLE);
        RaiseInvalidOperation("The scan could not be started.");
    }
}

/* Stops a running scan after the row it is at and waits until it is idle. */
void CSharp_ISsiScannerProxy_stopScan(Scanner *scanner)
{
    pthread_mutex_lock(&scanner->lock);
    if (scanner->state != SCAN_IDLE)
    {
        scanner->stopRequested = 1;
        scanner->state = SCAN_STOPPING;
        ScanStateUpdate update = { SCAN_STOPPING };
        Notify(&scanner->stateListeners, &update);
    }
    pthread_mutex_unlock(&scanner->lock);
    JoinScan(scanner);
}
