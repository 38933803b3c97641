/*
 * Stand-in for the maker's native TorvaDor.CSWrapped.TotalStation.dll (built as
 * libTorvaDor.CSWrapped.TotalStation.so), which can't be had here. It serves the total station
 * features of the simulated S-Series sensor that the Common stand-in creates: idle angles (the
 * direction the telescope points to), measurements (an angle observation and, with distance, the
 * slope distance to what the telescope points at: the prism set up in the field, or the ground
 * around it), the servo (turning to angles sets the direction), targets (a prism, an advanced
 * or 360° prism whose lock modes lock onto the prism in view, or direct reflex), search (a window around
 * the telescope or a horizontal sweep; finding the prism points the telescope at it), tracking (locks onto the prism in view), tilt (a level instrument), servo focus,
 * the four status lights, the track light, the face (changing it plunges the telescope), the
 * joystick (turns the telescope at the speeds or in the direction given until stopped), target
 * aiming (the lost target follow time), the reticle, the tilt compensator, a barometer and
 * thermometer, the radio's configuration, and the display (lit or not, showing the text and bitmap elements drawn) with its five keys. The state lives in the sensor object; listeners are SWIG directors and are called
 * back on each change, and a thread streams the idle angles, tilt and tracked prism while asked.
 * Objects are opaque malloc'd structs.
 */
#define _GNU_SOURCE
#include <math.h>
#include <stdio.h>
#include <time.h>
#include <unistd.h>
#include "CSWrapped.h"

/* What the simulated instrument allows for its measurement parameters. */
#define STANDARD_DEVIATION_MIN 0.0005
#define STANDARD_DEVIATION_MAX 0.1
#define EDM_TIMEOUT_MIN 100
#define EDM_TIMEOUT_MAX 60000

/* TurnToParameterTypeProxy etc. are in CSWrapped.h; these values only this library uses:
   SearchParameterTypeProxy, TrackingModeProxy, TiltStateProxy. */
#define SPT_RELATIVEANGLES 0
#define SPT_ABSOLUTEANGLES 3
#define TM_NORMAL 0
#define TLS_OUTOFRANGE 1
#define SLS_FAST 3

SWIG_CALLBACK_REGISTRATION(TorvaDorTotalStation)
static void *invalidMeasurementCallback;
static void *invalidTrackingObservationsCallback;
static int moduleTypeIdentifier;

static void RaiseArgumentException(const char *message, const char *paramName)
{
    if (argumentExceptionCallbacks[0] != NULL)
    {
        argumentExceptionCallbacks[0](message, paramName);
    }
}

/* Sets an InvalidOperationException pending for the managed caller: the instrument can't do that now. */
static void RaiseInvalidOperation(const char *message)
{
    if (exceptionCallbacks[5] != NULL)
    {
        exceptionCallbacks[5](message);
    }
}

static double Absolute(double value)
{
    return value < 0 ? -value : value;
}

/* ---- Registration (the static constructor of NativeBindings) ---- */

void SsiInvalidMeasurementExceptionRegisterCallback(void *callback)
{
    invalidMeasurementCallback = callback;
}

void SsiInvalidTrackingObservationsExceptionRegisterCallback(void *callback)
{
    invalidTrackingObservationsCallback = callback;
}

void SetModuleTypeIdentifier_TorvaDorTotalStation(int identifier)
{
    moduleTypeIdentifier = identifier;
}

/* ---- Listeners (SWIG directors: the managed override is called back with an event object) ---- */

Listener *CSharp_new_IIdleAnglesChangedListenerProxy(void) { return NewListener(); }
void CSharp_IIdleAnglesChangedListenerProxy_director_connect(Listener *listener, void *callback) { ConnectListener(listener, callback); }
void CSharp_delete_IIdleAnglesChangedListenerProxy(Listener *listener) { free(listener); }
void CSharp_IIdleAnglesChangedListenerProxy_onIdleAnglesChanged(Listener *listener, void *event) { }

Listener *CSharp_new_ITurnToStateChangedListenerProxy(void) { return NewListener(); }
void CSharp_ITurnToStateChangedListenerProxy_director_connect(Listener *listener, void *callback) { ConnectListener(listener, callback); }
void CSharp_delete_ITurnToStateChangedListenerProxy(Listener *listener) { free(listener); }
void CSharp_ITurnToStateChangedListenerProxy_turnToStateChanged(Listener *listener, void *event) { }

Listener *CSharp_new_IMeasurementStateChangedListenerProxy(void) { return NewListener(); }
void CSharp_IMeasurementStateChangedListenerProxy_director_connect(Listener *listener, void *callback) { ConnectListener(listener, callback); }
void CSharp_delete_IMeasurementStateChangedListenerProxy(Listener *listener) { free(listener); }
void CSharp_IMeasurementStateChangedListenerProxy_measurementStateChanged(Listener *listener, void *event) { }

/* Events: an angle pair or a state. */
typedef struct
{
    SphericalAngles angles;
} IdleAnglesChangedEvent;

typedef struct
{
    int state;
} StateChangedEvent;

IdleAnglesChangedEvent *CSharp_new_IdleAnglesChangedEventProxy(SphericalAngles *angles)
{
    IdleAnglesChangedEvent *event = malloc(sizeof(IdleAnglesChangedEvent));
    event->angles = *angles;
    return event;
}

void CSharp_delete_IdleAnglesChangedEventProxy(IdleAnglesChangedEvent *event) { free(event); }

SphericalAngles *CSharp_IdleAnglesChangedEventProxy_getAngles(IdleAnglesChangedEvent *event)
{
    return &event->angles;
}

StateChangedEvent *CSharp_new_TurnToStateChangedEventProxy(int state)
{
    StateChangedEvent *event = malloc(sizeof(StateChangedEvent));
    event->state = state;
    return event;
}

void CSharp_delete_TurnToStateChangedEventProxy(StateChangedEvent *event) { free(event); }
int CSharp_TurnToStateChangedEventProxy_getTurnToState(StateChangedEvent *event) { return event->state; }

void CSharp_delete_MeasurementStateChangedEventProxy(StateChangedEvent *event) { free(event); }
int CSharp_MeasurementStateChangedEventProxy_getMeasurementState(StateChangedEvent *event) { return event->state; }

/* ---- Casting an interface of the sensor to a feature ---- */

static SsiInterface *AsFeature(SsiInterface *ssiInterface, int type)
{
    return ssiInterface != NULL && ssiInterface->type == type ? ssiInterface : NULL;
}

/* The sensor owns its interfaces, so deleting a feature wrapper frees nothing. */
void CSharp_delete_ISsiIdleAngles(SsiInterface *feature) { }
void CSharp_delete_ISsiMeasurementProxy(SsiInterface *feature) { }
void CSharp_delete_ISsiServoProxy(SsiInterface *feature) { }

/* ---- Idle angles ---- */

SsiInterface *CSharp_ISsiIdleAngles_getSsiIdleAngles(SsiInterface *ssiInterface) { return AsFeature(ssiInterface, IT_IDLEANGLES); }
void *CSharp_ISsiIdleAngles_SWIGUpcast(SsiInterface *feature) { return feature; }

static void FollowJoystick(Sensor *sensor);

SphericalAngles *CSharp_ISsiIdleAngles_getIdleAngles(SsiInterface *feature)
{
    Sensor *sensor = feature->sensor;
    FollowJoystick(sensor);
    return SphericalAngles_New(sensor->direction.horizontal, sensor->direction.vertical);
}

/* While streaming, the idle angles listeners hear of every new direction. The listener lists of the
   streams are guarded against the streaming thread. */
#define STREAM_PERIOD_US 200000
static pthread_mutex_t streamLock = PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP;

static void DirectionChanged(Sensor *sensor)
{
    if (sensor->streamingState != SS_STREAMING)
    {
        return;
    }
    pthread_mutex_lock(&streamLock);
    IdleAnglesChangedEvent event = { sensor->direction };
    Notify(&sensor->idleAnglesListeners, &event);
    pthread_mutex_unlock(&streamLock);
}

/* Whether the telescope points at the prism. */
static int PointsAtPrism(const Sensor *sensor)
{
    return SphericalAngles_AtPrism(sensor->prismDirection, sensor->direction.horizontal, sensor->direction.vertical);
}

static void UpdateLock(Sensor *sensor);

/* The slope distance to what the telescope points at: the prism, or the ground around it. */
static double SlopeDistanceInDirection(const Sensor *sensor)
{
    return PointsAtPrism(sensor) ? sensor->prismDistance : sensor->slopeDistance;
}

/* While streaming, the instrument sends its direction (as a turning telescope moves), its tilt and,
   while tracking, where the prism is five times a second. */
static void TiltChanged(Sensor *sensor);
static void Tracked(Sensor *sensor);

static void *Stream(void *argument)
{
    Sensor *sensor = argument;
    while (sensor->streamThreadStarted)
    {
        FollowJoystick(sensor);
        DirectionChanged(sensor);
        TiltChanged(sensor);
        Tracked(sensor);
        usleep(STREAM_PERIOD_US);
    }
    return NULL;
}

/* Starts the streaming thread unless it runs; it runs until the last stream stops or the instrument
   disconnects (Sensor_StopStreams). */
static void StartStream(Sensor *sensor)
{
    if (!sensor->streamThreadStarted)
    {
        sensor->streamThreadStarted = 1;
        sensor->streamThreadStarted = pthread_create(&sensor->streamThread, NULL, Stream, sensor) == 0;
    }
}

static void StopStream(Sensor *sensor)
{
    if (sensor->streamingState != SS_STREAMING && !sensor->tiltStreaming && sensor->trackingState != OTS_TRACKING)
    {
        Sensor_StopStreams(sensor);
    }
}

void CSharp_ISsiIdleAngles_startStreamingIdleAngles(SsiInterface *feature)
{
    feature->sensor->streamingState = SS_STREAMING;
    StartStream(feature->sensor);
}

void CSharp_ISsiIdleAngles_stopStreamingIdleAngles(SsiInterface *feature)
{
    feature->sensor->streamingState = SS_NOTSTREAMING;
    StopStream(feature->sensor);
}

int CSharp_ISsiIdleAngles_getStreamingState(SsiInterface *feature)
{
    return feature->sensor->streamingState;
}

void CSharp_ISsiIdleAngles_addIdleAnglesChangedListener(SsiInterface *feature, Listener *listener)
{
    pthread_mutex_lock(&streamLock);
    PointerVector_Add(&feature->sensor->idleAnglesListeners, listener);
    pthread_mutex_unlock(&streamLock);
}

void CSharp_ISsiIdleAngles_removeIdleAnglesChangedListener(SsiInterface *feature, Listener *listener)
{
    pthread_mutex_lock(&streamLock);
    PointerVector_Remove(&feature->sensor->idleAnglesListeners, listener);
    pthread_mutex_unlock(&streamLock);
}

/* The streaming state changes only by the caller's own start and stop, so there is nothing to tell
   streaming state listeners. */
void CSharp_ISsiIdleAngles_addStreamingStateChangedListener(SsiInterface *feature, void *listener) { }
void CSharp_ISsiIdleAngles_removeStreamingStateChangedListener(SsiInterface *feature, void *listener) { }

/* ---- Measurement parameters and settings ---- */

typedef struct
{
    int type;
    double standardDeviation;
    int mode;
    int edmTimeout;
    SphericalAngles angles;
    double slopeDistance;
    double tolerance;
} MeasurementParameter;

typedef struct
{
    int measurementType;
    int count;
    MeasurementParameter *parameters;
} MeasurementSettings;

static int IsOfferedParameter(int measurementType, int parameterType)
{
    switch (parameterType)
    {
        case MPT_DISTANCEPRECISION:
        case MPT_EDMTIMEOUT:
        case MPT_DISTANCE:
            return measurementType == MT_ANGLESANDDISTANCE;
        case MPT_MODE:
        case MPT_ANGLES:
            return measurementType == MT_ANGLES || measurementType == MT_ANGLESANDDISTANCE;
        default:
            return 0;
    }
}

MeasurementParameter *CSharp_ISsiMeasurementProxy_createMeasurementParameter(SsiInterface *feature, int parameterType)
{
    if (!IsOfferedParameter(MT_ANGLESANDDISTANCE, parameterType))
    {
        RaiseArgumentException("The measurement parameter type is not supported.", "parameterType");
        return NULL;
    }
    MeasurementParameter *parameter = calloc(1, sizeof(MeasurementParameter));
    parameter->type = parameterType;
    parameter->standardDeviation = STANDARD_DEVIATION_MIN;
    parameter->edmTimeout = EDM_TIMEOUT_MAX;
    parameter->angles = feature->sensor->direction;
    return parameter;
}

static MeasurementParameter *AsParameter(MeasurementParameter *parameter, int type)
{
    return parameter != NULL && parameter->type == type ? parameter : NULL;
}

void CSharp_delete_IMeasurementParameterProxy(MeasurementParameter *parameter) { free(parameter); }
int CSharp_IMeasurementParameterProxy_getMeasurementParameterType(MeasurementParameter *parameter) { return parameter->type; }
MeasurementParameter *CSharp_IMeasurementParameterProxy_getMeasurementParameterDistancePrecision(MeasurementParameter *parameter) { return AsParameter(parameter, MPT_DISTANCEPRECISION); }
MeasurementParameter *CSharp_IMeasurementParameterProxy_getMeasurementParameterMode(MeasurementParameter *parameter) { return AsParameter(parameter, MPT_MODE); }
MeasurementParameter *CSharp_IMeasurementParameterProxy_getMeasurementParameterEdmTimeout(MeasurementParameter *parameter) { return AsParameter(parameter, MPT_EDMTIMEOUT); }
MeasurementParameter *CSharp_IMeasurementParameterProxy_getMeasurementParameterAngle(MeasurementParameter *parameter) { return AsParameter(parameter, MPT_ANGLES); }
MeasurementParameter *CSharp_IMeasurementParameterProxy_getMeasurementParameterDistance(MeasurementParameter *parameter) { return AsParameter(parameter, MPT_DISTANCE); }
MeasurementParameter *CSharp_IMeasurementParameterProxy_getMeasurementParameterPointList(MeasurementParameter *parameter) { return NULL; }

