/*
 * Stand-in for the maker's native TorvaDor.CSWrapped.GNSS.dll (built as libTorvaDor.CSWrapped.GNSS.so)
 * with the receiver of the native mock GNSS driver that the Common stand-in loads; neither can be had here.
 * The receiver keeps its state (in GNSS.c's Receiver, made on the sensor's first feature use): its
 * position (set by the option code, else a default), a sky of satellites of which those above the
 * mask elevation and of the tracked systems are used, a solution that is autonomous until an RTK
 * survey's correction source is connected (then RTK float for one epoch, then RTK fixed; the source
 * reports its connection or dial-in steps), the antenna, an electronic bubble, a logging session,
 * receiver files, NMEA output and the radio's configuration. Positions, satellites and the bubble's
 * tilt are streamed from a thread at the positioning rate to the SWIG director listeners. What it doesn't
 * serve it refuses with the SWIG exceptions (invalid operation, argument) or, for NTRIP, the NTRIP
 * setup exception.
 */
#include <math.h>
#include <pthread.h>
#include <stdio.h>
#include <time.h>
#include <unistd.h>
#include "CSWrapped.h"

/* A default position (radians, metres) until an option code places the receiver. */
#define DEFAULT_LATITUDE 0.8377580409572781
#define DEFAULT_LONGITUDE 0.19198621771937624
#define DEFAULT_HEIGHT 520.0
#define DEFAULT_RATE_MS 1000
#define EARTH_RADIUS 6371000.0

/* GNSSObservationTypeProxy, SolutionTypeProxy, SatelliteTypeProxy, SatelliteMaskParameterTypeProxy */
#define OT_COORDINATE 0
#define OT_SOLUTIONTYPE 1
#define OT_PRECISION 3
#define OT_SATELLITES 4
#define ST_AUTONOMOUS 0
#define ST_RTKFLOAT 1
#define ST_RTKFIXED 2
#define SAT_GPS 0
#define SAT_GLONASS 1
#define SAT_GALILEO 4
#define SAT_BEIDOU 5
#define SMT_MINELEVATION 0
#define SMT_TRACKGPS 1
#define SMT_TRACKGLONASS 2
#define SMT_TRACKGALILEO 3
#define SMT_TRACKBEIDOU 4
#define SYSTEM_COUNT 4
#define SATELLITES_PER_SYSTEM 8

/* AntennaTypeProxy, MeasurementMethodProxy (phase centre, slanted to the bottom, vertical to the
   bottom of the mount) and the geometry of the internal antenna: its radius and the height of its
   phase centre above the bottom of the mount (metres). */
#define AT_INTERNAL 0
#define AT_EXTERNAL 1
#define MM_ANTENNAPHASECENTER 0
#define MM_SLANTEDBOTTOM 1
#define MM_VERTICALBOTTOM 3
#define INTERNAL_ANTENNA_ID 104
#define INTERNAL_ANTENNA_SERIAL "5247R00418"
#define ANTENNA_RADIUS 0.09
#define PHASE_CENTRE_OFFSET 0.0655

/* MotionSensorStateProxy; the bubble was calibrated this many days before the receiver was first used. */
#define MSS_OK 0
#define MSS_CALIBRATIONEXPIRED 2
#define CALIBRATION_AGE_DAYS 10

SWIG_CALLBACK_REGISTRATION(TorvaDorGnss)
static void *ntripSetupCallback;
static int moduleTypeIdentifier;

/* Sets an InvalidOperationException pending for the managed caller: the receiver can't do that now. */
static void RaiseInvalidOperation(const char *message)
{
    if (exceptionCallbacks[5] != NULL)
    {
        exceptionCallbacks[5](message);
    }
}

static void RaiseArgumentException(const char *message, const char *paramName)
{
    if (argumentExceptionCallbacks[0] != NULL)
    {
        argumentExceptionCallbacks[0](message, paramName);
    }
}

static char *CopyString(const char *text)
{
    return strdup(text != NULL ? text : "");
}

/* ---- Registration (the static constructor of NativeBridge) ---- */

void SsiNTRIPSetupExceptionRegisterCallback(void *callback)
{
    ntripSetupCallback = callback;
}

void SetModuleTypeIdentifier_TorvaDorGnss(int identifier)
{
    moduleTypeIdentifier = identifier;
}

/* ---- The receiver ---- */

static const int systems[SYSTEM_COUNT] = { SAT_GPS, SAT_GLONASS, SAT_GALILEO, SAT_BEIDOU };

/* A satellite mask parameter (ISatelliteMaskParameterProxy and its typed views): its type and value. */
typedef struct
{
    int type;
    double value;
} MaskParameter;

typedef struct
{
    int count;
    MaskParameter items[SYSTEM_COUNT + 1];
} SatelliteMask;

/* A satellite (ISatelliteProxy): number, system, elevation and azimuth in degrees, SNR, enabled, used. */
typedef struct
{
    int number;
    int type;
    double elevation;
    double azimuth;
    double snr;
    int enabled;
    int used;
} Satellite;

typedef struct
{
    int count;
    Satellite items[SYSTEM_COUNT * SATELLITES_PER_SYSTEM];
} SatelliteList;

/* An antenna (IAntennaProxy): AntennaTypeProxy, id, serial number, measured height and MeasurementMethodProxy. */
typedef struct
{
    int type;
    int id;
    char serialNumber[32];
    double height;
    int method;
} Antenna;

/*
 * The settings of a link (ILinkParameterProxy and its typed views, one per link type, kept by the
 * receiver) or of a correction data source (ICorrectionDataSourceProxy and its typed views): its type
 * and its text and number properties by slot.
 */
#define SETTING_SLOTS 8
typedef struct
{
    struct Receiver *receiver;
    int type;
    char *text[SETTING_SLOTS];
    int number[SETTING_SLOTS];
    Listener *mountPointRequest;
    PointerVector statusListeners;
} Settings;

#define LINK_TYPES 11

/* One piece of a logged session's information (ILogInfoProxy and its typed views). */
typedef struct
{
    int type;
    double value;
    char name[64];
    Antenna heightConfiguration;
} LogInfo;

/* A logging session: its type, name, file, interval, start, duration and epochs, the antenna and mask
   it logged with, the position it logged, and its log information. */
#define MAX_FILES 32
#define SESSION_INFOS 6
typedef struct
{
    int type;
    int active;
    int deleted;
    char name[32];
    char fileName[64];
    double interval;
    time_t start;
    unsigned int duration;
    unsigned int epochs;
    Antenna antenna;
    double elevationMask;
    double position[3];
    LogInfo infos[SESSION_INFOS];
} LoggingSession;

/* A file of the receiver: the file a session logged into. */
typedef struct
{
    char name[64];
    unsigned int size;
    double created;
    int deleted;
    LoggingSession session;
} ReceiverFile;

/* The NMEA output of a port (INmeaOutputSettingsProxy): the OutputRateProxy of each sentence, and the
   serial port's baud rate and parity. */
typedef struct
{
    int port;
    int rates[10];
    int baudrate;
    int parity;
} NmeaSettings;

/* A configuration of the internal radio (IRadioConfigurationGnssProxy): RadioProtocolTypeProxy, air link
   speed, output power (W), sensitivity, scrambler and error correction. */
typedef struct
{
    int type;
    int speed;
    double outputPower;
    int sensitivity;
    int scramblerOn;
    int errorCorrectionOn;
} RadioConfiguration;

typedef struct Receiver
{
    Sensor *sensor;
    pthread_mutex_t lock;
    pthread_t thread;
    int threadRunning;
    int threadJoinable;
    int positioning;
    int tiltedPositioning;
    int satelliteStreaming;
    int rateMs;
    PointerVector positionListeners;
    PointerVector tiltedPositionListeners;
    PointerVector satelliteListeners;
    double minElevation;
    int tracked[SYSTEM_COUNT];
    Satellite sky[SYSTEM_COUNT * SATELLITES_PER_SYSTEM];
    /* The RTK survey: whether it runs, its correction source, whether the corrections flow, the epochs
       since they do, the solution, and the receiver's link settings. */
    int surveying;
    int correctionConnected;
    int epochsCorrected;
    int solution;
    Settings *survey;
    Settings links[LINK_TYPES];
    /* The logging session running, the sessions logged and their files. */
    LoggingSession logging;
    LoggingSession sessions[MAX_FILES];
    int sessionCount;
    ReceiverFile files[MAX_FILES];
    int fileCount;
    PointerVector importListeners;
    /* The NMEA output configured per port, whether it runs, and the epochs output. */
    NmeaSettings nmea[2];
    int nmeaOutput;
    int nmeaEpoch;
    PointerVector nmeaListeners;
    /* The antennas (internal and external) and which one is in use. */
    Antenna antennas[2];
    int antennaInUse;
    /* The electronic bubble: the pole's tilt (radians), when it was calibrated, the age limit in days. */
    double tilt[2];
    time_t lastCalibration;
    int calibrationAgeLimit;
    PointerVector bubbleStateListeners;
    int tiltStreaming;
    PointerVector tiltValuesListeners;
    /* The internal radio's configuration in use and the last one made. */
    RadioConfiguration radio;
    RadioConfiguration radioMade;
} Receiver;

static void ReleaseReceiver(void *data)
{
    Receiver *receiver = data;
    pthread_mutex_lock(&receiver->lock);
    receiver->positioning = 0;
    receiver->tiltedPositioning = 0;
    receiver->satelliteStreaming = 0;
    receiver->nmeaOutput = 0;
    receiver->tiltStreaming = 0;
    int joinable = receiver->threadJoinable;
    pthread_mutex_unlock(&receiver->lock);
    if (joinable)
    {
        pthread_join(receiver->thread, NULL);
    }
    free(receiver->positionListeners.items);
    free(receiver->satelliteListeners.items);
    free(receiver->tiltedPositionListeners.items);
    free(receiver->importListeners.items);
    free(receiver->nmeaListeners.items);
    free(receiver->bubbleStateListeners.items);
    free(receiver->tiltValuesListeners.items);
    free(receiver);
}

/* The receiver of the sensor an interface belongs to, made on first use with its sky. */
static Receiver *ReceiverOf(SsiInterface *ssiInterface)
{
    Sensor *sensor = ssiInterface->sensor;
    if (sensor->receiver == NULL)
    {
        Receiver *receiver = calloc(1, sizeof(Receiver));
        receiver->sensor = sensor;
        pthread_mutex_init(&receiver->lock, NULL);
        receiver->rateMs = DEFAULT_RATE_MS;
        receiver->minElevation = 10.0;
        receiver->antennas[AT_INTERNAL] = (Antenna){ AT_INTERNAL, INTERNAL_ANTENNA_ID, INTERNAL_ANTENNA_SERIAL, 0.0, MM_ANTENNAPHASECENTER };
        receiver->antennas[AT_EXTERNAL] = (Antenna){ AT_EXTERNAL, 0, "", 0.0, MM_ANTENNAPHASECENTER };
        receiver->tilt[0] = 0.0021;
        receiver->tilt[1] = -0.0013;
        receiver->lastCalibration = time(NULL) - CALIBRATION_AGE_DAYS * 86400;
        receiver->calibrationAgeLimit = 30;
        receiver->radio = (RadioConfiguration){ 0 /* Pacific Crest */, 9600, 0.5, 1, 0, 1 };
        for (int s = 0; s < SYSTEM_COUNT; s++)
        {
            receiver->tracked[s] = 1;
            for (int i = 0; i < SATELLITES_PER_SYSTEM; i++)
            {
                Satellite *satellite = &receiver->sky[s * SATELLITES_PER_SYSTEM + i];
                satellite->number = i + 1;
                satellite->type = systems[s];
                satellite->elevation = (double)((7 + 29 * (s * SATELLITES_PER_SYSTEM + i)) % 90);
                satellite->azimuth = (double)((41 + 83 * (s * SATELLITES_PER_SYSTEM + i)) % 360);
                satellite->snr = 30.0 + satellite->elevation / 5.0;
                satellite->enabled = 1;
            }
        }
        sensor->receiver = receiver;
        sensor->releaseReceiver = ReleaseReceiver;
    }
    return sensor->receiver;
}

static SsiInterface *Feature(SsiInterface *ssiInterface, int type)
{
    if (ssiInterface == NULL || ssiInterface->type != type)
    {
        return NULL;
    }
    ReceiverOf(ssiInterface);
    return ssiInterface;
}

static int SystemIndex(int type)
{
    for (int s = 0; s < SYSTEM_COUNT; s++)
    {
        if (systems[s] == type)
        {
            return s;
        }
    }
    return -1;
}

/* The satellites above the mask of the tracked systems; the enabled ones are used. Lock held. */
static void VisibleSatellites(Receiver *receiver, SatelliteList *list)
{
    list->count = 0;
    for (int i = 0; i < SYSTEM_COUNT * SATELLITES_PER_SYSTEM; i++)
    {
        Satellite *satellite = &receiver->sky[i];
        if (receiver->tracked[SystemIndex(satellite->type)] && satellite->elevation >= receiver->minElevation)
        {
            list->items[list->count] = *satellite;
            list->items[list->count].used = satellite->enabled;
            list->count++;
        }
    }
}

/* The height of the antenna's phase centre above the mark, from its measured height and method. */
static double TrueAntennaHeight(const Antenna *antenna)
{
    double height = antenna->height;
    if (antenna->method == MM_SLANTEDBOTTOM)
    {
        height = height > ANTENNA_RADIUS ? sqrt(height * height - ANTENNA_RADIUS * ANTENNA_RADIUS) : 0.0;
    }
    return antenna->method == MM_ANTENNAPHASECENTER ? height : height + PHASE_CENTRE_OFFSET;
}

static int UsedSatellites(Receiver *receiver)
{
    SatelliteList list;
    VisibleSatellites(receiver, &list);
    int used = 0;
    for (int i = 0; i < list.count; i++)
    {
        used += list.items[i].used;
    }
    return used;
}

/* ---- Observations (GNSSObservationContainerProxy and its IGNSSObservationProxy items, by value) ---- */

typedef struct
{
    int type;
    double values[3];
} Observation;

#define MAX_OBSERVATIONS 8

typedef struct
{
    int count;
    Observation items[MAX_OBSERVATIONS];
} ObservationList;

static void AddObservation(ObservationList *list, int type, double a, double b, double c)
{
    list->items[list->count++] = (Observation){ type, { a, b, c } };
}

/* The solution of a new epoch; it advances while the corrections flow. Lock held. */
static void Advance(Receiver *receiver)
{
    if (receiver->surveying && receiver->correctionConnected && UsedSatellites(receiver) >= 5)
    {
        receiver->solution = receiver->epochsCorrected++ == 0 ? ST_RTKFLOAT : ST_RTKFIXED;
    }
    else
    {
        receiver->solution = ST_AUTONOMOUS;
        receiver->epochsCorrected = 0;
    }
}

/*
 * The position of this epoch. The receiver's own position is its antenna's phase centre, on a pole of
 * the true antenna height. Positioning reports the point that far below the antenna; a tilted
 * measurement reports the pole's tip, compensated with the bubble's tilt (east, north). Lock held.
 */
