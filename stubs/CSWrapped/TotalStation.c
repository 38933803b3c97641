/*
 * Stand-in for the maker's native TorvaDor.CSWrapped.TotalStation.dll (built as
 * libTorvaDor.CSWrapped.TotalStation.so), which can't be had here. It serves the total station
 * features of the simulated S-Series sensor that the Common stand-in creates: idle angles (the
 * direction the telescope points to), measurements (an angle observation and, with distance, the
 * slope distance to the target) and the servo (turning to angles sets the direction). The state
 * lives in the sensor object; listeners are SWIG directors and are called back on each change.
 * Objects are opaque malloc'd structs.
 */
#include "CSWrapped.h"

/* What the simulated instrument allows for its measurement parameters. */
#define STANDARD_DEVIATION_MIN 0.0005
#define STANDARD_DEVIATION_MAX 0.1
#define EDM_TIMEOUT_MIN 100
#define EDM_TIMEOUT_MAX 60000

static ExceptionCallback exceptionCallbacks[11];
static ExceptionArgumentCallback argumentExceptionCallbacks[3];
static StringCallback stringCallback;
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

/* ---- Registration (the static constructor of NativeBindings) ---- */

void SWIGRegisterExceptionCallbacks_TorvaDorTotalStation(ExceptionCallback application, ExceptionCallback arithmetic,
    ExceptionCallback divideByZero, ExceptionCallback indexOutOfRange, ExceptionCallback invalidCast,
    ExceptionCallback invalidOperation, ExceptionCallback io, ExceptionCallback nullReference,
    ExceptionCallback outOfMemory, ExceptionCallback overflow, ExceptionCallback system)
{
    ExceptionCallback callbacks[11] = { application, arithmetic, divideByZero, indexOutOfRange, invalidCast,
        invalidOperation, io, nullReference, outOfMemory, overflow, system };
    memcpy(exceptionCallbacks, callbacks, sizeof(callbacks));
}

void SWIGRegisterExceptionArgumentCallbacks_TorvaDorTotalStation(ExceptionArgumentCallback argument,
    ExceptionArgumentCallback argumentNull, ExceptionArgumentCallback argumentOutOfRange)
{
    argumentExceptionCallbacks[0] = argument;
    argumentExceptionCallbacks[1] = argumentNull;
    argumentExceptionCallbacks[2] = argumentOutOfRange;
}

void SWIGRegisterStringCallback_TorvaDorTotalStation(StringCallback callback)
{
    stringCallback = callback;
}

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

typedef struct
{
    void (*callback)(void *self, void *event);
} Listener;

static void Notify(PointerVector *listeners, void *event)
{
    for (int i = 0; i < listeners->count; i++)
    {
        Listener *listener = listeners->items[i];
        if (listener->callback != NULL)
        {
            listener->callback(listener, event);
        }
    }
}

static Listener *NewListener(void)
{
    return calloc(1, sizeof(Listener));
}

static void ConnectListener(Listener *listener, void *callback)
{
    listener->callback = callback;
}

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
void CSharp_delete_ISsiTiltCompensatorProxy(SsiInterface *feature) { }

/* ---- Idle angles ---- */

SsiInterface *CSharp_ISsiIdleAngles_getSsiIdleAngles(SsiInterface *ssiInterface) { return AsFeature(ssiInterface, IT_IDLEANGLES); }
void *CSharp_ISsiIdleAngles_SWIGUpcast(SsiInterface *feature) { return feature; }

SphericalAngles *CSharp_ISsiIdleAngles_getIdleAngles(SsiInterface *feature)
{
    Sensor *sensor = feature->sensor;
    return SphericalAngles_New(sensor->direction.horizontal, sensor->direction.vertical);
}

/* While streaming, the idle angles listeners hear of every new direction. */
static void DirectionChanged(Sensor *sensor)
{
    if (sensor->streamingState != SS_STREAMING)
    {
        return;
    }
    IdleAnglesChangedEvent event = { sensor->direction };
    Notify(&sensor->idleAnglesListeners, &event);
}

void CSharp_ISsiIdleAngles_startStreamingIdleAngles(SsiInterface *feature)
{
    feature->sensor->streamingState = SS_STREAMING;
    DirectionChanged(feature->sensor);
}

void CSharp_ISsiIdleAngles_stopStreamingIdleAngles(SsiInterface *feature)
{
    feature->sensor->streamingState = SS_NOTSTREAMING;
}

int CSharp_ISsiIdleAngles_getStreamingState(SsiInterface *feature)
{
    return feature->sensor->streamingState;
}

void CSharp_ISsiIdleAngles_addIdleAnglesChangedListener(SsiInterface *feature, Listener *listener)
{
    PointerVector_Add(&feature->sensor->idleAnglesListeners, listener);
}

void CSharp_ISsiIdleAngles_removeIdleAnglesChangedListener(SsiInterface *feature, Listener *listener)
{
    PointerVector_Remove(&feature->sensor->idleAnglesListeners, listener);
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
    sensor->lastMeasuredSlopeDistance = sensor->slopeDistance;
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

/* ---- Vectors of enum values ---- */

#define INT_VECTOR(NAME, NEW) \
    IntVector *CSharp_##NEW(void) { return IntVector_New(); } \
    void CSharp_delete_##NAME(IntVector *vector) { IntVector_Delete(vector); } \
    unsigned int CSharp_##NAME##_size(IntVector *vector) { return vector->count; } \
    int CSharp_##NAME##_getitem(IntVector *vector, int index) \
    { \
        if (index < 0 || index >= vector->count) \
        { \
            RaiseArgumentException("The index is out of range.", "index"); \
            return 0; \
        } \
        return vector->items[index]; \
    }

INT_VECTOR(MeasurementTypeVector, new_MeasurementTypeVector)
INT_VECTOR(MeasurementParameterTypeVector, new_MeasurementParameterTypeVector)
INT_VECTOR(MeasurementModeVector, new_MeasurementModeVector)
INT_VECTOR(TurnToParameterTypeVector, new_TurnToParameterTypeVector)
INT_VECTOR(TurnToFeatureTypeVector, new_TurnToFeatureTypeVector__SWIG_0)
