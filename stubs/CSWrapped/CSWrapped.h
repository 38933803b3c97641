/*
 * Stand-in for the maker's native libraries TorvaDor.CSWrapped.Common.dll and
 * TorvaDor.CSWrapped.TotalStation.dll (and the S-Series instrument behind them), which can't be had
 * here. This header holds what both stand-in libraries share: the layout of the opaque objects that
 * cross from one library to the other (a sensor and its interfaces, angle pairs) and the values of
 * the SWIG enums, in the declaration order of the managed *Proxy enums.
 */
#ifndef CSWRAPPED_H
#define CSWRAPPED_H

#include <math.h>
#include <pthread.h>
#include <stdlib.h>
#include <string.h>

/* ConnectionTypeProxy, ConnectionParameterTypeProxy, ConnectionStateProxy */
#define CT_TCPIP 0
#define CT_WIFI 1
#define CT_BLUETOOTH 3
#define CT_BLUETOOTHRADIO 5
#define CPT_TCPIPSETTINGS 0
#define CPT_BLUETOOTHSETTINGS 2
#define CPT_RADIOSETTINGS 4
#define CPT_WIFISETTINGS 5
#define CS_DISCONNECTED 0
#define CS_CONNECTED 2

/*
 * SsiInterfaceTypeProxy: the interfaces the stand-in instrument offers. It lists Measurement and
 * Search; the features themselves are fetched as PostponedMeasurements (or Measurement) and SpiralSearch.
 */
#define IT_JOYSTICK 7
#define IT_POWER 10
#define IT_PRESSURE 12
#define IT_SENSORPROPERTIES 14
#define IT_SERVO 16
#define IT_TEMPERATURE 19
#define IT_TILT 20
#define IT_TILTCOMPENSATOR 21
#define IT_IDLEANGLES 23
#define IT_FACE 24
#define IT_POSTPONEDMEASUREMENTS 25
#define IT_SPIRALSEARCH 28
#define IT_SERVOFOCUS 30
#define IT_TARGETS 31
#define IT_TRACKING 32
#define IT_TRACKLIGHT 33
#define IT_RETICLE 36
#define IT_TARGETAIMING 37
#define IT_RADIOCONFIGURATION 39
#define IT_VISION 40
#define IT_DISPLAY 42
#define IT_SCANNER 41
#define IT_STATUSLIGHT 43
#define IT_MEASUREMENT 49
#define IT_SEARCH 50
#define INTERFACE_TYPE_COUNT 128

/* The interfaces the mock GNSS receiver offers (GNSS.c serves them). */
#define IT_OPTIONCODE 9
#define IT_ANTENNA 51
#define IT_POSITIONING 52
#define IT_RTKSURVEY 53
#define IT_SATELLITES 54
#define IT_RTKINITIALIZATION 55
#define IT_DATALOGSURVEY 57
#define IT_RECEIVERFILES 58
#define IT_ELECTRONICBUBBLE 59
#define IT_TILTEDMEASUREMENT 60
#define IT_NMEAOUTPUT 61
#define IT_SESSIONINFO 62
#define IT_RADIOCONFIGURATIONGNSS 63
#define GNSS_INTERFACES IT_OPTIONCODE, IT_ANTENNA, IT_POSITIONING, IT_RTKSURVEY, IT_SATELLITES, IT_RTKINITIALIZATION, \
    IT_DATALOGSURVEY, IT_RECEIVERFILES, IT_ELECTRONICBUBBLE, IT_TILTEDMEASUREMENT, IT_NMEAOUTPUT, IT_SESSIONINFO, IT_RADIOCONFIGURATIONGNSS

/* StreamingStateProxy */
#define SS_NOTSTREAMING 0
#define SS_STREAMING 1
#define SS_STOPPING 2
#define SS_STARTING 3

/* MeasurementTypeProxy, MeasurementParameterTypeProxy, MeasurementStateProxy */
#define MT_ANGLES 0
#define MT_ANGLESANDDISTANCE 1
#define MPT_DISTANCEPRECISION 0
#define MPT_MODE 1
#define MPT_EDMTIMEOUT 2
#define MPT_ANGLES 4
#define MPT_DISTANCE 5
#define MS_NOTMEASURING 1

