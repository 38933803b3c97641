/*
 * Stand-in for the maker's native TorvaDor.CSWrapped.Common.dll (built as
 * libTorvaDor.CSWrapped.Common.so), which can't be had here, together with the native S-Series
 * driver it loads by name. It serves the common part of the S-Series path: the driver manager,
 * the licence director, the driver and its information, the sensor with its connections (TCP/IP,
 * Wi-Fi, Bluetooth socket, radio over Bluetooth), its interface list, the angle pairs, the power
 * feature (the internal battery) and its properties (name, model, serial number, firmware). The
 * sensor is a plain simulated instrument: connecting with the parameters of one of those links
 * succeeds (the address and port are the caller's), and its state (the direction the telescope
 * points to, the distance to the ground, the prism set up in the field, the target, tilt, lights,
 * battery, reticle, compensator) lives in the sensor object.
 * At connect the sensor asks the application licence whether its sensor model is allowed; without
 * that it offers no interfaces. Objects are opaque malloc'd structs; strings are returned strdup'd.
 * It loads the native mock GNSS driver the same way; that receiver's features are in GNSS.c, and an
 * option code places it.
 */
#include <stdio.h>
#include "CSWrapped.h"

/* The driver this library knows how to load, and what it tells about itself. */
#define SSERIES_LIBRARY "TorvaDor.Driver.CarpoBased.Driver.SSeries"
#define SSERIES_UNIQUE_ID "C1A86636-BE87-4B8D-A634-422E71548B4B"
#define SSERIES_DISPLAY_NAME "Brimeto SSeries Proxy Driver"
#define SSERIES_VERSION "2025.1.28484.68"
#define SSERIES_COPYRIGHT "Copyright (c) 2024, Brimeto Inc."
#define SSERIES_LICENSE_NAME "BrimetoSSeries"

/* The native mock GNSS driver (its receiver's features are in GNSS.c) and what it tells about itself. */
#define MOCKGNSS_LIBRARY "TorvaDor.Driver.Mock.GNSS"
#define MOCKGNSS_UNIQUE_ID "12326F74-615E-444f-B900-ACCBE3F4EF98"
#define MOCKGNSS_DISPLAY_NAME "Brimeto Mock Gnss"
#define MOCKGNSS_LICENSE_NAME "BrimetoMockGnss"

/* The instrument at rest: telescope level (vertical angle a quarter turn), target 10 m away. */
#define REST_HORIZONTAL_ANGLE 0.0
#define REST_VERTICAL_ANGLE 1.5707963267948966
#define REST_SLOPE_DISTANCE 10.0

/* A prism stands in the field at these angles and slope distance; the instrument is level. */
#define PRISM_HORIZONTAL_ANGLE 0.5
#define PRISM_VERTICAL_ANGLE 1.55
#define PRISM_SLOPE_DISTANCE 25.0

/* The reticle's brightness (%) when the instrument starts. */
#define RETICLE_BRIGHTNESS 50

/* The instrument's internal battery (PowerSourceTypeProxy, BatteryStateProxy, BatteryChargingStateProxy)
   and its charge in percent. */
#define PST_INTERNALBATTERY 0
#define BS_OK 1
#define BCS_NOTCHARGING 1
#define BATTERY_LEVEL 80

/* The SWIG exception and string callbacks DriverManagerNative registers (its calls here never fail). */
SWIG_CALLBACK_REGISTRATION(TorvaDorDriverManagement)

typedef void (*SsiCallback)(void);
typedef void (*SsiExceptionCallback)(int sourceModuleIdentifier, const char *exceptionClass, const char *message, int errorCode);
static SsiCallback ssiCallbacks[9];
static int moduleTypeIdentifier;

/*
 * Sets an SsiException pending for the managed caller of this module, through the Ssi exception
 * callback, which hands it to the module registered under this module's identifier.
 */
static void RaiseException(const char *message)
{
    if (ssiCallbacks[0] != NULL)
    {
        ((SsiExceptionCallback)ssiCallbacks[0])(moduleTypeIdentifier, "SsiException", message, 0);
    }
}

static char *CopyString(const char *text)
{
    return strdup(text != NULL ? text : "");
}

/* ---- Registration (the static constructors of the managed P/Invoke classes) ---- */

void CSharp_SetModuleTypeIdentifier(int identifier)
{
    moduleTypeIdentifier = identifier;
}

void CSharp_SsiExceptionRegisterCallback(SsiCallback callback) { ssiCallbacks[0] = callback; }
void CSharp_SsiGSMModemExceptionRegisterCallback(SsiCallback callback) { ssiCallbacks[1] = callback; }
void CSharp_SsiGnssQualityRequirementForCalibrationExceptionRegisterCallback(SsiCallback callback) { ssiCallbacks[2] = callback; }
void CSharp_SsiInternetNotConnectedExceptionRegisterCallback(SsiCallback callback) { ssiCallbacks[3] = callback; }
void CSharp_SsiTiltCompensatorCalibrationExceptionRegisterCallback(SsiCallback callback) { ssiCallbacks[4] = callback; }
void CSharp_SsiInvalidCalibrationPositionExceptionRegisterCallback(SsiCallback callback) { ssiCallbacks[5] = callback; }
void CSharp_SsiCalibrationResultExceptionRegisterCallback(SsiCallback callback) { ssiCallbacks[6] = callback; }
void CSharp_SsiInternalStorageExceptionRegisterCallback(SsiCallback callback) { ssiCallbacks[7] = callback; }
void CSharp_SsiScanErrorExceptionRegisterCallback(SsiCallback callback) { ssiCallbacks[8] = callback; }

/* ---- Application licence (a SWIG director: the managed adapter answers) ---- */

typedef struct
{
    char *(*getApplicationId)(void *self);
    char *(*getHostSerialNumber)(void *self);
    unsigned int (*isSensorDriverAllowed)(void *self, const char *sensorModel);
    int (*getLicenseType)(void *self);
    char *(*getEncryptedLicense)(void *self, const char *applicationId);
    char *(*getBrimetoId)(void *self);
    void (*addLicenseFileChangedNotificationCallback)(void *self, void *listener);
    void (*removeLicenseFileChangedNotificationCallback)(void *self, void *listener);
} License;

void *CSharp_new_IApplicationLicenseProxy(void)
{
    return calloc(1, sizeof(License));
}

void *CSharp_new_IApplicationLicenseV2Proxy(void)
{
    return calloc(1, sizeof(License));
}

