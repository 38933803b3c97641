/*
 * Connects native error and string reporting to managed code through delegates that the native
 * library calls back. The static constructor of NativeBindings creates one ExceptionCallbacks,
 * StringCallbacks and ObservationCallbacks, and each of those types' static constructors builds
 * its delegates and registers them with the native library. When native code reports an error, the
 * matching callback builds a .NET exception and stores it in PendingExceptionState for the current
 * thread. The wrapper that made the native call then checks HasPendingException and throws what
 * TakePendingException returns. Every delegate is kept in a static field so it stays reachable
 * while native code may call it.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace CalibrationBridge {
	internal partial class NativeBindings
	{
    /// <summary>
    /// These instances carry no state of their own, since the nested types keep only static fields;
    /// creating them is what runs the nested static constructors and their registrations.
    /// </summary>
    protected static ExceptionCallbacks ExceptionHandlers;
    protected static StringCallbacks StringHandlers;
    private static ObservationCallbacks observationHandlers;

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "bool-parameter", Justification = "Bool types for auto-generated P/Invoke declarations will not marshal correctly.")]
    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISsiTiltCompensatorProxy")]
    public static extern void CSharp_delete_ISsiTiltCompensatorProxy(HandleRef handle);

  /// <summary>
  /// Runs before any NativeBindings member, including its native entry points, is first used.
  /// Constructing each helper forces that helper's static constructor, so the callbacks are
  /// registered before a native call could need them.
  /// </summary>
  static NativeBindings() {
    ExceptionHandlers = new ExceptionCallbacks();
    StringHandlers = new StringCallbacks();
    observationHandlers = new ObservationCallbacks();
  }

  /// <summary>
  /// Marker attributes: CallbackTargetAttribute tags a managed method with the delegate type it is
  /// bound to, and NativeCallbackAttribute tags the delegate types that native code invokes.
  /// </summary>
  public class CallbackAttributes {
    public class CallbackTargetAttribute : Attribute
    {
      private Type targetType;

      public CallbackTargetAttribute(System.Type type)
      {
        targetType = type;
      }
    }

    public class NativeCallbackAttribute : Attribute
    {

    }
  }


  /// <summary>
  /// Builds one delegate per managed exception kind and passes them to native code in two
  /// registrations: eleven message-only callbacks and three that also carry a parameter name.
  /// </summary>
  protected class ExceptionCallbacks {
    /// <summary>
    /// Static fields keep each registered delegate reachable; if the garbage collector reclaimed
    /// one, native code would be left calling through a stale function pointer.
    /// </summary>
    private static ExceptionCallback applicationDelegate;
    private static ExceptionCallback arithmeticDelegate;
    private static ExceptionCallback divideByZeroDelegate;
    private static ExceptionCallback indexOutOfRangeDelegate;
    private static ExceptionCallback invalidCastDelegate;
    private static ExceptionCallback invalidOperationDelegate;
    private static ExceptionCallback ioDelegate;
    private static ExceptionCallback nullReferenceDelegate;
    private static ExceptionCallback outOfMemoryDelegate;
    private static ExceptionCallback overflowDelegate;
    private static ExceptionCallback systemDelegate;
    private static ExceptionArgumentCallback argumentDelegate;
    private static ExceptionArgumentCallback argumentNullDelegate;
    private static ExceptionArgumentCallback argumentOutOfRangeDelegate;


    /// <summary>
    /// Callbacks are bound by position, so swapping two arguments would make native errors surface
    /// as the wrong exception type.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "bool-parameter", Justification = "Bool types for auto-generated P/Invoke declarations will not marshal correctly.")]
    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "SWIGRegisterExceptionCallbacks_TorvaDorTotalStation")]
    public static extern void SWIGRegisterExceptionCallbacks_TorvaDorTotalStation(ExceptionCallback applicationCallback, ExceptionCallback arithmeticCallback, ExceptionCallback divideByZeroCallback, ExceptionCallback indexOutOfRangeCallback, ExceptionCallback invalidCastCallback, ExceptionCallback invalidOperationCallback, ExceptionCallback ioCallback, ExceptionCallback nullReferenceCallback, ExceptionCallback outOfMemoryCallback, ExceptionCallback overflowCallback, ExceptionCallback systemCallback);

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "bool-parameter", Justification = "Bool types for auto-generated P/Invoke declarations will not marshal correctly.")]
    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "SWIGRegisterExceptionArgumentCallbacks_TorvaDorTotalStation")]
    public static extern void SWIGRegisterExceptionArgumentCallbacks_TorvaDorTotalStation(ExceptionArgumentCallback argumentCallback, ExceptionArgumentCallback argumentNullCallback, ExceptionArgumentCallback argumentOutOfRangeCallback);




    /// <summary>
    /// Takes any exception already pending on this thread and nests it as the inner exception, so a
    /// chain of native errors raised during one call becomes one nested exception and does not trip
    /// the duplicate check in SetPendingException. Example: an IO error followed by an application
    /// error gives an ApplicationException whose InnerException is the IOException. The ten
    /// callbacks that follow use the same pattern.
    /// </summary>
    [CallbackAttributes.CallbackTarget(typeof(ExceptionCallback))]
    private static void SetApplicationException(string message)
    {
      PendingExceptionState.SetPendingException(new System.ApplicationException(message, PendingExceptionState.TakePendingException()));
    }


    [CallbackAttributes.CallbackTarget(typeof(ExceptionCallback))]
    private static void SetArithmeticException(string message)
    {
      PendingExceptionState.SetPendingException(new System.ArithmeticException(message, PendingExceptionState.TakePendingException()));
    }


    [CallbackAttributes.CallbackTarget(typeof(ExceptionCallback))]
    private static void SetDivideByZeroException(string message)
    {
      PendingExceptionState.SetPendingException(new System.DivideByZeroException(message, PendingExceptionState.TakePendingException()));
    }


    [CallbackAttributes.CallbackTarget(typeof(ExceptionCallback))]
    private static void SetIndexOutOfRangeException(string message)
    {
      PendingExceptionState.SetPendingException(new System.IndexOutOfRangeException(message, PendingExceptionState.TakePendingException()));
    }


    [CallbackAttributes.CallbackTarget(typeof(ExceptionCallback))]
    private static void SetInvalidCastException(string message)
    {
      PendingExceptionState.SetPendingException(new System.InvalidCastException(message, PendingExceptionState.TakePendingException()));
    }


    [CallbackAttributes.CallbackTarget(typeof(ExceptionCallback))]
    private static void SetInvalidOperationException(string message)
    {
      PendingExceptionState.SetPendingException(new System.InvalidOperationException(message, PendingExceptionState.TakePendingException()));
    }


    [CallbackAttributes.CallbackTarget(typeof(ExceptionCallback))]
    private static void SetIOException(string message)
    {
      PendingExceptionState.SetPendingException(new System.IO.IOException(message, PendingExceptionState.TakePendingException()));
    }


    [CallbackAttributes.CallbackTarget(typeof(ExceptionCallback))]
    private static void SetNullReferenceException(string message)
    {
      PendingExceptionState.SetPendingException(new System.NullReferenceException(message, PendingExceptionState.TakePendingException()));
    }


    [CallbackAttributes.CallbackTarget(typeof(ExceptionCallback))]
    private static void SetOutOfMemoryException(string message)
    {
      PendingExceptionState.SetPendingException(new System.OutOfMemoryException(message, PendingExceptionState.TakePendingException()));
    }


    [CallbackAttributes.CallbackTarget(typeof(ExceptionCallback))]
    private static void SetOverflowException(string message)
    {
      PendingExceptionState.SetPendingException(new System.OverflowException(message, PendingExceptionState.TakePendingException()));
    }


    [CallbackAttributes.CallbackTarget(typeof(ExceptionCallback))]
    private static void SetSystemException(string message)
    {
      PendingExceptionState.SetPendingException(new System.SystemException(message, PendingExceptionState.TakePendingException()));
    }



    /// <summary>
    /// Uses the same nesting as above, with paramName passed through to ArgumentException.
    /// </summary>
    [CallbackAttributes.CallbackTarget(typeof(ExceptionArgumentCallback))]
    private static void SetArgumentException(string message, string paramName)
    {
      PendingExceptionState.SetPendingException(new System.ArgumentException(message, paramName, PendingExceptionState.TakePendingException()));
    }


    [CallbackAttributes.CallbackTarget(typeof(ExceptionArgumentCallback))]
    private static void SetArgumentNullException(string message, string paramName)
    {
          // ArgumentNullException has no constructor that takes both a parameter name and an inner
          // exception, so the earlier exception survives only as text; its type and stack trace
          // are dropped. Example: message "value missing" with a pending exception whose message
          // is "bad index" becomes "value missing Inner Exception: bad index".
          System.Exception inner = PendingExceptionState.TakePendingException();
          if (inner != null) {
              message = message + " Inner Exception: " + inner.Message;
          }
          // The arguments are (paramName, message), the reverse of the order in the
          // ArgumentException call above.
          PendingExceptionState.SetPendingException(new System.ArgumentNullException(paramName, message));
    }


    [CallbackAttributes.CallbackTarget(typeof(ExceptionArgumentCallback))]
    private static void SetArgumentOutOfRangeException(string message, string paramName)
    {
          // This uses the same text-only nesting as SetArgumentNullException, for the same
          // constructor limit in ArgumentOutOfRangeException.
          System.Exception inner = PendingExceptionState.TakePendingException();
          if (inner != null) {
              message = message + " Inner Exception: " + inner.Message;
          }
          PendingExceptionState.SetPendingException(new System.ArgumentOutOfRangeException(paramName, message));
    }


    /// <summary>
    /// All delegates are created before either registration call. Both registrations run once, the
    /// first time ExceptionCallbacks is touched.
    /// </summary>
    static ExceptionCallbacks()
    {
      applicationDelegate = new ExceptionCallback(SetApplicationException);
      arithmeticDelegate = new ExceptionCallback(SetArithmeticException);
      divideByZeroDelegate = new ExceptionCallback(SetDivideByZeroException);
      indexOutOfRangeDelegate = new ExceptionCallback(SetIndexOutOfRangeException);
      invalidCastDelegate = new ExceptionCallback(SetInvalidCastException);
      invalidOperationDelegate = new ExceptionCallback(SetInvalidOperationException);
      ioDelegate = new ExceptionCallback(SetIOException);
      nullReferenceDelegate = new ExceptionCallback(SetNullReferenceException);
      outOfMemoryDelegate = new ExceptionCallback(SetOutOfMemoryException);
      overflowDelegate = new ExceptionCallback(SetOverflowException);
      systemDelegate = new ExceptionCallback(SetSystemException);

      argumentDelegate = new ExceptionArgumentCallback(SetArgumentException);
      argumentNullDelegate = new ExceptionArgumentCallback(SetArgumentNullException);
      argumentOutOfRangeDelegate = new ExceptionArgumentCallback(SetArgumentOutOfRangeException);

      SWIGRegisterExceptionCallbacks_TorvaDorTotalStation(applicationDelegate, arithmeticDelegate, divideByZeroDelegate, indexOutOfRangeDelegate, invalidCastDelegate, invalidOperationDelegate, ioDelegate, nullReferenceDelegate, outOfMemoryDelegate, overflowDelegate, systemDelegate);
      SWIGRegisterExceptionArgumentCallbacks_TorvaDorTotalStation(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);

    }

    /// <summary>
    /// The body is empty; constructing the first instance is what runs the static constructor.
    /// </summary>
    public ExceptionCallbacks()
    {
    }

    /// <summary>
    /// Native code passes the message text, and default delegate marshalling turns it into a
    /// managed string before the target method runs.
    /// </summary>
    [CallbackAttributes.NativeCallback]
    public delegate void ExceptionCallback(string message);
    [CallbackAttributes.NativeCallback]
    public delegate void ExceptionArgumentCallback(string message, string paramName);
  }




  /// <summary>
  /// Holds at most one exception per thread, from the moment a native callback reports it until the
  /// managed wrapper checks for it after the native call returns.
  /// </summary>
  public class PendingExceptionState
  {
    /// <summary>
    /// ThreadStatic gives each thread its own slot, so an error raised during one thread's native
    /// call is thrown on that same thread.
    /// </summary>
    [System.ThreadStatic]
    private static System.Exception pendingException;
    /// <summary>
    /// This is a process-wide count of pending exceptions across all threads, changed only under a
    /// lock on typeof(NativeBindings). A zero count lets the checks below return without reading
    /// the thread slot.
    /// </summary>
    private static int pendingCount;
    /// <summary>
    /// True only when the shared count is positive and this thread's slot is set. Wrappers test
    /// this after every native call.
    /// </summary>
    public static bool HasPendingException
    {
      get
      {
        bool result = false;
        if (pendingCount > 0) {
          if (pendingException != null) {
            result = true;
          }
        }
        return result;
      }
    }
    public static void SetPendingException(System.Exception exception)
    {
        // A second exception on the same thread, reported before the first was taken, is treated
        // as fatal. The thrown exception carries the earlier exception's text in its message and
        // the new exception as its inner exception, and the earlier exception stays in the slot.
        if (pendingException != null) {
            throw new System.ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", exception);
        }
        pendingException = exception;
        // The thread slot needs no lock; only the shared counter is guarded. lockTaken together
        // with the finally block makes Monitor.Exit run only when Enter actually acquired the
        // lock.
        System.Type type = typeof(NativeBindings);
        bool lockTaken = false;
        try {
          System.Threading.Monitor.Enter(type, ref lockTaken);
          pendingCount++;
        }
        finally {
          if (lockTaken) {
            System.Threading.Monitor.Exit(type);
          }
        }
    }
    public static System.Exception TakePendingException()
    {
        // Returns and clears this thread's exception, or returns null when none is pending; the
        // callbacks above rely on the null case when they nest. Example: a count of 1 with the
        // slot set returns that exception, empties the slot and leaves the count at 0.
        System.Exception ret = null;
        if (pendingCount > 0) {
          if (pendingException != null) {
              ret = pendingException;
              {
                System.Type type = typeof(NativeBindings);
                bool lockTaken = false;
                try {
                  System.Threading.Monitor.Enter(type, ref lockTaken);
                  pendingException = null;
                  pendingCount--;
                }
                finally {
                  if (lockTaken) {
                    System.Threading.Monitor.Exit(type);
                  }
                }
              }
          }
        }
        return ret;
    }
  }


  /// <summary>
  /// Registers a single string callback with native code the first time this type is used.
  /// </summary>
  protected class StringCallbacks
  {
    private static StringCallback stringDelegate;


    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "bool-parameter", Justification = "Bool types for auto-generated P/Invoke declarations will not marshal correctly.")]
    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "SWIGRegisterStringCallback_TorvaDorTotalStation")]
    public static extern void SWIGRegisterStringCallback_TorvaDorTotalStation(StringCallback callback);


    [CallbackAttributes.CallbackTarget(typeof(StringCallback))]
    private static string CreateString(string text)
    {
      return text;
    }


    static StringCallbacks()
    {
      stringDelegate = new StringCallback(CreateString);

      SWIGRegisterStringCallback_TorvaDorTotalStation(stringDelegate);

    }

    public StringCallbacks()
    {
    }

    [CallbackAttributes.NativeCallback]
    public delegate string StringCallback(string text);
  }





  /// <summary>
  /// Pairs a native pointer with a length. The struct takes no ownership and frees nothing.
  /// </summary>
  public struct NativeArrayRef
  {
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "bool-parameter", Justification = "Bool types for auto-generated P/Invoke declarations will not marshal correctly.")]
    public IntPtr Pointer;
    public uint Length;

    public NativeArrayRef(IntPtr pointer, uint length)
    {
      Pointer = pointer;
      Length = length;
    }
  }



  /// <summary>
  /// Maps two native observation errors to InvalidMeasurementException and
  /// InvalidTrackingObservationsException. It also registers this module's pending-exception setter
  /// with a shared helper.
  /// </summary>
  private class ObservationCallbacks
  {
    private static InvalidMeasurementCallback invalidMeasurementDelegate;
    private static InvalidTrackingCallback invalidTrackingDelegate;
    /// <summary>
    /// Its hash code serves as this module's integer identifier. The object is assigned once, in
    /// the static constructor, and is held in a static field.
    /// </summary>
    private static object moduleTypeKey;

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "bool-parameter", Justification = "Bool types for auto-generated P/Invoke declarations will not marshal correctly.")]
    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "SsiInvalidMeasurementExceptionRegisterCallback")]
    public static extern void SsiInvalidMeasurementExceptionRegisterCallback(InvalidMeasurementCallback callback);

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "bool-parameter", Justification = "Bool types for auto-generated P/Invoke declarations will not marshal correctly.")]
    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "SsiInvalidTrackingObservationsExceptionRegisterCallback")]
    public static extern void SsiInvalidTrackingObservationsExceptionRegisterCallback(InvalidTrackingCallback callback);



    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", MessageId = "bool-parameter", Justification = "Bool types for auto-generated P/Invoke declarations will not marshal correctly.")]
    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "SetModuleTypeIdentifier_TorvaDorTotalStation")]
    public static extern void SetModuleTypeIdentifier_TorvaDorTotalStation(int identifier);

    [CallbackAttributes.CallbackTarget(typeof(InvalidMeasurementCallback))]
    private static void SetInvalidMeasurementException(int firstFlag, int secondFlag, int thirdFlag, int fourthFlag)
    {
        // Each int flag becomes true when it is nonzero; for example (1, 0, 0, 2) gives true,
        // false, false, true. The first constructor argument is passed as null. No pending
        // exception is taken first, so this must be the only error reported on the thread before
        // the wrapper checks.
        PendingExceptionState.SetPendingException(new TorvaDor.Interfaces.TotalStation.Observations.InvalidMeasurementException(null, firstFlag != 0, secondFlag != 0, thirdFlag != 0, fourthFlag != 0));
    }


    [CallbackAttributes.CallbackTarget(typeof(InvalidTrackingCallback))]
    private static void SetInvalidTrackingObservationsException(int firstFlag, int secondFlag, int thirdFlag, int fourthFlag)
    {
        PendingExceptionState.SetPendingException(new TorvaDor.Interfaces.TotalStation.Observations.InvalidTrackingObservationsException(null, firstFlag != 0, secondFlag != 0, thirdFlag != 0, fourthFlag != 0));
    }




    static ObservationCallbacks()
    {
      invalidMeasurementDelegate = new InvalidMeasurementCallback(SetInvalidMeasurementException);
      invalidTrackingDelegate = new InvalidTrackingCallback(SetInvalidTrackingObservationsException);
      // The same hash code is sent to native code and used as the key for the setter registered on
      // the next line, so both sides name this module by one number. Both steps happen before the
      // two observation callbacks are registered.
      moduleTypeKey = new object();
      SetModuleTypeIdentifier_TorvaDorTotalStation(moduleTypeKey.GetHashCode());
      TorvaDor.DriverProxy.Common.Wrapper.TorvaDorCommonPINVOKE.SsiExceptionHelper.AddExceptionSetter(moduleTypeKey.GetHashCode(), new TorvaDor.DriverProxy.Common.Wrapper.TorvaDorCommonPINVOKE.SsiExceptionHelper.SsiExceptionSetDelegate(PendingExceptionState.SetPendingException));
      SsiInvalidMeasurementExceptionRegisterCallback(invalidMeasurementDelegate);
      SsiInvalidTrackingObservationsExceptionRegisterCallback(invalidTrackingDelegate);
    }

    /// <summary>
    /// Native code passes the four flags as ints; the targets above treat any nonzero value as
    /// true.
    /// </summary>
    [CallbackAttributes.NativeCallback]
    public delegate void InvalidMeasurementCallback(int firstFlag, int secondFlag, int thirdFlag, int fourthFlag);
    [CallbackAttributes.NativeCallback]
    public delegate void InvalidTrackingCallback(int firstFlag, int secondFlag, int thirdFlag, int fourthFlag);

  }
    }
}