void *CSharp_IMeasurementParameterAngleProxy_SWIGSmartPtrUpcast(MeasurementParameter *parameter) { return parameter; }
void *CSharp_IMeasurementParameterDistancePrecisionProxy_SWIGSmartPtrUpcast(MeasurementParameter *parameter) { return parameter; }
void *CSharp_IMeasurementParameterDistanceProxy_SWIGSmartPtrUpcast(MeasurementParameter *parameter) { return parameter; }
void *CSharp_IMeasurementParameterEdmTimeoutProxy_SWIGSmartPtrUpcast(MeasurementParameter *parameter) { return parameter; }
void *CSharp_IMeasurementParameterModeProxy_SWIGSmartPtrUpcast(MeasurementParameter *parameter) { return parameter; }
void CSharp_delete_IMeasurementParameterAngleProxy(MeasurementParameter *parameter) { free(parameter); }
void CSharp_delete_IMeasurementParameterDistancePrecisionProxy(MeasurementParameter *parameter) { free(parameter); }
void CSharp_delete_IMeasurementParameterDistanceProxy(MeasurementParameter *parameter) { free(parameter); }
void CSharp_delete_IMeasurementParameterEdmTimeoutProxy(MeasurementParameter *parameter) { free(parameter); }
void CSharp_delete_IMeasurementParameterModeProxy(MeasurementParameter *parameter) { free(parameter); }

SphericalAngles *CSharp_IMeasurementParameterAngleProxy_getAngles(MeasurementParameter *parameter)
{
    return SphericalAngles_New(parameter->angles.horizontal, parameter->angles.vertical);
}

void CSharp_IMeasurementParameterAngleProxy_setAngles(MeasurementParameter *parameter, SphericalAngles *angles)
{
    parameter->angles = *angles;
}

static int InRange(double value, double min, double max, const char *paramName)
{
    if (value < min || value > max)
    {
        RaiseArgumentException("The value is out of range.", paramName);
        return 0;
    }
    return 1;
}

void CSharp_IMeasurementParameterDistancePrecisionProxy_setStandardDeviation(MeasurementParameter *parameter, double standardDeviation)
{
    if (InRange(standardDeviation, STANDARD_DEVIATION_MIN, STANDARD_DEVIATION_MAX, "standardDeviation"))
    {
        parameter->standardDeviation = standardDeviation;
    }
}

double CSharp_IMeasurementParameterDistancePrecisionProxy_getStandardDeviation(MeasurementParameter *parameter) { return parameter->standardDeviation; }
double CSharp_IMeasurementParameterDistancePrecisionProxy_getStandardDeviationMinLimit(MeasurementParameter *parameter) { return STANDARD_DEVIATION_MIN; }
double CSharp_IMeasurementParameterDistancePrecisionProxy_getStandardDeviationMaxLimit(MeasurementParameter *parameter) { return STANDARD_DEVIATION_MAX; }

void CSharp_IMeasurementParameterEdmTimeoutProxy_setEdmTimeout(MeasurementParameter *parameter, int edmTimeout)
{
    if (InRange(edmTimeout, EDM_TIMEOUT_MIN, EDM_TIMEOUT_MAX, "edmTimeout"))
    {
        parameter->edmTimeout = edmTimeout;
    }
}

int CSharp_IMeasurementParameterEdmTimeoutProxy_getEdmTimeout(MeasurementParameter *parameter) { return parameter->edmTimeout; }
int CSharp_IMeasurementParameterEdmTimeoutProxy_getEdmTimeoutMinLimit(MeasurementParameter *parameter) { return EDM_TIMEOUT_MIN; }
int CSharp_IMeasurementParameterEdmTimeoutProxy_getEdmTimeoutMaxLimit(MeasurementParameter *parameter) { return EDM_TIMEOUT_MAX; }

void CSharp_IMeasurementParameterDistanceProxy_setSlopeDistance(MeasurementParameter *parameter, double slopeDistance) { parameter->slopeDistance = slopeDistance; }
double CSharp_IMeasurementParameterDistanceProxy_getSlopeDistance(MeasurementParameter *parameter) { return parameter->slopeDistance; }
void CSharp_IMeasurementParameterDistanceProxy_setTolerance(MeasurementParameter *parameter, double tolerance) { parameter->tolerance = tolerance; }
double CSharp_IMeasurementParameterDistanceProxy_getTolerance(MeasurementParameter *parameter) { return parameter->tolerance; }

/* Both modes (MeasurementModeProxy: fine, coarse) are offered. */
IntVector *CSharp_IMeasurementParameterModeProxy_listSupportedMeasurementModes(MeasurementParameter *parameter)
{
    IntVector *vector = IntVector_New();
    IntVector_Add(vector, 0);
    IntVector_Add(vector, 1);
    return vector;
}

unsigned int CSharp_IMeasurementParameterModeProxy_isMeasurementModeSupported(MeasurementParameter *parameter, int mode) { return mode == 0 || mode == 1; }
int CSharp_IMeasurementParameterModeProxy_getMode(MeasurementParameter *parameter) { return parameter->mode; }
void CSharp_IMeasurementParameterModeProxy_setMode(MeasurementParameter *parameter, int mode) { parameter->mode = mode; }

/* A vector of measurement parameters holds pointers; the parameters belong to their creators. */
PointerVector *CSharp_new_MeasurementParameterVector(void) { return calloc(1, sizeof(PointerVector)); }

void CSharp_delete_MeasurementParameterVector(PointerVector *vector)
{
    if (vector != NULL)
    {
        free(vector->items);
        free(vector);
    }
}

void CSharp_MeasurementParameterVector_Add(PointerVector *vector, MeasurementParameter *parameter) { PointerVector_Add(vector, parameter); }

/* Settings keep their own copies of the parameters. */
MeasurementSettings *CSharp_new_MeasurementSettingsProxy(int measurementType, PointerVector *parameters)
{
    MeasurementSettings *settings = calloc(1, sizeof(MeasurementSettings));
    settings->measurementType = measurementType;
    settings->count = parameters != NULL ? parameters->count : 0;
    settings->parameters = calloc(settings->count + 1, sizeof(MeasurementParameter));
    for (int i = 0; i < settings->count; i++)
    {
        settings->parameters[i] = *(MeasurementParameter *)parameters->items[i];
    }
    return settings;
}

void CSharp_delete_MeasurementSettingsProxy(MeasurementSettings *settings)
{
    if (settings != NULL)
    {
        free(settings->parameters);
        free(settings);
    }
}

/* ---- Observations ---- */

typedef struct
{
    int type;
    SphericalAngles angles;
    double slopeDistance;
} Observation;

/* A container or vector of observations owns its own copies. */
typedef struct
{
    int count;
    Observation *items;
} Observations;

static Observations *CopyObservations(const Observations *source)
{
    Observations *copy = calloc(1, sizeof(Observations));
    copy->count = source != NULL ? source->count : 0;
    copy->items = calloc(copy->count + 1, sizeof(Observation));
    if (copy->count > 0)
    {
        memcpy(copy->items, source->items, copy->count * sizeof(Observation));
    }
    return copy;
}

static void DeleteObservations(Observations *observations)
{
    if (observations != NULL)
    {
        free(observations->items);
        free(observations);
    }
}

Observations *CSharp_new_IObservationVector(void) { return CopyObservations(NULL); }
void CSharp_delete_IObservationVector(Observations *vector) { DeleteObservations(vector); }
unsigned int CSharp_IObservationVector_size(Observations *vector) { return vector->count; }

Observation *CSharp_IObservationVector_getitem(Observations *vector, int index)
{
    if (index < 0 || index >= vector->count)
    {
        RaiseArgumentException("The index is out of range.", "index");
        return NULL;
    }
    return &vector->items[index];
}

Observations *CSharp_new_TSObservationContainerProxy__SWIG_0(Observations *observations) { return CopyObservations(observations); }
Observations *CSharp_new_TSObservationContainerProxy__SWIG_1(void) { return CopyObservations(NULL); }
Observations *CSharp_new_TSObservationContainerProxy__SWIG_2(Observations *other) { return CopyObservations(other); }
void CSharp_delete_TSObservationContainerProxy(Observations *container) { DeleteObservations(container); }
Observations *CSharp_TSObservationContainerProxy_getObservations(Observations *container) { return CopyObservations(container); }

/* An observation belongs to its container or vector. */
void CSharp_ITSObservation_Dispose(Observation *observation) { }
int CSharp_ITSObservation_getObservationType(Observation *observation) { return observation->type; }
Observation *CSharp_ITSObservation_clone(Observation *observation) { return observation; }

static Observation *AsObservation(Observation *observation, int type)
{
    return observation != NULL && observation->type == type ? observation : NULL;
}

Observation *CSharp_ITSObservation_getAngleObservation(Observation *observation) { return AsObservation(observation, OT_ANGLEOBSERVATION); }
Observation *CSharp_ITSObservation_getDistanceObservation(Observation *observation) { return AsObservation(observation, OT_DISTANCEOBSERVATION); }
Observation *CSharp_ITSObservation_getAngleAccuracyObservation(Observation *observation) { return NULL; }
Observation *CSharp_ITSObservation_getAnglePrecisionObservation(Observation *observation) { return NULL; }
Observation *CSharp_ITSObservation_getDistanceAccuracyObservation(Observation *observation) { return NULL; }
Observation *CSharp_ITSObservation_getDistancePrecisionObservation(Observation *observation) { return NULL; }
Observation *CSharp_ITSObservation_getEdmSignalStrengthObservation(Observation *observation) { return NULL; }
Observation *CSharp_ITSObservation_getTiltObservation(Observation *observation) { return NULL; }
Observation *CSharp_ITSObservation_getTimeObservation(Observation *observation) { return NULL; }
Observation *CSharp_ITSObservation_getFieldCalibrationStatusObservation(Observation *observation) { return NULL; }

void *CSharp_IAngleObservationProxy_SWIGUpcast(Observation *observation) { return observation; }
void CSharp_delete_IAngleObservationProxy(Observation *observation) { }

SphericalAngles *CSharp_IAngleObservationProxy_getAngles(Observation *observation)
{
    return SphericalAngles_New(observation->angles.horizontal, observation->angles.vertical);
}

void *CSharp_IDistanceObservationProxy_SWIGUpcast(Observation *observation) { return observation; }
void CSharp_delete_IDistanceObservationProxy(Observation *observation) { }
double CSharp_IDistanceObservationProxy_getSlopeDistance(Observation *observation) { return observation->slopeDistance; }

/* ---- Measurement ---- */

SsiInterface *CSharp_ISsiMeasurementProxy_getSsiMeasurement(SsiInterface *ssiInterface)
{
    return AsFeature(ssiInterface, IT_POSTPONEDMEASUREMENTS) != NULL ? ssiInterface : AsFeature(ssiInterface, IT_MEASUREMENT);
}
void *CSharp_ISsiMeasurementProxy_SWIGUpcast(SsiInterface *feature) { return feature; }

void CSharp_ISsiMeasurementProxy_addMeasurementStateChangedListener(SsiInterface *feature, Listener *listener)
{
    PointerVector_Add(&feature->sensor->measurementStateListeners, listener);
}

void CSharp_ISsiMeasurementProxy_removeMeasurementStateChangedListener(SsiInterface *feature, Listener *listener)
{
    PointerVector_Remove(&feature->sensor->measurementStateListeners, listener);
}

int CSharp_ISsiMeasurementProxy_getMeasurementState(SsiInterface *feature)
{
    return feature->sensor->measurementState;
}

IntVector *CSharp_ISsiMeasurementProxy_listSupportedMeasurementTypes(SsiInterface *feature)
{
    IntVector *vector = IntVector_New();
    IntVector_Add(vector, MT_ANGLES);
    IntVector_Add(vector, MT_ANGLESANDDISTANCE);
    return vector;
}

unsigned int CSharp_ISsiMeasurementProxy_isMeasurementTypeSupported(SsiInterface *feature, int measurementType)
{
    return measurementType == MT_ANGLES || measurementType == MT_ANGLESANDDISTANCE;
}

IntVector *CSharp_ISsiMeasurementProxy_listSupportedMeasurementParameterTypes(SsiInterface *feature, int measurementType)
{
    static const int parameterTypes[] = { MPT_DISTANCEPRECISION, MPT_MODE, MPT_EDMTIMEOUT, MPT_ANGLES, MPT_DISTANCE };
    IntVector *vector = IntVector_New();
    for (int i = 0; i < (int)(sizeof(parameterTypes) / sizeof(parameterTypes[0])); i++)
    {
        if (IsOfferedParameter(measurementType, parameterTypes[i]))
        {
            IntVector_Add(vector, parameterTypes[i]);
        }
    }
    return vector;
}

unsigned int CSharp_ISsiMeasurementProxy_isMeasurementParameterSupported(SsiInterface *feature, int measurementType, int parameterType)
{
    return IsOfferedParameter(measurementType, parameterType);
}

static void SetMeasurementState(Sensor *sensor, int state)
{
    sensor->measurementState = state;
    StateChangedEvent event = { state };
    Notify(&sensor->measurementStateListeners, &event);
}

/* The observations of a measurement of the given type at the given angles and distance. */
static Observations *NewObservations(int measurementType, SphericalAngles angles, double slopeDistance)
{
    Observations *observations = calloc(1, sizeof(Observations));
    observations->items = calloc(2, sizeof(Observation));
    if (measurementType < 0)
    {
        return observations;
    }
    observations->items[observations->count].type = OT_ANGLEOBSERVATION;
    observations->items[observations->count++].angles = angles;
    if (measurementType == MT_ANGLESANDDISTANCE)
    {
        observations->items[observations->count].type = OT_DISTANCEOBSERVATION;
        observations->items[observations->count++].slopeDistance = slopeDistance;
    }
    return observations;
}

Observations *CSharp_ISsiMeasurementProxy_getLastMeasurementData(SsiInterface *feature)
{
    Sensor *sensor = feature->sensor;
    return NewObservations(sensor->lastMeasurementType, sensor->lastMeasuredAngles, sensor->lastMeasuredSlopeDistance);
}

/*
 * Measures in the direction of the telescope (or, with an angles parameter, in the direction it
 * names, where the instrument turns first): the angles and, for angles and distance, the slope
 * distance to the target.
 */