static void Observe(Receiver *receiver, ObservationList *list, int tilted)
{
    Sensor *sensor = receiver->sensor;
    double latitude = sensor->positionSet ? sensor->position[0] : DEFAULT_LATITUDE;
    double longitude = sensor->positionSet ? sensor->position[1] : DEFAULT_LONGITUDE;
    double height = sensor->positionSet ? sensor->position[2] : DEFAULT_HEIGHT;
    double pole = TrueAntennaHeight(&receiver->antennas[receiver->antennaInUse]);
    if (tilted)
    {
        latitude -= pole * sin(receiver->tilt[1]) / EARTH_RADIUS;
        longitude -= pole * sin(receiver->tilt[0]) / (EARTH_RADIUS * cos(latitude));
        pole *= cos(receiver->tilt[0]) * cos(receiver->tilt[1]);
    }
    double horizontal = receiver->solution == ST_RTKFIXED ? 0.01 : receiver->solution == ST_RTKFLOAT ? 0.3 : 1.5;
    list->count = 0;
    AddObservation(list, OT_COORDINATE, latitude, longitude, height - pole);
    AddObservation(list, OT_SOLUTIONTYPE, receiver->solution, 0, 0);
    AddObservation(list, OT_PRECISION, horizontal, 2 * horizontal, 0);
    AddObservation(list, OT_SATELLITES, UsedSatellites(receiver), 0, 0);
}

ObservationList *CSharp_PositioningObservationUpdateProxy_getObservations(ObservationList *update)
{
    ObservationList *copy = malloc(sizeof(ObservationList));
    *copy = *update;
    return copy;
}

void CSharp_delete_PositioningObservationUpdateProxy(ObservationList *update) { }
void CSharp_delete_GNSSObservationContainerProxy(ObservationList *container) { free(container); }
ObservationList *CSharp_GNSSObservationContainerProxy_getObservations(ObservationList *container) { return CSharp_PositioningObservationUpdateProxy_getObservations(container); }
void CSharp_delete_IGNSSObservationVector(ObservationList *vector) { free(vector); }
unsigned int CSharp_IGNSSObservationVector_size(ObservationList *vector) { return vector->count; }

Observation *CSharp_IGNSSObservationVector_getitem(ObservationList *vector, int index)
{
    if (index < 0 || index >= vector->count)
    {
        RaiseArgumentException("The index is out of range.", "index");
        return NULL;
    }
    return &vector->items[index];
}

/* Observations belong to their vector. */
void CSharp_delete_IGNSSObservationProxy(Observation *observation) { }
int CSharp_IGNSSObservationProxy_getObservationType(Observation *observation) { return observation->type; }
static Observation *OfType(Observation *observation, int type) { return observation != NULL && observation->type == type ? observation : NULL; }
Observation *CSharp_IGNSSObservationProxy_getCoordinateObservation(Observation *observation) { return OfType(observation, OT_COORDINATE); }
Observation *CSharp_IGNSSObservationProxy_getSolutionTypeObservation(Observation *observation) { return OfType(observation, OT_SOLUTIONTYPE); }
Observation *CSharp_IGNSSObservationProxy_getPrecisionObservation(Observation *observation) { return OfType(observation, OT_PRECISION); }
Observation *CSharp_IGNSSObservationProxy_getSatellitesObservation(Observation *observation) { return OfType(observation, OT_SATELLITES); }
void CSharp_delete_ICoordinateObservationProxy(Observation *observation) { }
void CSharp_delete_ISolutionTypeObservationProxy(Observation *observation) { }
void CSharp_delete_IPrecisionObservationProxy(Observation *observation) { }
void CSharp_delete_ISatellitesObservationProxy(Observation *observation) { }

double *CSharp_ICoordinateObservationProxy_getCoordinates(Observation *observation)
{
    double *coordinates = malloc(3 * sizeof(double));
    memcpy(coordinates, observation->values, 3 * sizeof(double));
    return coordinates;
}

void CSharp_delete_CoordinatesProxy(double *coordinates) { free(coordinates); }
double CSharp_CoordinatesProxy_getLatitude(double *coordinates) { return coordinates[0]; }
double CSharp_CoordinatesProxy_getLongitude(double *coordinates) { return coordinates[1]; }
double CSharp_CoordinatesProxy_getHeight(double *coordinates) { return coordinates[2]; }
int CSharp_ISolutionTypeObservationProxy_getSolutionType(Observation *observation) { return (int)observation->values[0]; }
double CSharp_IPrecisionObservationProxy_getHorizontalPrecision(Observation *observation) { return observation->values[0]; }
double CSharp_IPrecisionObservationProxy_getVerticalPrecision(Observation *observation) { return observation->values[1]; }
int CSharp_ISatellitesObservationProxy_getNumberOfSatellites(Observation *observation) { return (int)observation->values[0]; }

/* ---- Listeners and the streaming thread ---- */

Listener *CSharp_new_IPositionListenerProxy(void) { return NewListener(); }
void CSharp_IPositionListenerProxy_director_connect(Listener *listener, void *callback) { ConnectListener(listener, callback); }
void CSharp_delete_IPositionListenerProxy(Listener *listener) { free(listener); }
void CSharp_IPositionListenerProxy_onPositionUpdate(Listener *listener, void *update) { }
Listener *CSharp_new_ISatelliteUpdateListenerProxy(void) { return NewListener(); }
void CSharp_ISatelliteUpdateListenerProxy_director_connect(Listener *listener, void *callback) { ConnectListener(listener, callback); }
void CSharp_delete_ISatelliteUpdateListenerProxy(Listener *listener) { free(listener); }
void CSharp_ISatelliteUpdateListenerProxy_onSatelliteUpdate(Listener *listener, void *update) { }

static void AddListener(Receiver *receiver, PointerVector *listeners, Listener *listener)
{
    if (listener != NULL)
    {
        pthread_mutex_lock(&receiver->lock);
        PointerVector_Add(listeners, listener);
        pthread_mutex_unlock(&receiver->lock);
    }
}

static void RemoveListener(Receiver *receiver, PointerVector *listeners, Listener *listener)
{
    pthread_mutex_lock(&receiver->lock);
    PointerVector_Remove(listeners, listener);
    pthread_mutex_unlock(&receiver->lock);
}

/* Calls a copy of the listeners back outside the lock, so they may call the receiver again. Lock held. */
static void NotifyOutsideLock(Receiver *receiver, PointerVector *listeners, void *update)
{
    int count = listeners->count;
    Listener **copy = malloc((count + 1) * sizeof(Listener *));
    memcpy(copy, listeners->items, count * sizeof(Listener *));
    pthread_mutex_unlock(&receiver->lock);
    for (int i = 0; i < count; i++)
    {
        if (copy[i]->callback != NULL)
        {
            copy[i]->callback(copy[i], update);
        }
    }
    free(copy);
    pthread_mutex_lock(&receiver->lock);
}

static void OutputNmea(Receiver *receiver, const ObservationList *epoch);
static void StreamTilt(Receiver *receiver);

/* Streams positions and satellites at the positioning rate while either runs and the sensor is connected. */
static void *Stream(void *data)
{
    Receiver *receiver = data;
    pthread_mutex_lock(&receiver->lock);
    while ((receiver->positioning || receiver->tiltedPositioning || receiver->satelliteStreaming || receiver->nmeaOutput || receiver->tiltStreaming) && receiver->sensor->connectionState == CS_CONNECTED)
    {
        Advance(receiver);
        if (receiver->positioning)
        {
            ObservationList update;
            Observe(receiver, &update, 0);
            NotifyOutsideLock(receiver, &receiver->positionListeners, &update);
        }
        if (receiver->tiltedPositioning)
        {
            ObservationList update;
            Observe(receiver, &update, 1);
            NotifyOutsideLock(receiver, &receiver->tiltedPositionListeners, &update);
        }
        if (receiver->nmeaOutput)
        {
            ObservationList epoch;
            Observe(receiver, &epoch, 0);
            OutputNmea(receiver, &epoch);
        }
        if (receiver->satelliteStreaming)
        {
            SatelliteList update;
            VisibleSatellites(receiver, &update);
            NotifyOutsideLock(receiver, &receiver->satelliteListeners, &update);
        }
        if (receiver->tiltStreaming)
        {
            StreamTilt(receiver);
        }
        int rateMs = receiver->rateMs;
        pthread_mutex_unlock(&receiver->lock);
        for (int waited = 0; waited < rateMs; waited += 50)
        {
            usleep(50000);
            if (!receiver->positioning && !receiver->tiltedPositioning && !receiver->satelliteStreaming && !receiver->nmeaOutput && !receiver->tiltStreaming)
            {
                break;
            }
        }
        pthread_mutex_lock(&receiver->lock);
    }
    receiver->positioning = 0;
    receiver->tiltedPositioning = 0;
    receiver->satelliteStreaming = 0;
    receiver->nmeaOutput = 0;
    receiver->tiltStreaming = 0;
    receiver->threadRunning = 0;
    pthread_mutex_unlock(&receiver->lock);
    return NULL;
}

/* Sets a streaming flag; starts the thread if none runs. */
static void StartStreaming(Receiver *receiver, int *flag)
{
    pthread_mutex_lock(&receiver->lock);
    *flag = 1;
    if (!receiver->threadRunning)
    {
        /* A thread that has stopped no longer needs the lock, so it is joined under it. */
        if (receiver->threadJoinable)
        {
            pthread_join(receiver->thread, NULL);
        }
        receiver->threadRunning = 1;
        receiver->threadJoinable = 1;
        pthread_create(&receiver->thread, NULL, Stream, receiver);
    }
    pthread_mutex_unlock(&receiver->lock);
}

static void StopStreaming(Receiver *receiver, int *flag)
{
    pthread_mutex_lock(&receiver->lock);
    *flag = 0;
    pthread_mutex_unlock(&receiver->lock);
}

/* ---- Positioning ---- */

SsiInterface *CSharp_ISsiPositioningProxy_getSsiPositioning(SsiInterface *ssiInterface) { return Feature(ssiInterface, IT_POSITIONING); }
void CSharp_delete_ISsiPositioningProxy(SsiInterface *feature) { }
void CSharp_ISsiPositioningProxy_addPositionListener(SsiInterface *feature, Listener *listener) { Receiver *r = ReceiverOf(feature); AddListener(r, &r->positionListeners, listener); }
void CSharp_ISsiPositioningProxy_removePositionListener(SsiInterface *feature, Listener *listener) { Receiver *r = ReceiverOf(feature); RemoveListener(r, &r->positionListeners, listener); }
void CSharp_ISsiPositioningProxy_startPositioning(SsiInterface *feature) { Receiver *r = ReceiverOf(feature); StartStreaming(r, &r->positioning); }
void CSharp_ISsiPositioningProxy_stopPositioning(SsiInterface *feature) { Receiver *r = ReceiverOf(feature); StopStreaming(r, &r->positioning); }

/* ---- Satellites ---- */

SsiInterface *CSharp_ISsiSatellitesProxy_getSsiSatellites(SsiInterface *ssiInterface) { return Feature(ssiInterface, IT_SATELLITES); }
void CSharp_delete_ISsiSatellitesProxy(SsiInterface *feature) { }
void CSharp_ISsiSatellitesProxy_addSatelliteUpdateListener(SsiInterface *feature, Listener *listener) { Receiver *r = ReceiverOf(feature); AddListener(r, &r->satelliteListeners, listener); }
void CSharp_ISsiSatellitesProxy_removeSatelliteUpdateListener(SsiInterface *feature, Listener *listener) { Receiver *r = ReceiverOf(feature); RemoveListener(r, &r->satelliteListeners, listener); }
void CSharp_ISsiSatellitesProxy_startSatelliteStreaming(SsiInterface *feature) { Receiver *r = ReceiverOf(feature); StartStreaming(r, &r->satelliteStreaming); }
void CSharp_ISsiSatellitesProxy_stopSatelliteStreaming(SsiInterface *feature) { Receiver *r = ReceiverOf(feature); StopStreaming(r, &r->satelliteStreaming); }

IntVector *CSharp_ISsiSatellitesProxy_listSupportedSatelliteTypes(SsiInterface *feature)
{
    IntVector *vector = IntVector_New();
    for (int s = 0; s < SYSTEM_COUNT; s++)
    {
        IntVector_Add(vector, systems[s]);
    }
    return vector;
}

/* The mask's parameters: the minimum elevation and one tracking switch per system. */
IntVector *CSharp_ISsiSatellitesProxy_listSupportedSatelliteMaskParameterTypes(SsiInterface *feature)
{
    IntVector *vector = IntVector_New();
    for (int type = SMT_MINELEVATION; type <= SMT_TRACKBEIDOU; type++)
    {
        IntVector_Add(vector, type);
    }
    return vector;
}

static int MaskSystemIndex(int type)
{
    return type == SMT_TRACKGPS ? 0 : type == SMT_TRACKGLONASS ? 1 : type == SMT_TRACKGALILEO ? 2 : type == SMT_TRACKBEIDOU ? 3 : -1;
}

static MaskParameter *NewMaskParameter(Receiver *receiver, int type)
{
    MaskParameter *parameter = malloc(sizeof(MaskParameter));
    parameter->type = type;
    parameter->value = type == SMT_MINELEVATION ? receiver->minElevation : receiver->tracked[MaskSystemIndex(type)];
    return parameter;
}

MaskParameter *CSharp_ISsiSatellitesProxy_createSatelliteMaskParameter(SsiInterface *feature, int type)
{
    if (type < SMT_MINELEVATION || type > SMT_TRACKBEIDOU)
    {
        RaiseArgumentException("The receiver has no such satellite mask parameter.", "type");
        return NULL;
    }
    return NewMaskParameter(ReceiverOf(feature), type);
}

SatelliteMask *CSharp_new_SatelliteMaskProxy(void) { return calloc(1, sizeof(SatelliteMask)); }
void CSharp_delete_SatelliteMaskProxy(SatelliteMask *mask) { free(mask); }

void CSharp_SatelliteMaskProxy_addParameter(SatelliteMask *mask, MaskParameter *parameter)
{
    if (parameter == NULL || mask->count == SYSTEM_COUNT + 1)
    {
        RaiseArgumentException("The mask takes each parameter once.", "parameter");
        return;
    }
    mask->items[mask->count++] = *parameter;
}

/* A copy of the mask's parameters: the caller doesn't own the vector, and the mask it came from
   may be freed while the vector is read. */
SatelliteMask *CSharp_SatelliteMaskProxy_getParameters(SatelliteMask *mask)
{
    SatelliteMask *copy = malloc(sizeof(SatelliteMask));
    *copy = *mask;
    return copy;
}
void CSharp_delete_ISatelliteMaskParameterVector(SatelliteMask *mask) { }
unsigned int CSharp_ISatelliteMaskParameterVector_size(SatelliteMask *mask) { return mask->count; }

MaskParameter *CSharp_ISatelliteMaskParameterVector_getitem(SatelliteMask *mask, int index)
{
    if (index < 0 || index >= mask->count)
    {
        RaiseArgumentException("The index is out of range.", "index");
        return NULL;
    }
    return &mask->items[index];
}