void *CSharp_IApplicationLicenseV2Proxy_SWIGUpcast(void *license)
{
    return license;
}

void CSharp_IApplicationLicenseProxy_director_connect(License *license, void *getApplicationId, void *getHostSerialNumber,
    void *isSensorDriverAllowed, void *getLicenseType)
{
    license->getApplicationId = getApplicationId;
    license->getHostSerialNumber = getHostSerialNumber;
    license->isSensorDriverAllowed = isSensorDriverAllowed;
    license->getLicenseType = getLicenseType;
}

void CSharp_IApplicationLicenseV2Proxy_director_connect(License *license, void *getApplicationId, void *getHostSerialNumber,
    void *isSensorDriverAllowed, void *getLicenseType, void *getEncryptedLicense, void *getBrimetoId,
    void *addLicenseFileChangedNotificationCallback, void *removeLicenseFileChangedNotificationCallback)
{
    CSharp_IApplicationLicenseProxy_director_connect(license, getApplicationId, getHostSerialNumber, isSensorDriverAllowed, getLicenseType);
    license->getEncryptedLicense = getEncryptedLicense;
    license->getBrimetoId = getBrimetoId;
    license->addLicenseFileChangedNotificationCallback = addLicenseFileChangedNotificationCallback;
    license->removeLicenseFileChangedNotificationCallback = removeLicenseFileChangedNotificationCallback;
}

void CSharp_delete_IApplicationLicenseProxy(License *license)
{
    free(license);
}

void CSharp_delete_IApplicationLicenseV2Proxy(License *license)
{
    free(license);
}

/*
 * The licence methods are pure virtual: only the managed overrides answer them, through the
 * director callbacks. Calling the base method itself fails, as SWIG's pure virtual call does.
 */
static void PureVirtualCalled(void)
{
    RaiseException("A pure virtual method of the application licence was called.");
}

char *CSharp_IApplicationLicenseProxy_getApplicationId(License *license) { PureVirtualCalled(); return NULL; }
char *CSharp_IApplicationLicenseProxy_getHostSerialNumber(License *license) { PureVirtualCalled(); return NULL; }
unsigned int CSharp_IApplicationLicenseProxy_isSensorDriverAllowed(License *license, const char *sensorModel) { PureVirtualCalled(); return 0; }
int CSharp_IApplicationLicenseProxy_getLicenseType(License *license) { PureVirtualCalled(); return 0; }
char *CSharp_IApplicationLicenseV2Proxy_getEncryptedLicense(License *license, const char *applicationId) { PureVirtualCalled(); return NULL; }
char *CSharp_IApplicationLicenseV2Proxy_getBrimetoId(License *license) { PureVirtualCalled(); return NULL; }

/* ---- Driver manager, driver and driver information ---- */

typedef struct
{
    char *driverLogFilePath;
} DriverManager;

typedef struct
{
    const char *uniqueId;
    const char *displayName;
    const char *version;
    const char *copyright;
    const char *licenseName;
} DriverInformation;

struct Driver
{
    DriverManager *manager;
    License *license;
    char *logFilePath;
    DriverInformation information;
};

static DriverManager *driverManagerInstance;

/* Guards the managers' log file paths: the drivers of every thread set and read them. */
static pthread_mutex_t driverLogFilePathLock = PTHREAD_MUTEX_INITIALIZER;

void *CSharp_createDriverManagerInstance(void)
{
    DriverManager *manager = calloc(1, sizeof(DriverManager));
    manager->driverLogFilePath = strdup("");
    if (driverManagerInstance == NULL)
    {
        driverManagerInstance = manager;
    }
    return manager;
}

void *CSharp_getDriverManagerInstance(void)
{
    if (driverManagerInstance == NULL)
    {
        CSharp_createDriverManagerInstance();
    }
    return driverManagerInstance;
}

char *CSharp_getSsiVersion(void)
{
    return strdup(SSERIES_VERSION);
}

void CSharp_delete_IDriverManagerProxy(DriverManager *manager)
{
    if (manager == driverManagerInstance)
    {
        driverManagerInstance = NULL;
    }
    free(manager->driverLogFilePath);
    free(manager);
}

void CSharp_IDriverManagerProxy_setDriverLogFilePath(DriverManager *manager, const char *path)
{
    pthread_mutex_lock(&driverLogFilePathLock);
    free(manager->driverLogFilePath);
    manager->driverLogFilePath = CopyString(path);
    pthread_mutex_unlock(&driverLogFilePathLock);
}

char *CSharp_IDriverManagerProxy_getDriverLogFilePath(DriverManager *manager)
{
    pthread_mutex_lock(&driverLogFilePathLock);
    char *path = CopyString(manager->driverLogFilePath);
    pthread_mutex_unlock(&driverLogFilePathLock);
    return path;
}

/* Loads a driver by its library name; the stand-in holds the S-Series and the mock GNSS drivers. */
struct Driver *CSharp_IDriverManagerProxy_loadDriver(DriverManager *manager, const char *libraryName, License *license)
{
    int gnss = libraryName != NULL && strcmp(libraryName, MOCKGNSS_LIBRARY) == 0;
    if (!gnss && (libraryName == NULL || strcmp(libraryName, SSERIES_LIBRARY) != 0))
    {
        RaiseException("No driver library of that name.");
        return NULL;
    }
    struct Driver *driver = calloc(1, sizeof(struct Driver));
    driver->manager = manager;
    driver->license = license;
    driver->logFilePath = CSharp_IDriverManagerProxy_getDriverLogFilePath(manager);
    driver->information.uniqueId = SSERIES_UNIQUE_ID;
    driver->information.displayName = SSERIES_DISPLAY_NAME;
    driver->information.version = SSERIES_VERSION;
    driver->information.copyright = SSERIES_COPYRIGHT;
    driver->information.licenseName = SSERIES_LICENSE_NAME;
    if (gnss)
    {
        driver->information.uniqueId = MOCKGNSS_UNIQUE_ID;
        driver->information.displayName = MOCKGNSS_DISPLAY_NAME;
        driver->information.licenseName = MOCKGNSS_LICENSE_NAME;
    }
    return driver;
}

void CSharp_IDriverManagerProxy_freeDriver(DriverManager *manager, struct Driver *driver)
{
    if (driver != NULL)
    {
        free(driver->logFilePath);
        free(driver);
    }
}