Observations *CSharp_ISsiMeasurementProxy_measure(SsiInterface *feature, MeasurementSettings *settings)
{
    Sensor *sensor = feature->sensor;
    if (settings == NULL || !CSharp_ISsiMeasurementProxy_isMeasurementTypeSupported(feature, settings->measurementType))
    {
        RaiseArgumentException("The measurement type is not supported.", "settings");
        return NULL;
    }
    FollowJoystick(sensor);
    SetMeasurementState(sensor, 0);
    for (int i = 0; i < settings->count; i++)
    {
        if (settings->parameters[i].type == MPT_ANGLES)
        {
            sensor->direction = settings->parameters[i].angles;
            DirectionChanged(sensor);
        }
    }
    sensor->lastMeasurementType = settings->measurementType;
    sensor->lastMeasuredAngles = sensor->direction;
    sensor->lastMeasuredSlopeDistance = SlopeDistanceInDirection(sensor);
    SetMeasurementState(sensor, MS_NOTMEASURING);
    return CSharp_ISsiMeasurementProxy_getLastMeasurementData(feature);
}

/* A measurement finishes within the measure call, so there is nothing left to cancel. */
void CSharp_ISsiMeasurementProxy_cancelMeasure(SsiInterface *feature)
{
}

/* ---- Servo ---- */

typedef struct
{
    int type;
    SphericalAngles angles;
} TurnToParameter;

typedef struct
{
    TurnToParameter parameter;
    PointerVector features;
} TurnToSettings;

SsiInterface *CSharp_ISsiServoProxy_getSsiServo(SsiInterface *ssiInterface) { return AsFeature(ssiInterface, IT_SERVO); }
void *CSharp_ISsiServoProxy_SWIGUpcast(SsiInterface *feature) { return feature; }

void CSharp_ISsiServoProxy_addTurnToStateChangedListener(SsiInterface *feature, Listener *listener)
{
    PointerVector_Add(&feature->sensor->turnToStateListeners, listener);
}

void CSharp_ISsiServoProxy_removeTurnToStateChangedListener(SsiInterface *feature, Listener *listener)
{
    PointerVector_Remove(&feature->sensor->turnToStateListeners, listener);
}

int CSharp_ISsiServoProxy_getTurnToState(SsiInterface *feature)
{
    return feature->sensor->turnToState;
}

IntVector *CSharp_ISsiServoProxy_listSupportedTurnToParameterTypes(SsiInterface *feature)
{
    IntVector *vector = IntVector_New();
    IntVector_Add(vector, TTPT_ANGLE);
    IntVector_Add(vector, TTPT_HORIZONTALANGLE);
    IntVector_Add(vector, TTPT_VERTICALANGLE);
    return vector;
}

unsigned int CSharp_ISsiServoProxy_isTurnToParameterSupported(SsiInterface *feature, int parameterType)
{
    return parameterType == TTPT_ANGLE || parameterType == TTPT_HORIZONTALANGLE || parameterType == TTPT_VERTICALANGLE;
}

/* The simulated servo turns at one speed: it offers no turn-to features. */
IntVector *CSharp_ISsiServoProxy_listSupportedTurnToFeatureTypes(SsiInterface *feature, int parameterType)
{
    return IntVector_New();
}

unsigned int CSharp_ISsiServoProxy_isTurnToFeatureSupported(SsiInterface *feature, int parameterType, int featureType)
{
    return 0;
}

void *CSharp_ISsiServoProxy_createTurnToFeature(SsiInterface *feature, int featureType)
{
    RaiseArgumentException("The turn-to feature type is not supported.", "turnToFeatureType");
    return NULL;
}

TurnToParameter *CSharp_ISsiServoProxy_createTurnToParameter(SsiInterface *feature, int parameterType)
{
    if (!CSharp_ISsiServoProxy_isTurnToParameterSupported(feature, parameterType))
    {
        RaiseArgumentException("The turn-to parameter type is not supported.", "turnToParameterType");
        return NULL;
    }
    TurnToParameter *parameter = calloc(1, sizeof(TurnToParameter));
    parameter->type = parameterType;
    parameter->angles = feature->sensor->direction;
    return parameter;
}

static void SetTurnToState(Sensor *sensor, int state)
{
    sensor->turnToState = state;
    StateChangedEvent event = { state };
    Notify(&sensor->turnToStateListeners, &event);
}

/* Turns the telescope to the angles of the parameter: both, or the one it names. */
void CSharp_ISsiServoProxy_turnTo__SWIG_0(SsiInterface *feature, TurnToParameter *parameter)
{
    Sensor *sensor = feature->sensor;
    if (parameter == NULL)
    {
        RaiseArgumentException("No turn-to parameter.", "parameter");
        return;
    }
    SetTurnToState(sensor, TTS_TURNING);
    if (parameter->type != TTPT_VERTICALANGLE)
    {
        sensor->direction.horizontal = parameter->angles.horizontal;
    }
    if (parameter->type != TTPT_HORIZONTALANGLE)
    {
        sensor->direction.vertical = parameter->angles.vertical;
    }
    DirectionChanged(sensor);
    UpdateLock(sensor);
    SetTurnToState(sensor, TTS_NOTTURNING);
}

void CSharp_ISsiServoProxy_turnTo__SWIG_1(SsiInterface *feature, TurnToSettings *settings)
{
    CSharp_ISsiServoProxy_turnTo__SWIG_0(feature, settings != NULL ? &settings->parameter : NULL);
}

/* A turn finishes within the turnTo call, so there is nothing left to cancel. */
void CSharp_ISsiServoProxy_cancelTurnTo(SsiInterface *feature)
{
}

static TurnToParameter *AsTurnToParameter(TurnToParameter *parameter, int type)
{
    return parameter != NULL && parameter->type == type ? parameter : NULL;
}

void CSharp_delete_ITurnToParameterProxy(TurnToParameter *parameter) { free(parameter); }
int CSharp_ITurnToParameterProxy_getTurnToParameterType(TurnToParameter *parameter) { return parameter->type; }
TurnToParameter *CSharp_ITurnToParameterProxy_getTurnToParameterAngle(TurnToParameter *parameter) { return AsTurnToParameter(parameter, TTPT_ANGLE); }
TurnToParameter *CSharp_ITurnToParameterProxy_getTurnToParameterHorizontalAngle(TurnToParameter *parameter) { return AsTurnToParameter(parameter, TTPT_HORIZONTALANGLE); }
TurnToParameter *CSharp_ITurnToParameterProxy_getTurnToParameterVerticalAngle(TurnToParameter *parameter) { return AsTurnToParameter(parameter, TTPT_VERTICALANGLE); }

void *CSharp_ITurnToParameterAngleProxy_SWIGUpcast(TurnToParameter *parameter) { return parameter; }
void CSharp_delete_ITurnToParameterAngleProxy(TurnToParameter *parameter) { free(parameter); }
int CSharp_ITurnToParameterAngleProxy_getTurnToParameterType(TurnToParameter *parameter) { return parameter->type; }
SphericalAngles *CSharp_ITurnToParameterAngleProxy_getAngles(TurnToParameter *parameter) { return SphericalAngles_New(parameter->angles.horizontal, parameter->angles.vertical); }
void CSharp_ITurnToParameterAngleProxy_setAngles(TurnToParameter *parameter, SphericalAngles *angles) { parameter->angles = *angles; }

void *CSharp_ITurnToParameterHorizontalAngleProxy_SWIGUpcast(TurnToParameter *parameter) { return parameter; }
void CSharp_delete_ITurnToParameterHorizontalAngleProxy(TurnToParameter *parameter) { free(parameter); }
int CSharp_ITurnToParameterHorizontalAngleProxy_getTurnToParameterType(TurnToParameter *parameter) { return parameter->type; }
double CSharp_ITurnToParameterHorizontalAngleProxy_getHorizontalAngle(TurnToParameter *parameter) { return parameter->angles.horizontal; }
void CSharp_ITurnToParameterHorizontalAngleProxy_setHorizontalAngle(TurnToParameter *parameter, double angle) { parameter->angles.horizontal = angle; }

void *CSharp_ITurnToParameterVerticalAngleProxy_SWIGUpcast(TurnToParameter *parameter) { return parameter; }
void CSharp_delete_ITurnToParameterVerticalAngleProxy(TurnToParameter *parameter) { free(parameter); }
int CSharp_ITurnToParameterVerticalAngleProxy_getTurnToParameterType(TurnToParameter *parameter) { return parameter->type; }
double CSharp_ITurnToParameterVerticalAngleProxy_getVerticalAngle(TurnToParameter *parameter) { return parameter->angles.vertical; }
void CSharp_ITurnToParameterVerticalAngleProxy_setVerticalAngle(TurnToParameter *parameter, double angle) { parameter->angles.vertical = angle; }

/* Turn-to settings keep a copy of the parameter; the feature vector holds pointers. */
PointerVector *CSharp_new_TurnToFeatureVector__SWIG_0(void) { return calloc(1, sizeof(PointerVector)); }

void CSharp_delete_TurnToFeatureVector(PointerVector *vector)
{
    if (vector != NULL)
    {
        free(vector->items);
        free(vector);
    }
}

void CSharp_TurnToFeatureVector_Add(PointerVector *vector, void *feature) { PointerVector_Add(vector, feature); }
void CSharp_TurnToFeatureVector_Clear(PointerVector *vector) { vector->count = 0; }
unsigned int CSharp_TurnToFeatureVector_size(PointerVector *vector) { return vector->count; }

void *CSharp_TurnToFeatureVector_getitem(PointerVector *vector, int index)
{
    if (index < 0 || index >= vector->count)
    {
        RaiseArgumentException("The index is out of range.", "index");
        return NULL;
    }
    return vector->items[index];
}

TurnToSettings *CSharp_new_TurnToSettingsProxy__SWIG_0(TurnToParameter *parameter)
{
    TurnToSettings *settings = calloc(1, sizeof(TurnToSettings));
    settings->parameter = *parameter;
    return settings;
}

TurnToSettings *CSharp_new_TurnToSettingsProxy__SWIG_1(TurnToParameter *parameter, PointerVector *features)
{
    TurnToSettings *settings = CSharp_new_TurnToSettingsProxy__SWIG_0(parameter);
    for (int i = 0; features != NULL && i < features->count; i++)
    {
        PointerVector_Add(&settings->features, features->items[i]);
    }
    return settings;
}

void CSharp_delete_TurnToSettingsProxy(TurnToSettings *settings)
{
    if (settings != NULL)
    {
        free(settings->features.items);
        free(settings);
    }
}

TurnToParameter *CSharp_TurnToSettingsProxy_getParameter(TurnToSettings *settings) { return &settings->parameter; }

PointerVector *CSharp_TurnToSettingsProxy_getFeatures(TurnToSettings *settings)
{
    PointerVector *vector = CSharp_new_TurnToFeatureVector__SWIG_0();
    for (int i = 0; i < settings->features.count; i++)
    {
        PointerVector_Add(vector, settings->features.items[i]);
    }
    return vector;
}

static void SetTrackingState(Sensor *sensor, int state)
{
    sensor->trackingState = state;
    StateChangedEvent event = { state };
    Notify(&sensor->featureListeners[LISTENERS_TRACKINGSTATE], &event);
}

/* ---- Targets ---- */

/* Prisms with working modes that lock onto them: the advanced prism and the passive 360° prism. */
static int IsAdvancedPrism(int type)
{
    return type == TT_PRISMADVANCED || type == TT_BRIMETO360PASSIVE;
}

/* The stand-in knows the prism, the advanced prisms and the direct reflex (no reflector: any
   surface). */
static int IsTargetTypeSupported(int type)
{
    return type == TT_DIRECTREFLEX || type == TT_PRISM || IsAdvancedPrism(type);
}

/* Only a prism reflects the light that search and tracking look for. */
static int IsPrismTarget(const Target *target)
{
    return target != NULL && (target->type == TT_PRISM || IsAdvancedPrism(target->type));
}

/* WorkingModeProxy; TargetStateProxy. */
#define WM_MANUAL 0
#define WM_AUTOLOCK 2
#define TS_LOCKED 0
#define TS_UNLOCKED 1

static void TargetChanged(Sensor *sensor);

/* An advanced prism in a lock mode is locked on while the telescope points at the prism; the
   target listeners hear when that changes. */
static void UpdateLock(Sensor *sensor)
{
    Target *target = &sensor->target;
    int locked = IsAdvancedPrism(target->type) && target->workingMode != WM_MANUAL && PointsAtPrism(sensor);
    if (locked != target->locked)
    {
        target->locked = locked;
        TargetChanged(sensor);
    }
}

typedef struct
{
    Target *target;
} TargetChangedEvent;

Listener *CSharp_new_ITargetChangedListenerProxy(void) { return NewListener(); }
void CSharp_ITargetChangedListenerProxy_director_connect(Listener *listener, void *callback) { ConnectListener(listener, callback); }
void CSharp_delete_ITargetChangedListenerProxy(Listener *listener) { free(listener); }
void CSharp_ITargetChangedListenerProxy_targetChanged(Listener *listener, TargetChangedEvent *event) { }

TargetChangedEvent *CSharp_new_TargetChangedEventProxy(Target *target)
{
    TargetChangedEvent *event = malloc(sizeof(TargetChangedEvent));
    event->target = target;
    return event;
}

void CSharp_delete_TargetChangedEventProxy(TargetChangedEvent *event) { free(event); }
Target *CSharp_TargetChangedEventProxy_getTarget(TargetChangedEvent *event) { return event->target; }

SsiInterface *CSharp_ISsiTargetsProxy_getSsiTargets(SsiInterface *ssiInterface) { return AsFeature(ssiInterface, IT_TARGETS); }
void *CSharp_ISsiTargetsProxy_SWIGUpcast(SsiInterface *feature) { return feature; }
void CSharp_delete_ISsiTargetsProxy(SsiInterface *feature) { }

void CSharp_ISsiTargetsProxy_addTargetChangedListener(SsiInterface *feature, Listener *listener)
{
    PointerVector_Add(&feature->sensor->featureListeners[LISTENERS_TARGET], listener);
}

void CSharp_ISsiTargetsProxy_removeTargetChangedListener(SsiInterface *feature, Listener *listener)
{
    PointerVector_Remove(&feature->sensor->featureListeners[LISTENERS_TARGET], listener);
}