SatelliteMask *CSharp_ISsiSatellitesProxy_getSatelliteMask(SsiInterface *feature)
{
    Receiver *receiver = ReceiverOf(feature);
    SatelliteMask *mask = CSharp_new_SatelliteMaskProxy();
    pthread_mutex_lock(&receiver->lock);
    for (int type = SMT_MINELEVATION; type <= SMT_TRACKBEIDOU; type++)
    {
        MaskParameter *parameter = NewMaskParameter(receiver, type);
        mask->items[mask->count++] = *parameter;
        free(parameter);
    }
    pthread_mutex_unlock(&receiver->lock);
    return mask;
}

void CSharp_ISsiSatellitesProxy_setSatelliteMask(SsiInterface *feature, SatelliteMask *mask)
{
    Receiver *receiver = ReceiverOf(feature);
    pthread_mutex_lock(&receiver->lock);
    for (int i = 0; i < mask->count; i++)
    {
        if (mask->items[i].type == SMT_MINELEVATION)
        {
            receiver->minElevation = mask->items[i].value;
        }
        else
        {
            receiver->tracked[MaskSystemIndex(mask->items[i].type)] = mask->items[i].value != 0;
        }
    }
    pthread_mutex_unlock(&receiver->lock);
}

/* The typed views of a mask parameter are the parameter itself. */
int CSharp_ISatelliteMaskParameterProxy_getType(MaskParameter *parameter) { return parameter->type; }
void CSharp_delete_ISatelliteMaskParameterProxy(MaskParameter *parameter) { }
static MaskParameter *MaskOfType(MaskParameter *parameter, int type) { return parameter != NULL && parameter->type == type ? parameter : NULL; }
MaskParameter *CSharp_ISatelliteMaskParameterProxy_getSatelliteMaskParameterMinElevation(MaskParameter *p) { return MaskOfType(p, SMT_MINELEVATION); }
MaskParameter *CSharp_ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackGPS(MaskParameter *p) { return MaskOfType(p, SMT_TRACKGPS); }
MaskParameter *CSharp_ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackGLONASS(MaskParameter *p) { return MaskOfType(p, SMT_TRACKGLONASS); }
MaskParameter *CSharp_ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackGalileo(MaskParameter *p) { return MaskOfType(p, SMT_TRACKGALILEO); }
MaskParameter *CSharp_ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackBeiDou(MaskParameter *p) { return MaskOfType(p, SMT_TRACKBEIDOU); }
void CSharp_delete_ISatelliteMaskParameterMinElevationProxy(MaskParameter *p) { }
void CSharp_delete_ISatelliteMaskParameterTrackGPSProxy(MaskParameter *p) { }
void CSharp_delete_ISatelliteMaskParameterTrackGLONASSProxy(MaskParameter *p) { }
void CSharp_delete_ISatelliteMaskParameterTrackGalileoProxy(MaskParameter *p) { }
void CSharp_delete_ISatelliteMaskParameterTrackBeiDouProxy(MaskParameter *p) { }
double CSharp_ISatelliteMaskParameterMinElevationProxy_getMinElevation(MaskParameter *p) { return p->value; }
double CSharp_ISatelliteMaskParameterMinElevationProxy_getMinElevationMinimum(MaskParameter *p) { return 0.0; }
double CSharp_ISatelliteMaskParameterMinElevationProxy_getMinElevationMaximum(MaskParameter *p) { return 90.0; }

void CSharp_ISatelliteMaskParameterMinElevationProxy_setMinElevation(MaskParameter *p, double value)
{
    if (value < 0.0 || value > 90.0)
    {
        RaiseArgumentException("The mask elevation is 0 to 90 degrees.", "value");
        return;
    }
    p->value = value;
}

int CSharp_ISatelliteMaskParameterTrackGPSProxy_getTrackGPS(MaskParameter *p) { return p->value != 0; }
void CSharp_ISatelliteMaskParameterTrackGPSProxy_setTrackGPS(MaskParameter *p, int value) { p->value = value != 0; }
int CSharp_ISatelliteMaskParameterTrackGLONASSProxy_getTrackGLONASS(MaskParameter *p) { return p->value != 0; }
void CSharp_ISatelliteMaskParameterTrackGLONASSProxy_setTrackGLONASS(MaskParameter *p, int value) { p->value = value != 0; }
int CSharp_ISatelliteMaskParameterTrackGalileoProxy_getTrackGalileo(MaskParameter *p) { return p->value != 0; }
void CSharp_ISatelliteMaskParameterTrackGalileoProxy_setTrackGalileo(MaskParameter *p, int value) { p->value = value != 0; }
int CSharp_ISatelliteMaskParameterTrackBeiDouProxy_getTrackBeiDou(MaskParameter *p) { return p->value != 0; }
void CSharp_ISatelliteMaskParameterTrackBeiDouProxy_setTrackBeiDou(MaskParameter *p, int value) { p->value = value != 0; }

/* Satellite updates, containers and vectors are the list itself; the streaming thread owns the update. */
SatelliteList *CSharp_SatelliteUpdateProxy_getSatelliteContainer(SatelliteList *update)
{
    SatelliteList *copy = malloc(sizeof(SatelliteList));
    *copy = *update;
    return copy;
}

void CSharp_delete_SatelliteUpdateProxy(SatelliteList *update) { }
void CSharp_delete_SatelliteContainerProxy(SatelliteList *container) { free(container); }
SatelliteList *CSharp_SatelliteContainerProxy_getSatellites(SatelliteList *container) { return CSharp_SatelliteUpdateProxy_getSatelliteContainer(container); }
void CSharp_delete_ISatelliteVector(SatelliteList *vector) { free(vector); }
unsigned int CSharp_ISatelliteVector_size(SatelliteList *vector) { return vector->count; }

Satellite *CSharp_ISatelliteVector_getitem(SatelliteList *vector, int index)
{
    if (index < 0 || index >= vector->count)
    {
        RaiseArgumentException("The index is out of range.", "index");
        return NULL;
    }
    return &vector->items[index];
}

/* A clone outlives the update; its managed wrapper doesn't own it (as the native API hands it out). */
Satellite *CSharp_ISatelliteProxy_clone(Satellite *satellite)
{
    Satellite *copy = malloc(sizeof(Satellite));
    *copy = *satellite;
    return copy;
}

void CSharp_delete_ISatelliteProxy(Satellite *satellite) { }
int CSharp_ISatelliteProxy_getNumber(Satellite *satellite) { return satellite->number; }
int CSharp_ISatelliteProxy_getSatelliteType(Satellite *satellite) { return satellite->type; }

/* The system's letter, as RINEX names it. */
char CSharp_ISatelliteProxy_getSatelliteTypeChar(Satellite *satellite) { return "GREC"[SystemIndex(satellite->type)]; }
double CSharp_ISatelliteProxy_getElevation(Satellite *satellite) { return satellite->elevation; }
double CSharp_ISatelliteProxy_getAzimuth(Satellite *satellite) { return satellite->azimuth; }
double CSharp_ISatelliteProxy_getSNR1(Satellite *satellite) { return satellite->snr; }
double CSharp_ISatelliteProxy_getSNR2(Satellite *satellite) { return satellite->snr - 3.0; }
double CSharp_ISatelliteProxy_getSNR2C(Satellite *satellite) { return satellite->snr - 2.0; }
double CSharp_ISatelliteProxy_getSNR5(Satellite *satellite) { return satellite->snr - 1.0; }
int CSharp_ISatelliteProxy_getEnabled(Satellite *satellite) { return satellite->enabled; }
int CSharp_ISatelliteProxy_getUsed(Satellite *satellite) { return satellite->used; }

/* Enables or disables the sky's satellite of that system and number. */
void CSharp_ISsiSatellitesProxy_setSatelliteEnabled(SsiInterface *feature, Satellite *satellite, int enabled)
{
    Receiver *receiver = ReceiverOf(feature);
    int index = satellite == NULL ? -1 : SystemIndex(satellite->type);
    if (index < 0 || satellite->number < 1 || satellite->number > SATELLITES_PER_SYSTEM)
    {
        RaiseArgumentException("The receiver doesn't know that satellite.", "satellite");
        return;
    }
    pthread_mutex_lock(&receiver->lock);
    receiver->sky[index * SATELLITES_PER_SYSTEM + satellite->number - 1].enabled = enabled != 0;
    pthread_mutex_unlock(&receiver->lock);
    satellite->enabled = enabled != 0;
}

void CSharp_ISsiSatellitesProxy_resetSatelliteTracking(SsiInterface *feature)
{
    Receiver *receiver = ReceiverOf(feature);
    pthread_mutex_lock(&receiver->lock);
    for (int i = 0; i < SYSTEM_COUNT * SATELLITES_PER_SYSTEM; i++)
    {
        receiver->sky[i].enabled = 1;
    }
    pthread_mutex_unlock(&receiver->lock);
}

/* ---- Vectors of enum values ---- */

INT_VECTOR_ITEMS(SatelliteTypeVector)
INT_VECTOR_ITEMS(SatelliteMaskParameterTypeVector)
INT_VECTOR_ITEMS(PositioningParameterTypeVector)
INT_VECTOR_ITEMS(AntennaTypeVector)
INT_VECTOR_ITEMS(MeasurementMethodVector)
INT_VECTOR_ITEMS(LinkParameterTypeVector)
INT_VECTOR_ITEMS(CorrectionDataSourceTypeVector)
INT_VECTOR_ITEMS(RTKFeatureTypeVector)
INT_VECTOR_ITEMS(CorrectionDataFormatVector)
INT_VECTOR_ITEMS(NmeaDevicePortVector)
INT_VECTOR_ITEMS(SurveyLogSessionTypeVector)
INT_VECTOR_ITEMS(LogParameterTypeVector)

/* ---- RTK survey: links, correction data sources and the survey ---- */

/* LinkParameterTypeProxy, CorrectionDataSourceTypeProxy, CorrectionDataFormatProxy (RTCM 3.0) */
#define LINK_INTERNALRADIO 0
#define LINK_EXTERNALRADIO 1
#define LINK_INTERNALMODEM 2
#define LINK_INTERNALINTERNET 3
#define LINK_BLUETOOTHMODEM 5
#define LINK_EXTERNALCORRECTIONDATA 8
#define SOURCE_NTRIP 0
#define SOURCE_GSMINTERNAL 1
#define SOURCE_GSM 2
#define SOURCE_RADIOROVER 3
#define SOURCE_NTRIPVRS 8
#define SOURCE_BRIMETOHUB 12
#define SOURCE_EXTERNALCORRECTIONDATA 14
#define FORMAT_RTCM30 3
#define NTRIP_DEFAULT_PORT 2101
/* The internal radio's channels (MHz) and the one a base in the field sends on. */
#define RADIO_CHANNELS 8
#define RADIO_BASE_CHANNEL 3
/* The external radio: the serial port it is plugged into and its line settings (8N1, parity none). */
#define EXTERNAL_RADIO_PORT 1
#define EXTERNAL_RADIO_BAUDRATE 38400
/* The mount points of the NTRIP caster, as its source table lists them ("STR;name;identifier;format;..."). */
#define SOURCE_TABLE_ENTRY "STR;"
static const char *const casterMountPoints[] = { "STR;RTCM3;Single base;RTCM 3.0", "STR;CMRX;Network;CMRx", "STR;VRS3;Network VRS;RTCM 3.2" };
#define CASTER_MOUNT_POINTS 3
/* The steps a source reports as its connection goes: GPRSNtripStartStatusProxy (NTRIP, hub) and GSMModemDialStatusProxy. */
#define NTRIP_PREPARE 0
#define NTRIP_PPPRUNNING 5
#define NTRIP_STARTNTRIP 7
#define NTRIP_NTRIPRUNNING 9
#define NTRIP_GETSOURCETABLE 10
#define GSM_INIT 1
#define GSM_CHECKNETWORK 3
#define GSM_DIALING 4
#define GSM_HANGINGUP 5
#define GSM_CONNECTED 6

/* Setting slots: texts and numbers of each settings type. */
enum { NTRIP_MOUNTPOINT, NTRIP_PASSWORD, NTRIP_SERVER, NTRIP_USER };
enum { GSM_DIALCOMMAND, GSM_DIALIN, GSM_DIALINIT, GSM_HANGUP };
enum { HUB_MOUNTPOINT, HUB_PASSWORD, HUB_SERVER, HUB_USER };
enum { HUB_PORT, HUB_USELOCAL, HUB_RTXFALLBACK, HUB_SBAS, HUB_SURVEYMONITOR, HUB_CORRECTIONTYPE, HUB_FORMAT };
enum { INTERNET_APN, INTERNET_PIN, INTERNET_PASSWORD, INTERNET_USER };
enum { BLUETOOTH_ADDRESS, BLUETOOTH_PIN, BLUETOOTH_MODEMPIN };
enum { SERIAL_PORT, SERIAL_BAUDRATE, SERIAL_DATABITS, SERIAL_STOPBITS, SERIAL_PARITY };
#define NUMBER_PORT 0
#define NUMBER_CHANNEL 0
#define NUMBER_BYTES 0
#define NUMBER_FORMAT 7

/* The link a source's corrections come over. */
static int LinkOfSource(int type)
{
    switch (type)
    {
        case SOURCE_NTRIP: case SOURCE_NTRIPVRS: case SOURCE_BRIMETOHUB: return LINK_INTERNALINTERNET;
        case SOURCE_GSMINTERNAL: return LINK_INTERNALMODEM;
        case SOURCE_GSM: return LINK_BLUETOOTHMODEM;
        case SOURCE_RADIOROVER: return LINK_INTERNALRADIO;
        case SOURCE_EXTERNALCORRECTIONDATA: return LINK_EXTERNALCORRECTIONDATA;
        default: return -1;
    }
}

static int IsLinkSupported(int type)
{
    return type == LINK_INTERNALRADIO || type == LINK_EXTERNALRADIO || type == LINK_INTERNALMODEM || type == LINK_INTERNALINTERNET
        || type == LINK_BLUETOOTHMODEM || type == LINK_EXTERNALCORRECTIONDATA;
}

static const char *Text(Settings *settings, int slot) { return settings->text[slot] != NULL ? settings->text[slot] : ""; }
static int HasText(Settings *settings, int slot) { return Text(settings, slot)[0] != '\0'; }

static void SetText(Settings *settings, int slot, const char *value)
{
    free(settings->text[slot]);
    settings->text[slot] = CopyString(value);
}

#define TEXT_PROPERTY(CLASS, NAME, SLOT) \
    char *CSharp_##CLASS##_get##NAME(Settings *settings) { return CopyString(Text(settings, SLOT)); } \
    void CSharp_##CLASS##_set##NAME(Settings *settings, const char *value) { SetText(settings, SLOT, value); }
#define NUMBER_PROPERTY(CLASS, NAME, SLOT) \
    int CSharp_##CLASS##_get##NAME(Settings *settings) { return settings->number[SLOT]; } \
    void CSharp_##CLASS##_set##NAME(Settings *settings, int value) { settings->number[SLOT] = value; }