/* The manager owns the drivers it loaded; a proxy wrapper around one frees nothing. */
void CSharp_delete_IDriverProxy(struct Driver *driver)
{
}

DriverInformation *CSharp_IDriverProxy_getDriverInformation(struct Driver *driver)
{
    return &driver->information;
}

void *CSharp_IDriverProxy_getApplicationLicense(struct Driver *driver)
{
    return driver->license;
}

void CSharp_IDriverProxy_setApplicationLicense(struct Driver *driver, License *license)
{
    driver->license = license;
}

char *CSharp_IDriverProxy_getLogFilePath(struct Driver *driver)
{
    return CopyString(driver->logFilePath);
}

void CSharp_IDriverProxy_setLogFilePath(struct Driver *driver, const char *path)
{
    free(driver->logFilePath);
    driver->logFilePath = CopyString(path);
}

/* The driver owns its information. */
void CSharp_delete_IDriverInformationProxy(DriverInformation *information)
{
}

char *CSharp_IDriverInformationProxy_getUniqueId(DriverInformation *information) { return strdup(information->uniqueId); }
char *CSharp_IDriverInformationProxy_getDisplayName(DriverInformation *information) { return strdup(information->displayName); }
char *CSharp_IDriverInformationProxy_getVersion(DriverInformation *information) { return strdup(information->version); }
char *CSharp_IDriverInformationProxy_getCopyright(DriverInformation *information) { return strdup(information->copyright); }
char *CSharp_IDriverInformationProxy_getLicenseName(DriverInformation *information) { return strdup(information->licenseName); }

/* ---- Sensor ---- */

Sensor *CSharp_IDriverProxy_createSensor(struct Driver *driver)
{
    Sensor *sensor = calloc(1, sizeof(Sensor));
    sensor->driver = driver;
    sensor->connectionState = CS_DISCONNECTED;
    sensor->address = strdup("");
    sensor->direction.horizontal = REST_HORIZONTAL_ANGLE;
    sensor->direction.vertical = REST_VERTICAL_ANGLE;
    sensor->direction.valid = 1;
    sensor->slopeDistance = REST_SLOPE_DISTANCE;
    sensor->streamingState = SS_NOTSTREAMING;
    sensor->measurementState = MS_NOTMEASURING;
    sensor->turnToState = TTS_NOTTURNING;
    sensor->lastMeasurementType = -1;
    sensor->prismDirection = (SphericalAngles){ PRISM_HORIZONTAL_ANGLE, PRISM_VERTICAL_ANGLE, 1 };
    sensor->prismDistance = PRISM_SLOPE_DISTANCE;
    sensor->target.type = TT_PRISM;
    sensor->searchState = SRS_NOTSEARCHING;
    sensor->trackingState = OTS_NOTTRACKING;
    sensor->tilt.state = TLS_OK;
    sensor->focusDistance = REST_SLOPE_DISTANCE;
    sensor->reticleBrightness = RETICLE_BRIGHTNESS;
    sensor->compensatorEnabled = 1;
    sensor->trackLightState = TRACK_LIGHT_OFF;
    sensor->displayIllumination = 1;
    sensor->turningState = TNS_NOTTURNING;
    sensor->battery = (PowerSource){ PST_INTERNALBATTERY, BATTERY_LEVEL, BS_OK, BCS_NOTCHARGING };
    for (int i = 0; i < STATUS_LIGHT_COUNT; i++)
    {
        sensor->statusLights[i] = (StatusLight){ i, SLS_OFF, 100 };
    }
    for (int i = 0; i < INTERFACE_TYPE_COUNT; i++)
    {
        sensor->interfaces[i].type = i;
        sensor->interfaces[i].sensor = sensor;
    }
    return sensor;
}

void CSharp_IDriverProxy_destroySensor(struct Driver *driver, Sensor *sensor)
{
    if (sensor != NULL)
    {
        Sensor_StopStreams(sensor);
        free(sensor->address);
        if (sensor->releaseReceiver != NULL)
        {
            sensor->releaseReceiver(sensor->receiver);
        }
        free(sensor->connectionStateListeners.items);
        free(sensor->idleAnglesListeners.items);
        free(sensor->measurementStateListeners.items);
        free(sensor->turnToStateListeners.items);
        for (int i = 0; i < FEATURE_LISTENER_KINDS; i++)
        {
            free(sensor->featureListeners[i].items);
        }
        free(sensor);
    }
}

void CSharp_IDriverManagerProxy_freeSensor(DriverManager *manager, struct Driver *driver, Sensor *sensor)
{
    CSharp_IDriverProxy_destroySensor(driver, sensor);
}

/* The driver owns its sensors: destroySensor frees them. */
void CSharp_delete_ISensorProxy(Sensor *sensor)
{
}

void *CSharp_ISensorProxy_SWIGUpcast(Sensor *sensor)
{
    return sensor;
}

void CSharp_delete_ISsiInterfaceProviderProxy(Sensor *sensor)
{
}

static void SetConnectionState(Sensor *sensor, int state)
{
    if (sensor->connectionState == state)
    {
        return;
    }
    sensor->connectionState = state;
    for (int i = 0; i < sensor->connectionStateListeners.count; i++)
    {
        ConnectionStateListener *listener = sensor->connectionStateListeners.items[i];
        if (listener->onConnectionStateChanged != NULL)
        {
            listener->onConnectionStateChanged(listener, state);
        }
    }
}

int CSharp_ISensorProxy_getConnectionState(Sensor *sensor)
{
    return sensor->connectionState;
}

/*
 * The links the instrument offers, each with the parameters a connect over it needs (-1 ends a
 * row): TCP/IP and Wi-Fi take an address and port, a Bluetooth socket the device's settings, a
 * radio over Bluetooth those and the radio's channel and network.
 */
static const int connectionTypes[][3] = { { CT_TCPIP, CPT_TCPIPSETTINGS, -1 }, { CT_WIFI, CPT_WIFISETTINGS, -1 },
    { CT_BLUETOOTH, CPT_BLUETOOTHSETTINGS, -1 }, { CT_BLUETOOTHRADIO, CPT_BLUETOOTHSETTINGS, CPT_RADIOSETTINGS } };
#define CONNECTION_TYPE_COUNT ((int)(sizeof(connectionTypes) / sizeof(connectionTypes[0])))

static const int *ConnectionParameterTypes(int connectionType)
{
    for (int i = 0; i < CONNECTION_TYPE_COUNT; i++)
    {
        if (connectionTypes[i][0] == connectionType)
        {
            return connectionTypes[i] + 1;
        }
    }
    return NULL;
}