IntVector *CSharp_ISsiTargetsProxy_listSupportedTargetTypes(SsiInterface *feature)
{
    IntVector *vector = IntVector_New();
    IntVector_Add(vector, TT_DIRECTREFLEX);
    IntVector_Add(vector, TT_PRISM);
    IntVector_Add(vector, TT_PRISMADVANCED);
    IntVector_Add(vector, TT_BRIMETO360PASSIVE);
    return vector;
}

unsigned int CSharp_ISsiTargetsProxy_isTargetSupported(SsiInterface *feature, int type)
{
    return IsTargetTypeSupported(type);
}

/* A new target belongs to its caller; the current one belongs to the sensor. */
Target *CSharp_ISsiTargetsProxy_createTarget(SsiInterface *feature, int type)
{
    if (!IsTargetTypeSupported(type))
    {
        RaiseArgumentException("The target type is not supported.", "targetType");
        return NULL;
    }
    Target *target = calloc(1, sizeof(Target));
    target->type = type;
    return target;
}

Target *CSharp_ISsiTargetsProxy_getCurrentTarget(SsiInterface *feature)
{
    return &feature->sensor->target;
}

/* Selecting a target ends tracking (the instrument looks for another kind of reflector). */
void CSharp_ISsiTargetsProxy_setTarget(SsiInterface *feature, Target *target)
{
    Sensor *sensor = feature->sensor;
    if (target == NULL || !IsTargetTypeSupported(target->type))
    {
        RaiseArgumentException("The target is not supported.", "target");
        return;
    }
    sensor->target = *target;
    sensor->target.locked = 0;
    SetTrackingState(sensor, OTS_NOTTRACKING);
    TargetChanged(sensor);
    UpdateLock(sensor);
}

static void TargetChanged(Sensor *sensor)
{
    TargetChangedEvent event = { &sensor->target };
    Notify(&sensor->featureListeners[LISTENERS_TARGET], &event);
}

void CSharp_delete_ITargetProxy(Target *target) { free(target); }
int CSharp_ITargetProxy_getTargetType(Target *target) { return target->type; }

static Target *AsTarget(Target *target, int type)
{
    return target != NULL && target->type == type ? target : NULL;
}

Target *CSharp_getDirectReflexTarget(Target *target) { return AsTarget(target, TT_DIRECTREFLEX); }
Target *CSharp_getPrismAdvancedTarget(Target *target) { return target != NULL && IsAdvancedPrism(target->type) ? target : NULL; }
void *CSharp_IPrismAdvancedTargetProxy_SWIGSmartPtrUpcast(Target *target) { return target; }
void CSharp_delete_IPrismAdvancedTargetProxy(Target *target) { }
Target *CSharp_getPrismTarget(Target *target) { return AsTarget(target, TT_PRISM); }
void *CSharp_IDirectReflexTargetProxy_SWIGUpcast(Target *target) { return target; }
void *CSharp_IPrismTargetProxy_SWIGUpcast(Target *target) { return target; }
void CSharp_delete_IDirectReflexTargetProxy(Target *target) { }
void CSharp_delete_IPrismTargetProxy(Target *target) { }

/* The direct reflex EDM has a visible laser pointer. */
unsigned int CSharp_IDirectReflexTargetProxy_getLaserPointerSupported(Target *target) { return 1; }
unsigned int CSharp_IDirectReflexTargetProxy_getLaserPointerActive(Target *target) { return target->laserPointerActive; }
void CSharp_IDirectReflexTargetProxy_setLaserPointerActive(Target *target, unsigned int active) { target->laserPointerActive = (active & 0xff) != 0; }

/* An advanced prism is aimed at by hand (manual) or locked onto by search and turning. */
int CSharp_IPrismAdvancedTargetProxy_getWorkingMode(Target *target) { return target->workingMode; }
void CSharp_IPrismAdvancedTargetProxy_setWorkingMode(Target *target, int mode) { target->workingMode = mode; }
unsigned int CSharp_IPrismAdvancedTargetProxy_isWorkingModeSupported(Target *target, int mode) { return mode >= WM_MANUAL && mode <= WM_AUTOLOCK; }
int CSharp_IPrismAdvancedTargetProxy_getState(Target *target) { return target->locked ? TS_LOCKED : TS_UNLOCKED; }

IntVector *CSharp_IPrismAdvancedTargetProxy_listSupportedWorkingModes(Target *target)
{
    IntVector *vector = IntVector_New();
    for (int mode = WM_MANUAL; mode <= WM_AUTOLOCK; mode++)
    {
        IntVector_Add(vector, mode);
    }
    return vector;
}

/* ---- Search ---- */

/* The search window of the stand-in: relative windows up to a full turn wide and a half turn high. */
#define FULL_TURN 6.283185307179586
#define SEARCH_HORIZONTAL_MAX FULL_TURN
#define SEARCH_VERTICAL_MAX 3.141592653589793
#define SEARCH_DEFAULT_WINDOW 0.3
/* The height of the band an absolute (horizontal) search sweeps. */
#define SEARCH_BAND_HEIGHT 0.1

typedef struct
{
    int type;
    double horizontalAngle;
    double verticalAngle;
    double horizontalStartAngle;
    double horizontalStopAngle;
} SearchParameter;

static SearchParameter *AsSearchParameter(SearchParameter *parameter, int type)
{
    return parameter != NULL && parameter->type == type ? parameter : NULL;
}

static int IsSearchParameterSupported(int type)
{
    return type == SPT_RELATIVEANGLES || type == SPT_ABSOLUTEANGLES;
}

Listener *CSharp_new_ISearchStateChangedListenerProxy(void) { return NewListener(); }
void CSharp_ISearchStateChangedListenerProxy_director_connect(Listener *listener, void *callback) { ConnectListener(listener, callback); }
void CSharp_delete_ISearchStateChangedListenerProxy(Listener *listener) { free(listener); }
void CSharp_ISearchStateChangedListenerProxy_searchStateChanged(Listener *listener, void *event) { }

StateChangedEvent *CSharp_new_SearchStateChangedEventProxy(int state)
{
    StateChangedEvent *event = malloc(sizeof(StateChangedEvent));
    event->state = state;
    return event;
}

void CSharp_delete_SearchStateChangedEventProxy(StateChangedEvent *event) { free(event); }
int CSharp_SearchStateChangedEventProxy_getSearchState(StateChangedEvent *event) { return event->state; }

SsiInterface *CSharp_ISsiSearchProxy_getSsiSearch(SsiInterface *ssiInterface) { return AsFeature(ssiInterface, IT_SPIRALSEARCH); }
void *CSharp_ISsiSearchProxy_SWIGUpcast(SsiInterface *feature) { return feature; }
void CSharp_delete_ISsiSearchProxy(SsiInterface *feature) { }

void CSharp_ISsiSearchProxy_addSearchStateChangedListener(SsiInterface *feature, Listener *listener)
{
    PointerVector_Add(&feature->sensor->featureListeners[LISTENERS_SEARCHSTATE], listener);
}

void CSharp_ISsiSearchProxy_removeSearchStateChangedListener(SsiInterface *feature, Listener *listener)
{
    PointerVector_Remove(&feature->sensor->featureListeners[LISTENERS_SEARCHSTATE], listener);
}

int CSharp_ISsiSearchProxy_getSearchState(SsiInterface *feature)
{
    return feature->sensor->searchState;
}

IntVector *CSharp_ISsiSearchProxy_listSupportedParameterTypes(SsiInterface *feature)
{
    IntVector *vector = IntVector_New();
    IntVector_Add(vector, SPT_RELATIVEANGLES);
    IntVector_Add(vector, SPT_ABSOLUTEANGLES);
    return vector;
}

unsigned int CSharp_ISsiSearchProxy_isParameterSupported(SsiInterface *feature, int type)
{
    return IsSearchParameterSupported(type);
}

unsigned int CSharp_ISsiSearchProxy_isTargetSupported(SsiInterface *feature, Target *target)
{
    return IsPrismTarget(target);
}

/* A new parameter covers a window around the telescope's direction (absolute: across it). */
SearchParameter *CSharp_ISsiSearchProxy_createParameter(SsiInterface *feature, int type)
{
    if (!IsSearchParameterSupported(type))
    {
        RaiseArgumentException("The search parameter type is not supported.", "searchParameterType");
        return NULL;
    }
    SphericalAngles direction = feature->sensor->direction;
    SearchParameter *parameter = calloc(1, sizeof(SearchParameter));
    parameter->type = type;
    parameter->horizontalAngle = SEARCH_DEFAULT_WINDOW;
    parameter->verticalAngle = SEARCH_DEFAULT_WINDOW;
    parameter->horizontalStartAngle = direction.horizontal - SEARCH_DEFAULT_WINDOW / 2;
    parameter->horizontalStopAngle = direction.horizontal + SEARCH_DEFAULT_WINDOW / 2;
    return parameter;
}

void CSharp_delete_ISearchParameter(SearchParameter *parameter) { free(parameter); }
int CSharp_ISearchParameter_getSearchParameterType(SearchParameter *parameter) { return parameter->type; }
SearchParameter *CSharp_ISearchParameter_getSearchParameterRelativeAngles(SearchParameter *parameter) { return AsSearchParameter(parameter, SPT_RELATIVEANGLES); }
SearchParameter *CSharp_ISearchParameter_getSearchParameterAbsoluteAngles(SearchParameter *parameter) { return AsSearchParameter(parameter, SPT_ABSOLUTEANGLES); }
void *CSharp_ISearchParameter_getSearchParameterHorizontalAngle(SearchParameter *parameter) { return NULL; }
void *CSharp_ISearchParameter_getSearchParameterLineOfSight(SearchParameter *parameter) { return NULL; }
void *CSharp_ISearchParameter_getSearchParameterMode(SearchParameter *parameter) { return NULL; }
void *CSharp_ISearchParameter_getSearchParameterView(SearchParameter *parameter) { return NULL; }
void *CSharp_ISearchParameter_getSearchParameterTargetMode(SearchParameter *parameter) { return NULL; }
void *CSharp_ISearchParameter_getSearchParameterRelativeAnglesLongRange(SearchParameter *parameter) { return NULL; }

void *CSharp_ISearchParameterRelativeAngles_SWIGUpcast(SearchParameter *parameter) { return parameter; }
void CSharp_delete_ISearchParameterRelativeAngles(SearchParameter *parameter) { }
double CSharp_ISearchParameterRelativeAngles_getHorizontalAngle(SearchParameter *parameter) { return parameter->horizontalAngle; }
void CSharp_ISearchParameterRelativeAngles_setHorizontalAngle(SearchParameter *parameter, double angle) { parameter->horizontalAngle = angle; }
double CSharp_ISearchParameterRelativeAngles_getVerticalAngle(SearchParameter *parameter) { return parameter->verticalAngle; }
void CSharp_ISearchParameterRelativeAngles_setVerticalAngle(SearchParameter *parameter, double angle) { parameter->verticalAngle = angle; }
double CSharp_ISearchParameterRelativeAngles_getHorizontalAngleMinimum(SearchParameter *parameter) { return 0.0; }
double CSharp_ISearchParameterRelativeAngles_getHorizontalAngleMaximum(SearchParameter *parameter) { return SEARCH_HORIZONTAL_MAX; }
double CSharp_ISearchParameterRelativeAngles_getVerticalAngleMinimum(SearchParameter *parameter) { return 0.0; }
double CSharp_ISearchParameterRelativeAngles_getVerticalAngleMaximum(SearchParameter *parameter) { return SEARCH_VERTICAL_MAX; }

void *CSharp_ISearchParameterAbsoluteAngles_SWIGUpcast(SearchParameter *parameter) { return parameter; }
void CSharp_delete_ISearchParameterAbsoluteAngles(SearchParameter *parameter) { }
double CSharp_ISearchParameterAbsoluteAngles_getHorizontalStartAngle(SearchParameter *parameter) { return parameter->horizontalStartAngle; }
void CSharp_ISearchParameterAbsoluteAngles_setHorizontalStartAngle(SearchParameter *parameter, double angle) { parameter->horizontalStartAngle = angle; }
double CSharp_ISearchParameterAbsoluteAngles_getHorizontalStopAngle(SearchParameter *parameter) { return parameter->horizontalStopAngle; }
void CSharp_ISearchParameterAbsoluteAngles_setHorizontalStopAngle(SearchParameter *parameter, double angle) { parameter->horizontalStopAngle = angle; }
double CSharp_ISearchParameterAbsoluteAngles_getVerticalAngle(SearchParameter *parameter) { return parameter->verticalAngle; }
void CSharp_ISearchParameterAbsoluteAngles_setVerticalAngle(SearchParameter *parameter, double angle) { parameter->verticalAngle = angle; }

static void SetSearchState(Sensor *sensor, int state)
{
    sensor->searchState = state;
    StateChangedEvent event = { state };
    Notify(&sensor->featureListeners[LISTENERS_SEARCHSTATE], &event);
}

/* An angle brought into [0, 2 pi). */
static double Wrap(double angle)
{
    while (angle < 0)
    {
        angle += FULL_TURN;
    }
    while (angle >= FULL_TURN)
    {
        angle -= FULL_TURN;
    }
    return angle;
}

/* Whether the window of the parameter (around the telescope's direction, or absolute) holds the prism. */
static int SearchWindowHoldsPrism(const Sensor *sensor, const SearchParameter *parameter)
{
    SphericalAngles prism = sensor->prismDirection;
    if (parameter->type == SPT_RELATIVEANGLES)
    {
        double offset = Wrap(prism.horizontal - sensor->direction.horizontal + FULL_TURN / 2) - FULL_TURN / 2;
        return Absolute(offset) <= parameter->horizontalAngle / 2
            && Absolute(prism.vertical - sensor->direction.vertical) <= parameter->verticalAngle / 2;
    }
    return Wrap(prism.horizontal - parameter->horizontalStartAngle) <= Wrap(parameter->horizontalStopAngle - parameter->horizontalStartAngle)
        && Absolute(prism.vertical - parameter->verticalAngle) <= SEARCH_BAND_HEIGHT / 2;
}

/*
 * Searches the window of the parameter for a prism. The search needs a prism target; when the
 * window holds the prism, the telescope ends up pointing at it, else it stays where it was.
 */