/* The typed view of settings of a type is the settings themselves. */
#define SETTINGS_VIEW(OWNER, VIEW, CONDITION) \
    Settings *CSharp_##OWNER##_get##VIEW(Settings *settings) { return settings != NULL && (CONDITION) ? settings : NULL; } \
    void CSharp_delete_##VIEW##Proxy(Settings *settings) { }

SsiInterface *CSharp_ISsiRtkSurveyProxy_getSsiRtkSurvey(SsiInterface *ssiInterface) { return Feature(ssiInterface, IT_RTKSURVEY); }
void CSharp_delete_ISsiRtkSurveyProxy(SsiInterface *feature) { }

IntVector *CSharp_ISsiRtkSurveyProxy_listSupportedLinkParameterTypes(SsiInterface *feature)
{
    IntVector *vector = IntVector_New();
    for (int type = 0; type < LINK_TYPES; type++)
    {
        if (IsLinkSupported(type))
        {
            IntVector_Add(vector, type);
        }
    }
    return vector;
}

IntVector *CSharp_ISsiRtkSurveyProxy_listSupportedCorrectionDataSourceTypes(SsiInterface *feature, int linkType)
{
    IntVector *vector = IntVector_New();
    for (int type = SOURCE_NTRIP; type <= SOURCE_EXTERNALCORRECTIONDATA; type++)
    {
        if (LinkOfSource(type) == linkType)
        {
            IntVector_Add(vector, type);
        }
    }
    return vector;
}

/* The receiver has no RTK features (PPP, user id, xFill). */
IntVector *CSharp_ISsiRtkSurveyProxy_listSupportedRTKFeatureTypes(SsiInterface *feature, int sourceType) { return IntVector_New(); }

void *CSharp_ISsiRtkSurveyProxy_createRTKFeature(SsiInterface *feature, int type)
{
    RaiseArgumentException("The receiver has no such RTK feature.", "rtkFeatureType");
    return NULL;
}

/* The receiver's settings of that link, lent to the caller. */
Settings *CSharp_ISsiRtkSurveyProxy_createLinkParameter(SsiInterface *feature, int type)
{
    if (!IsLinkSupported(type))
    {
        RaiseArgumentException("The receiver has no such link.", "linkParameterType");
        return NULL;
    }
    Settings *link = &ReceiverOf(feature)->links[type];
    link->receiver = ReceiverOf(feature);
    link->type = type;
    return link;
}

/* New settings of a correction data source; the receiver keeps them (the caller doesn't own them). */
Settings *CSharp_ISsiRtkSurveyProxy_createCorrectionDataSource(SsiInterface *feature, int type)
{
    if (LinkOfSource(type) < 0)
    {
        RaiseArgumentException("The receiver has no such correction data source.", "correctionDataSourceType");
        return NULL;
    }
    Settings *source = calloc(1, sizeof(Settings));
    source->receiver = ReceiverOf(feature);
    source->type = type;
    source->number[NUMBER_FORMAT] = FORMAT_RTCM30;
    source->number[NUMBER_PORT] = NTRIP_DEFAULT_PORT;
    return source;
}

static void RaiseNtripSetupException(int setupFailed, int authorizationFaulty, int mountPointWrong)
{
    if (ntripSetupCallback != NULL)
    {
        ((void (*)(int, int, int))ntripSetupCallback)(setupFailed, authorizationFaulty, mountPointWrong);
    }
}

typedef struct
{
    int count;
    const char *const *items;
} StringList;

/* Tells the source's status listeners a step of its connection. */
static void Report(Receiver *receiver, Settings *source, int status)
{
    pthread_mutex_lock(&receiver->lock);
    NotifyOutsideLock(receiver, &source->statusListeners, &status);
    pthread_mutex_unlock(&receiver->lock);
}

/*
 * An NTRIP source reaches its caster over the internet link with a server address and user; without
 * a mount point it asks its mount point request callback to choose one of the caster's. Other
 * sources need their link's settings. Returns whether the corrections flow (external data: once
 * some has come in); raises the error otherwise and returns -1.
 */
static int ConnectSource(Receiver *receiver, Settings *source)
{
    Settings *link = &receiver->links[LinkOfSource(source->type)];
    switch (source->type)
    {
        case SOURCE_NTRIP: case SOURCE_NTRIPVRS: case SOURCE_BRIMETOHUB:
            if (!HasText(link, INTERNET_APN))
            {
                RaiseInvalidOperation("The internet link has no access point (APN).");
                return -1;
            }
            Report(receiver, source, NTRIP_PREPARE);
            Report(receiver, source, NTRIP_PPPRUNNING);
            if (source->type == SOURCE_BRIMETOHUB)
            {
                if (source->number[HUB_USELOCAL] && !HasText(source, HUB_SERVER))
                {
                    RaiseNtripSetupException(1, 0, 0);
                    return -1;
                }
                Report(receiver, source, NTRIP_NTRIPRUNNING);
                return 1;
            }
            if (!HasText(source, NTRIP_SERVER) || !HasText(source, NTRIP_USER))
            {
                RaiseNtripSetupException(!HasText(source, NTRIP_SERVER), !HasText(source, NTRIP_USER), 0);
                return -1;
            }
            Report(receiver, source, NTRIP_STARTNTRIP);
            if (!HasText(source, NTRIP_MOUNTPOINT) && source->mountPointRequest != NULL && source->mountPointRequest->callback != NULL)
            {
                Report(receiver, source, NTRIP_GETSOURCETABLE);
                StringList list = { CASTER_MOUNT_POINTS, casterMountPoints };
                const char *chosen = ((const char *(*)(void *, void *))source->mountPointRequest->callback)(source->mountPointRequest, &list);
                SetText(source, NTRIP_MOUNTPOINT, chosen);
            }
            for (int i = 0; i < CASTER_MOUNT_POINTS; i++)
            {
                const char *name = casterMountPoints[i] + strlen(SOURCE_TABLE_ENTRY);
                size_t length = strlen(Text(source, NTRIP_MOUNTPOINT));
                if (length > 0 && strncmp(name, Text(source, NTRIP_MOUNTPOINT), length) == 0 && name[length] == ';')
                {
                    Report(receiver, source, NTRIP_NTRIPRUNNING);
                    return 1;
                }
            }
            RaiseNtripSetupException(0, 0, 1);
            return -1;
        case SOURCE_GSMINTERNAL: case SOURCE_GSM:
            if (source->type == SOURCE_GSM && !HasText(link, BLUETOOTH_ADDRESS))
            {
                RaiseInvalidOperation("No Bluetooth modem is set.");
                return -1;
            }
            if (!HasText(source, GSM_DIALIN))
            {
                RaiseInvalidOperation("The GSM source has no number to dial.");
                return -1;
            }
            Report(receiver, source, GSM_INIT);
            Report(receiver, source, GSM_CHECKNETWORK);
            Report(receiver, source, GSM_DIALING);
            Report(receiver, source, GSM_CONNECTED);
            return 1;
        case SOURCE_RADIOROVER:
            return link->number[NUMBER_CHANNEL] == RADIO_BASE_CHANNEL;
        default:
            return link->number[NUMBER_BYTES] > 0;
    }
}

void CSharp_ISsiRtkSurveyProxy_startSurvey(SsiInterface *feature, Settings *source)
{
    Receiver *receiver = ReceiverOf(feature);
    if (source == NULL)
    {
        RaiseArgumentException("No correction data source.", "correctionDataSource");
        return;
    }
    pthread_mutex_lock(&receiver->lock);
    int running = receiver->survey != NULL;
    pthread_mutex_unlock(&receiver->lock);
    if (running)
    {
        RaiseInvalidOperation("A survey is running.");
        return;
    }
    int connected = ConnectSource(receiver, source);
    if (connected < 0)
    {
        return;
    }
    pthread_mutex_lock(&receiver->lock);
    receiver->survey = source;
    receiver->surveying = 1;
    receiver->correctionConnected = connected;
    receiver->epochsCorrected = 0;
    pthread_mutex_unlock(&receiver->lock);
}

/* A GSM source hangs up when its survey ends or its corrections are disconnected. */
static void HangUp(Receiver *receiver, Settings *source)
{
    if (source != NULL && (source->type == SOURCE_GSMINTERNAL || source->type == SOURCE_GSM))
    {
        Report(receiver, source, GSM_HANGINGUP);
    }
}

void CSharp_ISsiRtkSurveyProxy_endSurvey(SsiInterface *feature)
{
    Receiver *receiver = ReceiverOf(feature);
    pthread_mutex_lock(&receiver->lock);
    Settings *source = receiver->correctionConnected ? receiver->survey : NULL;
    receiver->survey = NULL;
    receiver->surveying = 0;
    receiver->correctionConnected = 0;
    pthread_mutex_unlock(&receiver->lock);
    HangUp(receiver, source);
}

void CSharp_ISsiRtkSurveyProxy_cancelStartSurvey(SsiInterface *feature)
{
    CSharp_ISsiRtkSurveyProxy_endSurvey(feature);
}

/* The corrections stop when the survey's source goes over that link. */
void CSharp_ISsiRtkSurveyProxy_disconnectCorrectionSource(SsiInterface *feature, int linkType)
{
    Receiver *receiver = ReceiverOf(feature);
    pthread_mutex_lock(&receiver->lock);
    Settings *source = NULL;
    if (receiver->survey != NULL && LinkOfSource(receiver->survey->type) == linkType)
    {
        source = receiver->correctionConnected ? receiver->survey : NULL;
        receiver->correctionConnected = 0;
    }
    pthread_mutex_unlock(&receiver->lock);
    HangUp(receiver, source);
}

/* Link settings */
void CSharp_delete_ILinkParameterProxy(Settings *link) { }
SETTINGS_VIEW(ILinkParameterProxy, LinkParameterInternalRadioSettings, settings->type == LINK_INTERNALRADIO)
SETTINGS_VIEW(ILinkParameterProxy, LinkParameterExternalRadioSettings, settings->type == LINK_EXTERNALRADIO)
SETTINGS_VIEW(ILinkParameterProxy, LinkParameterInternalModemSettings, settings->type == LINK_INTERNALMODEM)
SETTINGS_VIEW(ILinkParameterProxy, LinkParameterInternalInternetSettings, settings->type == LINK_INTERNALINTERNET)
SETTINGS_VIEW(ILinkParameterProxy, LinkParameterBluetoothModemSettings, settings->type == LINK_BLUETOOTHMODEM)
SETTINGS_VIEW(ILinkParameterProxy, LinkParameterExternalCorrectionDataSettings, settings->type == LINK_EXTERNALCORRECTIONDATA)
TEXT_PROPERTY(ILinkParameterInternalInternetSettingsProxy, APN, INTERNET_APN)
TEXT_PROPERTY(ILinkParameterInternalInternetSettingsProxy, PIN, INTERNET_PIN)
TEXT_PROPERTY(ILinkParameterInternalInternetSettingsProxy, Password, INTERNET_PASSWORD)
TEXT_PROPERTY(ILinkParameterInternalInternetSettingsProxy, User, INTERNET_USER)
TEXT_PROPERTY(ILinkParameterInternalModemSettingsProxy, Pin, 0)
TEXT_PROPERTY(ILinkParameterBluetoothModemSettingsProxy, BluetoothAddress, BLUETOOTH_ADDRESS)
TEXT_PROPERTY(ILinkParameterBluetoothModemSettingsProxy, BluetoothPin, BLUETOOTH_PIN)
TEXT_PROPERTY(ILinkParameterBluetoothModemSettingsProxy, ModemPin, BLUETOOTH_MODEMPIN)
NUMBER_PROPERTY(ILinkParameterInternalRadioSettingsProxy, ChannelID, NUMBER_CHANNEL)
NUMBER_PROPERTY(ILinkParameterExternalRadioSettingsProxy, Port, SERIAL_PORT)
NUMBER_PROPERTY(ILinkParameterExternalRadioSettingsProxy, BaudRate, SERIAL_BAUDRATE)
NUMBER_PROPERTY(ILinkParameterExternalRadioSettingsProxy, DataBits, SERIAL_DATABITS)
NUMBER_PROPERTY(ILinkParameterExternalRadioSettingsProxy, StopBits, SERIAL_STOPBITS)
NUMBER_PROPERTY(ILinkParameterExternalRadioSettingsProxy, Parity, SERIAL_PARITY)

/* The internal radio's channels; the one a base sends on is in use. */
typedef struct
{
    int id;
    double frequency;
    int inUse;
} RadioChannel;

typedef struct
{
    int count;
    RadioChannel items[RADIO_CHANNELS];
} RadioChannelList;

RadioChannelList *CSharp_ILinkParameterInternalRadioSettingsProxy_scanForChannels(Settings *link)
{
    RadioChannelList *list = calloc(1, sizeof(RadioChannelList));
    for (int i = 0; i < RADIO_CHANNELS; i++)
    {
        list->items[list->count++] = (RadioChannel){ i + 1, 410.0 + 0.0125 * i, i + 1 == RADIO_BASE_CHANNEL };
    }
    return list;
}

/* The external radio answers on its port with its line settings only; it hears the same channels. */
RadioChannelList *CSharp_ILinkParameterExternalRadioSettingsProxy_scanForChannels(Settings *link, int port, int baudRate, int dataBits, int stopBits, int parity)
{
    if (port != EXTERNAL_RADIO_PORT || baudRate != EXTERNAL_RADIO_BAUDRATE || dataBits != 8 || stopBits != 1 || parity != 0)
    {
        RaiseInvalidOperation("No radio answers on that port with these line settings.");
        return NULL;
    }
    return CSharp_ILinkParameterInternalRadioSettingsProxy_scanForChannels(link);
}

void CSharp_delete_RadioChannelVector(RadioChannelList *list) { free(list); }
unsigned int CSharp_RadioChannelVector_size(RadioChannelList *list) { return list->count; }

RadioChannel *CSharp_RadioChannelVector_getitem(RadioChannelList *list, int index)
{
    if (index < 0 || index >= list->count)
    {
        RaiseArgumentException("The index is out of range.", "index");
        return NULL;
    }
    return &list->items[index];
}

void CSharp_delete_RadioChannelProxy(RadioChannel *channel) { }
int CSharp_RadioChannelProxy_getId(RadioChannel *channel) { return channel->id; }
double CSharp_RadioChannelProxy_getFrequency(RadioChannel *channel) { return channel->frequency; }
int CSharp_RadioChannelProxy_isInUse(RadioChannel *channel) { return channel->inUse; }

/* Correction data handed in over the external link; the first of it brings the corrections of an external source. */
void CSharp_ILinkParameterExternalCorrectionDataSettingsProxy_inputCorrectionData(Settings *link, const unsigned char *data, unsigned int length)
{
    Receiver *receiver = link->receiver;
    link->number[NUMBER_BYTES] += (int)length;
    pthread_mutex_lock(&receiver->lock);
    if (receiver->survey != NULL && receiver->survey->type == SOURCE_EXTERNALCORRECTIONDATA && length > 0)
    {
        receiver->correctionConnected = 1;
    }
    pthread_mutex_unlock(&receiver->lock);
}

void CSharp_ILinkParameterExternalCorrectionDataSettingsProxy_resetCorrectionData(Settings *link)
{
    link->number[NUMBER_BYTES] = 0;
}