IntVector *CSharp_ISensorProxy_listSupportedConnectionTypes(Sensor *sensor)
{
    IntVector *vector = IntVector_New();
    for (int i = 0; i < CONNECTION_TYPE_COUNT; i++)
    {
        IntVector_Add(vector, connectionTypes[i][0]);
    }
    return vector;
}

unsigned int CSharp_ISensorProxy_isConnectionTypeSupported(Sensor *sensor, int connectionType)
{
    return ConnectionParameterTypes(connectionType) != NULL;
}

IntVector *CSharp_ISensorProxy_listSupportedConnectionParameterTypes(Sensor *sensor, int connectionType)
{
    IntVector *vector = IntVector_New();
    const int *types = ConnectionParameterTypes(connectionType);
    for (int i = 0; types != NULL && i < 2 && types[i] >= 0; i++)
    {
        IntVector_Add(vector, types[i]);
    }
    return vector;
}

unsigned int CSharp_ISensorProxy_isConnectionParameterTypeSupported(Sensor *sensor, int connectionType, int connectionParameterType)
{
    const int *types = ConnectionParameterTypes(connectionType);
    return types != NULL && (types[0] == connectionParameterType || types[1] == connectionParameterType);
}

/* The instrument knows no disconnect modes: it just closes the connection. */
IntVector *CSharp_ISensorProxy_listSupportedDisconnectModes(Sensor *sensor)
{
    return IntVector_New();
}

unsigned int CSharp_ISensorProxy_isSupported(Sensor *sensor, int disconnectMode)
{
    return 0;
}

/* ---- Connection parameters and settings ---- */

typedef struct
{
    int type;
    char *address;
    int port;
    int channel;
    int networkId;
} ConnectionParameter;

typedef struct
{
    int connectionType;
    PointerVector parameters;
} ConnectionSettings;

ConnectionParameter *CSharp_ISensorProxy_createConnectionParameter(Sensor *sensor, int connectionParameterType)
{
    if (connectionParameterType != CPT_TCPIPSETTINGS && connectionParameterType != CPT_WIFISETTINGS
        && connectionParameterType != CPT_BLUETOOTHSETTINGS && connectionParameterType != CPT_RADIOSETTINGS)
    {
        RaiseException("The connection parameter type is not supported.");
        return NULL;
    }
    ConnectionParameter *parameter = calloc(1, sizeof(ConnectionParameter));
    parameter->type = connectionParameterType;
    parameter->address = strdup("");
    return parameter;
}

static ConnectionParameter *CopyConnectionParameter(const ConnectionParameter *parameter)
{
    ConnectionParameter *copy = malloc(sizeof(ConnectionParameter));
    copy->type = parameter->type;
    copy->address = CopyString(parameter->address);
    copy->port = parameter->port;
    copy->channel = parameter->channel;
    copy->networkId = parameter->networkId;
    return copy;
}

void CSharp_delete_IConnectionParameterProxy(ConnectionParameter *parameter)
{
    if (parameter != NULL)
    {
        free(parameter->address);
        free(parameter);
    }
}

/* The TCP/IP settings view is the parameter itself. */
void CSharp_delete_IConnectionParameterTCPIPSettingsProxy(ConnectionParameter *parameter)
{
    CSharp_delete_IConnectionParameterProxy(parameter);
}

int CSharp_IConnectionParameterProxy_getConnectionParameterType(ConnectionParameter *parameter)
{
    return parameter->type;
}

ConnectionParameter *CSharp_IConnectionParameterProxy_getTCPIPSettings(ConnectionParameter *parameter)
{
    return parameter != NULL && parameter->type == CPT_TCPIPSETTINGS ? parameter : NULL;
}

void *CSharp_IConnectionParameterProxy_getSerialSettings(ConnectionParameter *parameter) { return NULL; }
void *CSharp_IConnectionParameterProxy_getExternalSettings(ConnectionParameter *parameter) { return NULL; }
void *CSharp_IConnectionParameterProxy_getUSBSettings(ConnectionParameter *parameter) { return NULL; }
void *CSharp_IConnectionParameterProxy_getSerialNumberSettings(ConnectionParameter *parameter) { return NULL; }
void *CSharp_IConnectionParameterProxy_getPukSettings(ConnectionParameter *parameter) { return NULL; }
void *CSharp_IConnectionParameterProxy_getPinSettings(ConnectionParameter *parameter) { return NULL; }
void *CSharp_IConnectionParameterProxy_getDiagnosticSettings(ConnectionParameter *parameter) { return NULL; }

void *CSharp_IConnectionParameterTCPIPSettingsProxy_SWIGUpcast(ConnectionParameter *parameter)
{
    return parameter;
}

void *CSharp_IConnectionParameterExternalSettingsProxy_SWIGUpcast(ConnectionParameter *parameter)
{
    return parameter;
}

void CSharp_delete_IConnectionParameterExternalSettingsProxy(ConnectionParameter *parameter)
{
    CSharp_delete_IConnectionParameterProxy(parameter);
}

int CSharp_IConnectionParameterTCPIPSettingsProxy_getConnectionParameterType(ConnectionParameter *parameter)
{
    return parameter->type;
}

char *CSharp_IConnectionParameterTCPIPSettingsProxy_getIPV4Address(ConnectionParameter *parameter)
{
    return CopyString(parameter->address);
}

void CSharp_IConnectionParameterTCPIPSettingsProxy_setIPV4Address(ConnectionParameter *parameter, const char *address)
{
    free(parameter->address);
    parameter->address = CopyString(address);
}

int CSharp_IConnectionParameterTCPIPSettingsProxy_getTCPIPPort(ConnectionParameter *parameter)
{
    return parameter->port;
}

void CSharp_IConnectionParameterTCPIPSettingsProxy_setTCPIPPort(ConnectionParameter *parameter, int port)
{
    parameter->port = port;
}

/* The Bluetooth, Wi-Fi and radio settings views are the parameter itself too. */
ConnectionParameter *CSharp_IConnectionParameterProxy_getBluetoothSettings(ConnectionParameter *parameter)
{
    return parameter != NULL && parameter->type == CPT_BLUETOOTHSETTINGS ? parameter : NULL;
}