/* TSObservationTypeProxy */
#define OT_ANGLEOBSERVATION 0
#define OT_DISTANCEOBSERVATION 1

/* TargetTypeProxy, SearchStateProxy, TrackingStateProxy, TiltStateProxy, StatusLightStateProxy,
   TurningStateProxy */
#define TT_DIRECTREFLEX 0
#define TT_PRISM 3
#define TT_PRISMADVANCED 5
#define TT_BRIMETO360PASSIVE 7
#define SRS_SEARCHING 0
#define SRS_NOTSEARCHING 1
#define OTS_STARTING 0
#define OTS_TRACKING 1
#define OTS_STOPPING 2
#define OTS_NOTTRACKING 3
#define TLS_OK 0
#define SLS_OFF 0
/* TrackLightStateProxy */
#define TRACK_LIGHT_ON 0
#define TRACK_LIGHT_OFF 1
#define TNS_NOTTURNING 3

/* TurnToParameterTypeProxy, TurnToFeatureTypeProxy, TurnToStateProxy */
#define TTPT_ANGLE 0
#define TTPT_HORIZONTALANGLE 1
#define TTPT_VERTICALANGLE 2
#define TTFT_SPEED 0
#define TTS_TURNING 0
#define TTS_NOTTURNING 1

typedef void (*ExceptionCallback)(const char *message);
typedef void (*ExceptionArgumentCallback)(const char *message, const char *paramName);
typedef char *(*StringCallback)(const char *text);

/*
 * The SWIG exception, argument exception and string callbacks that a module's managed P/Invoke
 * class registers from its static constructor, kept per library, with the three registration
 * entry points named after the module.
 */
#define SWIG_CALLBACK_REGISTRATION(module) \
    static ExceptionCallback exceptionCallbacks[11]; \
    static ExceptionArgumentCallback argumentExceptionCallbacks[3]; \
    static StringCallback stringCallback; \
    void SWIGRegisterExceptionCallbacks_##module(ExceptionCallback application, ExceptionCallback arithmetic, \
        ExceptionCallback divideByZero, ExceptionCallback indexOutOfRange, ExceptionCallback invalidCast, \
        ExceptionCallback invalidOperation, ExceptionCallback io, ExceptionCallback nullReference, \
        ExceptionCallback outOfMemory, ExceptionCallback overflow, ExceptionCallback system) \
    { \
        ExceptionCallback callbacks[11] = { application, arithmetic, divideByZero, indexOutOfRange, invalidCast, \
            invalidOperation, io, nullReference, outOfMemory, overflow, system }; \
        memcpy(exceptionCallbacks, callbacks, sizeof(callbacks)); \
    } \
    void SWIGRegisterExceptionArgumentCallbacks_##module(ExceptionArgumentCallback argument, \
        ExceptionArgumentCallback argumentNull, ExceptionArgumentCallback argumentOutOfRange) \
    { \
        argumentExceptionCallbacks[0] = argument; \
        argumentExceptionCallbacks[1] = argumentNull; \
        argumentExceptionCallbacks[2] = argumentOutOfRange; \
    } \
    void SWIGRegisterStringCallback_##module(StringCallback callback) \
    { \
        stringCallback = callback; \
    }

/* A pair of angles in radians (SphericalAnglesProxy). */
typedef struct
{
    double horizontal;
    double vertical;
    int valid;
} SphericalAngles;

/* A growable list of ints (the SWIG vectors of enum values). */
typedef struct
{
    int count;
    int capacity;
    int *items;
} IntVector;

/* A growable list of pointers that does not own what it points to. */
typedef struct
{
    int count;
    int capacity;
    void **items;
} PointerVector;

/* A target (ITargetProxy): its TargetTypeProxy value, whether its laser pointer is on, and an
   advanced prism's working mode (WorkingModeProxy) and whether the instrument is locked on it. */
typedef struct
{
    int type;
    int laserPointerActive;
    int workingMode;
    int locked;
} Target;

/* The level tilt of the instrument (LevelTiltProxy): its TiltStateProxy value and the tilts in radians. */
typedef struct
{
    int state;
    double trunnion;
    double sighting;
} LevelTilt;