void CSharp_ISsiSearchProxy_search(SsiInterface *feature, SearchParameter *parameter)
{
    Sensor *sensor = feature->sensor;
    if (parameter == NULL || !IsSearchParameterSupported(parameter->type))
    {
        RaiseArgumentException("The search parameter is not supported.", "searchParameter");
        return;
    }
    if (!IsPrismTarget(&sensor->target))
    {
        RaiseInvalidOperation("The current target is not a prism: there is nothing to search for.");
        return;
    }
    SetSearchState(sensor, SRS_SEARCHING);
    int found = SearchWindowHoldsPrism(sensor, parameter);
    if (found)
    {
        sensor->direction = sensor->prismDirection;
        DirectionChanged(sensor);
        UpdateLock(sensor);
    }
    SetSearchState(sensor, SRS_NOTSEARCHING);
    if (!found)
    {
        RaiseInvalidOperation("No target found in the search window.");
    }
}

/* A search finishes within the search call, so there is nothing left to cancel. */
void CSharp_ISsiSearchProxy_cancelSearch(SsiInterface *feature)
{
}

/* ---- Tracking ---- */

Listener *CSharp_new_ITrackingStateChangedListenerProxy(void) { return NewListener(); }
void CSharp_ITrackingStateChangedListenerProxy_director_connect(Listener *listener, void *callback) { ConnectListener(listener, callback); }
void CSharp_delete_ITrackingStateChangedListenerProxy(Listener *listener) { free(listener); }
void CSharp_ITrackingStateChangedListenerProxy_trackingStateChanged(Listener *listener, void *event) { }

StateChangedEvent *CSharp_new_TrackingStateChangedEventProxy(int state)
{
    StateChangedEvent *event = malloc(sizeof(StateChangedEvent));
    event->state = state;
    return event;
}

void CSharp_delete_TrackingStateChangedEventProxy(StateChangedEvent *event) { free(event); }
int CSharp_TrackingStateChangedEventProxy_getTrackingState(StateChangedEvent *event) { return event->state; }

Listener *CSharp_run_SWIG_ITrackingObservationsListenerProxy_director_connect(void) { return NewListener(); }
void CSharp_run_SWIG_ITrackingObservationsListenerProxy_director_callback_SetOverride(Listener *listener, void *callback) { ConnectListener(listener, callback); }
void CSharp_run_SWIG_ITrackingObservationsListenerProxy_delete(Listener *listener) { free(listener); }
void CSharp_run_SWIG_ITrackingObservationsListenerProxy_observationTracked(Listener *listener, void *event) { }

/* A tracking event lends its observations; a valid one carries no exception. */
typedef struct
{
    Observations *observations;
} TrackingObservationsEvent;

TrackingObservationsEvent *CSharp_new_TrackingObservationsEventProxy__SWIG_1(Observations *observations)
{
    TrackingObservationsEvent *event = malloc(sizeof(TrackingObservationsEvent));
    event->observations = CopyObservations(observations);
    return event;
}

void CSharp_delete_TrackingObservationsEventProxy(TrackingObservationsEvent *event)
{
    DeleteObservations(event->observations);
    free(event);
}

Observations *CSharp_TrackingObservationsEventProxy_getObservationContainer(TrackingObservationsEvent *event) { return event->observations; }
Observations *CSharp_TrackingObservationsEventProxy_getObservationContainerNoThrow(TrackingObservationsEvent *event) { return event->observations; }
void *CSharp_TrackingObservationsEventProxy_getException(TrackingObservationsEvent *event) { return NULL; }

SsiInterface *CSharp_ISsiTrackingProxy_getSsiTracking(SsiInterface *ssiInterface) { return AsFeature(ssiInterface, IT_TRACKING); }
void *CSharp_ISsiTrackingProxy_SWIGSmartPtrUpcast(SsiInterface *feature) { return feature; }
void CSharp_delete_ISsiTrackingProxy(SsiInterface *feature) { }

void CSharp_ISsiTrackingProxy_addTrackingStateChangedListener(SsiInterface *feature, Listener *listener)
{
    PointerVector_Add(&feature->sensor->featureListeners[LISTENERS_TRACKINGSTATE], listener);
}

void CSharp_ISsiTrackingProxy_removeTrackingStateChangedListener(SsiInterface *feature, Listener *listener)
{
    PointerVector_Remove(&feature->sensor->featureListeners[LISTENERS_TRACKINGSTATE], listener);
}

int CSharp_ISsiTrackingProxy_getTrackingState(SsiInterface *feature)
{
    return feature->sensor->trackingState;
}

/* The tracker runs in its normal mode only (TrackingModeProxy TM_Normal). */
IntVector *CSharp_ISsiTrackingProxy_listSupportedTrackingModes(SsiInterface *feature)
{
    IntVector *vector = IntVector_New();
    IntVector_Add(vector, TM_NORMAL);
    return vector;
}

unsigned int CSharp_ISsiTrackingProxy_isTrackingModeSupported(SsiInterface *feature, int mode)
{
    return mode == TM_NORMAL;
}

void CSharp_ISsiTrackingProxy_addTrackingObservationsListener(SsiInterface *feature, Listener *listener)
{
    pthread_mutex_lock(&streamLock);
    PointerVector_Add(&feature->sensor->featureListeners[LISTENERS_TRACKINGOBSERVATIONS], listener);
    pthread_mutex_unlock(&streamLock);
}

void CSharp_ISsiTrackingProxy_removeTrackingObservationsListener(SsiInterface *feature, Listener *listener)
{
    pthread_mutex_lock(&streamLock);
    PointerVector_Remove(&feature->sensor->featureListeners[LISTENERS_TRACKINGOBSERVATIONS], listener);
    pthread_mutex_unlock(&streamLock);
}

unsigned int CSharp_ISsiTrackingProxy_isTargetSupported__SWIG_0(SsiInterface *feature, Target *target)
{
    return IsPrismTarget(target);
}

unsigned int CSharp_ISsiTrackingProxy_isTargetSupported__SWIG_1(SsiInterface *feature, Target *target, int mode)
{
    return IsPrismTarget(target) && mode == TM_NORMAL;
}

/* While tracking, the observations listeners hear where the prism is (see Stream). */
static void Tracked(Sensor *sensor)
{
    if (sensor->trackingState != OTS_TRACKING)
    {
        return;
    }
    pthread_mutex_lock(&streamLock);
    TrackingObservationsEvent event = { NewObservations(MT_ANGLESANDDISTANCE, sensor->direction, SlopeDistanceInDirection(sensor)) };
    Notify(&sensor->featureListeners[LISTENERS_TRACKINGOBSERVATIONS], &event);
    DeleteObservations(event.observations);
    pthread_mutex_unlock(&streamLock);
}

/*
 * Starts tracking: the tracker locks onto the prism the telescope points to (after a search or a
 * turn to it) and then follows it, telling the observations listeners where the prism is at once
 * and then with the stream. Without a prism target or a prism in view it does not start.
 */
void CSharp_ISsiTrackingProxy_startTracking__SWIG_1(SsiInterface *feature, int mode)
{
    Sensor *sensor = feature->sensor;
    if (mode != TM_NORMAL)
    {
        RaiseArgumentException("The tracking mode is not supported.", "speed");
        return;
    }
    if (sensor->trackingState == OTS_TRACKING)
    {
        return;
    }
    SetTrackingState(sensor, OTS_STARTING);
    if (!IsPrismTarget(&sensor->target) || !PointsAtPrism(sensor))
    {
        SetTrackingState(sensor, OTS_NOTTRACKING);
        RaiseInvalidOperation("No prism in view to lock onto.");
        return;
    }
    SetTrackingState(sensor, OTS_TRACKING);
    Tracked(sensor);
    StartStream(sensor);
}

void CSharp_ISsiTrackingProxy_startTracking__SWIG_0(SsiInterface *feature)
{
    CSharp_ISsiTrackingProxy_startTracking__SWIG_1(feature, TM_NORMAL);
}

void CSharp_ISsiTrackingProxy_stopTracking(SsiInterface *feature)
{
    Sensor *sensor = feature->sensor;
    if (sensor->trackingState == OTS_NOTTRACKING)
    {
        return;
    }
    SetTrackingState(sensor, OTS_STOPPING);
    SetTrackingState(sensor, OTS_NOTTRACKING);
    StopStream(sensor);
}

/* ---- Tilt ---- */

Listener *CSharp_new_ITiltChangedListenerProxy(void) { return NewListener(); }
void CSharp_ITiltChangedListenerProxy_director_connect(Listener *listener, void *callback) { ConnectListener(listener, callback); }
void CSharp_delete_ITiltChangedListenerProxy(Listener *listener) { free(listener); }
void CSharp_ITiltChangedListenerProxy_tiltChanged(Listener *listener, void *event) { }

Listener *CSharp_run_SWIG_ITiltStateChangedListenerProxy_director_connect(void) { return NewListener(); }
void CSharp_run_SWIG_ITiltStateChangedListenerProxy_director_callback_SetOverride(Listener *listener, void *callback) { ConnectListener(listener, callback); }
void CSharp_run_SWIG_ITiltStateChangedListenerProxy_delete(Listener *listener) { free(listener); }
void CSharp_run_SWIG_ITiltStateChangedListenerProxy_tiltStateChanged(Listener *listener, void *event) { }

LevelTilt *CSharp_new_LevelTiltProxy__SWIG_0(int state, double trunnion, double sighting)
{
    LevelTilt *tilt = malloc(sizeof(LevelTilt));
    *tilt = (LevelTilt){ state, trunnion, sighting };
    return tilt;
}

LevelTilt *CSharp_new_LevelTiltProxy__SWIG_1(void) { return CSharp_new_LevelTiltProxy__SWIG_0(TLS_OK, 0, 0); }
LevelTilt *CSharp_new_LevelTiltProxy__SWIG_2(LevelTilt *other) { return CSharp_new_LevelTiltProxy__SWIG_0(other->state, other->trunnion, other->sighting); }
void CSharp_delete_LevelTiltProxy(LevelTilt *tilt) { free(tilt); }
int CSharp_LevelTiltProxy_getTiltState(LevelTilt *tilt) { return tilt->state; }
void CSharp_LevelTiltProxy_setTiltState(LevelTilt *tilt, int state) { tilt->state = state; }
double CSharp_LevelTiltProxy_getTrunnion(LevelTilt *tilt) { return tilt->trunnion; }
void CSharp_LevelTiltProxy_setTrunnion(LevelTilt *tilt, double trunnion) { tilt->trunnion = trunnion; }
double CSharp_LevelTiltProxy_getSighting(LevelTilt *tilt) { return tilt->sighting; }
void CSharp_LevelTiltProxy_setSighting(LevelTilt *tilt, double sighting) { tilt->sighting = sighting; }

/* A tilt event holds a copy of the tilt; its getter hands out a copy the caller owns. */
typedef struct
{
    LevelTilt tilt;
} TiltChangedEvent;

TiltChangedEvent *CSharp_new_TiltChangedEventProxy__SWIG_0(LevelTilt *tilt)
{
    TiltChangedEvent *event = malloc(sizeof(TiltChangedEvent));
    event->tilt = *tilt;
    return event;
}

TiltChangedEvent *CSharp_new_TiltChangedEventProxy__SWIG_1(TiltChangedEvent *other) { return CSharp_new_TiltChangedEventProxy__SWIG_0(&other->tilt); }
void CSharp_delete_TiltChangedEventProxy(TiltChangedEvent *event) { free(event); }
LevelTilt *CSharp_TiltChangedEventProxy_getTilt(TiltChangedEvent *event) { return CSharp_new_LevelTiltProxy__SWIG_2(&event->tilt); }

StateChangedEvent *CSharp_new_TiltStateChangedEventProxy(int state)
{
    StateChangedEvent *event = malloc(sizeof(StateChangedEvent));
    event->state = state;
    return event;
}

void CSharp_delete_TiltStateChangedEventProxy(StateChangedEvent *event) { free(event); }
int CSharp_TiltStateChangedEventProxy_getTiltState(StateChangedEvent *event) { return event->state; }

SsiInterface *CSharp_ISsiTiltProxy_getSsiTilt(SsiInterface *ssiInterface) { return AsFeature(ssiInterface, IT_TILT); }
void *CSharp_ISsiTiltProxy_SWIGSmartPtrUpcast(SsiInterface *feature) { return feature; }
void CSharp_delete_ISsiTiltProxy(SsiInterface *feature) { }

/* The compensator of the stand-in tells whether the instrument is level (within range) or not. */
IntVector *CSharp_ISsiTiltProxy_listSupportedTiltStates(SsiInterface *feature)
{
    IntVector *vector = IntVector_New();
    IntVector_Add(vector, TLS_OK);
    IntVector_Add(vector, TLS_OUTOFRANGE);
    return vector;
}

unsigned int CSharp_ISsiTiltProxy_isTiltStateSupported(SsiInterface *feature, int state)
{
    return state == TLS_OK || state == TLS_OUTOFRANGE;
}

/* The sensor's own tilt, lent to the caller. */
LevelTilt *CSharp_ISsiTiltProxy_getTilt(SsiInterface *feature)
{
    return &feature->sensor->tilt;
}

void CSharp_ISsiTiltProxy_addTiltChangedListener(SsiInterface *feature, Listener *listener)
{
    pthread_mutex_lock(&streamLock);
    PointerVector_Add(&feature->sensor->featureListeners[LISTENERS_TILT], listener);
    pthread_mutex_unlock(&streamLock);
}

void CSharp_ISsiTiltProxy_removeTiltChangedListener(SsiInterface *feature, Listener *listener)
{
    pthread_mutex_lock(&streamLock);
    PointerVector_Remove(&feature->sensor->featureListeners[LISTENERS_TILT], listener);
    pthread_mutex_unlock(&streamLock);
}

void CSharp_ISsiTiltProxy_addTiltStateChangedListener(SsiInterface *feature, Listener *listener)
{
    PointerVector_Add(&feature->sensor->featureListeners[LISTENERS_TILTSTATE], listener);
}

void CSharp_ISsiTiltProxy_removeTiltStateChangedListener(SsiInterface *feature, Listener *listener)
{
    PointerVector_Remove(&feature->sensor->featureListeners[LISTENERS_TILTSTATE], listener);
}