ConnectionParameter *CSharp_IConnectionParameterProxy_getWifiSettings(ConnectionParameter *parameter)
{
    return parameter != NULL && parameter->type == CPT_WIFISETTINGS ? parameter : NULL;
}

ConnectionParameter *CSharp_IConnectionParameterProxy_getRadioSettings(ConnectionParameter *parameter)
{
    return parameter != NULL && parameter->type == CPT_RADIOSETTINGS ? parameter : NULL;
}

void *CSharp_IConnectionParameterBluetoothSettingsProxy_SWIGUpcast(ConnectionParameter *parameter) { return parameter; }
void *CSharp_IConnectionParameterWifiSettingsProxy_SWIGUpcast(ConnectionParameter *parameter) { return parameter; }
void *CSharp_IConnectionParameterRadioSettingsProxy_SWIGUpcast(ConnectionParameter *parameter) { return parameter; }
void CSharp_delete_IConnectionParameterBluetoothSettingsProxy(ConnectionParameter *parameter) { CSharp_delete_IConnectionParameterProxy(parameter); }
void CSharp_delete_IConnectionParameterWifiSettingsProxy(ConnectionParameter *parameter) { CSharp_delete_IConnectionParameterProxy(parameter); }
void CSharp_delete_IConnectionParameterRadioSettingsProxy(ConnectionParameter *parameter) { CSharp_delete_IConnectionParameterProxy(parameter); }
int CSharp_IConnectionParameterBluetoothSettingsProxy_getConnectionParameterType(ConnectionParameter *parameter) { return parameter->type; }
int CSharp_IConnectionParameterWifiSettingsProxy_getConnectionParameterType(ConnectionParameter *parameter) { return parameter->type; }
int CSharp_IConnectionParameterRadioSettingsProxy_getConnectionParameterType(ConnectionParameter *parameter) { return parameter->type; }

char *CSharp_IConnectionParameterBluetoothSettingsProxy_getAddress(ConnectionParameter *parameter)
{
    return CopyString(parameter->address);
}

void CSharp_IConnectionParameterBluetoothSettingsProxy_setAddress(ConnectionParameter *parameter, const char *address)
{
    CSharp_IConnectionParameterTCPIPSettingsProxy_setIPV4Address(parameter, address);
}

char *CSharp_IConnectionParameterWifiSettingsProxy_getIPV4Address(ConnectionParameter *parameter)
{
    return CopyString(parameter->address);
}

void CSharp_IConnectionParameterWifiSettingsProxy_setIPV4Address(ConnectionParameter *parameter, const char *address)
{
    CSharp_IConnectionParameterTCPIPSettingsProxy_setIPV4Address(parameter, address);
}

int CSharp_IConnectionParameterWifiSettingsProxy_getTCPIPPort(ConnectionParameter *parameter) { return parameter->port; }
void CSharp_IConnectionParameterWifiSettingsProxy_setTCPIPPort(ConnectionParameter *parameter, int port) { parameter->port = port; }
int CSharp_IConnectionParameterRadioSettingsProxy_getChannel(ConnectionParameter *parameter) { return parameter->channel; }
void CSharp_IConnectionParameterRadioSettingsProxy_setChannel(ConnectionParameter *parameter, int channel) { parameter->channel = channel; }
int CSharp_IConnectionParameterRadioSettingsProxy_getChannelMinimum(ConnectionParameter *parameter) { return RADIO_CHANNEL_MINIMUM; }
int CSharp_IConnectionParameterRadioSettingsProxy_getChannelMaximum(ConnectionParameter *parameter) { return RADIO_CHANNEL_MAXIMUM; }
int CSharp_IConnectionParameterRadioSettingsProxy_getNetworkId(ConnectionParameter *parameter) { return parameter->networkId; }
void CSharp_IConnectionParameterRadioSettingsProxy_setNetworkId(ConnectionParameter *parameter, int networkId) { parameter->networkId = networkId; }
int CSharp_IConnectionParameterRadioSettingsProxy_getNetworkIdMinimum(ConnectionParameter *parameter) { return RADIO_NETWORK_ID_MINIMUM; }
int CSharp_IConnectionParameterRadioSettingsProxy_getNetworkIdMaximum(ConnectionParameter *parameter) { return RADIO_NETWORK_ID_MAXIMUM; }

/* A vector of connection parameters holds pointers; the parameters belong to their creators. */
PointerVector *CSharp_new_IConnectionParameterVector__SWIG_0(void)
{
    return calloc(1, sizeof(PointerVector));
}

void CSharp_delete_IConnectionParameterVector(PointerVector *vector)
{
    if (vector != NULL)
    {
        free(vector->items);
        free(vector);
    }
}

void CSharp_IConnectionParameterVector_Add(PointerVector *vector, ConnectionParameter *parameter)
{
    PointerVector_Add(vector, parameter);
}

void CSharp_IConnectionParameterVector_Clear(PointerVector *vector)
{
    vector->count = 0;
}

unsigned int CSharp_IConnectionParameterVector_size(PointerVector *vector)
{
    return vector->count;
}

void *CSharp_IConnectionParameterVector_getitem(PointerVector *vector, int index)
{
    if (index < 0 || index >= vector->count)
    {
        RaiseException("The index is out of range.");
        return NULL;
    }
    return vector->items[index];
}

void *CSharp_IConnectionParameterVector_getitemcopy(PointerVector *vector, int index)
{
    return CSharp_IConnectionParameterVector_getitem(vector, index);
}

/* Settings keep their own copies of the parameters, as the native settings object does. */
ConnectionSettings *CSharp_new_ConnectionSettingsProxy__SWIG_0(int connectionType)
{
    ConnectionSettings *settings = calloc(1, sizeof(ConnectionSettings));
    settings->connectionType = connectionType;
    return settings;
}

ConnectionSettings *CSharp_new_ConnectionSettingsProxy__SWIG_1(int connectionType, PointerVector *parameters)
{
    ConnectionSettings *settings = CSharp_new_ConnectionSettingsProxy__SWIG_0(connectionType);
    for (int i = 0; parameters != NULL && i < parameters->count; i++)
    {
        PointerVector_Add(&settings->parameters, CopyConnectionParameter(parameters->items[i]));
    }
    return settings;
}

void CSharp_delete_ConnectionSettingsProxy(ConnectionSettings *settings)
{
    if (settings != NULL)
    {
        for (int i = 0; i < settings->parameters.count; i++)
        {
            CSharp_delete_IConnectionParameterProxy(settings->parameters.items[i]);
        }
        free(settings->parameters.items);
        free(settings);
    }
}

