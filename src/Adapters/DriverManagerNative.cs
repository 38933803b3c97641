/*
 * Declares the native driver-management entry points and the callbacks through which native code
 * reports errors and strings back. The static constructor of DriverManagerNative instantiates
 * ExceptionRegistry and StringRegistry, whose own static constructors hand their delegates to
 * native code, so registration finishes before any extern method here is first called. A native
 * error reaches one of the exception handlers, which stores a managed exception in
 * PendingException for the current thread. Callers check HasPendingException after each native
 * call and throw what TakePendingException returns.
 */
using System;
using System.Runtime.InteropServices;

namespace Adapters {

class DriverManagerNative {
  private const string DllName = "TorvaDor.CSWrapped.Common.dll";

  public class NativeAttributes {
    /// <summary>
    /// Tags a callback method with the delegate type it is wrapped in before being handed to native
    /// code.
    /// </summary>
    public class MarshalCallbackAttribute : Attribute {
      private Type callbackType;

      public MarshalCallbackAttribute(Type callbackType) {
        this.callbackType = callbackType;
      }
    }

    public class NativeFunctionAttribute : Attribute {
    }
  }

  protected class ExceptionRegistry {
    /// <summary>
    /// The delegates sit in static fields so they stay reachable for the life of the program;
    /// native code keeps only function pointers to them, and a collected delegate would leave those
    /// pointers dangling.
    /// </summary>
    static ExceptionHandler applicationHandler;
    static ExceptionHandler arithmeticHandler;
    static ExceptionHandler divideByZeroHandler;
    static ExceptionHandler indexOutOfRangeHandler;
    static ExceptionHandler invalidCastHandler;
    static ExceptionHandler invalidOperationHandler;
    static ExceptionHandler ioHandler;
    static ExceptionHandler nullReferenceHandler;
    static ExceptionHandler outOfMemoryHandler;
    static ExceptionHandler overflowHandler;
    static ExceptionHandler systemHandler;
    static ArgumentExceptionHandler argumentHandler;
    static ArgumentExceptionHandler argumentNullHandler;
    static ArgumentExceptionHandler argumentOutOfRangeHandler;

    /// <summary>
    /// Each handler takes any exception already pending on this thread and makes it the inner
    /// exception of the new one, so repeated native reports chain instead of tripping the check in
    /// SetPendingException.
    /// </summary>
    [NativeAttributes.MarshalCallback(typeof(ExceptionHandler))]
    static void SetApplicationException(string message) {
      PendingException.SetPendingException(new ApplicationException(message, PendingException.TakePendingException()));
    }

	[NativeAttributes.MarshalCallback(typeof(ExceptionHandler))]
    static void SetArithmeticException(string message) {
      PendingException.SetPendingException(new ArithmeticException(message, PendingException.TakePendingException()));
    }

	[NativeAttributes.MarshalCallback(typeof(ExceptionHandler))]
    static void SetDivideByZeroException(string message) {
      PendingException.SetPendingException(new DivideByZeroException(message, PendingException.TakePendingException()));
    }

	[NativeAttributes.MarshalCallback(typeof(ExceptionHandler))]
    static void SetIndexOutOfRangeException(string message) {
      PendingException.SetPendingException(new IndexOutOfRangeException(message, PendingException.TakePendingException()));
    }

	[NativeAttributes.MarshalCallback(typeof(ExceptionHandler))]
    static void SetInvalidCastException(string message) {
      PendingException.SetPendingException(new InvalidCastException(message, PendingException.TakePendingException()));
    }

	[NativeAttributes.MarshalCallback(typeof(ExceptionHandler))]
    static void SetInvalidOperationException(string message) {
      PendingException.SetPendingException(new InvalidOperationException(message, PendingException.TakePendingException()));
    }

	[NativeAttributes.MarshalCallback(typeof(ExceptionHandler))]
    static void SetIOException(string message) {
      PendingException.SetPendingException(new System.IO.IOException(message, PendingException.TakePendingException()));
    }

	[NativeAttributes.MarshalCallback(typeof(ExceptionHandler))]
    static void SetNullReferenceException(string message) {
      PendingException.SetPendingException(new NullReferenceException(message, PendingException.TakePendingException()));
    }