/* Correction data sources */
void CSharp_delete_ICorrectionDataSourceProxy(Settings *source) { }
SETTINGS_VIEW(ICorrectionDataSourceProxy, CorrectionDataSourceAdvanced, 1)
SETTINGS_VIEW(ICorrectionDataSourceProxy, CorrectionDataSourceNTRIPSettings, settings->type == SOURCE_NTRIP || settings->type == SOURCE_NTRIPVRS)
SETTINGS_VIEW(ICorrectionDataSourceProxy, CorrectionDataSourceGSMInternalSettings, settings->type == SOURCE_GSMINTERNAL)
SETTINGS_VIEW(ICorrectionDataSourceProxy, CorrectionDataSourceGSMExternalSettings, settings->type == SOURCE_GSM)
SETTINGS_VIEW(ICorrectionDataSourceProxy, CorrectionDataSourceBrimetoHubSettings, settings->type == SOURCE_BRIMETOHUB)
NUMBER_PROPERTY(ICorrectionDataSourceAdvancedProxy, DataFormat, NUMBER_FORMAT)

IntVector *CSharp_ICorrectionDataSourceAdvancedProxy_listSupportedCorrectionDataFormats(Settings *source)
{
    IntVector *vector = IntVector_New();
    for (int format = 0; format <= 14; format++)
    {
        IntVector_Add(vector, format);
    }
    return vector;
}

TEXT_PROPERTY(ICorrectionDataSourceNTRIPSettingsProxy, MountPoint, NTRIP_MOUNTPOINT)
TEXT_PROPERTY(ICorrectionDataSourceNTRIPSettingsProxy, Password, NTRIP_PASSWORD)
TEXT_PROPERTY(ICorrectionDataSourceNTRIPSettingsProxy, ServerAddress, NTRIP_SERVER)
TEXT_PROPERTY(ICorrectionDataSourceNTRIPSettingsProxy, User, NTRIP_USER)
NUMBER_PROPERTY(ICorrectionDataSourceNTRIPSettingsProxy, ServerPort, NUMBER_PORT)
TEXT_PROPERTY(ICorrectionDataSourceGSMInternalSettingsProxy, DialCommand, GSM_DIALCOMMAND)
TEXT_PROPERTY(ICorrectionDataSourceGSMInternalSettingsProxy, DialInNumber, GSM_DIALIN)
TEXT_PROPERTY(ICorrectionDataSourceGSMInternalSettingsProxy, DialInitCommand, GSM_DIALINIT)
NUMBER_PROPERTY(ICorrectionDataSourceGSMInternalSettingsProxy, DataFormat, NUMBER_FORMAT)
TEXT_PROPERTY(ICorrectionDataSourceGSMExternalSettingsProxy, DialCommand, GSM_DIALCOMMAND)
TEXT_PROPERTY(ICorrectionDataSourceGSMExternalSettingsProxy, DialInNumber, GSM_DIALIN)
TEXT_PROPERTY(ICorrectionDataSourceGSMExternalSettingsProxy, DialInitCommand, GSM_DIALINIT)
TEXT_PROPERTY(ICorrectionDataSourceGSMExternalSettingsProxy, HangUpCommand, GSM_HANGUP)
NUMBER_PROPERTY(ICorrectionDataSourceGSMExternalSettingsProxy, DataFormat, NUMBER_FORMAT)
TEXT_PROPERTY(ICorrectionDataSourceBrimetoHubSettingsProxy, LocalMountPoint, HUB_MOUNTPOINT)
TEXT_PROPERTY(ICorrectionDataSourceBrimetoHubSettingsProxy, LocalPassword, HUB_PASSWORD)
TEXT_PROPERTY(ICorrectionDataSourceBrimetoHubSettingsProxy, LocalServerAddress, HUB_SERVER)
TEXT_PROPERTY(ICorrectionDataSourceBrimetoHubSettingsProxy, LocalUser, HUB_USER)
NUMBER_PROPERTY(ICorrectionDataSourceBrimetoHubSettingsProxy, LocalServerPort, HUB_PORT)
NUMBER_PROPERTY(ICorrectionDataSourceBrimetoHubSettingsProxy, UseLocalSettings, HUB_USELOCAL)
NUMBER_PROPERTY(ICorrectionDataSourceBrimetoHubSettingsProxy, UseRTXFallBack, HUB_RTXFALLBACK)
NUMBER_PROPERTY(ICorrectionDataSourceBrimetoHubSettingsProxy, UseSBAS, HUB_SBAS)
NUMBER_PROPERTY(ICorrectionDataSourceBrimetoHubSettingsProxy, UseSurveyMonitor, HUB_SURVEYMONITOR)
NUMBER_PROPERTY(ICorrectionDataSourceBrimetoHubSettingsProxy, LocalCorrectionType, HUB_CORRECTIONTYPE)
NUMBER_PROPERTY(ICorrectionDataSourceBrimetoHubSettingsProxy, LocalCorrectionDataFormat, HUB_FORMAT)

/* The mount point request callback (a SWIG director) is asked with the caster's list. */
Listener *CSharp_new_IMountPointRequestCallbackProxy(void) { return NewListener(); }
void CSharp_IMountPointRequestCallbackProxy_director_connect(Listener *listener, void *callback) { ConnectListener(listener, callback); }
void CSharp_delete_IMountPointRequestCallbackProxy(Listener *listener) { free(listener); }
char *CSharp_IMountPointRequestCallbackProxy_selectMountPointList(Listener *listener, StringList *list) { return CopyString(""); }
void CSharp_ICorrectionDataSourceNTRIPSettingsProxy_setMountPointRequestCallback(Settings *source, Listener *callback) { source->mountPointRequest = callback; }
void CSharp_ICorrectionDataSourceNTRIPSettingsProxy_removeMountPointRequestCallback(Settings *source) { source->mountPointRequest = NULL; }
void CSharp_delete_MountPointListProxy(StringList *list) { }

StringList *CSharp_MountPointListProxy_getList(StringList *list)
{
    StringList *copy = malloc(sizeof(StringList));
    *copy = *list;
    return copy;
}

void CSharp_delete_StringVector(StringList *list) { free(list); }
unsigned int CSharp_StringVector_size(StringList *list) { return list->count; }

char *CSharp_StringVector_getitem(StringList *list, int index)
{
    if (index < 0 || index >= list->count)
    {
        RaiseArgumentException("The index is out of range.", "index");
        return NULL;
    }
    return CopyString(list->items[index]);
}

/* The connection status (NTRIP, hub) and dial-in status (GSM) listeners of a source; the update is the status. */
Listener *CSharp_new_IRTKConnectionStatusListenerProxy(void) { return NewListener(); }
void CSharp_IRTKConnectionStatusListenerProxy_director_connect(Listener *listener, void *callback) { ConnectListener(listener, callback); }
void CSharp_delete_IRTKConnectionStatusListenerProxy(Listener *listener) { free(listener); }
void CSharp_IRTKConnectionStatusListenerProxy_onConnectionStateChanged(Listener *listener, void *update) { }
void CSharp_delete_RTKConnectionStatusUpdateProxy(int *status) { }
int CSharp_RTKConnectionStatusUpdateProxy_getStatus(int *status) { return *status; }
Listener *CSharp_new_IDialInStatusListenerProxy(void) { return NewListener(); }
void CSharp_IDialInStatusListenerProxy_director_connect(Listener *listener, void *callback) { ConnectListener(listener, callback); }
void CSharp_delete_IDialInStatusListenerProxy(Listener *listener) { free(listener); }
void CSharp_IDialInStatusListenerProxy_onDialInStatusChanged(Listener *listener, void *update) { }
void CSharp_delete_DialInStatusUpdateProxy(int *status) { }
int CSharp_DialInStatusUpdateProxy_getStatus(int *status) { return *status; }
static void AddStatusListener(Settings *source, Listener *listener) { AddListener(source->receiver, &source->statusListeners, listener); }
static void RemoveStatusListener(Settings *source, Listener *listener) { RemoveListener(source->receiver, &source->statusListeners, listener); }
void CSharp_ICorrectionDataSourceNTRIPSettingsProxy_addConnectionStateListener(Settings *source, Listener *listener) { AddStatusListener(source, listener); }
void CSharp_ICorrectionDataSourceNTRIPSettingsProxy_removeConnectionStateListener(Settings *source, Listener *listener) { RemoveStatusListener(source, listener); }
void CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_addConnectionStateListener(Settings *source, Listener *listener) { AddStatusListener(source, listener); }
void CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_removeConnectionStateListener(Settings *source, Listener *listener) { RemoveStatusListener(source, listener); }
void CSharp_ICorrectionDataSourceGSMInternalSettingsProxy_addDialInStatusListener(Settings *source, Listener *listener) { AddStatusListener(source, listener); }
void CSharp_ICorrectionDataSourceGSMInternalSettingsProxy_removeDialInStatusListener(Settings *source, Listener *listener) { RemoveStatusListener(source, listener); }
void CSharp_ICorrectionDataSourceGSMExternalSettingsProxy_addDialInStatusListener(Settings *source, Listener *listener) { AddStatusListener(source, listener); }
void CSharp_ICorrectionDataSourceGSMExternalSettingsProxy_removeDialInStatusListener(Settings *source, Listener *listener) { RemoveStatusListener(source, listener); }
/* ---- Antenna ---- */

SsiInterface *CSharp_ISsiAntennaProxy_getSsiAntenna(SsiInterface *ssiInterface) { return Feature(ssiInterface, IT_ANTENNA); }
void CSharp_delete_ISsiAntennaProxy(SsiInterface *feature) { }

IntVector *CSharp_ISsiAntennaProxy_listSupportedAntennaTypes(SsiInterface *feature)
{
    IntVector *vector = IntVector_New();
    IntVector_Add(vector, AT_INTERNAL);
    IntVector_Add(vector, AT_EXTERNAL);
    return vector;
}

/* The receiver's antenna of that type, lent to the caller. */
Antenna *CSharp_ISsiAntennaProxy_getAntenna(SsiInterface *feature, int type)
{
    if (type != AT_INTERNAL && type != AT_EXTERNAL)
    {
        RaiseArgumentException("The receiver has no antenna of that type.", "type");
        return NULL;
    }
    return &ReceiverOf(feature)->antennas[type];
}

/* Uses the antenna given (its height and, for an external one, its id and serial number). */
void CSharp_ISsiAntennaProxy_setAntenna(SsiInterface *feature, Antenna *antenna)
{
    Receiver *receiver = ReceiverOf(feature);
    if (antenna == NULL)
    {
        RaiseArgumentException("No antenna.", "antenna");
        return;
    }
    pthread_mutex_lock(&receiver->lock);
    if (antenna != &receiver->antennas[antenna->type])
    {
        receiver->antennas[antenna->type] = *antenna;
    }
    receiver->antennaInUse = antenna->type;
    pthread_mutex_unlock(&receiver->lock);
}

void CSharp_delete_IAntennaProxy(Antenna *antenna) { }
void CSharp_delete_IAntennaInternalProxy(Antenna *antenna) { }
void CSharp_delete_IAntennaExternalProxy(Antenna *antenna) { }
Antenna *CSharp_IAntennaInternalProxy_getAntennaInternal(Antenna *antenna) { return antenna != NULL && antenna->type == AT_INTERNAL ? antenna : NULL; }
Antenna *CSharp_IAntennaExternalProxy_getAntennaExternal(Antenna *antenna) { return antenna != NULL && antenna->type == AT_EXTERNAL ? antenna : NULL; }
void *CSharp_IAntennaInternalProxy_SWIGUpcast(Antenna *antenna) { return antenna; }
void *CSharp_IAntennaExternalProxy_SWIGUpcast(Antenna *antenna) { return antenna; }
int CSharp_IAntennaProxy_getType(Antenna *antenna) { return antenna->type; }
int CSharp_IAntennaProxy_getID(Antenna *antenna) { return antenna->id; }
char *CSharp_IAntennaProxy_getSerialNumber(Antenna *antenna) { return strdup(antenna->serialNumber); }
void CSharp_IAntennaExternalProxy_setID(Antenna *antenna, int id) { antenna->id = id; }
void CSharp_IAntennaExternalProxy_setSerialNumber(Antenna *antenna, const char *serialNumber) { snprintf(antenna->serialNumber, sizeof(antenna->serialNumber), "%s", serialNumber != NULL ? serialNumber : ""); }
double CSharp_IAntennaProxy_getTrueAntennaHeight(Antenna *antenna) { return TrueAntennaHeight(antenna); }

IntVector *CSharp_IAntennaProxy_listSupportedMeasurementMethods(Antenna *antenna)
{
    IntVector *vector = IntVector_New();
    IntVector_Add(vector, MM_ANTENNAPHASECENTER);
    IntVector_Add(vector, MM_SLANTEDBOTTOM);
    IntVector_Add(vector, MM_VERTICALBOTTOM);
    return vector;
}

/* A height configuration (AntennaHeightConfigurationProxy) is an antenna holding just height and method. */
Antenna *CSharp_new_AntennaHeightConfigurationProxy(double height, int method)
{
    Antenna *configuration = calloc(1, sizeof(Antenna));
    configuration->height = height;
    configuration->method = method;
    return configuration;
}

void CSharp_delete_AntennaHeightConfigurationProxy(Antenna *configuration) { free(configuration); }
double CSharp_AntennaHeightConfigurationProxy_getAntennaHeight(Antenna *configuration) { return configuration->height; }
int CSharp_AntennaHeightConfigurationProxy_getMeasurementMethod(Antenna *configuration) { return configuration->method; }
void CSharp_AntennaHeightConfigurationProxy_setAntennaHeight(Antenna *configuration, double height) { configuration->height = height; }
void CSharp_AntennaHeightConfigurationProxy_setMeasurementMethod(Antenna *configuration, int method) { configuration->method = method; }
Antenna *CSharp_IAntennaProxy_getAntennaHeightConfiguration(Antenna *antenna) { return CSharp_new_AntennaHeightConfigurationProxy(antenna->height, antenna->method); }

void CSharp_IAntennaProxy_setAntennaHeightConfiguration(Antenna *antenna, Antenna *configuration)
{
    if (configuration == NULL || (configuration->method != MM_ANTENNAPHASECENTER && configuration->method != MM_SLANTEDBOTTOM
        && configuration->method != MM_VERTICALBOTTOM) || configuration->height < 0.0)
    {
        RaiseArgumentException("The antenna isn't measured that way.", "heightConfiguration");
        return;
    }
    antenna->height = configuration->height;
    antenna->method = configuration->method;
}

/* ---- Electronic bubble ---- */

typedef struct
{
    double values[2];
} Pair;

SsiInterface *CSharp_ISsiElectronicBubbleProxy_getSsiElectronicBubble(SsiInterface *ssiInterface) { return Feature(ssiInterface, IT_ELECTRONICBUBBLE); }
void CSharp_delete_ISsiElectronicBubbleProxy(SsiInterface *feature) { }