int CSharp_ConnectionSettingsProxy_getConnectionType(ConnectionSettings *settings)
{
    return settings->connectionType;
}

ConnectionParameter *CSharp_ConnectionSettingsProxy_getConnectionParameter(ConnectionSettings *settings, int connectionParameterType)
{
    for (int i = 0; i < settings->parameters.count; i++)
    {
        ConnectionParameter *parameter = settings->parameters.items[i];
        if (parameter->type == connectionParameterType)
        {
            return parameter;
        }
    }
    return NULL;
}

unsigned int CSharp_ConnectionSettingsProxy_hasConnectionParameter(ConnectionSettings *settings, int connectionParameterType)
{
    return CSharp_ConnectionSettingsProxy_getConnectionParameter(settings, connectionParameterType) != NULL;
}

/* ---- Connecting ---- */

/* The managed listener objects are SWIG directors: the managed override is called back. */
ConnectionStateListener *CSharp_new_IConnectionStateChangedListenerProxy(void)
{
    return calloc(1, sizeof(ConnectionStateListener));
}

void CSharp_IConnectionStateChangedListenerProxy_director_connect(ConnectionStateListener *listener, void *onConnectionStateChanged)
{
    listener->onConnectionStateChanged = onConnectionStateChanged;
}

void CSharp_delete_IConnectionStateChangedListenerProxy(ConnectionStateListener *listener)
{
    free(listener);
}

void CSharp_IConnectionStateChangedListenerProxy_onConnectionStateChanged(ConnectionStateListener *listener, int state)
{
}

/* Streaming state listeners: a feature of another stand-in library (the vision one's video) keeps
   them and calls them back. */
StreamingStateListener *CSharp_new_IStreamingStateChangedListenerProxy(void)
{
    return calloc(1, sizeof(StreamingStateListener));
}

void CSharp_IStreamingStateChangedListenerProxy_director_connect(StreamingStateListener *listener, void *onStreamingStateChanged)
{
    listener->onStreamingStateChanged = onStreamingStateChanged;
}

void CSharp_delete_IStreamingStateChangedListenerProxy(StreamingStateListener *listener)
{
    free(listener);
}

int CSharp_StreamingStateChangedEventProxy_getStreamingState(StreamingStateChangedEvent *event)
{
    return event->state;
}

void CSharp_ISensorProxy_addConnectionStateChangedListener(Sensor *sensor, ConnectionStateListener *listener)
{
    if (listener != NULL)
    {
        PointerVector_Add(&sensor->connectionStateListeners, listener);
    }
}

void CSharp_ISensorProxy_removeConnectionStateChangedListener(Sensor *sensor, ConnectionStateListener *listener)
{
    PointerVector_Remove(&sensor->connectionStateListeners, listener);
}

/*
 * Connects over one of the offered links with the parameters it needs; the address (and port) is
 * that of the settings' first parameter (TCP/IP, Wi-Fi or Bluetooth). The simulated instrument
 * answers at once. The licence is asked whether this sensor model is allowed; only then
 * does the sensor offer its interfaces.
 */
void CSharp_ISensorProxy_connect(Sensor *sensor, ConnectionSettings *settings)
{
    if (settings == NULL)
    {
        RaiseException("No connection settings.");
        return;
    }
    const int *types = ConnectionParameterTypes(settings->connectionType);
    if (types == NULL)
    {
        RaiseException("The connection type is not supported.");
        return;
    }
    ConnectionParameter *parameter = CSharp_ConnectionSettingsProxy_getConnectionParameter(settings, types[0]);
    if (parameter == NULL || (types[1] >= 0 && !CSharp_ConnectionSettingsProxy_hasConnectionParameter(settings, types[1])))
    {
        RaiseException("A connection parameter the connection type needs is missing.");
        return;
    }
    License *license = sensor->driver->license;
    sensor->licensed = license != NULL && license->isSensorDriverAllowed != NULL
        && (license->isSensorDriverAllowed(license, sensor->driver->information.licenseName) & 0xff) != 0;
    free(sensor->address);
    sensor->address = CopyString(parameter->address);
    sensor->port = parameter->port;
    SetConnectionState(sensor, CS_CONNECTED);
}

void CSharp_ISensorProxy_cancelConnect(Sensor *sensor)
{
}

void CSharp_ISensorProxy_disconnect__SWIG_0(Sensor *sensor)
{
    Sensor_StopStreams(sensor);
    sensor->trackingState = OTS_NOTTRACKING;
    sensor->turningState = TNS_NOTTURNING;
    sensor->licensed = 0;
    SetConnectionState(sensor, CS_DISCONNECTED);
}

void CSharp_ISensorProxy_disconnect__SWIG_1(Sensor *sensor, int disconnectMode)
{
    CSharp_ISensorProxy_disconnect__SWIG_0(sensor);
}

/* ---- Interfaces ---- */

static const int offeredInterfaces[] = { IT_SERVO, IT_IDLEANGLES, IT_MEASUREMENT, IT_SEARCH, IT_TRACKING, IT_TARGETS,
    IT_TILT, IT_SERVOFOCUS, IT_STATUSLIGHT, IT_FACE, IT_POWER, IT_JOYSTICK, IT_VISION, IT_SCANNER, IT_TARGETAIMING,
    IT_SENSORPROPERTIES, IT_RETICLE, IT_TILTCOMPENSATOR, IT_PRESSURE, IT_TEMPERATURE, IT_TRACKLIGHT,
    IT_DISPLAY, IT_RADIOCONFIGURATION };
#define OFFERED_INTERFACE_COUNT ((int)(sizeof(offeredInterfaces) / sizeof(offeredInterfaces[0])))
static const int receiverInterfaces[] = { GNSS_INTERFACES };
#define RECEIVER_INTERFACE_COUNT ((int)(sizeof(receiverInterfaces) / sizeof(receiverInterfaces[0])))

/* The interfaces of the sensor's model: a GNSS receiver's or the total station's. */
static const int *OfferedInterfaces(Sensor *sensor, int *count)
{
    int gnss = strcmp(sensor->driver->information.licenseName, MOCKGNSS_LICENSE_NAME) == 0;
    *count = gnss ? RECEIVER_INTERFACE_COUNT : OFFERED_INTERFACE_COUNT;
    return gnss ? receiverInterfaces : offeredInterfaces;
}