	[NativeAttributes.MarshalCallback(typeof(ExceptionHandler))]
    static void SetOutOfMemoryException(string message) {
      // The take must come before the set, because SetPendingException throws while the slot is
      // still full.
      Exception e = PendingException.TakePendingException();
	  PendingException.SetPendingException(new System.OutOfMemoryException(message, e));
    }

	[NativeAttributes.MarshalCallback(typeof(ExceptionHandler))]
    static void SetOverflowException(string message) {
      Exception e = PendingException.TakePendingException();
      PendingException.SetPendingException(new System.OverflowException(message, e));
    }

	[NativeAttributes.MarshalCallback(typeof(ExceptionHandler))]
    static void SetSystemException(string message) {
      Exception e = PendingException.TakePendingException();
	  PendingException.SetPendingException(new System.SystemException(message, e));
    }

	[NativeAttributes.MarshalCallback(typeof(ArgumentExceptionHandler))]
    static void SetArgumentException(string message, string paramName) {
      PendingException.SetPendingException(new System.ArgumentException(message, paramName, PendingException.TakePendingException()));
    }

	[NativeAttributes.MarshalCallback(typeof(ArgumentExceptionHandler))]
    static void SetArgumentNullException(string message, string paramName) {
      // ArgumentNullException is built from (paramName, message) with no inner exception, so an
      // earlier pending exception survives only as text: message "bad" with a pending exception
      // whose message is "io" becomes "bad Inner Exception: io".
      Exception exception = PendingException.TakePendingException();
      if (exception != null) message = message + " Inner Exception: " + exception.Message;
      PendingException.SetPendingException(new ArgumentNullException(paramName, message));
    }

	[NativeAttributes.MarshalCallback(typeof(ArgumentExceptionHandler))]
    static void SetArgumentOutOfRangeException(string message, string paramName) {
      Exception exception = PendingException.TakePendingException();
      if (exception != null) message = message + " Inner Exception: " + exception.Message;
      PendingException.SetPendingException(new ArgumentOutOfRangeException(paramName, message));
    }


    static ExceptionRegistry() {
      applicationHandler = new ExceptionHandler(SetApplicationException);
      arithmeticHandler = new ExceptionHandler(SetArithmeticException);
      divideByZeroHandler = new ExceptionHandler(SetDivideByZeroException);
      indexOutOfRangeHandler = new ExceptionHandler(SetIndexOutOfRangeException);
      invalidCastHandler = new ExceptionHandler(SetInvalidCastException);
      invalidOperationHandler = new ExceptionHandler(SetInvalidOperationException);
      ioHandler = new ExceptionHandler(SetIOException);
      nullReferenceHandler = new ExceptionHandler(SetNullReferenceException);
      outOfMemoryHandler = new ExceptionHandler(SetOutOfMemoryException);
      overflowHandler = new ExceptionHandler(SetOverflowException);
      systemHandler = new ExceptionHandler(SetSystemException);
      argumentHandler = new ArgumentExceptionHandler(SetArgumentException);
      argumentNullHandler = new ArgumentExceptionHandler(SetArgumentNullException);
      argumentOutOfRangeHandler = new ArgumentExceptionHandler(SetArgumentOutOfRangeException);
      // The delegates are passed by position, so this order must match the native function's
      // parameter order; swapping two would make native code raise the wrong exception type.
      RegisterExceptionHandlers(applicationHandler, arithmeticHandler, divideByZeroHandler, indexOutOfRangeHandler, invalidCastHandler, invalidOperationHandler, ioHandler, nullReferenceHandler, outOfMemoryHandler, overflowHandler, systemHandler);
      RegisterArgumentExceptionHandlers(argumentHandler, argumentNullHandler, argumentOutOfRangeHandler);
    }

    [NativeAttributes.NativeFunction]
    public delegate void ExceptionHandler(string message);
    [NativeAttributes.NativeFunction]
    public delegate void ArgumentExceptionHandler(string message, string paramName);

