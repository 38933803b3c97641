/*
 * Stand-in for the maker's native TorvaDor.CSWrapped.GNSS.dll (built as libTorvaDor.CSWrapped.GNSS.so)
 * and the receiver of the native mock GNSS driver that the Common stand-in loads, which can't be had here.
 */
#include "CSWrapped.h"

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

/* ---- Registration (the static constructor of NativeBridge) ---- */

void SsiNTRIPSetupExceptionRegisterCallback(void *callback)
{
    ntripSetupCallback = callback;
}

void SetModuleTypeIdentifier_TorvaDorGnss(int identifier)
{
    moduleTypeIdentifier = identifier;
}