/* While the tilt streams, the tilt listeners hear of the instrument's tilt (see Stream). */
static void TiltChanged(Sensor *sensor)
{
    if (!sensor->tiltStreaming)
    {
        return;
    }
    pthread_mutex_lock(&streamLock);
    TiltChangedEvent event = { sensor->tilt };
    Notify(&sensor->featureListeners[LISTENERS_TILT], &event);
    pthread_mutex_unlock(&streamLock);
}

void CSharp_ISsiTiltProxy_startStreamingTiltValues(SsiInterface *feature)
{
    feature->sensor->tiltStreaming = 1;
    StartStream(feature->sensor);
}

void CSharp_ISsiTiltProxy_stopStreamingTiltValues(SsiInterface *feature)
{
    feature->sensor->tiltStreaming = 0;
    StopStream(feature->sensor);
}

/* ---- Tilt compensator (corrects the angles for the tilt while enabled) ---- */

SsiInterface *CSharp_ISsiTiltCompensatorProxy_getSsiTiltCompensator(SsiInterface *ssiInterface) { return AsFeature(ssiInterface, IT_TILTCOMPENSATOR); }
void *CSharp_ISsiTiltCompensatorProxy_SWIGUpcast(SsiInterface *feature) { return feature; }
void CSharp_delete_ISsiTiltCompensatorProxy(SsiInterface *feature) { }
unsigned int CSharp_ISsiTiltCompensatorProxy_getEnabled(SsiInterface *feature) { return feature->sensor->compensatorEnabled; }
void CSharp_ISsiTiltCompensatorProxy_setEnabled(SsiInterface *feature, unsigned int enabled) { feature->sensor->compensatorEnabled = (enabled & 0xff) != 0; }

/* ---- Track light ---- */

SsiInterface *CSharp_ISsiTrackLightProxy_getSsiTrackLight(SsiInterface *ssiInterface) { return AsFeature(ssiInterface, IT_TRACKLIGHT); }
void *CSharp_ISsiTrackLightProxy_SWIGSmartPtrUpcast(SsiInterface *feature) { return feature; }
void CSharp_delete_ISsiTrackLightProxy(SsiInterface *feature) { }
int CSharp_ISsiTrackLightProxy_getTrackLightState(SsiInterface *feature) { return feature->sensor->trackLightState; }

IntVector *CSharp_ISsiTrackLightProxy_listSupportedTrackLightStates(SsiInterface *feature)
{
    IntVector *vector = IntVector_New();
    IntVector_Add(vector, TRACK_LIGHT_ON);
    IntVector_Add(vector, TRACK_LIGHT_OFF);
    return vector;
}

unsigned int CSharp_ISsiTrackLightProxy_isTrackLightStateSupported(SsiInterface *feature, int state)
{
    return state == TRACK_LIGHT_ON || state == TRACK_LIGHT_OFF;
}

void CSharp_ISsiTrackLightProxy_setTrackLightState(SsiInterface *feature, int state)
{
    if (InRange(state, TRACK_LIGHT_ON, TRACK_LIGHT_OFF, "state"))
    {
        feature->sensor->trackLightState = state;
    }
}

/* ---- Reticle ---- */

SsiInterface *CSharp_ISsiReticleProxy_getSsiReticle(SsiInterface *ssiInterface) { return AsFeature(ssiInterface, IT_RETICLE); }
void *CSharp_ISsiReticleProxy_SWIGUpcast(SsiInterface *feature) { return feature; }
void CSharp_delete_ISsiReticleProxy(SsiInterface *feature) { }
int CSharp_ISsiReticleProxy_getReticleBrightness(SsiInterface *feature) { return feature->sensor->reticleBrightness; }

void CSharp_ISsiReticleProxy_setReticleBrightness(SsiInterface *feature, int brightness)
{
    if (InRange(brightness, 0, 100, "brightness"))
    {
        feature->sensor->reticleBrightness = brightness;
    }
}

/* ---- Barometer and thermometer (the air around the instrument: a standard atmosphere) ---- */

#define AIR_PRESSURE_HPA 1013.25
#define AIR_TEMPERATURE_CELSIUS 15.0

SsiInterface *CSharp_ISsiPressureProxy_getSsiPressure(SsiInterface *ssiInterface) { return AsFeature(ssiInterface, IT_PRESSURE); }
void *CSharp_ISsiPressureProxy_SWIGUpcast(SsiInterface *feature) { return feature; }
void CSharp_delete_ISsiPressureProxy(SsiInterface *feature) { }
double CSharp_ISsiPressureProxy_getPressure(SsiInterface *feature) { return AIR_PRESSURE_HPA; }
SsiInterface *CSharp_ISsiTemperatureProxy_getSsiTemperature(SsiInterface *ssiInterface) { return AsFeature(ssiInterface, IT_TEMPERATURE); }
void *CSharp_ISsiTemperatureProxy_SWIGUpcast(SsiInterface *feature) { return feature; }
void CSharp_delete_ISsiTemperatureProxy(SsiInterface *feature) { }
double CSharp_ISsiTemperatureProxy_getTemperature(SsiInterface *feature) { return AIR_TEMPERATURE_CELSIUS; }

/* ---- Servo focus ---- */

SsiInterface *CSharp_ISsiServoFocusProxy_getSsiServoFocus(SsiInterface *ssiInterface) { return AsFeature(ssiInterface, IT_SERVOFOCUS); }
void *CSharp_ISsiServoFocusProxy_SWIGUpcast(SsiInterface *feature) { return feature; }
void CSharp_delete_ISsiServoFocusProxy(SsiInterface *feature) { }

/* Focuses the telescope at the slope distance given. */
void CSharp_ISsiServoFocusProxy_SetFocusDistance(SsiInterface *feature, double slopeDistance)
{
    if (slopeDistance < 0)
    {
        RaiseArgumentException("The focus distance is negative.", "slopeDistance");
        return;
    }
    feature->sensor->focusDistance = slopeDistance;
}

/* ---- Status lights ---- */

/* The four status LEDs (StatusLightTypeProxy 0..3) blink slow or fast, or are on or off. */
#define STATUS_LIGHT_BRIGHTNESS_MAX 100

static int IsStatusLightStateSupported(int state)
{
    return state >= SLS_OFF && state <= SLS_FAST;
}

SsiInterface *CSharp_ISsiStatusLightProxy_getSsiStatusLight(SsiInterface *ssiInterface) { return AsFeature(ssiInterface, IT_STATUSLIGHT); }
void *CSharp_ISsiStatusLightProxy_SWIGUpcast(SsiInterface *feature) { return feature; }
void CSharp_delete_ISsiStatusLightProxy(SsiInterface *feature) { }

IntVector *CSharp_ISsiStatusLightProxy_listSupportedStatusLightTypes(SsiInterface *feature)
{
    IntVector *vector = IntVector_New();
    for (int i = 0; i < STATUS_LIGHT_COUNT; i++)
    {
        IntVector_Add(vector, i);
    }
    return vector;
}

unsigned int CSharp_ISsiStatusLightProxy_isSupported(SsiInterface *feature, int type)
{
    return type >= 0 && type < STATUS_LIGHT_COUNT;
}

/* A new configuration of a light starts from the light as it is; it belongs to the caller. */
StatusLight *CSharp_ISsiStatusLightProxy_createStatusLightConfiguration(SsiInterface *feature, int type)
{
    if (!CSharp_ISsiStatusLightProxy_isSupported(feature, type))
    {
        RaiseArgumentException("The status light type is not supported.", "type");
        return NULL;
    }
    StatusLight *light = malloc(sizeof(StatusLight));
    *light = feature->sensor->statusLights[type];
    return light;
}

void CSharp_delete_IStatusLightConfigurationProxy(StatusLight *light) { free(light); }
int CSharp_IStatusLightConfigurationProxy_getLightType(StatusLight *light) { return light->type; }
int CSharp_IStatusLightConfigurationProxy_getLightState(StatusLight *light) { return light->state; }
int CSharp_IStatusLightConfigurationProxy_getBrightness(StatusLight *light) { return light->brightness; }

IntVector *CSharp_IStatusLightConfigurationProxy_listSupportedStatusLightStates(StatusLight *light)
{
    IntVector *vector = IntVector_New();
    for (int state = SLS_OFF; state <= SLS_FAST; state++)
    {
        IntVector_Add(vector, state);
    }
    return vector;
}

unsigned int CSharp_IStatusLightConfigurationProxy_isSupported(StatusLight *light, int state)
{
    return IsStatusLightStateSupported(state);
}

void CSharp_IStatusLightConfigurationProxy_setLightState(StatusLight *light, int state)
{
    if (!IsStatusLightStateSupported(state))
    {
        RaiseArgumentException("The status light state is not supported.", "state");
        return;
    }
    light->state = state;
}

void CSharp_IStatusLightConfigurationProxy_setBrightness(StatusLight *light, int brightness)
{
    if (InRange(brightness, 0, STATUS_LIGHT_BRIGHTNESS_MAX, "brightness"))
    {
        light->brightness = brightness;
    }
}

/* A vector of light configurations keeps its own copies. */
typedef struct
{
    int count;
    StatusLight items[STATUS_LIGHT_COUNT * 4];
} StatusLightVector;

StatusLightVector *CSharp_new_StatusLightConfigurationVector__SWIG_0(void) { return calloc(1, sizeof(StatusLightVector)); }
void CSharp_delete_StatusLightConfigurationVector(StatusLightVector *vector) { free(vector); }
void CSharp_StatusLightConfigurationVector_Clear(StatusLightVector *vector) { vector->count = 0; }
unsigned int CSharp_StatusLightConfigurationVector_size(StatusLightVector *vector) { return vector->count; }
unsigned int CSharp_StatusLightConfigurationVector_capacity(StatusLightVector *vector) { return STATUS_LIGHT_COUNT * 4; }

void CSharp_StatusLightConfigurationVector_Add(StatusLightVector *vector, StatusLight *light)
{
    if (light == NULL || vector->count == STATUS_LIGHT_COUNT * 4)
    {
        RaiseArgumentException("No room for another status light configuration.", "x");
        return;
    }
    vector->items[vector->count++] = *light;
}

StatusLight *CSharp_StatusLightConfigurationVector_getitem(StatusLightVector *vector, int index)
{
    if (index < 0 || index >= vector->count)
    {
        RaiseArgumentException("The index is out of range.", "index");
        return NULL;
    }
    return &vector->items[index];
}

StatusLight *CSharp_StatusLightConfigurationVector_getitemcopy(StatusLightVector *vector, int index)
{
    return CSharp_StatusLightConfigurationVector_getitem(vector, index);
}

StatusLightVector *CSharp_ISsiStatusLightProxy_getStatusLightConfiguration(SsiInterface *feature)
{
    StatusLightVector *vector = CSharp_new_StatusLightConfigurationVector__SWIG_0();
    for (int i = 0; i < STATUS_LIGHT_COUNT; i++)
    {
        vector->items[vector->count++] = feature->sensor->statusLights[i];
    }
    return vector;
}

/* Sets each light a configuration names; the others keep theirs. */
void CSharp_ISsiStatusLightProxy_setStatusLightConfiguration(SsiInterface *feature, StatusLightVector *configurations)
{
    for (int i = 0; configurations != NULL && i < configurations->count; i++)
    {
        StatusLight light = configurations->items[i];
        if (light.type >= 0 && light.type < STATUS_LIGHT_COUNT)
        {
            feature->sensor->statusLights[light.type] = light;
        }
    }
}

/* ---- Face ---- */

/* The face follows from the vertical angle: face 1 below a half turn (InstrumentFaceProxy). */
#define IF_FACE1 0
#define IF_FACE2 1

SsiInterface *CSharp_ISsiFace_getSsiFace(SsiInterface *ssiInterface) { return AsFeature(ssiInterface, IT_FACE); }
void *CSharp_ISsiFace_SWIGUpcast(SsiInterface *feature) { return feature; }
void CSharp_delete_ISsiFace(SsiInterface *feature) { }

IntVector *CSharp_ISsiFace_listSupportedInstrumentFaces(SsiInterface *feature)
{
    IntVector *vector = IntVector_New();
    IntVector_Add(vector, IF_FACE1);
    IntVector_Add(vector, IF_FACE2);
    return vector;
}

unsigned int CSharp_ISsiFace_isInstrumentFaceSupported(SsiInterface *feature, int face)
{
    return face == IF_FACE1 || face == IF_FACE2;
}

int CSharp_ISsiFace_getFace(SsiInterface *feature)
{
    return Wrap(feature->sensor->direction.vertical) < FULL_TURN / 2 ? IF_FACE1 : IF_FACE2;
}

/* Plunges the telescope and turns it a half turn: it points the same way on the other face. */
void CSharp_ISsiFace_changeFace(SsiInterface *feature)
{
    Sensor *sensor = feature->sensor;
    SetTurnToState(sensor, TTS_TURNING);
    sensor->direction.horizontal = Wrap(sensor->direction.horizontal + FULL_TURN / 2);
    sensor->direction.vertical = Wrap(FULL_TURN - sensor->direction.vertical);
    DirectionChanged(sensor);
    SetTurnToState(sensor, TTS_NOTTURNING);
}

/* ---- Joystick ---- */

/* JoystickTurnTypeProxy, TurningStateProxy; the servo turns at up to a radian a second. A preset
   turn goes one of eight directions (DirectionPresetProxy, clockwise from up) at one speed. */
#define JTT_VARIABLEDIRECTION 0
#define JTT_PRESETDIRECTION 1
#define DIRECTION_PRESET_COUNT 8
#define TNS_STARTING 0
#define TNS_TURNING 1
#define TNS_STOPPING 2
#define JOYSTICK_MAXIMUM_SPEED 1.0

typedef struct
{
    int type;
    double horizontalSpeed;
    double verticalSpeed;
    int preset;
    double speed;
} JoystickTurn;

static double Now(void)
{
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    return now.tv_sec + now.tv_nsec / 1e9;
}

/* While the joystick runs, the telescope has turned from where it started at the turn's speeds. */
static void FollowJoystick(Sensor *sensor)
{
    if (sensor->turningState != TNS_TURNING)
    {
        return;
    }
    double elapsed = Now() - sensor->joystickStartTime;
    sensor->direction.horizontal = Wrap(sensor->joystickStartDirection.horizontal + sensor->joystickHorizontalSpeed * elapsed);
    sensor->direction.vertical = sensor->joystickStartDirection.vertical + sensor->joystickVerticalSpeed * elapsed;
}