    [DllImport("TorvaDor.CSWrapped.Common.dll", EntryPoint="SWIGRegisterExceptionCallbacks_TorvaDorDriverManagement")]
    public static extern void RegisterExceptionHandlers(ExceptionHandler applicationDelegate,
      ExceptionHandler arithmeticDelegate, ExceptionHandler divideByZeroDelegate, 
      ExceptionHandler indexOutOfRangeDelegate, ExceptionHandler invalidCastDelegate, 
      ExceptionHandler invalidOperationDelegate, ExceptionHandler ioDelegate, 
      ExceptionHandler nullReferenceDelegate, ExceptionHandler outOfMemoryDelegate, 
      ExceptionHandler overflowDelegate, ExceptionHandler systemExceptionDelegate);

    [DllImport("TorvaDor.CSWrapped.Common.dll", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_TorvaDorDriverManagement")]
    public static extern void RegisterArgumentExceptionHandlers(ArgumentExceptionHandler argumentDelegate, 
      ArgumentExceptionHandler argumentNullDelegate, ArgumentExceptionHandler argumentOutOfRangeDelegate);
  }

  public class PendingException {
    /// <summary>
    /// Each thread has its own slot, so an error reported during one thread's native call is thrown
    /// only on that thread; the counter below is shared by all threads and changed under a lock on
    /// DriverManagerNative.
    /// </summary>
    [System.ThreadStatic]
	static Exception pendingException = null;
    static int numExceptionsPending = 0;

    /// <summary>
    /// True only when the shared count is nonzero and this thread's slot is filled; a count raised
    /// by another thread alone gives false.
    /// </summary>
    public static bool HasPendingException {
      get {
        bool pending = false;
        if (numExceptionsPending > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      } 
    }

	public static void SetPendingException(Exception e) {
	  // At most one exception may be pending per thread: if the slot is full, the earlier one was
	  // never thrown, so this throws an ApplicationException naming it with e as inner, and the
	  // slot keeps the earlier exception.
	  if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      pendingException = e;
      lock(typeof(DriverManagerNative)) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Returns null when nothing is pending on this thread; otherwise empties the slot and
    /// decrements the counter, balancing one SetPendingException.
    /// </summary>
    public static Exception TakePendingException() {
      Exception e = null;
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          lock(typeof(DriverManagerNative)) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }
  }

  /// <summary>
  /// CreateString returns its argument unchanged; the work is done by delegate marshaling, which
  /// turns the native string into a managed one on entry and back into a native string on return.
  /// </summary>
  protected class StringRegistry {
    static StringHandler stringHandler;

    [NativeAttributes.MarshalCallback(typeof(StringHandler))]
    static string CreateString(string message) {
      return message;
    }

    static StringRegistry() {
      stringHandler = new StringHandler(CreateString);
      RegisterStringHandler(stringHandler);
    }

    [NativeAttributes.NativeFunction]
    public delegate string StringHandler(string message);

    [DllImport("TorvaDor.CSWrapped.Common.dll", EntryPoint="SWIGRegisterStringCallback_TorvaDorDriverManagement")]
    public static extern void RegisterStringHandler(StringHandler stringDelegate);
  }

  protected static ExceptionRegistry exceptionRegistry;
  protected static StringRegistry stringRegistry;

  static DriverManagerNative() {
    exceptionRegistry = new ExceptionRegistry();
    stringRegistry = new StringRegistry();
  }
  #pragma warning disable 1591

  [DllImport("TorvaDor.CSWrapped.Common.dll", EntryPoint="CSharp_getDriverManagerInstance")]
  public static extern IntPtr CSharp_getDriverManagerInstance();

  /// <summary>
  /// The wrapper maps an IntPtr.Zero result to null, while the result of the get entry point above
  /// gets no such check.
  /// </summary>
  [DllImport("TorvaDor.CSWrapped.Common.dll", EntryPoint="CSharp_createDriverManagerInstance")]
  public static extern IntPtr CSharp_createDriverManagerInstance();

  [DllImport("TorvaDor.CSWrapped.Common.dll", EntryPoint="CSharp_getSsiVersion")]
  public static extern string CSharp_getSsiVersion();
}

}