/* One status light (IStatusLightConfigurationProxy): StatusLightTypeProxy, StatusLightStateProxy, brightness. */
typedef struct
{
    int type;
    int state;
    int brightness;
} StatusLight;
#define STATUS_LIGHT_COUNT 4

/* The radio's configuration (IRadioConfigurationTSProxy): RadioModeProxy, channel, network id; the
   radio's channels and network ids. */
typedef struct
{
    int mode;
    int channel;
    int networkId;
} RadioConfigurationTS;
#define RADIO_CHANNEL_MINIMUM 0
#define RADIO_CHANNEL_MAXIMUM 15
#define RADIO_NETWORK_ID_MINIMUM 0
#define RADIO_NETWORK_ID_MAXIMUM 255

/* A power source (IPowerSourceProxy, IBatteryProxy): PowerSourceTypeProxy, level in percent,
   BatteryStateProxy and BatteryChargingStateProxy. */
typedef struct
{
    int type;
    int level;
    int state;
    int chargingState;
} PowerSource;

/* The listener lists of the total station features beyond idle angles, measurement and servo. */
enum
{
    LISTENERS_SEARCHSTATE,
    LISTENERS_TRACKINGSTATE,
    LISTENERS_TRACKINGOBSERVATIONS,
    LISTENERS_TARGET,
    LISTENERS_TILT,
    LISTENERS_TILTSTATE,
    LISTENERS_TURNINGSTATE,
    FEATURE_LISTENER_KINDS
};

typedef struct Sensor Sensor;

/* One interface of a sensor (ISsiInterfaceProxy); the sensor owns it. */
typedef struct
{
    int type;
    Sensor *sensor;
} SsiInterface;

/* A button listener (IButtonListenerProxy, a SWIG director): called with the ButtonTypeProxy value. */
typedef struct
{
    void (*onButtonDown)(void *self, int button);
    void (*onButtonLongPressed)(void *self, int button);
    void (*onButtonUp)(void *self, int button);
} ButtonListener;

/* A streaming state listener (IStreamingStateChangedListenerProxy, a SWIG director that the Common
   stand-in makes): called with the event of the new StreamingStateProxy value. */
typedef struct
{
    void (*onStreamingStateChanged)(void *self, void *event);
} StreamingStateListener;

typedef struct
{
    int state;
} StreamingStateChangedEvent;

/* A connection state listener (IConnectionStateChangedListenerProxy, a SWIG director). */
typedef struct
{
    void (*onConnectionStateChanged)(void *self, int state);
} ConnectionStateListener;

/*
 * The instrument: its connection, the licence answer got at connect, the direction its telescope
 * points to, the slope distance to the target in that direction, its last measurement (type -1:
 * none yet) and the listeners of its features.
 */
struct Sensor
{
    struct Driver *driver;
    int connectionState;
    int licensed;
    char *address;
    int port;
    SphericalAngles direction;
    double slopeDistance;
    int streamingState;
    int measurementState;
    int turnToState;
    int lastMeasurementType;
    SphericalAngles lastMeasuredAngles;
    double lastMeasuredSlopeDistance;
    PointerVector connectionStateListeners;
    PointerVector idleAnglesListeners;
    PointerVector measurementStateListeners;
    PointerVector turnToStateListeners;
    SsiInterface interfaces[INTERFACE_TYPE_COUNT];
    /* The prism set up in the field (its direction and slope distance) and the target selected. */
    SphericalAngles prismDirection;
    double prismDistance;
    Target target;
    int searchState;
    int trackingState;
    LevelTilt tilt;
    double focusDistance;
    StatusLight statusLights[STATUS_LIGHT_COUNT];
    PowerSource battery;
    /* The joystick turn running (TurningStateProxy): its speeds in rad/s, from where and since when. */
    int turningState;
    double joystickHorizontalSpeed;
    double joystickVerticalSpeed;
    SphericalAngles joystickStartDirection;
    double joystickStartTime;
    PointerVector featureListeners[FEATURE_LISTENER_KINDS];
    /* The state of a GNSS receiver (GNSS.c), made on first use, and what releases it. */
    void *receiver;
    void (*releaseReceiver)(void *receiver);
    /* The position (latitude, longitude in radians, height in metres) that an option code set. */
    int positionSet;
    double position[3];
    /* How long (s) tracking holds on to a target it lost, the reticle's brightness (%), whether the
       tilt compensator corrects the angles. */
    double lostTargetFollowTime;
    int reticleBrightness;
    int compensatorEnabled;
    /* The track light (TrackLightStateProxy). */
    int trackLightState;
    /* Whether the tilt streams, and the thread that streams the idle angles, the tilt and the
       tracked observations. */
    int tiltStreaming;
    pthread_t streamThread;
    volatile int streamThreadStarted;
    /* The display: whether it is lit, the listener its keys call and the instrument's own one. */
    int displayIllumination;
    ButtonListener *buttonListener;
    ButtonListener defaultButtonListener;
    /* The radio's configuration (single mode, channel and network id 0 until set). */
    RadioConfigurationTS radio;
};