/* The bubble's state from the age of its calibration. Lock held. */
static int BubbleState(Receiver *receiver)
{
    return time(NULL) - receiver->lastCalibration > (time_t)receiver->calibrationAgeLimit * 86400 ? MSS_CALIBRATIONEXPIRED : MSS_OK;
}

int CSharp_ISsiElectronicBubbleProxy_getElectronicBubbleState(SsiInterface *feature)
{
    Receiver *receiver = ReceiverOf(feature);
    pthread_mutex_lock(&receiver->lock);
    int state = BubbleState(receiver);
    pthread_mutex_unlock(&receiver->lock);
    return state;
}

Pair *CSharp_ISsiElectronicBubbleProxy_getTiltValues(SsiInterface *feature)
{
    Receiver *receiver = ReceiverOf(feature);
    Pair *tilt = malloc(sizeof(Pair));
    pthread_mutex_lock(&receiver->lock);
    memcpy(tilt->values, receiver->tilt, sizeof(receiver->tilt));
    pthread_mutex_unlock(&receiver->lock);
    return tilt;
}

void CSharp_delete_TiltValuesProxy(Pair *tilt) { free(tilt); }
double CSharp_TiltValuesProxy_getX(Pair *tilt) { return tilt->values[0]; }
double CSharp_TiltValuesProxy_getY(Pair *tilt) { return tilt->values[1]; }

/* The last calibration (seconds since 1970) and the age limit (days). */
Pair *CSharp_ISsiElectronicBubbleProxy_getCalibrationAgeInformation(SsiInterface *feature)
{
    Receiver *receiver = ReceiverOf(feature);
    Pair *information = malloc(sizeof(Pair));
    pthread_mutex_lock(&receiver->lock);
    information->values[0] = (double)receiver->lastCalibration;
    information->values[1] = receiver->calibrationAgeLimit;
    pthread_mutex_unlock(&receiver->lock);
    return information;
}

void CSharp_delete_CalibrationAgeInformationProxy(Pair *information) { free(information); }
double CSharp_CalibrationAgeInformationProxy_getLastCalibration(Pair *information) { return information->values[0]; }
int CSharp_CalibrationAgeInformationProxy_getCalibrationAgeLimit(Pair *information) { return (int)information->values[1]; }

/* A new age limit may expire the calibration (or renew it); the state listeners hear of a change. */
void CSharp_ISsiElectronicBubbleProxy_setCalibrationAgeLimit(SsiInterface *feature, int days)
{
    Receiver *receiver = ReceiverOf(feature);
    if (days < 1)
    {
        RaiseArgumentException("The calibration age limit is at least a day.", "calibrationAgeLimit");
        return;
    }
    pthread_mutex_lock(&receiver->lock);
    int before = BubbleState(receiver);
    receiver->calibrationAgeLimit = days;
    int state = BubbleState(receiver);
    if (state != before)
    {
        NotifyOutsideLock(receiver, &receiver->bubbleStateListeners, &state);
    }
    pthread_mutex_unlock(&receiver->lock);
}

Listener *CSharp_new_IElectronicBubbleStateListenerProxy(void) { return NewListener(); }
void CSharp_IElectronicBubbleStateListenerProxy_director_connect(Listener *listener, void *callback) { ConnectListener(listener, callback); }
void CSharp_delete_IElectronicBubbleStateListenerProxy(Listener *listener) { free(listener); }
void CSharp_IElectronicBubbleStateListenerProxy_onElectronicBubbleStateUpdate(Listener *listener, void *update) { }
void CSharp_delete_ElectronicBubbleStateUpdateProxy(int *state) { }
int CSharp_ElectronicBubbleStateUpdateProxy_getElectronicBubbleState(int *state) { return *state; }
void CSharp_ISsiElectronicBubbleProxy_addElectronicBubbleStateListener(SsiInterface *feature, Listener *listener) { Receiver *r = ReceiverOf(feature); AddListener(r, &r->bubbleStateListeners, listener); }
void CSharp_ISsiElectronicBubbleProxy_removeElectronicBubbleStateListener(SsiInterface *feature, Listener *listener) { Receiver *r = ReceiverOf(feature); RemoveListener(r, &r->bubbleStateListeners, listener); }

/* The bubble streams its tilt with the positions (TiltValuesUpdateProxy: the tilt of the epoch). */
static void StreamTilt(Receiver *receiver)
{
    Pair update = { { receiver->tilt[0], receiver->tilt[1] } };
    NotifyOutsideLock(receiver, &receiver->tiltValuesListeners, &update);
}

Listener *CSharp_new_ITiltValuesListenerProxy(void) { return NewListener(); }
void CSharp_ITiltValuesListenerProxy_director_connect(Listener *listener, void *callback) { ConnectListener(listener, callback); }
void CSharp_delete_ITiltValuesListenerProxy(Listener *listener) { free(listener); }
void CSharp_ITiltValuesListenerProxy_onTiltValuesUpdate(Listener *listener, void *update) { }
void CSharp_delete_TiltValuesUpdateProxy(Pair *update) { }
Pair *CSharp_TiltValuesUpdateProxy_getTiltValues(Pair *update) { Pair *tilt = malloc(sizeof(Pair)); *tilt = *update; return tilt; }
void CSharp_ISsiElectronicBubbleProxy_addTiltValuesListener(SsiInterface *feature, Listener *listener) { Receiver *r = ReceiverOf(feature); AddListener(r, &r->tiltValuesListeners, listener); }
void CSharp_ISsiElectronicBubbleProxy_removeTiltValuesListener(SsiInterface *feature, Listener *listener) { Receiver *r = ReceiverOf(feature); RemoveListener(r, &r->tiltValuesListeners, listener); }
void CSharp_ISsiElectronicBubbleProxy_startStreamingTiltValues__SWIG_0(SsiInterface *feature) { Receiver *r = ReceiverOf(feature); StartStreaming(r, &r->tiltStreaming); }
void CSharp_ISsiElectronicBubbleProxy_startStreamingTiltValues__SWIG_1(SsiInterface *feature, int rate) { CSharp_ISsiElectronicBubbleProxy_startStreamingTiltValues__SWIG_0(feature); }
void CSharp_ISsiElectronicBubbleProxy_stopStreamingTiltValues(SsiInterface *feature) { Receiver *r = ReceiverOf(feature); StopStreaming(r, &r->tiltStreaming); }

/* ---- Tilted measurement (the bubble's calibration state) and RTK initialization ---- */

SsiInterface *CSharp_ISsiTiltedMeasurementProxy_getSsiTiltedMeasurement(SsiInterface *ssiInterface) { return Feature(ssiInterface, IT_TILTEDMEASUREMENT); }
void CSharp_delete_ISsiTiltedMeasurementProxy(SsiInterface *feature) { }
void CSharp_ISsiTiltedMeasurementProxy_addPositionListener(SsiInterface *feature, Listener *listener) { Receiver *r = ReceiverOf(feature); AddListener(r, &r->tiltedPositionListeners, listener); }
void CSharp_ISsiTiltedMeasurementProxy_removePositionListener(SsiInterface *feature, Listener *listener) { Receiver *r = ReceiverOf(feature); RemoveListener(r, &r->tiltedPositionListeners, listener); }
void CSharp_ISsiTiltedMeasurementProxy_startPositioning(SsiInterface *feature) { Receiver *r = ReceiverOf(feature); StartStreaming(r, &r->tiltedPositioning); }
void CSharp_ISsiTiltedMeasurementProxy_stopPositioning(SsiInterface *feature) { Receiver *r = ReceiverOf(feature); StopStreaming(r, &r->tiltedPositioning); }
int CSharp_ISsiTiltedMeasurementProxy_getTiltSensorCalibrationState(SsiInterface *feature) { return CSharp_ISsiElectronicBubbleProxy_getElectronicBubbleState(feature); }

SsiInterface *CSharp_ISsiRtkInitializationProxy_getSsiRtkInitialization(SsiInterface *ssiInterface) { return Feature(ssiInterface, IT_RTKINITIALIZATION); }
void CSharp_delete_ISsiRtkInitializationProxy(SsiInterface *feature) { }

/* Drops the fixed ambiguities: the solution starts again from float. */
void CSharp_ISsiRtkInitializationProxy_reset(SsiInterface *feature)
{
    Receiver *receiver = ReceiverOf(feature);
    pthread_mutex_lock(&receiver->lock);
    receiver->epochsCorrected = 0;
    pthread_mutex_unlock(&receiver->lock);
}

/* ---- Data logging, session info and receiver files ---- */

/* LogParameterTypeProxy, SurveyLogSessionTypeProxy, SurveyMotionStateProxy, LoggingInfoTypeProxy */
#define LPT_LOGFILE 0
#define LPT_LOGINTERVAL 5
#define SLT_STATICSINGLE 3
#define SMS_ROVING 0
#define SMS_STATIC 1
#define LI_LOGGINGTIME 2
#define LI_LOGSTARTTIME 3
#define LI_ANTENNAHEIGHT 11
#define LI_SESSIONNAME 13
#define LI_EPOCHINTERVAL 15
#define LI_ELEVATIONMASK 17
/* Each logged epoch takes this many bytes of its file. */
#define EPOCH_RECORD_SIZE 64

/* A log parameter (ILogParameterProxy and its typed views): its type, file name and path, interval. */
typedef struct
{
    int type;
    char fileName[64];
    char filePath[128];
    double interval;
} LogParameter;

typedef struct
{
    int sessionType;
    int count;
    LogParameter items[4];
} LogSettings;


static ReceiverFile *FileNamed(Receiver *receiver, const char *name)
{
    for (int i = 0; i < receiver->fileCount; i++)
    {
        if (!receiver->files[i].deleted && strcmp(receiver->files[i].name, name) == 0)
        {
            return &receiver->files[i];
        }
    }
    return NULL;
}

SsiInterface *CSharp_ISsiDataLogSurveyProxy_getSsiDataLogSurvey(SsiInterface *ssiInterface) { return Feature(ssiInterface, IT_DATALOGSURVEY); }
void CSharp_delete_ISsiDataLogSurveyProxy(SsiInterface *feature) { }

IntVector *CSharp_ISsiDataLogSurveyProxy_listSupportedSessionTypes(SsiInterface *feature)
{
    IntVector *vector = IntVector_New();
    IntVector_Add(vector, SLT_STATICSINGLE);
    return vector;
}

static IntVector *LogParameterTypes(void)
{
    IntVector *vector = IntVector_New();
    IntVector_Add(vector, LPT_LOGFILE);
    IntVector_Add(vector, LPT_LOGINTERVAL);
    return vector;
}

IntVector *CSharp_ISsiDataLogSurveyProxy_listSupportedSurveyLogParameters(SsiInterface *feature, int sessionType) { return LogParameterTypes(); }

/* A new log parameter; the receiver keeps it (the caller doesn't own it). */
LogParameter *CSharp_ISsiDataLogSurveyProxy_createLogParameter(SsiInterface *feature, int type)
{
    if (type != LPT_LOGFILE && type != LPT_LOGINTERVAL)
    {
        RaiseArgumentException("The receiver has no such log parameter.", "logParameterType");
        return NULL;
    }
    LogParameter *parameter = calloc(1, sizeof(LogParameter));
    parameter->type = type;
    parameter->interval = 1.0;
    return parameter;
}

void CSharp_delete_ILogParameterProxy(LogParameter *parameter) { }
void CSharp_delete_ILogFileParameterProxy(LogParameter *parameter) { }
void CSharp_delete_ILogIntervalParameterProxy(LogParameter *parameter) { }
LogParameter *CSharp_ILogParameterProxy_getLogFileParameter(LogParameter *parameter) { return parameter != NULL && parameter->type == LPT_LOGFILE ? parameter : NULL; }
LogParameter *CSharp_ILogParameterProxy_getLogIntervalParameter(LogParameter *parameter) { return parameter != NULL && parameter->type == LPT_LOGINTERVAL ? parameter : NULL; }
char *CSharp_ILogFileParameterProxy_getFileName(LogParameter *parameter) { return CopyString(parameter->fileName); }
char *CSharp_ILogFileParameterProxy_getFilePath(LogParameter *parameter) { return CopyString(parameter->filePath); }
void CSharp_ILogFileParameterProxy_setFileName(LogParameter *parameter, const char *name) { snprintf(parameter->fileName, sizeof(parameter->fileName), "%s", name != NULL ? name : ""); }
void CSharp_ILogFileParameterProxy_setFilePath(LogParameter *parameter, const char *path) { snprintf(parameter->filePath, sizeof(parameter->filePath), "%s", path != NULL ? path : ""); }
double CSharp_ILogIntervalParameterProxy_getInterval(LogParameter *parameter) { return parameter->interval; }

void CSharp_ILogIntervalParameterProxy_setInterval(LogParameter *parameter, double interval)
{
    if (interval <= 0.0)
    {
        RaiseArgumentException("The log interval is more than zero seconds.", "interval");
        return;
    }
    parameter->interval = interval;
}

LogSettings *CSharp_new_LogSettingsProxy(int sessionType)
{
    LogSettings *settings = calloc(1, sizeof(LogSettings));
    settings->sessionType = sessionType;
    return settings;
}

void CSharp_delete_LogSettingsProxy(LogSettings *settings) { free(settings); }

void CSharp_LogSettingsProxy_add(LogSettings *settings, LogParameter *parameter)
{
    if (parameter == NULL || settings->count == 4)
    {
        RaiseArgumentException("The settings take each log parameter once.", "logParameter");
        return;
    }
    settings->items[settings->count++] = *parameter;
}

/* Starts logging into a file of the receiver (the log file parameter's name, or one after the session). */
LoggingSession *CSharp_ISsiDataLogSurveyProxy_startSurvey(SsiInterface *feature, LogSettings *settings)
{
    Receiver *receiver = ReceiverOf(feature);
    if (settings == NULL || settings->sessionType != SLT_STATICSINGLE)
    {
        RaiseArgumentException("The receiver logs static sessions only.", "logSettings");
        return NULL;
    }
    pthread_mutex_lock(&receiver->lock);
    LoggingSession *session = &receiver->logging;
    if (session->active || receiver->fileCount == MAX_FILES || receiver->sessionCount == MAX_FILES)
    {
        pthread_mutex_unlock(&receiver->lock);
        RaiseInvalidOperation(session->active ? "Logging runs already." : "The receiver's memory is full.");
        return NULL;
    }
    memset(session, 0, sizeof(LoggingSession));
    session->type = settings->sessionType;
    session->interval = 1.0;
    snprintf(session->name, sizeof(session->name), "Session%03d", receiver->sessionCount + 1);
    snprintf(session->fileName, sizeof(session->fileName), "%s.T04", session->name);
    for (int i = 0; i < settings->count; i++)
    {
        if (settings->items[i].type == LPT_LOGINTERVAL)
        {
            session->interval = settings->items[i].interval;
        }
        else if (settings->items[i].fileName[0] != '\0')
        {
            snprintf(session->fileName, sizeof(session->fileName), "%s", settings->items[i].fileName);
        }
    }
    if (FileNamed(receiver, session->fileName) != NULL)
    {
        pthread_mutex_unlock(&receiver->lock);
        RaiseInvalidOperation("The receiver has a file of that name.");
        return NULL;
    }
    session->start = time(NULL);
    session->antenna = receiver->antennas[receiver->antennaInUse];
    session->elevationMask = receiver->minElevation;
    Sensor *sensor = receiver->sensor;
    session->position[0] = sensor->positionSet ? sensor->position[0] : DEFAULT_LATITUDE;
    session->position[1] = sensor->positionSet ? sensor->position[1] : DEFAULT_LONGITUDE;
    session->position[2] = (sensor->positionSet ? sensor->position[2] : DEFAULT_HEIGHT) - TrueAntennaHeight(&session->antenna);
    session->active = 1;
    pthread_mutex_unlock(&receiver->lock);
    return session;
}