static void SetTurningState(Sensor *sensor, int state)
{
    sensor->turningState = state;
    StateChangedEvent event = { state };
    Notify(&sensor->featureListeners[LISTENERS_TURNINGSTATE], &event);
}

Listener *CSharp_new_ITurningStateChangedListener(void) { return NewListener(); }
void CSharp_ITurningStateChangedListener_director_connect(Listener *listener, void *callback) { ConnectListener(listener, callback); }
void CSharp_delete_ITurningStateChangedListener(Listener *listener) { free(listener); }
void CSharp_ITurningStateChangedListener_onTurningStateChanged(Listener *listener, void *event) { }

StateChangedEvent *CSharp_new_TurningStateChangedEventProxy(int state)
{
    StateChangedEvent *event = malloc(sizeof(StateChangedEvent));
    event->state = state;
    return event;
}

void CSharp_delete_TurningStateChangedEventProxy(StateChangedEvent *event) { free(event); }
int CSharp_TurningStateChangedEventProxy_getTurningState(StateChangedEvent *event) { return event->state; }

SsiInterface *CSharp_ISsiJoystick_getSsiJoystick(SsiInterface *ssiInterface) { return AsFeature(ssiInterface, IT_JOYSTICK); }
void *CSharp_ISsiJoystick_SWIGUpcast(SsiInterface *feature) { return feature; }
void CSharp_delete_ISsiJoystick(SsiInterface *feature) { }

void CSharp_ISsiJoystick_addTurningStateChangedListener(SsiInterface *feature, Listener *listener)
{
    PointerVector_Add(&feature->sensor->featureListeners[LISTENERS_TURNINGSTATE], listener);
}

void CSharp_ISsiJoystick_removeTurningStateChangedListener(SsiInterface *feature, Listener *listener)
{
    PointerVector_Remove(&feature->sensor->featureListeners[LISTENERS_TURNINGSTATE], listener);
}

int CSharp_ISsiJoystick_getTurningState(SsiInterface *feature)
{
    return feature->sensor->turningState;
}

IntVector *CSharp_ISsiJoystick_listSupportedTurnTypes(SsiInterface *feature)
{
    IntVector *vector = IntVector_New();
    IntVector_Add(vector, JTT_VARIABLEDIRECTION);
    IntVector_Add(vector, JTT_PRESETDIRECTION);
    return vector;
}

unsigned int CSharp_ISsiJoystick_isTurnTypeSupported(SsiInterface *feature, int type)
{
    return type == JTT_VARIABLEDIRECTION || type == JTT_PRESETDIRECTION;
}

/* A new turn stands still; it belongs to its caller. */
JoystickTurn *CSharp_ISsiJoystick_createTurn(SsiInterface *feature, int type)
{
    if (type != JTT_VARIABLEDIRECTION && type != JTT_PRESETDIRECTION)
    {
        RaiseArgumentException("The joystick turn type is not supported.", "turnType");
        return NULL;
    }
    JoystickTurn *turn = calloc(1, sizeof(JoystickTurn));
    turn->type = type;
    return turn;
}

/* Starts turning the telescope at the turn's speeds (a running turn takes the new speeds). */
void CSharp_ISsiJoystick_startJoystick(SsiInterface *feature, JoystickTurn *turn)
{
    Sensor *sensor = feature->sensor;
    if (turn == NULL)
    {
        RaiseArgumentException("No joystick turn.", "turn");
        return;
    }
    if (turn->type == JTT_PRESETDIRECTION)
    {
        /* Up raises the telescope (the zenith angle falls), right turns it clockwise. */
        double angle = turn->preset * FULL_TURN / DIRECTION_PRESET_COUNT;
        turn->horizontalSpeed = turn->speed * sin(angle);
        turn->verticalSpeed = -turn->speed * cos(angle);
    }
    FollowJoystick(sensor);
    if (sensor->turningState != TNS_TURNING)
    {
        SetTurningState(sensor, TNS_STARTING);
    }
    sensor->joystickStartDirection = sensor->direction;
    sensor->joystickStartTime = Now();
    sensor->joystickHorizontalSpeed = turn->horizontalSpeed;
    sensor->joystickVerticalSpeed = turn->verticalSpeed;
    SetTurningState(sensor, TNS_TURNING);
}

void CSharp_ISsiJoystick_stopJoystick(SsiInterface *feature)
{
    Sensor *sensor = feature->sensor;
    if (sensor->turningState != TNS_TURNING)
    {
        return;
    }
    FollowJoystick(sensor);
    SetTurningState(sensor, TNS_STOPPING);
    SetTurningState(sensor, TNS_NOTTURNING);
    DirectionChanged(sensor);
}

void CSharp_delete_IJoystickTurnProxy(JoystickTurn *turn) { free(turn); }
int CSharp_IJoystickTurnProxy_getJoystickTurnType(JoystickTurn *turn) { return turn->type; }
JoystickTurn *CSharp_IJoystickTurnProxy_getJoystickTurnVariableDirection(JoystickTurn *turn) { return turn != NULL && turn->type == JTT_VARIABLEDIRECTION ? turn : NULL; }
JoystickTurn *CSharp_IJoystickTurnProxy_getJoystickTurnPresetDirection(JoystickTurn *turn) { return turn != NULL && turn->type == JTT_PRESETDIRECTION ? turn : NULL; }
void *CSharp_IJoystickTurnPresetDirection_SWIGUpcast(JoystickTurn *turn) { return turn; }
void CSharp_delete_IJoystickTurnPresetDirection(JoystickTurn *turn) { }
double CSharp_IJoystickTurnPresetDirection_getMaximumSpeed(JoystickTurn *turn) { return JOYSTICK_MAXIMUM_SPEED; }
double CSharp_IJoystickTurnPresetDirection_getSpeed(JoystickTurn *turn) { return turn->speed; }
int CSharp_IJoystickTurnPresetDirection_getDirectionPreset(JoystickTurn *turn) { return turn->preset; }

void CSharp_IJoystickTurnPresetDirection_setSpeed(JoystickTurn *turn, double speed)
{
    if (InRange(speed, 0, JOYSTICK_MAXIMUM_SPEED, "speed"))
    {
        turn->speed = speed;
    }
}

void CSharp_IJoystickTurnPresetDirection_setDirectionPreset(JoystickTurn *turn, int preset)
{
    if (InRange(preset, 0, DIRECTION_PRESET_COUNT - 1, "directionPreset"))
    {
        turn->preset = preset;
    }
}
void *CSharp_IJoystickTurnVariableDirection_SWIGUpcast(JoystickTurn *turn) { return turn; }
void CSharp_delete_IJoystickTurnVariableDirection(JoystickTurn *turn) { }
double CSharp_IJoystickTurnVariableDirection_getMaximumSpeed(JoystickTurn *turn) { return JOYSTICK_MAXIMUM_SPEED; }
double CSharp_IJoystickTurnVariableDirection_getHorizontalSpeed(JoystickTurn *turn) { return turn->horizontalSpeed; }
double CSharp_IJoystickTurnVariableDirection_getVerticalSpeed(JoystickTurn *turn) { return turn->verticalSpeed; }

void CSharp_IJoystickTurnVariableDirection_setHorizontalSpeed(JoystickTurn *turn, double speed)
{
    if (InRange(speed, -JOYSTICK_MAXIMUM_SPEED, JOYSTICK_MAXIMUM_SPEED, "speed"))
    {
        turn->horizontalSpeed = speed;
    }
}

void CSharp_IJoystickTurnVariableDirection_setVerticalSpeed(JoystickTurn *turn, double speed)
{
    if (InRange(speed, -JOYSTICK_MAXIMUM_SPEED, JOYSTICK_MAXIMUM_SPEED, "speed"))
    {
        turn->verticalSpeed = speed;
    }
}

/* ---- Target aiming ---- */

/* TargetAimingParameterTypeProxy; the instrument holds a lost target for up to 10 s. */
#define TAPT_LOSTTARGETFOLLOWTIME 0
#define LOST_TARGET_FOLLOW_TIME_MAX 10.0

/* The one parameter is a view of the sensor's setting: the feature lends itself as the parameter,
   and setting the time on it stores it in the sensor. */
SsiInterface *CSharp_ISsiTargetAimingProxy_getTargetAiming(SsiInterface *ssiInterface) { return AsFeature(ssiInterface, IT_TARGETAIMING); }
void *CSharp_ISsiTargetAimingProxy_SWIGUpcast(SsiInterface *feature) { return feature; }
void CSharp_delete_ISsiTargetAimingProxy(SsiInterface *feature) { }

IntVector *CSharp_ISsiTargetAimingProxy_listSupportedParameterTypes(SsiInterface *feature)
{
    IntVector *vector = IntVector_New();
    IntVector_Add(vector, TAPT_LOSTTARGETFOLLOWTIME);
    return vector;
}

unsigned int CSharp_ISsiTargetAimingProxy_isSupported(SsiInterface *feature, int type)
{
    return type == TAPT_LOSTTARGETFOLLOWTIME;
}

SsiInterface *CSharp_ISsiTargetAimingProxy_getTargetAimingParameter(SsiInterface *feature, int type)
{
    if (type != TAPT_LOSTTARGETFOLLOWTIME)
    {
        RaiseArgumentException("The target aiming parameter type is not supported.", "targetAimingParameterType");
        return NULL;
    }
    return feature;
}

void CSharp_ISsiTargetAimingProxy_setTargetAimingParameter(SsiInterface *feature, SsiInterface *parameter)
{
    if (parameter != feature)
    {
        RaiseArgumentException("No target aiming parameter of this instrument.", "targetAimingParameter");
    }
}

void CSharp_delete_ITargetAimingParameterProxy(SsiInterface *parameter) { }
int CSharp_ITargetAimingParameterProxy_getTargetAimingParameterType(SsiInterface *parameter) { return TAPT_LOSTTARGETFOLLOWTIME; }
SsiInterface *CSharp_getTargetAimingParameterLostTargetFollowTime(SsiInterface *parameter) { return parameter; }
void *CSharp_getTargetAimingParameterKnobSpeed(SsiInterface *parameter) { return NULL; }
void *CSharp_ITargetAimingParameterLostTargetFollowTimeProxy_SWIGSmartPtrUpcast(SsiInterface *parameter) { return parameter; }
void CSharp_delete_ITargetAimingParameterLostTargetFollowTimeProxy(SsiInterface *parameter) { }
int CSharp_ITargetAimingParameterLostTargetFollowTimeProxy_getTargetAimingParameterType(SsiInterface *parameter) { return TAPT_LOSTTARGETFOLLOWTIME; }
double CSharp_ITargetAimingParameterLostTargetFollowTimeProxy_getLostTargetFollowTime(SsiInterface *parameter) { return parameter->sensor->lostTargetFollowTime; }

void CSharp_ITargetAimingParameterLostTargetFollowTimeProxy_setLostTargetFollowTime(SsiInterface *parameter, double seconds)
{
    if (InRange(seconds, 0, LOST_TARGET_FOLLOW_TIME_MAX, "lostTargetFollowTime"))
    {
        parameter->sensor->lostTargetFollowTime = seconds;
    }
}

/* ---- Radio configuration (the sensor's radio: its mode, channel and network id) ---- */

/* RadioModeProxy: the radio links one controller, or serves as a base. */
#define RM_SINGLE 0
#define RM_BASE 1

SsiInterface *CSharp_ISsiRadioConfigurationTSProxy_getSsiRadioConfiguration(SsiInterface *ssiInterface) { return AsFeature(ssiInterface, IT_RADIOCONFIGURATION); }
void *CSharp_ISsiRadioConfigurationTSProxy_SWIGUpcast(SsiInterface *feature) { return feature; }

IntVector *CSharp_ISsiRadioConfigurationTSProxy_listSupportedRadioModes(SsiInterface *feature)
{
    IntVector *vector = IntVector_New();
    IntVector_Add(vector, RM_SINGLE);
    IntVector_Add(vector, RM_BASE);
    return vector;
}

/* A new configuration in the mode given starts from the radio's channel and network id; it belongs
   to its caller. */
RadioConfigurationTS *CSharp_ISsiRadioConfigurationTSProxy_createRadioConfiguration(SsiInterface *feature, int mode)
{
    if (!InRange(mode, RM_SINGLE, RM_BASE, "mode"))
    {
        return NULL;
    }
    RadioConfigurationTS *configuration = malloc(sizeof(RadioConfigurationTS));
    *configuration = feature->sensor->radio;
    configuration->mode = mode;
    return configuration;
}

/* The radio's own configuration, lent to the caller; setting one copies it into the radio. */
RadioConfigurationTS *CSharp_ISsiRadioConfigurationTSProxy_getRadioConfiguration(SsiInterface *feature) { return &feature->sensor->radio; }

void CSharp_ISsiRadioConfigurationTSProxy_setRadioConfiguration(SsiInterface *feature, RadioConfigurationTS *configuration)
{
    if (configuration == NULL)
    {
        RaiseArgumentException("No radio configuration.", "radioConfiguration");
        return;
    }
    feature->sensor->radio = *configuration;
}

void CSharp_delete_IRadioConfigurationTSProxy(RadioConfigurationTS *configuration) { free(configuration); }
int CSharp_IRadioConfigurationTSProxy_GetRadioMode(RadioConfigurationTS *configuration) { return configuration->mode; }
int CSharp_IRadioConfigurationTSProxy_GetChannel(RadioConfigurationTS *configuration) { return configuration->channel; }
int CSharp_IRadioConfigurationTSProxy_GetChannelMin(RadioConfigurationTS *configuration) { return RADIO_CHANNEL_MINIMUM; }
int CSharp_IRadioConfigurationTSProxy_GetChannelMax(RadioConfigurationTS *configuration) { return RADIO_CHANNEL_MAXIMUM; }
int CSharp_IRadioConfigurationTSProxy_GetNetworkId(RadioConfigurationTS *configuration) { return configuration->networkId; }
int CSharp_IRadioConfigurationTSProxy_GetNetworkIdMin(RadioConfigurationTS *configuration) { return RADIO_NETWORK_ID_MINIMUM; }
int CSharp_IRadioConfigurationTSProxy_GetNetworkIdMax(RadioConfigurationTS *configuration) { return RADIO_NETWORK_ID_MAXIMUM; }