static inline void IntVector_Add(IntVector *vector, int value)
{
    if (vector->count == vector->capacity)
    {
        vector->capacity = vector->capacity == 0 ? 4 : vector->capacity * 2;
        vector->items = realloc(vector->items, vector->capacity * sizeof(int));
    }
    vector->items[vector->count++] = value;
}

static inline IntVector *IntVector_New(void)
{
    return calloc(1, sizeof(IntVector));
}

static inline void IntVector_Delete(IntVector *vector)
{
    if (vector != NULL)
    {
        free(vector->items);
        free(vector);
    }
}

static inline void PointerVector_Add(PointerVector *vector, void *value)
{
    if (vector->count == vector->capacity)
    {
        vector->capacity = vector->capacity == 0 ? 4 : vector->capacity * 2;
        vector->items = realloc(vector->items, vector->capacity * sizeof(void *));
    }
    vector->items[vector->count++] = value;
}

static inline void PointerVector_Remove(PointerVector *vector, void *value)
{
    for (int i = 0; i < vector->count; i++)
    {
        if (vector->items[i] == value)
        {
            memmove(&vector->items[i], &vector->items[i + 1], (vector->count - i - 1) * sizeof(void *));
            vector->count--;
            return;
        }
    }
}

/* A listener (a SWIG director): the managed override, called back with an event or update object. */
typedef struct
{
    void (*callback)(void *self, void *event);
} Listener;

static inline Listener *NewListener(void) { return calloc(1, sizeof(Listener)); }
static inline void ConnectListener(Listener *listener, void *callback) { listener->callback = callback; }

/* Calls the listeners back; the caller holds the lock that guards them. */
static inline void Notify(PointerVector *listeners, void *event)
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

/* Stops streaming the idle angles and the tilt, ends tracking and waits for the streaming thread
   to end. */
static inline void Sensor_StopStreams(Sensor *sensor)
{
    sensor->streamingState = SS_NOTSTREAMING;
    sensor->tiltStreaming = 0;
    sensor->trackingState = OTS_NOTTRACKING;
    if (sensor->streamThreadStarted)
    {
        sensor->streamThreadStarted = 0;
        pthread_join(sensor->streamThread, NULL);
    }
}

/* How close (radians) a direction must lie to the prism for the instrument to see it there (the
   spread of the EDM beam, some 4"). */
#define PRISM_FIELD_OF_VIEW 2e-5

/* Whether a direction (radians) lies on the prism that stands in the direction prism. */
static inline int SphericalAngles_AtPrism(SphericalAngles prism, double horizontal, double vertical)
{
    return fabs(remainder(horizontal - prism.horizontal, 2 * M_PI)) <= PRISM_FIELD_OF_VIEW
        && fabs(vertical - prism.vertical) <= PRISM_FIELD_OF_VIEW;
}

static inline SphericalAngles *SphericalAngles_New(double horizontal, double vertical)
{
    SphericalAngles *angles = malloc(sizeof(SphericalAngles));
    angles->horizontal = horizontal;
    angles->vertical = vertical;
    angles->valid = 1;
    return angles;
}

/* The delete, size and bounds-checked getitem entry points of a vector of enum values (IntVector)
   named NAME; a module defines its RaiseArgumentException before using it. */
#define INT_VECTOR_ITEMS(NAME) \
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

#endif