unsigned int CSharp_ISsiInterfaceProviderProxy_isInterfaceTypeSupported(Sensor *sensor, int interfaceType)
{
    if (sensor->connectionState != CS_CONNECTED || !sensor->licensed)
    {
        return 0;
    }
    int count;
    const int *offered = OfferedInterfaces(sensor, &count);
    for (int i = 0; i < count; i++)
    {
        if (offered[i] == interfaceType)
        {
            return 1;
        }
    }
    return 0;
}

IntVector *CSharp_ISsiInterfaceProviderProxy_listSupportedInterfaces(Sensor *sensor)
{
    IntVector *vector = IntVector_New();
    int count;
    const int *offered = OfferedInterfaces(sensor, &count);
    for (int i = 0; i < count; i++)
    {
        if (CSharp_ISsiInterfaceProviderProxy_isInterfaceTypeSupported(sensor, offered[i]))
        {
            IntVector_Add(vector, offered[i]);
        }
    }
    return vector;
}

SsiInterface *CSharp_ISsiInterfaceProviderProxy_getInterface(Sensor *sensor, int interfaceType)
{
    int offered = interfaceType == IT_POSTPONEDMEASUREMENTS ? IT_MEASUREMENT : interfaceType == IT_SPIRALSEARCH ? IT_SEARCH : interfaceType;
    return CSharp_ISsiInterfaceProviderProxy_isInterfaceTypeSupported(sensor, offered) ? &sensor->interfaces[interfaceType] : NULL;
}

/* The sensor owns its interfaces. */
void CSharp_delete_ISsiInterfaceProxy(SsiInterface *ssiInterface)
{
}

int CSharp_ISsiInterfaceProxy_getInterfaceType(SsiInterface *ssiInterface)
{
    return ssiInterface->type;
}

/* ---- Power (the instrument runs on its internal battery) ---- */

typedef struct
{
    void (*onCurrentPowerSourceChanged)(void *self, void *event);
} PowerSourceListener;

void *CSharp_ISsiPowerProxy_getSsiPower(SsiInterface *ssiInterface)
{
    return ssiInterface != NULL && ssiInterface->type == IT_POWER ? ssiInterface : NULL;
}

void *CSharp_ISsiPowerProxy_SWIGUpcast(SsiInterface *feature) { return feature; }
void CSharp_delete_ISsiPowerProxy(SsiInterface *feature) { }

/* The sensor's battery, lent to the caller. */
PowerSource *CSharp_ISsiPowerProxy_getCurrentPowersource(SsiInterface *feature)
{
    return &feature->sensor->battery;
}

PointerVector *CSharp_ISsiPowerProxy_getPowerSources(SsiInterface *feature)
{
    PointerVector *vector = calloc(1, sizeof(PointerVector));
    PointerVector_Add(vector, &feature->sensor->battery);
    return vector;
}

/* The battery is the only source, so the current source never changes. */
void CSharp_ISsiPowerProxy_addCurrentPowerSourceChangedListener(SsiInterface *feature, PowerSourceListener *listener) { }
void CSharp_ISsiPowerProxy_removeCurrentPowerSourceChangedListener(SsiInterface *feature, PowerSourceListener *listener) { }
PowerSourceListener *CSharp_new_ICurrentPowerSourceChangedListenerProxy(void) { return calloc(1, sizeof(PowerSourceListener)); }
void CSharp_ICurrentPowerSourceChangedListenerProxy_director_connect(PowerSourceListener *listener, void *callback) { listener->onCurrentPowerSourceChanged = callback; }
void CSharp_delete_ICurrentPowerSourceChangedListenerProxy(PowerSourceListener *listener) { free(listener); }

PointerVector *CSharp_new_IPowerSourceVector(void) { return calloc(1, sizeof(PointerVector)); }

void CSharp_delete_IPowerSourceVector(PointerVector *vector)
{
    if (vector != NULL)
    {
        free(vector->items);
        free(vector);
    }
}

unsigned int CSharp_IPowerSourceVector_size(PointerVector *vector) { return vector->count; }

PowerSource *CSharp_IPowerSourceVector_getitem(PointerVector *vector, int index)
{
    if (index < 0 || index >= vector->count)
    {
        RaiseException("The index is out of range.");
        return NULL;
    }
    return vector->items[index];
}

/* Power sources belong to the sensor. */
void CSharp_delete_IPowerSourceProxy(PowerSource *source) { }
void CSharp_delete_IBatteryProxy(PowerSource *source) { }
void CSharp_delete_IInternalBatteryProxy(PowerSource *source) { }
int CSharp_IPowerSourceProxy_getPowerSourceType(PowerSource *source) { return source->type; }
PowerSource *CSharp_IPowerSourceProxy_getInternalBattery(PowerSource *source) { return source != NULL && source->type == PST_INTERNALBATTERY ? source : NULL; }
void *CSharp_IPowerSourceProxy_getRadioBattery(PowerSource *source) { return NULL; }
void *CSharp_IPowerSourceProxy_getExternalPower(PowerSource *source) { return NULL; }
void *CSharp_IBatteryProxy_SWIGUpcast(PowerSource *source) { return source; }
void *CSharp_IInternalBatteryProxy_SWIGUpcast(PowerSource *source) { return source; }
int CSharp_IBatteryProxy_getLevel(PowerSource *source) { return source->level; }
int CSharp_IBatteryProxy_getBatteryState(PowerSource *source) { return source->state; }
int CSharp_IBatteryProxy_getBatteryChargingState(PowerSource *source) { return source->chargingState; }

/* ---- Vectors of enum values ---- */

#define INT_VECTOR(NAME) \
    IntVector *CSharp_new_##NAME(void) { return IntVector_New(); } \
    void CSharp_delete_##NAME(IntVector *vector) { IntVector_Delete(vector); } \
    unsigned int CSharp_##NAME##_size(IntVector *vector) { return vector->count; } \
    int CSharp_##NAME##_getitem(IntVector *vector, int index) \
    { \
        if (index < 0 || index >= vector->count) \
        { \
            RaiseException("The index is out of range."); \
            return 0; \
        } \
        return vector->items[index]; \
    }

INT_VECTOR(ConnectionTypeVector)
INT_VECTOR(ConnectionParameterTypeVector)
INT_VECTOR(DisconnectModeVector)
INT_VECTOR(SsiInterfaceTypeVector)

/* ---- Angles ---- */