/* Ends logging: the file holds an epoch per interval logged, and the session joins the session list. */
void CSharp_ISsiDataLogSurveyProxy_endSurvey(SsiInterface *feature)
{
    Receiver *receiver = ReceiverOf(feature);
    pthread_mutex_lock(&receiver->lock);
    LoggingSession *session = &receiver->logging;
    if (!session->active)
    {
        pthread_mutex_unlock(&receiver->lock);
        RaiseInvalidOperation("No logging runs.");
        return;
    }
    session->active = 0;
    session->duration = (unsigned int)(time(NULL) - session->start);
    session->epochs = (unsigned int)(session->duration / session->interval) + 1;
    ReceiverFile *file = &receiver->files[receiver->fileCount++];
    memset(file, 0, sizeof(ReceiverFile));
    snprintf(file->name, sizeof(file->name), "%s", session->fileName);
    file->created = (double)session->start;
    file->session = *session;
    file->size = session->epochs * EPOCH_RECORD_SIZE;
    receiver->sessions[receiver->sessionCount++] = *session;
    pthread_mutex_unlock(&receiver->lock);
}

int CSharp_ISsiDataLogSurveyProxy_isLoggingActive(SsiInterface *feature) { return ReceiverOf(feature)->logging.active; }
double CSharp_ISsiDataLogSurveyProxy_getLogInterval(SsiInterface *feature) { return ReceiverOf(feature)->logging.active ? ReceiverOf(feature)->logging.interval : 0.0; }
int CSharp_ISsiDataLogSurveyProxy_getCurrentSurveyMotionState(SsiInterface *feature) { return ReceiverOf(feature)->logging.active ? SMS_STATIC : SMS_ROVING; }
void CSharp_delete_ISurveyLogSessionProxy(LoggingSession *session) { }
int CSharp_ISurveyLogSessionProxy_getSurveyLogSessionType(LoggingSession *session) { return session->type; }
IntVector *CSharp_ISurveyLogSessionProxy_listSupportedSessionLogParameterTypes(LoggingSession *session) { return LogParameterTypes(); }

/* The session reports no log information while it runs. */
Listener *CSharp_new_ILogInfoListenerProxy(void) { return NewListener(); }
void CSharp_ILogInfoListenerProxy_director_connect(Listener *listener, void *callback) { ConnectListener(listener, callback); }
void CSharp_delete_ILogInfoListenerProxy(Listener *listener) { free(listener); }
void CSharp_ISurveyLogSessionProxy_addLogInfoListener(LoggingSession *session, Listener *listener) { }
void CSharp_ISurveyLogSessionProxy_removeLogInfoListener(LoggingSession *session, Listener *listener) { }

/* Session info: a list of the logged sessions, each a list of log information. */
SsiInterface *CSharp_ISsiSessionInfoProxy_getSsiSessionInfo(SsiInterface *ssiInterface) { return Feature(ssiInterface, IT_SESSIONINFO); }
void CSharp_delete_ISsiSessionInfoProxy(SsiInterface *feature) { }

static void LogInfosOf(LoggingSession *session)
{
    LogInfo *infos = session->infos;
    infos[0] = (LogInfo){ LI_SESSIONNAME };
    snprintf(infos[0].name, sizeof(infos[0].name), "%s", session->name);
    infos[1] = (LogInfo){ LI_LOGSTARTTIME, (double)session->start };
    infos[2] = (LogInfo){ LI_LOGGINGTIME, session->duration };
    infos[3] = (LogInfo){ LI_EPOCHINTERVAL, session->interval };
    infos[4] = (LogInfo){ LI_ELEVATIONMASK, session->elevationMask };
    infos[5] = (LogInfo){ LI_ANTENNAHEIGHT };
    infos[5].heightConfiguration = session->antenna;
}

PointerVector *CSharp_ISsiSessionInfoProxy_readSessionList(SsiInterface *feature)
{
    Receiver *receiver = ReceiverOf(feature);
    PointerVector *list = calloc(1, sizeof(PointerVector));
    pthread_mutex_lock(&receiver->lock);
    for (int i = 0; i < receiver->sessionCount; i++)
    {
        if (!receiver->sessions[i].deleted)
        {
            LogInfosOf(&receiver->sessions[i]);
            PointerVector_Add(list, &receiver->sessions[i]);
        }
    }
    pthread_mutex_unlock(&receiver->lock);
    return list;
}

static void DeletePointerVector(PointerVector *vector)
{
    free(vector->items);
    free(vector);
}

static PointerVector *CopyPointerVector(PointerVector *vector)
{
    PointerVector *copy = calloc(1, sizeof(PointerVector));
    for (int i = 0; i < vector->count; i++)
    {
        PointerVector_Add(copy, vector->items[i]);
    }
    return copy;
}

static void *PointerAt(PointerVector *vector, int index)
{
    if (index < 0 || index >= vector->count)
    {
        RaiseArgumentException("The index is out of range.", "index");
        return NULL;
    }
    return vector->items[index];
}

void CSharp_delete_SessionInfoListProxy(PointerVector *list) { DeletePointerVector(list); }
PointerVector *CSharp_SessionInfoListProxy_getSessionInfo(PointerVector *list) { return CopyPointerVector(list); }
void CSharp_delete_LogInfoContainerVector(PointerVector *vector) { DeletePointerVector(vector); }
unsigned int CSharp_LogInfoContainerVector_size(PointerVector *vector) { return vector->count; }
LoggingSession *CSharp_LogInfoContainerVector_getitem(PointerVector *vector, int index) { return PointerAt(vector, index); }
void CSharp_delete_LogInfoContainerProxy(LoggingSession *session) { }

PointerVector *CSharp_LogInfoContainerProxy_getLogInfoList(LoggingSession *session)
{
    PointerVector *infos = calloc(1, sizeof(PointerVector));
    for (int i = 0; i < SESSION_INFOS; i++)
    {
        PointerVector_Add(infos, &session->infos[i]);
    }
    return infos;
}

void CSharp_delete_ILogInfoVector(PointerVector *vector) { DeletePointerVector(vector); }
unsigned int CSharp_ILogInfoVector_size(PointerVector *vector) { return vector->count; }
LogInfo *CSharp_ILogInfoVector_getitem(PointerVector *vector, int index) { return PointerAt(vector, index); }

/* A clone outlives the list; its managed wrapper doesn't own it (as the native API hands it out). */
LogInfo *CSharp_ILogInfoProxy_clone(LogInfo *info)
{
    LogInfo *copy = malloc(sizeof(LogInfo));
    *copy = *info;
    return copy;
}

void CSharp_delete_ILogInfoProxy(LogInfo *info) { }
int CSharp_ILogInfoProxy_getLoggingInfoType(LogInfo *info) { return info->type; }
static LogInfo *InfoOfType(LogInfo *info, int type) { return info != NULL && info->type == type ? info : NULL; }
LogInfo *CSharp_ILogInfoProxy_getLogSessionName(LogInfo *info) { return InfoOfType(info, LI_SESSIONNAME); }
LogInfo *CSharp_ILogInfoProxy_getLogStartTime(LogInfo *info) { return InfoOfType(info, LI_LOGSTARTTIME); }
LogInfo *CSharp_ILogInfoProxy_getLogTime(LogInfo *info) { return InfoOfType(info, LI_LOGGINGTIME); }
LogInfo *CSharp_ILogInfoProxy_getLogInterval(LogInfo *info) { return InfoOfType(info, LI_EPOCHINTERVAL); }
LogInfo *CSharp_ILogInfoProxy_getLogElevationMask(LogInfo *info) { return InfoOfType(info, LI_ELEVATIONMASK); }
LogInfo *CSharp_ILogInfoProxy_getLogAntennaHeight(LogInfo *info) { return InfoOfType(info, LI_ANTENNAHEIGHT); }
void CSharp_delete_ILogSessionNameProxy(LogInfo *info) { }
void CSharp_delete_ILogStartTimeProxy(LogInfo *info) { }
void CSharp_delete_ILogTimeProxy(LogInfo *info) { }
void CSharp_delete_ILogIntervalProxy(LogInfo *info) { }
void CSharp_delete_ILogElevationMaskProxy(LogInfo *info) { }
void CSharp_delete_ILogAntennaHeightProxy(LogInfo *info) { }
char *CSharp_ILogSessionNameProxy_getName(LogInfo *info) { return CopyString(info->name); }
double CSharp_ILogStartTimeProxy_getStartTime(LogInfo *info) { return info->value; }
unsigned int CSharp_ILogTimeProxy_getTime(LogInfo *info) { return (unsigned int)info->value; }
double CSharp_ILogIntervalProxy_getInterval(LogInfo *info) { return info->value; }
double CSharp_ILogElevationMaskProxy_getElevationMask(LogInfo *info) { return info->value; }
Antenna *CSharp_ILogAntennaHeightProxy_getHeightConfiguration(LogInfo *info) { return CSharp_new_AntennaHeightConfigurationProxy(info->heightConfiguration.height, info->heightConfiguration.method); }

void CSharp_ISsiSessionInfoProxy_deleteSession(SsiInterface *feature, LogInfo *sessionName)
{
    Receiver *receiver = ReceiverOf(feature);
    pthread_mutex_lock(&receiver->lock);
    for (int i = 0; sessionName != NULL && i < receiver->sessionCount; i++)
    {
        if (!receiver->sessions[i].deleted && strcmp(receiver->sessions[i].name, sessionName->name) == 0)
        {
            receiver->sessions[i].deleted = 1;
            pthread_mutex_unlock(&receiver->lock);
            return;
        }
    }
    pthread_mutex_unlock(&receiver->lock);
    RaiseArgumentException("The receiver has no session of that name.", "sessionName");
}

/* Receiver files: the files of the logged sessions. */
SsiInterface *CSharp_ISsiReceiverFilesProxy_getSsiReceiverFiles(SsiInterface *ssiInterface) { return Feature(ssiInterface, IT_RECEIVERFILES); }
void CSharp_delete_ISsiReceiverFilesProxy(SsiInterface *feature) { }

PointerVector *CSharp_ISsiReceiverFilesProxy_readFileList(SsiInterface *feature)
{
    Receiver *receiver = ReceiverOf(feature);
    PointerVector *list = calloc(1, sizeof(PointerVector));
    pthread_mutex_lock(&receiver->lock);
    for (int i = 0; i < receiver->fileCount; i++)
    {
        if (!receiver->files[i].deleted)
        {
            PointerVector_Add(list, &receiver->files[i]);
        }
    }
    pthread_mutex_unlock(&receiver->lock);
    return list;
}

void CSharp_delete_ReceiverFileInfoVector(PointerVector *vector) { DeletePointerVector(vector); }
unsigned int CSharp_ReceiverFileInfoVector_size(PointerVector *vector) { return vector->count; }
ReceiverFile *CSharp_ReceiverFileInfoVector_getitem(PointerVector *vector, int index) { return PointerAt(vector, index); }
void CSharp_delete_ReceiverFileInfoProxy(ReceiverFile *file) { }
char *CSharp_ReceiverFileInfoProxy_getFileName(ReceiverFile *file) { return CopyString(file->name); }
unsigned int CSharp_ReceiverFileInfoProxy_getSize(ReceiverFile *file) { return file->size; }
double CSharp_ReceiverFileInfoProxy_getCreated(ReceiverFile *file) { return file->created; }

void CSharp_ISsiReceiverFilesProxy_deleteFile(SsiInterface *feature, ReceiverFile *file)
{
    Receiver *receiver = ReceiverOf(feature);
    if (file == NULL || file->deleted)
    {
        RaiseArgumentException("The receiver has no such file.", "receiverFileInfo");
        return;
    }
    pthread_mutex_lock(&receiver->lock);
    file->deleted = 1;
    pthread_mutex_unlock(&receiver->lock);
}

void CSharp_ISsiReceiverFilesProxy_deleteAllFiles(SsiInterface *feature)
{
    Receiver *receiver = ReceiverOf(feature);
    pthread_mutex_lock(&receiver->lock);
    for (int i = 0; i < receiver->fileCount; i++)
    {
        receiver->files[i].deleted = 1;
    }
    pthread_mutex_unlock(&receiver->lock);
}

/* Deleting and importing finish at once, so there is nothing to cancel. */
void CSharp_ISsiReceiverFilesProxy_cancelDeleteAllFiles(SsiInterface *feature) { }
void CSharp_ISsiReceiverFilesProxy_cancelImport(SsiInterface *feature) { }

/* Writes the file into the folder: a line per logged epoch (seconds since 1970, latitude and longitude in radians, height). */
void CSharp_ISsiReceiverFilesProxy_importFile(SsiInterface *feature, ReceiverFile *file, const char *folder)
{
    Receiver *receiver = ReceiverOf(feature);
    if (file == NULL || file->deleted || folder == NULL)
    {
        RaiseArgumentException("The receiver has no such file.", "srcFileInfo");
        return;
    }
    char path[512];
    snprintf(path, sizeof(path), "%s/%s", folder, file->name);
    FILE *output = fopen(path, "w");
    if (output == NULL)
    {
        if (exceptionCallbacks[6] != NULL)
        {
            exceptionCallbacks[6]("The file can't be written there.");
        }
        return;
    }
    LoggingSession *session = &file->session;
    for (unsigned int epoch = 0; epoch < session->epochs; epoch++)
    {
        fprintf(output, "%.1f %.10f %.10f %.3f\n", session->start + epoch * session->interval, session->position[0], session->position[1], session->position[2]);
    }
    fclose(output);
    int progress = 100;
    pthread_mutex_lock(&receiver->lock);
    NotifyOutsideLock(receiver, &receiver->importListeners, &progress);
    pthread_mutex_unlock(&receiver->lock);
}

Listener *CSharp_new_IFileImportProgressListenerProxy(void) { return NewListener(); }
void CSharp_IFileImportProgressListenerProxy_director_connect(Listener *listener, void *callback) { ConnectListener(listener, callback); }
void CSharp_delete_IFileImportProgressListenerProxy(Listener *listener) { free(listener); }
void CSharp_delete_FileImportProgressProxy(int *progress) { }
int CSharp_FileImportProgressProxy_getProgress(int *progress) { return *progress; }
void CSharp_ISsiReceiverFilesProxy_addFileImportProgressListener(SsiInterface *feature, Listener *listener) { Receiver *r = ReceiverOf(feature); AddListener(r, &r->importListeners, listener); }
void CSharp_ISsiReceiverFilesProxy_removeFileImportProgressListener(SsiInterface *feature, Listener *listener) { Receiver *r = ReceiverOf(feature); RemoveListener(r, &r->importListeners, listener); }