void CSharp_IRadioConfigurationTSProxy_SetChannel(RadioConfigurationTS *configuration, int channel)
{
    if (InRange(channel, RADIO_CHANNEL_MINIMUM, RADIO_CHANNEL_MAXIMUM, "nChannel"))
    {
        configuration->channel = channel;
    }
}

void CSharp_IRadioConfigurationTSProxy_SetNetworkId(RadioConfigurationTS *configuration, int networkId)
{
    if (InRange(networkId, RADIO_NETWORK_ID_MINIMUM, RADIO_NETWORK_ID_MAXIMUM, "nNetworkId"))
    {
        configuration->networkId = networkId;
    }
}

/* ---- Display and keys ---- */

/* The monochrome display (text elements, and bitmap elements as large as the screen) and its five
   keys (ButtonTypeProxy 0..4: twist, up, down, enter, side). */
#define DISPLAY_WIDTH 128
#define DISPLAY_HEIGHT 64
#define BUTTON_COUNT 5
#define DET_TEXT 0
#define DET_BITMAP 1

/* The listeners set on a display; a key pressed on the instrument calls them. */
static PointerVector buttonListeners;
static pthread_mutex_t buttonLock = PTHREAD_MUTEX_INITIALIZER;

SsiInterface *CSharp_ISsiDisplayBetaProxy_getSsiDisplayBeta(SsiInterface *ssiInterface) { return AsFeature(ssiInterface, IT_DISPLAY); }
void *CSharp_ISsiDisplayBetaProxy_SWIGUpcast(SsiInterface *feature) { return feature; }
void CSharp_delete_ISsiDisplayBetaProxy(SsiInterface *feature) { }
unsigned int CSharp_ISsiDisplayBetaProxy_getIllumination(SsiInterface *feature) { return feature->sensor->displayIllumination; }
void CSharp_ISsiDisplayBetaProxy_setIllumination(SsiInterface *feature, unsigned int on) { feature->sensor->displayIllumination = (on & 0xff) != 0; }
unsigned int CSharp_ISsiDisplayBetaProxy_isSupported__SWIG_0(SsiInterface *feature, int button) { return button >= 0 && button < BUTTON_COUNT; }
ButtonListener *CSharp_ISsiDisplayBetaProxy_getDefaultButtonListener(SsiInterface *feature) { return &feature->sensor->defaultButtonListener; }

IntVector *CSharp_ISsiDisplayBetaProxy_listSupportedButtonTypes(SsiInterface *feature)
{
    IntVector *vector = IntVector_New();
    for (int i = 0; i < BUTTON_COUNT; i++)
    {
        IntVector_Add(vector, i);
    }
    return vector;
}

void CSharp_ISsiDisplayBetaProxy_setButtonListener(SsiInterface *feature, ButtonListener *listener)
{
    Sensor *sensor = feature->sensor;
    pthread_mutex_lock(&buttonLock);
    PointerVector_Remove(&buttonListeners, sensor->buttonListener);
    sensor->buttonListener = listener;
    if (listener != &sensor->defaultButtonListener)
    {
        PointerVector_Add(&buttonListeners, listener);
    }
    pthread_mutex_unlock(&buttonLock);
}

ButtonListener *CSharp_new_IButtonListenerProxy(void) { return calloc(1, sizeof(ButtonListener)); }

void CSharp_IButtonListenerProxy_director_connect(ButtonListener *listener, void *down, void *longPressed, void *up)
{
    listener->onButtonDown = down;
    listener->onButtonLongPressed = longPressed;
    listener->onButtonUp = up;
}

void CSharp_delete_IButtonListenerProxy(ButtonListener *listener)
{
    pthread_mutex_lock(&buttonLock);
    PointerVector_Remove(&buttonListeners, listener);
    pthread_mutex_unlock(&buttonLock);
    free(listener);
}

/* The instrument's own handling of a key does nothing here. */
void CSharp_IButtonListenerProxy_onButtonDown(ButtonListener *listener, int button) { }
void CSharp_IButtonListenerProxy_onButtonLongPressed(ButtonListener *listener, int button) { }
void CSharp_IButtonListenerProxy_onButtonUp(ButtonListener *listener, int button) { }

/* A text or bitmap element (DisplayElementTypeProxy): where it starts, its text or its bitmap (the
   monochrome stream the caller converted it to). A bitmap element is as large as the screen. */
typedef struct
{
    int type;
    int x, y;
    char *text;
    unsigned char *stream;
    int streamLength;
} DisplayElement;

/* What the screen shows: copies of the elements last drawn. */
static PointerVector shownElements;
static pthread_mutex_t screenLock = PTHREAD_MUTEX_INITIALIZER;

DisplayElement *CSharp_ISsiDisplayBetaProxy_createDisplayElement(SsiInterface *feature, int type)
{
    if (type != DET_TEXT && type != DET_BITMAP)
    {
        return NULL;
    }
    DisplayElement *element = calloc(1, sizeof(DisplayElement));
    element->type = type;
    return element;
}

static void DisplayElement_Free(DisplayElement *element)
{
    free(element->text);
    free(element->stream);
    free(element);
}

void CSharp_IDisplayElementTextProxy_setText(DisplayElement *element, const char *text)
{
    free(element->text);
    element->text = text == NULL ? NULL : strdup(text);
}

void CSharp_IDisplayElementBitmapProxy_setStream(DisplayElement *element, const unsigned char *stream, int length)
{
    free(element->stream);
    element->stream = length > 0 ? memcpy(malloc(length), stream, length) : NULL;
    element->streamLength = length > 0 ? length : 0;
}

/* Shows copies of the elements of a vector (NULL: none) in place of those shown. */
static void Show(PointerVector *elements)
{
    pthread_mutex_lock(&screenLock);
    for (int i = 0; i < shownElements.count; i++)
    {
        DisplayElement_Free(shownElements.items[i]);
    }
    shownElements.count = 0;
    for (int i = 0; elements != NULL && i < elements->count; i++)
    {
        DisplayElement *element = elements->items[i], *copy = malloc(sizeof(DisplayElement));
        *copy = (DisplayElement){ element->type, element->x, element->y };
        CSharp_IDisplayElementTextProxy_setText(copy, element->text);
        CSharp_IDisplayElementBitmapProxy_setStream(copy, element->stream, element->streamLength);
        PointerVector_Add(&shownElements, copy);
    }
    pthread_mutex_unlock(&screenLock);
}

void CSharp_ISsiDisplayBetaProxy_clearDisplay(SsiInterface *feature) { Show(NULL); }
void CSharp_ISsiDisplayBetaProxy_updateDisplay(SsiInterface *feature, PointerVector *elements) { Show(elements); }

/* A vector of elements (DisplayElementVector) points to the caller's elements. */
PointerVector *CSharp_new_DisplayElementVector__SWIG_0(void) { return calloc(1, sizeof(PointerVector)); }
void CSharp_DisplayElementVector_Add(PointerVector *vector, DisplayElement *element) { PointerVector_Add(vector, element); }

void CSharp_delete_DisplayElementVector(PointerVector *vector)
{
    free(vector->items);
    free(vector);
}

/* A start point (PointProxy) belongs to the caller. */
typedef struct
{
    int x, y;
} DisplayPoint;

static DisplayPoint *StartPoint(DisplayElement *element)
{
    DisplayPoint *point = malloc(sizeof(DisplayPoint));
    *point = (DisplayPoint){ element->x, element->y };
    return point;
}

static void SetStartPoint(DisplayElement *element, DisplayPoint *point)
{
    element->x = point->x;
    element->y = point->y;
}

void CSharp_delete_PointProxy(DisplayPoint *point) { free(point); }
int CSharp_PointProxy_X_get(DisplayPoint *point) { return point->x; }
int CSharp_PointProxy_Y_get(DisplayPoint *point) { return point->y; }
void CSharp_PointProxy_X_set(DisplayPoint *point, int x) { point->x = x; }
void CSharp_PointProxy_Y_set(DisplayPoint *point, int y) { point->y = y; }

/* An element's bounds (RectangleProxy): the screen. */
typedef struct
{
    int x, y, width, height;
} Rectangle;

Rectangle *CSharp_IDisplayElementProxy_getBounds(DisplayElement *element)
{
    Rectangle *bounds = malloc(sizeof(Rectangle));
    *bounds = (Rectangle){ 0, 0, DISPLAY_WIDTH, DISPLAY_HEIGHT };
    return bounds;
}

void CSharp_delete_RectangleProxy(Rectangle *rectangle) { free(rectangle); }
int CSharp_RectangleProxy_X_get(Rectangle *rectangle) { return rectangle->x; }
int CSharp_RectangleProxy_Y_get(Rectangle *rectangle) { return rectangle->y; }
int CSharp_RectangleProxy_Width_get(Rectangle *rectangle) { return rectangle->width; }
int CSharp_RectangleProxy_Height_get(Rectangle *rectangle) { return rectangle->height; }
void CSharp_delete_IDisplayElementProxy(DisplayElement *element) { DisplayElement_Free(element); }
void CSharp_delete_IDisplayElementBitmapProxy(DisplayElement *element) { }
int CSharp_IDisplayElementProxy_getDisplayElementType(DisplayElement *element) { return element->type; }
DisplayElement *CSharp_IDisplayElementProxy_getDisplayElementBitmap(DisplayElement *element) { return element->type == DET_BITMAP ? element : NULL; }
DisplayElement *CSharp_IDisplayElementProxy_getDisplayElementText(DisplayElement *element) { return element->type == DET_TEXT ? element : NULL; }
void *CSharp_IDisplayElementBitmapProxy_SWIGUpcast(DisplayElement *element) { return element; }
void *CSharp_IDisplayElementTextProxy_SWIGUpcast(DisplayElement *element) { return element; }
int CSharp_IDisplayElementBitmapProxy_getMaxBitmapWidth(DisplayElement *element) { return DISPLAY_WIDTH; }
int CSharp_IDisplayElementBitmapProxy_getMaxBitmapHeight(DisplayElement *element) { return DISPLAY_HEIGHT; }
DisplayPoint *CSharp_IDisplayElementBitmapProxy_getStartPoint(DisplayElement *element) { return StartPoint(element); }
DisplayPoint *CSharp_IDisplayElementTextProxy_getStartPoint(DisplayElement *element) { return StartPoint(element); }
void CSharp_IDisplayElementBitmapProxy_setStartPoint(DisplayElement *element, DisplayPoint *point) { SetStartPoint(element, point); }
void CSharp_IDisplayElementTextProxy_setStartPoint(DisplayElement *element, DisplayPoint *point) { SetStartPoint(element, point); }

/* What the screen shows, as a person at the instrument would read it off: a line per element, its
   kind and start point, then its text or its bitmap's bytes in hex. */
void CSWrapped_ReadDisplay(char *buffer, int size)
{
    *buffer = '\0';
    FILE *screen = fmemopen(buffer, size, "w");
    pthread_mutex_lock(&screenLock);
    for (int i = 0; i < shownElements.count; i++)
    {
        DisplayElement *element = shownElements.items[i];
        fprintf(screen, "%s %d %d %s", element->type == DET_TEXT ? "text" : "bitmap", element->x, element->y, element->text == NULL ? "" : element->text);
        for (int j = 0; j < element->streamLength; j++)
        {
            fprintf(screen, "%02x", element->stream[j]);
        }
        fputc('\n', screen);
    }
    pthread_mutex_unlock(&screenLock);
    fclose(screen);
}

/* A key pressed on the instrument (held long if longPress): its listeners hear it go down, the long
   press and up. Called by whoever presses the key, as a person at the instrument would. */
void CSWrapped_PressButton(int button, int longPress)
{
    if (button < 0 || button >= BUTTON_COUNT)
    {
        return;
    }
    pthread_mutex_lock(&buttonLock);
    for (int i = 0; i < buttonListeners.count; i++)
    {
        ButtonListener *listener = buttonListeners.items[i];
        if (listener->onButtonDown != NULL)
        {
            listener->onButtonDown(listener, button);
        }
        if (longPress && listener->onButtonLongPressed != NULL)
        {
            listener->onButtonLongPressed(listener, button);
        }
        if (listener->onButtonUp != NULL)
        {
            listener->onButtonUp(listener, button);
        }
    }
    pthread_mutex_unlock(&buttonLock);
}

/* ---- Vectors of enum values ---- */

#define INT_VECTOR(NAME, NEW) \
    IntVector *CSharp_##NEW(void) { return IntVector_New(); } \
    INT_VECTOR_ITEMS(NAME)

INT_VECTOR(MeasurementTypeVector, new_MeasurementTypeVector)
INT_VECTOR(MeasurementParameterTypeVector, new_MeasurementParameterTypeVector)
INT_VECTOR(MeasurementModeVector, new_MeasurementModeVector)
INT_VECTOR(TurnToParameterTypeVector, new_TurnToParameterTypeVector)
INT_VECTOR(TurnToFeatureTypeVector, new_TurnToFeatureTypeVector__SWIG_0)
INT_VECTOR(SearchParameterTypeVector, new_SearchParameterTypeVector)
INT_VECTOR(TrackingModeVector, new_TrackingModeVector)
INT_VECTOR(TargetTypeVector, new_TargetTypeVector)
INT_VECTOR(TiltStateVector, new_TiltStateVector)
INT_VECTOR(StatusLightTypeVector, new_StatusLightTypeVector)
INT_VECTOR(StatusLightStateVector, new_StatusLightStateVector)
INT_VECTOR(InstrumentFaceVector, new_InstrumentFaceVector)
INT_VECTOR(JoystickTurnTypeVector, new_JoystickTurnTypeVector)
INT_VECTOR(TargetAimingParameterTypeVector, new_TargetAimingParameterTypeVector)
INT_VECTOR(TrackLightStateVector, new_TrackLightStateVector)
INT_VECTOR(WorkingModeVector, new_WorkingModeVector)
INT_VECTOR(ButtonTypeVector, new_ButtonTypeVector)
INT_VECTOR(RadioModeVector, new_RadioModeVector)