SphericalAngles *CSharp_new_SphericalAnglesProxy__SWIG_0(double horizontal, double vertical)
{
    return SphericalAngles_New(horizontal, vertical);
}

SphericalAngles *CSharp_new_SphericalAnglesProxy__SWIG_1(void)
{
    SphericalAngles *angles = SphericalAngles_New(0, 0);
    angles->valid = 0;
    return angles;
}

SphericalAngles *CSharp_new_SphericalAnglesProxy__SWIG_2(SphericalAngles *other)
{
    SphericalAngles *angles = malloc(sizeof(SphericalAngles));
    *angles = *other;
    return angles;
}

void CSharp_delete_SphericalAnglesProxy(SphericalAngles *angles)
{
    free(angles);
}

double CSharp_SphericalAnglesProxy_getHorizontalAngle(SphericalAngles *angles)
{
    return angles->horizontal;
}

double CSharp_SphericalAnglesProxy_getVerticalAngle(SphericalAngles *angles)
{
    return angles->vertical;
}

void CSharp_SphericalAnglesProxy_add(SphericalAngles *angles, double horizontalOffset, double verticalOffset)
{
    angles->horizontal += horizontalOffset;
    angles->vertical += verticalOffset;
}

unsigned int CSharp_SphericalAnglesProxy_isValid(SphericalAngles *angles)
{
    return angles->valid;
}

void CSharp_SphericalAnglesProxy_invalidate(SphericalAngles *angles)
{
    angles->valid = 0;
}

/* ---- Option code (the receiver's "initpos:latitude,longitude,height;" places it) ---- */

SsiInterface *CSharp_ISsiOptionCodeProxy_getSsiOptionCode(SsiInterface *ssiInterface)
{
    return ssiInterface != NULL && ssiInterface->type == IT_OPTIONCODE ? ssiInterface : NULL;
}

void *CSharp_ISsiOptionCodeProxy_SWIGUpcast(SsiInterface *feature) { return feature; }
void CSharp_delete_ISsiOptionCodeProxy(SsiInterface *feature) { }

void CSharp_ISsiOptionCodeProxy_installOptionCode(SsiInterface *feature, const char *code)
{
    double position[3];
    char end;
    if (code == NULL || sscanf(code, "initpos:%lf,%lf,%lf%c", &position[0], &position[1], &position[2], &end) != 4 || end != ';')
    {
        RaiseException("Option code unknown.");
        return;
    }
    memcpy(feature->sensor->position, position, sizeof(position));
    feature->sensor->positionSet = 1;
}

/* ---- Sensor properties (what the instrument tells about itself) ---- */

/* SensorPropertyTypeProxy; the instrument's model code (an S5 DR Plus Bluetooth), serial number and
   firmware. */
#define SPT_FIRMWARE 0
#define SPT_NAME 2
#define SPT_MODEL 3
#define SPT_SERIALNUMBER 4
#define INSTRUMENT_MODEL "366"
#define INSTRUMENT_SERIAL_NUMBER "S5-0000366"
#define INSTRUMENT_FIRMWARE "S-Series R2025.1"

typedef struct
{
    int type;
    const char *value;
} SensorProperty;

static const SensorProperty sensorProperties[] = { { SPT_FIRMWARE, INSTRUMENT_FIRMWARE },
    { SPT_NAME, SSERIES_DISPLAY_NAME }, { SPT_MODEL, INSTRUMENT_MODEL }, { SPT_SERIALNUMBER, INSTRUMENT_SERIAL_NUMBER } };

void *CSharp_ISsiSensorPropertiesProxy_getSsiSensorProperties(SsiInterface *ssiInterface)
{
    return ssiInterface != NULL && ssiInterface->type == IT_SENSORPROPERTIES ? ssiInterface : NULL;
}

void *CSharp_ISsiSensorPropertiesProxy_SWIGUpcast(SsiInterface *feature) { return feature; }
void CSharp_delete_ISsiSensorPropertiesProxy(SsiInterface *feature) { }

/* The properties belong to the instrument; a type it doesn't tell is null. */
const SensorProperty *CSharp_ISsiSensorPropertiesProxy_getProperty(SsiInterface *feature, int type)
{
    for (int i = 0; i < (int)(sizeof(sensorProperties) / sizeof(sensorProperties[0])); i++)
    {
        if (sensorProperties[i].type == type)
        {
            return &sensorProperties[i];
        }
    }
    return NULL;
}

static const SensorProperty *AsProperty(const SensorProperty *property, int type)
{
    return property != NULL && property->type == type ? property : NULL;
}

void CSharp_delete_ISensorPropertyProxy(SensorProperty *property) { }
const SensorProperty *CSharp_ISensorPropertyProxy_getSensorFirmwareProperty(const SensorProperty *property) { return AsProperty(property, SPT_FIRMWARE); }
const SensorProperty *CSharp_ISensorPropertyProxy_getSensorNameProperty(const SensorProperty *property) { return AsProperty(property, SPT_NAME); }
const SensorProperty *CSharp_ISensorPropertyProxy_getSensorModelProperty(const SensorProperty *property) { return AsProperty(property, SPT_MODEL); }
const SensorProperty *CSharp_ISensorPropertyProxy_getSensorSerialNumberProperty(const SensorProperty *property) { return AsProperty(property, SPT_SERIALNUMBER); }
const void *CSharp_IStringSensorProperty_SWIGUpcast(const SensorProperty *property) { return property; }
void CSharp_delete_IStringSensorProperty(SensorProperty *property) { }
char *CSharp_IStringSensorProperty_getValue(const SensorProperty *property) { return strdup(property->value); }
const void *CSharp_ISensorFirmwarePropertyProxy_SWIGUpcast(const SensorProperty *property) { return property; }
const void *CSharp_ISensorNamePropertyProxy_SWIGUpcast(const SensorProperty *property) { return property; }
const void *CSharp_ISensorModelPropertyProxy_SWIGUpcast(const SensorProperty *property) { return property; }
const void *CSharp_ISensorSerialNumberPropertyProxy_SWIGUpcast(const SensorProperty *property) { return property; }
void CSharp_delete_ISensorFirmwarePropertyProxy(SensorProperty *property) { }
void CSharp_delete_ISensorNamePropertyProxy(SensorProperty *property) { }
void CSharp_delete_ISensorModelPropertyProxy(SensorProperty *property) { }
void CSharp_delete_ISensorSerialNumberPropertyProxy(SensorProperty *property) { }