/* ---- NMEA output ---- */

/* NmeaDevicePortProxy, OutputRateProxy (off, 20/10/5/2/1 Hz, then periods) and the sentences' order here. */
#define NMEA_PORTS 2
#define RATE_ONEHZ 5
enum { NMEA_GGA, NMEA_GGK, NMEA_GLL, NMEA_GNS, NMEA_GSA, NMEA_GST, NMEA_GSV, NMEA_RMC, NMEA_VTG, NMEA_ZDA, NMEA_SENTENCES };
static const char *const sentenceNames[NMEA_SENTENCES] = { "GGA", "GGK", "GLL", "GNS", "GSA", "GST", "GSV", "RMC", "VTG", "ZDA" };
/* The epochs between two outputs at each rate slower than one a second. */
static const int periodEpochs[] = { 2, 5, 10, 15, 30, 60, 300, 600 };

SsiInterface *CSharp_ISsiNmeaOutputProxy_getSsiNmeaOutput(SsiInterface *ssiInterface) { return Feature(ssiInterface, IT_NMEAOUTPUT); }
void CSharp_delete_ISsiNmeaOutputProxy(SsiInterface *feature) { }

IntVector *CSharp_ISsiNmeaOutputProxy_listSupportedNmeaDevicePorts(SsiInterface *feature)
{
    IntVector *vector = IntVector_New();
    for (int port = 0; port < NMEA_PORTS; port++)
    {
        IntVector_Add(vector, port);
    }
    return vector;
}

/* New settings of a port, as the port is configured now; the receiver keeps them. */
NmeaSettings *CSharp_ISsiNmeaOutputProxy_createNmeaOutputSettings(SsiInterface *feature, int port)
{
    if (port < 0 || port >= NMEA_PORTS)
    {
        RaiseArgumentException("The receiver has no such NMEA port.", "nmeaDevicePort");
        return NULL;
    }
    Receiver *receiver = ReceiverOf(feature);
    NmeaSettings *settings = malloc(sizeof(NmeaSettings));
    pthread_mutex_lock(&receiver->lock);
    *settings = receiver->nmea[port];
    pthread_mutex_unlock(&receiver->lock);
    settings->port = port;
    return settings;
}

/* Configures the settings' port; the stream runs while any sentence of any port is output. */
void CSharp_ISsiNmeaOutputProxy_configureNmeaOutput(SsiInterface *feature, NmeaSettings *settings)
{
    Receiver *receiver = ReceiverOf(feature);
    if (settings == NULL)
    {
        RaiseArgumentException("No NMEA output settings.", "outputSettings");
        return;
    }
    int output = 0;
    pthread_mutex_lock(&receiver->lock);
    receiver->nmea[settings->port] = *settings;
    for (int port = 0; port < NMEA_PORTS; port++)
    {
        for (int sentence = 0; sentence < NMEA_SENTENCES; sentence++)
        {
            output |= receiver->nmea[port].rates[sentence] != 0;
        }
    }
    pthread_mutex_unlock(&receiver->lock);
    if (output)
    {
        StartStreaming(receiver, &receiver->nmeaOutput);
    }
    else
    {
        StopStreaming(receiver, &receiver->nmeaOutput);
    }
}

void CSharp_delete_INmeaOutputSettingsProxy(NmeaSettings *settings) { }
void CSharp_delete_INmeaSerialOutputSettingsProxy(NmeaSettings *settings) { }
NmeaSettings *CSharp_INmeaSerialOutputSettingsProxy_getNmeaSerialOutputSettings(NmeaSettings *settings) { return settings != NULL && settings->port == 0 ? settings : NULL; }
int CSharp_INmeaOutputSettingsProxy_getDevicePort(NmeaSettings *settings) { return settings->port; }

void CSharp_INmeaOutputSettingsProxy_setDevicePort(NmeaSettings *settings, int port)
{
    if (port < 0 || port >= NMEA_PORTS)
    {
        RaiseArgumentException("The receiver has no such NMEA port.", "devicePort");
        return;
    }
    settings->port = port;
}

#define NMEA_RATE(NAME) \
    int CSharp_INmeaOutputSettingsProxy_get##NAME##OutputRate(NmeaSettings *settings) { return settings->rates[NMEA_##NAME]; } \
    void CSharp_INmeaOutputSettingsProxy_set##NAME##OutputRate(NmeaSettings *settings, int rate) { settings->rates[NMEA_##NAME] = rate; }

NMEA_RATE(GGA)
NMEA_RATE(GGK)
NMEA_RATE(GLL)
NMEA_RATE(GNS)
NMEA_RATE(GSA)
NMEA_RATE(GST)
NMEA_RATE(GSV)
NMEA_RATE(RMC)
NMEA_RATE(VTG)
NMEA_RATE(ZDA)
int CSharp_INmeaSerialOutputSettingsProxy_getBaudrate(NmeaSettings *settings) { return settings->baudrate; }
void CSharp_INmeaSerialOutputSettingsProxy_setBaudrate(NmeaSettings *settings, int baudrate) { settings->baudrate = baudrate; }
int CSharp_INmeaSerialOutputSettingsProxy_getParity(NmeaSettings *settings) { return settings->parity; }
void CSharp_INmeaSerialOutputSettingsProxy_setParity(NmeaSettings *settings, int parity) { settings->parity = parity; }

Listener *CSharp_new_INmeaOutputListenerProxy(void) { return NewListener(); }
void CSharp_INmeaOutputListenerProxy_director_connect(Listener *listener, void *callback) { ConnectListener(listener, callback); }
void CSharp_delete_INmeaOutputListenerProxy(Listener *listener) { free(listener); }
void CSharp_INmeaOutputListenerProxy_onNmeaOutput(Listener *listener, void *output) { }
void CSharp_delete_NmeaOutputProxy(char *sentence) { }
void CSharp_ISsiNmeaOutputProxy_addNmeaOutputListener(SsiInterface *feature, Listener *listener) { Receiver *r = ReceiverOf(feature); AddListener(r, &r->nmeaListeners, listener); }
void CSharp_ISsiNmeaOutputProxy_removeNmeaOutputListener(SsiInterface *feature, Listener *listener) { Receiver *r = ReceiverOf(feature); RemoveListener(r, &r->nmeaListeners, listener); }

/* Degrees and minutes of an angle in radians, as NMEA writes them. */
static double DegreesMinutes(double radians)
{
    double degrees = fabs(radians) * 180.0 / M_PI;
    return floor(degrees) * 100.0 + (degrees - floor(degrees)) * 60.0;
}

/* Outputs the sentences due at this epoch to the listeners, each with its checksum. Lock held. */
static void OutputNmea(Receiver *receiver, const ObservationList *epoch)
{
    time_t now = time(NULL);
    struct tm utc;
    gmtime_r(&now, &utc);
    int quality = receiver->solution == ST_RTKFIXED ? 4 : receiver->solution == ST_RTKFLOAT ? 5 : 1;
    const double *position = epoch->items[0].values;
    receiver->nmeaEpoch++;
    for (int port = 0; port < NMEA_PORTS; port++)
    {
        for (int sentence = 0; sentence < NMEA_SENTENCES; sentence++)
        {
            int rate = receiver->nmea[port].rates[sentence];
            if (rate == 0 || (rate > RATE_ONEHZ && receiver->nmeaEpoch % periodEpochs[rate - RATE_ONEHZ - 1] != 0))
            {
                continue;
            }
            char body[120], text[128];
            int length = snprintf(body, sizeof(body), "GN%s,%02d%02d%02d.00", sentenceNames[sentence], utc.tm_hour, utc.tm_min, utc.tm_sec);
            if (sentence == NMEA_GGA)
            {
                snprintf(body + length, sizeof(body) - length, ",%.5f,%c,%.5f,%c,%d,%02d,1.0,%.3f,M,,M,,", DegreesMinutes(position[0]),
                    position[0] < 0 ? 'S' : 'N', DegreesMinutes(position[1]), position[1] < 0 ? 'W' : 'E', quality, UsedSatellites(receiver), position[2]);
            }
            unsigned char checksum = 0;
            for (const char *c = body; *c != '\0'; c++)
            {
                checksum ^= (unsigned char)*c;
            }
            snprintf(text, sizeof(text), "$%s*%02X", body, checksum);
            NotifyOutsideLock(receiver, &receiver->nmeaListeners, text);
        }
    }
}

/* ---- Radio configuration (the internal radio's protocol and air link) ---- */

/* RadioProtocolTypeProxy: the protocols the radio speaks; those up to Transparent FST have a sensitivity,
   a scrambler and error correction. */
#define RP_PACIFICCREST 0
#define RP_SATEL 1
#define RP_TRANSPARENTFST 2
#define RP_TRIMMARK3 4
#define RP_TRIMTALK450S 6
static const int radioModes[] = { RP_PACIFICCREST, RP_SATEL, RP_TRANSPARENTFST, RP_TRIMMARK3, RP_TRIMTALK450S };
static const int radioSpeeds[] = { 4800, 9600, 19200 };
static const double radioOutputPowers[] = { 0.5, 1.0, 2.0 };
#define RADIO_MODES 5
#define RADIO_SPEEDS 3
#define RADIO_OUTPUT_POWERS 3
#define RADIO_SENSITIVITIES 3

INT_VECTOR_ITEMS(IntVector)
INT_VECTOR_ITEMS(RadioProtocolTypeVector)

typedef struct
{
    int count;
    double items[RADIO_OUTPUT_POWERS];
} DoubleList;

void CSharp_delete_DoubleVector(DoubleList *vector) { free(vector); }
unsigned int CSharp_DoubleVector_size(DoubleList *vector) { return vector->count; }

double CSharp_DoubleVector_getitem(DoubleList *vector, int index)
{
    if (index < 0 || index >= vector->count)
    {
        RaiseArgumentException("The index is out of range.", "index");
        return 0.0;
    }
    return vector->items[index];
}

SsiInterface *CSharp_ISsiRadioConfigurationGnssProxy_getSsiRadioConfigurationGnss(SsiInterface *ssiInterface) { return Feature(ssiInterface, IT_RADIOCONFIGURATIONGNSS); }
void CSharp_delete_ISsiRadioConfigurationGnssProxy(SsiInterface *feature) { }

IntVector *CSharp_ISsiRadioConfigurationGnssProxy_listSupportedRadioModes(SsiInterface *feature)
{
    IntVector *vector = IntVector_New();
    for (int i = 0; i < RADIO_MODES; i++)
    {
        IntVector_Add(vector, radioModes[i]);
    }
    return vector;
}

/* A configuration of a protocol, from the one in use; the receiver keeps the last one made. */
RadioConfiguration *CSharp_ISsiRadioConfigurationGnssProxy_createRadioConfiguration(SsiInterface *feature, int type)
{
    int supported = 0;
    for (int i = 0; i < RADIO_MODES; i++)
    {
        supported |= radioModes[i] == type;
    }
    if (!supported)
    {
        RaiseArgumentException("The radio doesn't speak that protocol.", "radioMode");
        return NULL;
    }
    Receiver *receiver = ReceiverOf(feature);
    receiver->radioMade = receiver->radio;
    receiver->radioMade.type = type;
    return &receiver->radioMade;
}

RadioConfiguration *CSharp_ISsiRadioConfigurationGnssProxy_getRadioConfiguration(SsiInterface *feature) { return &ReceiverOf(feature)->radio; }

/* Uses a configuration whose speed, output power and sensitivity the radio offers. */
void CSharp_ISsiRadioConfigurationGnssProxy_setRadioConfiguration(SsiInterface *feature, RadioConfiguration *configuration)
{
    int speed = 0, power = 0;
    for (int i = 0; configuration != NULL && i < RADIO_SPEEDS; i++)
    {
        speed |= radioSpeeds[i] == configuration->speed;
    }
    for (int i = 0; configuration != NULL && i < RADIO_OUTPUT_POWERS; i++)
    {
        power |= radioOutputPowers[i] == configuration->outputPower;
    }
    if (!speed || !power || configuration->sensitivity < 0 || configuration->sensitivity >= RADIO_SENSITIVITIES)
    {
        RaiseArgumentException("The radio offers no such speed, output power or sensitivity.", "configurationProxy");
        return;
    }
    ReceiverOf(feature)->radio = *configuration;
}

void CSharp_delete_IRadioConfigurationGnssProxy(RadioConfiguration *configuration) { }
int CSharp_IRadioConfigurationGnssProxy_getType(RadioConfiguration *configuration) { return configuration->type; }
int CSharp_IRadioConfigurationGnssProxy_getSpeed(RadioConfiguration *configuration) { return configuration->speed; }
void CSharp_IRadioConfigurationGnssProxy_setSpeed(RadioConfiguration *configuration, int speed) { configuration->speed = speed; }
double CSharp_IRadioConfigurationGnssProxy_getOutputPower(RadioConfiguration *configuration) { return configuration->outputPower; }
void CSharp_IRadioConfigurationGnssProxy_setOutputPower(RadioConfiguration *configuration, double power) { configuration->outputPower = power; }
int CSharp_IRadioConfigurationGnssProxy_getSensitivity(RadioConfiguration *configuration) { return configuration->sensitivity; }
void CSharp_IRadioConfigurationGnssProxy_setSensitivity(RadioConfiguration *configuration, int sensitivity) { configuration->sensitivity = sensitivity; }
int CSharp_IRadioConfigurationGnssProxy_isScramblerOn(RadioConfiguration *configuration) { return configuration->scramblerOn; }
void CSharp_IRadioConfigurationGnssProxy_setScramblerOn(RadioConfiguration *configuration, int on) { configuration->scramblerOn = on; }
int CSharp_IRadioConfigurationGnssProxy_isErrorCorrectionOn(RadioConfiguration *configuration) { return configuration->errorCorrectionOn; }
void CSharp_IRadioConfigurationGnssProxy_setErrorCorrectionOn(RadioConfiguration *configuration, int on) { configuration->errorCorrectionOn = on; }

IntVector *CSharp_IRadioConfigurationGnssProxy_listSupportedSpeedRates(RadioConfiguration *configuration)
{
    IntVector *vector = IntVector_New();
    for (int i = 0; i < RADIO_SPEEDS; i++)
    {
        IntVector_Add(vector, radioSpeeds[i]);
    }
    return vector;
}

DoubleList *CSharp_IRadioConfigurationGnssProxy_listSupportedOutputPowers(RadioConfiguration *configuration)
{
    DoubleList *vector = calloc(1, sizeof(DoubleList));
    for (int i = 0; i < RADIO_OUTPUT_POWERS; i++)
    {
        vector->items[vector->count++] = radioOutputPowers[i];
    }
    return vector;
}

IntVector *CSharp_IRadioConfigurationGnssProxy_listSupportedSensitivityModes(RadioConfiguration *configuration)
{
    IntVector *vector = IntVector_New();
    for (int i = 0; configuration->type <= RP_TRANSPARENTFST && i < RADIO_SENSITIVITIES; i++)
    {
        IntVector_Add(vector, i);
    }
    return vector;
}
