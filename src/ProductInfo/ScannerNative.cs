/*
 * Declares the managed entry points into the native scanner library, plus the machinery that lets
 * that library report errors and produce strings through managed callbacks. The first access to
 * any static member of ScannerNative runs its static constructor. That constructor creates one
 * instance each of CallbackRegistry, StringCallbackRegistry and ModuleIdentifier, and creating
 * them runs their own static constructors, which hand delegates and an integer identifier to
 * native code. When native code reports a failure through one of those delegates, a .NET exception
 * is built and parked per thread in PendingExceptionStore, where a caller can collect it with
 * HasPendingException and TakePendingException. The rest are plain P/Invoke signatures for scan
 * limits, storage management, typed vectors, points, resolutions, scan parameters, update events,
 * listeners and the scanner itself, each taking its target object as a HandleRef.
 */
namespace ProductInfo {
using System;
using System.Runtime.InteropServices;
using TorvaDor.DriverProxy.Scanner.Wrapper;

/// <summary>
/// Holds only static members and nested types, so it is never used for per-object state. Its static
/// constructor is the one place that wires up the callbacks before any native call is made through
/// it.
/// </summary>
internal class ScannerNative {

  private const string NativeLibraryName = "TorvaDor.CSWrapped.Scanner.dll";

  /// <summary>
  /// These fields exist to force the nested registries' static constructors to run. The instances
  /// carry no state of their own, because every member of CallbackRegistry and
  /// StringCallbackRegistry is static.
  /// </summary>
  protected static CallbackRegistry Callbacks;
  protected static StringCallbackRegistry StringCallbacks;
  private static ModuleIdentifier moduleIdentifier;

  /// <summary>
  /// Runs once, before the first access to any static member of ScannerNative, and that includes
  /// every extern method declared directly in this class. So no native call made through this class
  /// can come before callback registration. The order of the three lines sets the registration
  /// order: exception callbacks first, then the string callback, then the module identifier, which
  /// links PendingExceptionStore.SetPendingException to the common library's exception helper.
  /// </summary>
  static ScannerNative() {
    Callbacks = new CallbackRegistry();
    StringCallbacks = new StringCallbackRegistry();
    moduleIdentifier = new ModuleIdentifier();
  }

  /// <summary>
  /// Groups marker attributes that label delegate types handed to native code and the static
  /// methods bound to them; neither attribute adds any behaviour of its own.
  /// </summary>
  public class MarshalAttributes {

    /// <summary>
    /// Placed on a static method to record the delegate type it is meant to be wrapped in, such as
    /// ExceptionCallback for the SetPending methods below. The type is supplied once through the
    /// constructor and stored as given.
    /// </summary>
    public class CallbackForAttribute : global::System.Attribute {
      private global::System.Type delegateType;

      public CallbackForAttribute(global::System.Type delegateType) {
        this.delegateType = delegateType;
      }
    }

    /// <summary>
    /// Placed on delegate types whose instances are passed to native code as function pointers; it
    /// has no members.
    /// </summary>
    public class CallbackDelegateAttribute : global::System.Attribute {
    }
  }

  /// <summary>
  /// Builds one delegate per exception kind and registers all of them with the native library, so
  /// native code can report a failure as a specific .NET exception type rather than a bare code.
  /// Every member is static, and the instance created by ScannerNative only serves to run the
  /// static constructor.
  /// </summary>
  protected class CallbackRegistry {

    /// <summary>
    /// Each delegate lives in a static field for the life of the application domain. Native code
    /// holds only a function pointer to it, and if the delegate were collected, that pointer would
    /// no longer be valid when native code calls it.
    /// </summary>
    private static ExceptionCallback applicationCallback;
    private static ExceptionCallback arithmeticCallback;
    private static ExceptionCallback divideByZeroCallback;
    private static ExceptionCallback indexOutOfRangeCallback;
    private static ExceptionCallback invalidCastCallback;
    private static ExceptionCallback invalidOperationCallback;
    private static ExceptionCallback ioCallback;
    private static ExceptionCallback nullReferenceCallback;
    private static ExceptionCallback outOfMemoryCallback;
    private static ExceptionCallback overflowCallback;
    private static ExceptionCallback systemExceptionCallback;
    /// <summary>
    /// The argument variants use the two-string delegate shape, carrying a parameter name alongside
    /// the message.
    /// </summary>
    private static ArgumentExceptionCallback argumentCallback;
    private static ArgumentExceptionCallback argumentNullCallback;
    private static ArgumentExceptionCallback argumentOutOfRangeCallback;

    /// <summary>
    /// Registers the eleven message-only callbacks. Arguments are matched purely by position, so
    /// this parameter order is the contract with native code: swapping two of them would make
    /// native code raise the wrong exception type without any error at registration.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="SWIGRegisterExceptionCallbacks_TorvaDorScanner")]
    public static extern void SWIGRegisterExceptionCallbacks_TorvaDorScanner(ExceptionCallback applicationDelegate, ExceptionCallback arithmeticDelegate, ExceptionCallback divideByZeroDelegate, ExceptionCallback indexOutOfRangeDelegate, ExceptionCallback invalidCastDelegate, ExceptionCallback invalidOperationDelegate, ExceptionCallback ioDelegate, ExceptionCallback nullReferenceDelegate, ExceptionCallback outOfMemoryDelegate, ExceptionCallback overflowDelegate, ExceptionCallback systemExceptionDelegate);

    /// <summary>
    /// Registers the three callbacks that carry a parameter name, in the order argument,
    /// argument-null, argument-out-of-range; the same positional rule applies.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_TorvaDorScanner")]
    public static extern void SWIGRegisterExceptionArgumentCallbacks_TorvaDorScanner(ArgumentExceptionCallback argumentDelegate, ArgumentExceptionCallback argumentNullDelegate, ArgumentExceptionCallback argumentOutOfRangeDelegate);

    /// <summary>
    /// Creates every delegate and stores it before either registration call. By the time native
    /// code receives a pointer, the object behind it is already rooted by a static field.
    /// </summary>
    static CallbackRegistry() {
      applicationCallback = new ExceptionCallback(SetPendingApplicationException);
      arithmeticCallback = new ExceptionCallback(SetPendingArithmeticException);
      divideByZeroCallback = new ExceptionCallback(SetPendingDivideByZeroException);
      indexOutOfRangeCallback = new ExceptionCallback(SetPendingIndexOutOfRangeException);
      invalidCastCallback = new ExceptionCallback(SetPendingInvalidCastException);
      invalidOperationCallback = new ExceptionCallback(SetPendingInvalidOperationException);
      ioCallback = new ExceptionCallback(SetPendingIOException);
      nullReferenceCallback = new ExceptionCallback(SetPendingNullReferenceException);
      outOfMemoryCallback = new ExceptionCallback(SetPendingOutOfMemoryException);
      overflowCallback = new ExceptionCallback(SetPendingOverflowException);
      systemExceptionCallback = new ExceptionCallback(SetPendingSystemException);
      argumentCallback = new ArgumentExceptionCallback(SetPendingArgumentException);
      argumentNullCallback = new ArgumentExceptionCallback(SetPendingArgumentNullException);
      argumentOutOfRangeCallback = new ArgumentExceptionCallback(SetPendingArgumentOutOfRangeException);
      // Passes the delegates held in the fields rather than freshly created ones, so the objects
      // native code points at are exactly the ones those fields keep alive.
      SWIGRegisterExceptionCallbacks_TorvaDorScanner(applicationCallback,
        arithmeticCallback,
        divideByZeroCallback,
        indexOutOfRangeCallback,
        invalidCastCallback,
        invalidOperationCallback,
        ioCallback,
        nullReferenceCallback,
        outOfMemoryCallback,
        overflowCallback,
        systemExceptionCallback);
      // Separate from the call above because the two delegate shapes differ. After this point
      // nothing in this class writes these fields again.
      SWIGRegisterExceptionArgumentCallbacks_TorvaDorScanner(
        argumentCallback,
        argumentNullCallback,
        argumentOutOfRangeCallback);
    }

    /// <summary>
    /// Message-only callback shape. The marshaller converts the native character pointer to a
    /// managed string before the target method runs.
    /// </summary>
    [MarshalAttributes.CallbackDelegate]
    public delegate void ExceptionCallback(string message);
    /// <summary>
    /// Shape used for argument errors: message first, parameter name second. The three
    /// SetPendingArgument methods read their parameters in that order.
    /// </summary>
    [MarshalAttributes.CallbackDelegate]
    public delegate void ArgumentExceptionCallback(string message, string paramName);

    /// <summary>
    /// Wraps the message in an ApplicationException. TakePendingException runs before
    /// SetPendingException, so an exception already parked on this thread becomes the inner
    /// exception instead of tripping the double-set check. With nothing parked, the inner exception
    /// is simply null.
    /// </summary>
    [MarshalAttributes.CallbackFor(typeof(ExceptionCallback))]
    static private void SetPendingApplicationException(string message) {
      PendingExceptionStore.SetPendingException(new System.ApplicationException(message, PendingExceptionStore.TakePendingException()));
    }

    /// <summary>
    /// Same take-then-set chaining as the application variant, producing an ArithmeticException.
    /// </summary>
    [MarshalAttributes.CallbackFor(typeof(ExceptionCallback))]
    static private void SetPendingArithmeticException(string message) {
      PendingExceptionStore.SetPendingException(new System.ArithmeticException(message, PendingExceptionStore.TakePendingException()));
    }

    /// <summary>
    /// Same chaining, producing a DivideByZeroException. If native code reports two errors in a row
    /// on one thread, the second wraps the first, giving a chain of inner exceptions.
    /// </summary>
    [MarshalAttributes.CallbackFor(typeof(ExceptionCallback))]
    static private void SetPendingDivideByZeroException(string message) {
      PendingExceptionStore.SetPendingException(new System.DivideByZeroException(message, PendingExceptionStore.TakePendingException()));
    }

    /// <summary>
    /// Same chaining, producing an IndexOutOfRangeException.
    /// </summary>
    [MarshalAttributes.CallbackFor(typeof(ExceptionCallback))]
    static private void SetPendingIndexOutOfRangeException(string message) {
      PendingExceptionStore.SetPendingException(new System.IndexOutOfRangeException(message, PendingExceptionStore.TakePendingException()));
    }

    /// <summary>
    /// Same chaining, producing an InvalidCastException.
    /// </summary>
    [MarshalAttributes.CallbackFor(typeof(ExceptionCallback))]
    static private void SetPendingInvalidCastException(string message) {
      PendingExceptionStore.SetPendingException(new System.InvalidCastException(message, PendingExceptionStore.TakePendingException()));
    }

    /// <summary>
    /// Same chaining, producing an InvalidOperationException.
    /// </summary>
    [MarshalAttributes.CallbackFor(typeof(ExceptionCallback))]
    static private void SetPendingInvalidOperationException(string message) {
      PendingExceptionStore.SetPendingException(new System.InvalidOperationException(message, PendingExceptionStore.TakePendingException()));
    }

    /// <summary>
    /// Same chaining. IOException lives in System.IO, so it is named with its namespace here rather
    /// than directly under System.
    /// </summary>
    [MarshalAttributes.CallbackFor(typeof(ExceptionCallback))]
    static private void SetPendingIOException(string message) {
      PendingExceptionStore.SetPendingException(new System.IO.IOException(message, PendingExceptionStore.TakePendingException()));
    }

    /// <summary>
    /// Same chaining, producing a NullReferenceException. The exception object is built in managed
    /// code; it does not come from a managed null dereference.
    /// </summary>
    [MarshalAttributes.CallbackFor(typeof(ExceptionCallback))]
    static private void SetPendingNullReferenceException(string message) {
      PendingExceptionStore.SetPendingException(new System.NullReferenceException(message, PendingExceptionStore.TakePendingException()));
    }

    /// <summary>
    /// Same chaining, producing an OutOfMemoryException. It is built from the native message like
    /// the others, so it reports a native allocation failure rather than one in managed code.
    /// </summary>
    [MarshalAttributes.CallbackFor(typeof(ExceptionCallback))]
    static private void SetPendingOutOfMemoryException(string message) {
      PendingExceptionStore.SetPendingException(new System.OutOfMemoryException(message, PendingExceptionStore.TakePendingException()));
    }

    /// <summary>
    /// Same chaining, producing an OverflowException.
    /// </summary>
    [MarshalAttributes.CallbackFor(typeof(ExceptionCallback))]
    static private void SetPendingOverflowException(string message) {
      PendingExceptionStore.SetPendingException(new System.OverflowException(message, PendingExceptionStore.TakePendingException()));
    }

    /// <summary>
    /// Same chaining, producing a SystemException. This is the broadest type in the set.
    /// </summary>
    [MarshalAttributes.CallbackFor(typeof(ExceptionCallback))]
    static private void SetPendingSystemException(string message) {
      PendingExceptionStore.SetPendingException(new System.SystemException(message, PendingExceptionStore.TakePendingException()));
    }

    /// <summary>
    /// ArgumentException has a constructor taking message, parameter name and inner exception
    /// together. So this variant can chain a parked exception the same way the message-only ones
    /// do.
    /// </summary>
    [MarshalAttributes.CallbackFor(typeof(ArgumentExceptionCallback))]
    static private void SetPendingArgumentException(string message, string paramName) {
      PendingExceptionStore.SetPendingException(new System.ArgumentException(message, paramName, PendingExceptionStore.TakePendingException()));
    }

    /// <summary>
    /// ArgumentNullException has no constructor that combines a parameter name with an inner
    /// exception, so any parked exception is folded into the text instead. For example, message
    /// "value missing" with a parked exception whose Message is "read failed" becomes "value
    /// missing Inner Exception: read failed". The parked exception object itself is dropped after
    /// it is taken.
    /// </summary>
    [MarshalAttributes.CallbackFor(typeof(ArgumentExceptionCallback))]
    static private void SetPendingArgumentNullException(string message, string paramName) {
      global::System.Exception e = PendingExceptionStore.TakePendingException();
      // Only the parked exception's Message is copied, not its type or stack trace. With nothing
      // parked, the message stays exactly as native code sent it.
      if (e != null) message = message + " Inner Exception: " + e.Message;
      // This constructor takes the parameter name first and the message second, the reverse of the
      // callback's own parameter order.
      PendingExceptionStore.SetPendingException(new System.ArgumentNullException(paramName, message));
    }

    /// <summary>
    /// Folds a parked exception into the text in the same way as the null variant, because
    /// ArgumentOutOfRangeException likewise lacks a constructor taking both a name and an inner
    /// exception.
    /// </summary>
    [MarshalAttributes.CallbackFor(typeof(ArgumentExceptionCallback))]
    static private void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      global::System.Exception e = PendingExceptionStore.TakePendingException();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      // The two-string constructor is used, so ActualValue on the resulting exception stays null.
      // As above, the parameter name comes first.
      PendingExceptionStore.SetPendingException(new System.ArgumentOutOfRangeException(paramName, message));
    }

  }

  /// <summary>
  /// Per-thread slot for an exception raised by native code while a call is in progress. At most
  /// one exception is parked per thread. A second report through the SetPending callbacks chains
  /// the first, while a second direct SetPendingException call throws at once.
  /// </summary>
  public class PendingExceptionStore {
    /// <summary>
    /// ThreadStatic gives every thread its own slot, so an error reported during a native call on
    /// one thread is not seen by another thread.
    /// </summary>
    [global::System.ThreadStatic]
    private static global::System.Exception pendingException;
    /// <summary>
    /// Shared across all threads, it counts how many slots currently hold an exception.
    /// HasPendingException and TakePendingException check it first and read the thread-local slot
    /// only when it is above zero.
    /// </summary>
    private static int pendingCount;

    /// <summary>
    /// True only when some thread has an exception parked and the calling thread's own slot is
    /// filled. Example: thread A parks one, raising the count to 1. Thread B then sees a count
    /// above zero but an empty slot of its own, so it gets false; thread A gets true.
    /// </summary>
    public static bool HasPendingException {
      get {
        bool pending = false;
        if (pendingCount > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      }
    }

    /// <summary>
    /// Refuses to overwrite. If this thread already holds an exception, it throws an
    /// ApplicationException whose message includes the older exception's text and whose inner
    /// exception is the new one. In that case neither the slot nor the count changes. Otherwise it
    /// stores the exception and raises the shared count by one.
    /// </summary>
    public static void SetPendingException(global::System.Exception e) {
      if (pendingException != null)
        throw new System.ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      pendingException = e;
      // Only the shared counter is locked, since the slot is per-thread. The lock object is the
      // ScannerNative type, which TakePendingException also uses, so an increment and a decrement
      // from different threads cannot interleave.
      lock (typeof(ScannerNative)) {
        pendingCount++;
      }
    }

    /// <summary>
    /// Returns and clears this thread's parked exception, lowering the shared count. It returns
    /// null when the count is zero or this thread's slot is empty, and the SetPending callbacks
    /// rely on that null to build exceptions with no inner exception.
    /// </summary>
    public static global::System.Exception TakePendingException() {
      global::System.Exception e = null;
      // The shared check comes first; the thread-local slot is read only when at least one thread
      // has something parked.
      if (pendingCount > 0) {
        if (pendingException != null) {
          e = pendingException;
          // Clearing the slot is what lets the next SetPendingException on this thread succeed
          // instead of throwing the missed-exception error.
          pendingException = null;
          lock (typeof(ScannerNative)) {
            pendingCount--;
          }
        }
      }
      return e;
    }
  }

  /// <summary>
  /// Registers one string-returning delegate with the native library. The delegate is kept in a
  /// static field for the same reason as the exception callbacks: native code holds only its
  /// function pointer.
  /// </summary>
  protected class StringCallbackRegistry {

    private static StringCallback stringCallback;

    /// <summary>
    /// Both the parameter and the return value are marshalled. The incoming native string is copied
    /// into a managed string, and the returned managed string is copied into native memory that the
    /// marshaller allocates.
    /// </summary>
    [MarshalAttributes.CallbackDelegate]
    public delegate string StringCallback(string message);

    /// <summary>
    /// Returns its argument unchanged. The marshaller does the conversion on the way in and on the
    /// way out, so the visible effect for native code is a newly allocated native copy of the
    /// string it passed.
    /// </summary>
    [MarshalAttributes.CallbackFor(typeof(StringCallback))]
    static private string CreateString(string cString) {
      return cString;
    }

    /// <summary>
    /// Takes a single delegate; any earlier registration made through this entry point is handled
    /// by native code, not here.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="SWIGRegisterStringCallback_TorvaDorScanner")]
    public static extern void SWIGRegisterStringCallback_TorvaDorScanner(StringCallback stringDelegate);

    /// <summary>
    /// Creates the delegate, stores it, then registers it. The field keeps the delegate reachable
    /// after this constructor returns.
    /// </summary>
    static StringCallbackRegistry() {
      stringCallback = new StringCallback(CreateString);
      SWIGRegisterStringCallback_TorvaDorScanner(stringCallback);
    }
  }

  /// <summary>
  /// Pointer-and-length pair passed by value to the preview and thumbnail calls. Nothing here
  /// allocates or frees the memory that Pointer refers to, so it must stay valid for as long as the
  /// native call uses it.
  /// </summary>
  public struct NativeBuffer {
    public global::System.IntPtr Pointer;
    /// <summary>
    /// Unsigned, while the matching size queries below return int, so a negative size must be
    /// rejected before it is converted into a Length.
    /// </summary>
    public uint Length;

    /// <summary>
    /// Stores both values as given, with no check that the pointer is non-zero or that the length
    /// matches the memory behind it.
    /// </summary>
    public NativeBuffer(global::System.IntPtr pointer, uint length) {
      this.Pointer = pointer;
      this.Length = length;
    }
  }

  /// <summary>
  /// Registers one integer with the scanner library. It also registers the same integer, together
  /// with PendingExceptionStore.SetPendingException, with the common library's exception helper,
  /// linking that integer to this module's exception store.
  /// </summary>
  private class ModuleIdentifier {
    /// <summary>
    /// The identifier is this object's hash code. The object is static and readonly, so it lives
    /// for the whole application domain, and a default object hash code stays the same for an
    /// object's lifetime; both calls in the constructor therefore see the same value.
    /// </summary>
    private static readonly global::System.Object mNoExceptionHelperObjRef = new global::System.Object();

    [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="SetModuleTypeIdentifier_TorvaDorScanner")]
    public static extern void SetModuleTypeIdentifier_TorvaDorScanner(int hashCode);

    /// <summary>
    /// Runs once. The scanner library learns the identifier before the setter is registered with
    /// the common library.
    /// </summary>
    static ModuleIdentifier() {
      SetModuleTypeIdentifier_TorvaDorScanner(mNoExceptionHelperObjRef.GetHashCode());
      // The delegate wraps SetPendingException directly, so an exception routed through this
      // setter does not chain a parked one. If the thread's slot is already filled, the call
      // throws the missed-exception error.
      global::TorvaDor.DriverProxy.Common.Wrapper.TorvaDorCommonPINVOKE.SsiExceptionHelper.AddExceptionSetter(mNoExceptionHelperObjRef.GetHashCode(), new global::TorvaDor.DriverProxy.Common.Wrapper.TorvaDorCommonPINVOKE.SsiExceptionHelper.SsiExceptionSetDelegate(PendingExceptionStore.SetPendingException));
    }
  }

  /// <summary>
  /// Creates a native scan limit from two doubles and returns a raw pointer to it. The getters and
  /// setters below treat the pair as a minimum and a maximum distance, but no ordering between them
  /// is checked on this side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_new_ScanLimitProxy")]
  public static extern global::System.IntPtr CSharp_new_ScanLimitProxy(double jarg1, double jarg2);

  /// <summary>
  /// HandleRef carries the managed wrapper along with the native pointer and keeps that wrapper
  /// reachable until the call returns. Anything the wrapper's collection would release therefore
  /// stays in place during the call. Every accessor below takes its target this way.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_ScanLimitProxy_getMinimumDistance")]
  public static extern double CSharp_ScanLimitProxy_getMinimumDistance(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Passes any double through unchanged, including NaN, infinities and negative values; range
  /// checks, if any, are left to native code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_ScanLimitProxy_setMinimumDistance")]
  public static extern void CSharp_ScanLimitProxy_setMinimumDistance(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  /// <summary>
  /// Returns the value as a plain double; no conversion or unit change happens here.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_ScanLimitProxy_getMaximumDistance")]
  public static extern double CSharp_ScanLimitProxy_getMaximumDistance(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Same pass-through as the minimum setter. Setting a maximum below the current minimum is not
  /// rejected on this side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_ScanLimitProxy_setMaximumDistance")]
  public static extern void CSharp_ScanLimitProxy_setMaximumDistance(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  /// <summary>
  /// Releases the native scan limit. Afterwards the pointer held in the handle must not be passed
  /// to any other entry point, and calling this twice for the same object would release it twice.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_delete_ScanLimitProxy")]
  public static extern void CSharp_delete_ScanLimitProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Releases a native scan-management object under the same rule: once only, and no use of the
  /// handle afterwards.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_delete_IScanManagementProxy")]
  public static extern void CSharp_delete_IScanManagementProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The type comes back as a plain int, not an enum. No range check is made, so any value native
  /// code returns reaches the caller.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanManagementProxy_getScanManageType")]
  public static extern int CSharp_IScanManagementProxy_getScanManageType(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns a pointer to a second native object. This signature says nothing about who releases
  /// it, so the wrapping code must pair it with the matching delete.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanManagementProxy_clone")]
  public static extern global::System.IntPtr CSharp_IScanManagementProxy_clone(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns a raw pointer to a storage view of the same management object, with no null check on
  /// this side before it is wrapped.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanManagementProxy_getAsExternalStorage")]
  public static extern global::System.IntPtr CSharp_IScanManagementProxy_getAsExternalStorage(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Same shape as the external-storage accessor, for the internal-storage view.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanManagementProxy_getAsInternalStorage")]
  public static extern global::System.IntPtr CSharp_IScanManagementProxy_getAsInternalStorage(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Releases the internal-storage object; the same once-only rule applies as for the other delete
  /// entry points.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_delete_IManagementInternalStorageProxy")]
  public static extern void CSharp_delete_IManagementInternalStorageProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The native string is copied into a managed string. By the default interop rule for string
  /// return values, the runtime then frees the native buffer with its CoTaskMem allocator, so
  /// native code must supply memory allocated that way.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IManagementInternalStorageProxy_getInstrumentFileFolder")]
  public static extern string CSharp_IManagementInternalStorageProxy_getInstrumentFileFolder(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The managed string is converted to a native string for the duration of this call only. With no
  /// CharSet given, the default character set for DllImport applies, and a null string is passed as
  /// a null pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IManagementInternalStorageProxy_setInstrumentFileFolder")]
  public static extern void CSharp_IManagementInternalStorageProxy_setInstrumentFileFolder(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  /// <summary>
  /// The Base64-named entry points take and return the same string type as the plain ones; any
  /// encoding or decoding happens in native code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IManagementInternalStorageProxy_getInstrumentFileFolderBase64")]
  public static extern string CSharp_IManagementInternalStorageProxy_getInstrumentFileFolderBase64(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Setter counterpart of the Base64 getter, under the same string marshalling rule as the plain
  /// setter.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IManagementInternalStorageProxy_setInstrumentFileFolderBase64")]
  public static extern void CSharp_IManagementInternalStorageProxy_setInstrumentFileFolderBase64(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  /// <summary>
  /// Same string-return rule as the folder getter: the result is copied, and the native buffer is
  /// freed by the runtime.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IManagementInternalStorageProxy_getNextScanName")]
  public static extern string CSharp_IManagementInternalStorageProxy_getNextScanName(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Same per-call string conversion as the folder setter.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IManagementInternalStorageProxy_setNextScanName")]
  public static extern void CSharp_IManagementInternalStorageProxy_setNextScanName(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  /// <summary>
  /// Base64-named getter for the next scan name, under the same rules as the plain getter.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IManagementInternalStorageProxy_getNextScanNameBase64")]
  public static extern string CSharp_IManagementInternalStorageProxy_getNextScanNameBase64(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Base64-named setter for the next scan name, under the same rules as the plain setter.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IManagementInternalStorageProxy_setNextScanNameBase64")]
  public static extern void CSharp_IManagementInternalStorageProxy_setNextScanNameBase64(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  /// <summary>
  /// Releases the external-storage object; once only, and no use of the handle afterwards.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_delete_IManagementExternalStorageProxy")]
  public static extern void CSharp_delete_IManagementExternalStorageProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Getter for the external scan folder, with the same string-return rule as the internal storage
  /// getters.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IManagementExternalStorageProxy_getScanFileFolder")]
  public static extern string CSharp_IManagementExternalStorageProxy_getScanFileFolder(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Setter for the external scan folder, with per-call string conversion.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IManagementExternalStorageProxy_setScanFileFolder")]
  public static extern void CSharp_IManagementExternalStorageProxy_setScanFileFolder(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  /// <summary>
  /// Base64-named getter for the external scan folder.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IManagementExternalStorageProxy_getScanFileFolderBase64")]
  public static extern string CSharp_IManagementExternalStorageProxy_getScanFileFolderBase64(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Base64-named setter for the external scan folder.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IManagementExternalStorageProxy_setScanFileFolderBase64")]
  public static extern void CSharp_IManagementExternalStorageProxy_setScanFileFolderBase64(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  /// <summary>
  /// Returns the limit as a raw pointer, unlike the string members of this type, which are copied
  /// into managed strings.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IManagementExternalStorageProxy_getScanLimit")]
  public static extern global::System.IntPtr CSharp_IManagementExternalStorageProxy_getScanLimit(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Takes the limit as a second HandleRef, so the limit's wrapper is also kept reachable for the
  /// duration of the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IManagementExternalStorageProxy_setScanLimit")]
  public static extern void CSharp_IManagementExternalStorageProxy_setScanLimit(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Size is unsigned, while getitem takes a signed int index. Only indexes from 0 to size minus
  /// one that also fit in an int can be requested, and nothing on this side checks that range.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IntVectorScanner_size")]
  public static extern uint CSharp_IntVectorScanner_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns the item by value as an int. An index outside the range is passed through unchanged to
  /// native code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IntVectorScanner_getitem")]
  public static extern int CSharp_IntVectorScanner_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Creates a native vector and returns a raw pointer. It takes no arguments, so the vector's
  /// content comes from native code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_new_IntVectorScanner")]
  public static extern global::System.IntPtr CSharp_new_IntVectorScanner();

  /// <summary>
  /// Releases the native vector; once only, and no use of the handle afterwards.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_delete_IntVectorScanner")]
  public static extern void CSharp_delete_IntVectorScanner(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Same size, getitem, new and delete set as IntVectorScanner, with items returned as ints that a
  /// caller may map to resolution types.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_ResolutionTypeVector_size")]
  public static extern uint CSharp_ResolutionTypeVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// An index is not range-checked on this side; size and index differ in signedness, as with the
  /// other vectors.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_ResolutionTypeVector_getitem")]
  public static extern int CSharp_ResolutionTypeVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Creates an empty-handed vector object; nothing is passed in.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_new_ResolutionTypeVector")]
  public static extern global::System.IntPtr CSharp_new_ResolutionTypeVector();

  /// <summary>
  /// Releases the resolution type vector.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_delete_ResolutionTypeVector")]
  public static extern void CSharp_delete_ResolutionTypeVector(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Same four-entry pattern for frame types, again returning plain ints.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_FrameTypeVectorScanner_size")]
  public static extern uint CSharp_FrameTypeVectorScanner_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns the item at a signed int index as an int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_FrameTypeVectorScanner_getitem")]
  public static extern int CSharp_FrameTypeVectorScanner_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Creates a frame type vector with no arguments.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_new_FrameTypeVectorScanner")]
  public static extern global::System.IntPtr CSharp_new_FrameTypeVectorScanner();

  /// <summary>
  /// Releases the frame type vector.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_delete_FrameTypeVectorScanner")]
  public static extern void CSharp_delete_FrameTypeVectorScanner(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Same size, new and delete pattern as the other vectors, but getitem returns a pointer rather
  /// than an int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_I3DPointVectorSCANNER_size")]
  public static extern uint CSharp_I3DPointVectorSCANNER_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The item crosses the boundary as a raw pointer to a native object, not as a copied value, so
  /// it is only meaningful while the vector it came from is alive.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_I3DPointVectorSCANNER_getitem")]
  public static extern global::System.IntPtr CSharp_I3DPointVectorSCANNER_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Creates a point vector with no arguments.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_new_I3DPointVectorSCANNER")]
  public static extern global::System.IntPtr CSharp_new_I3DPointVectorSCANNER();

  /// <summary>
  /// Releases the point vector; items previously obtained through getitem point into it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_delete_I3DPointVectorSCANNER")]
  public static extern void CSharp_delete_I3DPointVectorSCANNER(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Same four-entry pattern for point format types, returning ints.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_PointFormatTypeVector_size")]
  public static extern uint CSharp_PointFormatTypeVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns the item at a signed int index as an int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_PointFormatTypeVector_getitem")]
  public static extern int CSharp_PointFormatTypeVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Creates a point format type vector.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_new_PointFormatTypeVector")]
  public static extern global::System.IntPtr CSharp_new_PointFormatTypeVector();

  /// <summary>
  /// Releases the point format type vector.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_delete_PointFormatTypeVector")]
  public static extern void CSharp_delete_PointFormatTypeVector(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Same four-entry pattern for preset types, returning ints.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_PresetTypeVector_size")]
  public static extern uint CSharp_PresetTypeVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns the item at a signed int index as an int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_PresetTypeVector_getitem")]
  public static extern int CSharp_PresetTypeVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Creates a preset type vector.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_new_PresetTypeVector")]
  public static extern global::System.IntPtr CSharp_new_PresetTypeVector();

  /// <summary>
  /// Releases the preset type vector.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_delete_PresetTypeVector")]
  public static extern void CSharp_delete_PresetTypeVector(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Same four-entry pattern for scan management types, returning ints.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_ScanManageTypeVector_size")]
  public static extern uint CSharp_ScanManageTypeVector_size(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns the item at a signed int index as an int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_ScanManageTypeVector_getitem")]
  public static extern int CSharp_ScanManageTypeVector_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Creates a scan management type vector.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_new_ScanManageTypeVector")]
  public static extern global::System.IntPtr CSharp_new_ScanManageTypeVector();

  /// <summary>
  /// Releases the scan management type vector.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_delete_ScanManageTypeVector")]
  public static extern void CSharp_delete_ScanManageTypeVector(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Three doubles and a byte. C# requires an explicit cast to pass any wider integer as the byte,
  /// which limits that value to 0 to 255.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_new_Cartesian3DPointAndLuminanceProxy")]
  public static extern global::System.IntPtr CSharp_new_Cartesian3DPointAndLuminanceProxy(double jarg1, double jarg2, double jarg3, byte jarg4);

  /// <summary>
  /// Releases a point created by the constructor above.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_delete_Cartesian3DPointAndLuminanceProxy")]
  public static extern void CSharp_delete_Cartesian3DPointAndLuminanceProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Two constructors share a name and differ only by suffix: _SWIG_0 takes four bytes after the
  /// coordinates, while _SWIG_1 takes one byte and a handle to another native object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_new_Cartesian3DPointLuminanceRgbProxy__SWIG_0")]
  public static extern global::System.IntPtr CSharp_new_Cartesian3DPointLuminanceRgbProxy__SWIG_0(double jarg1, double jarg2, double jarg3, byte jarg4, byte jarg5, byte jarg6, byte jarg7);

  /// <summary>
  /// The last argument is a HandleRef, so that object's wrapper is kept reachable during
  /// construction. Whether the new point keeps any link to it afterwards is decided by native code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_new_Cartesian3DPointLuminanceRgbProxy__SWIG_1")]
  public static extern global::System.IntPtr CSharp_new_Cartesian3DPointLuminanceRgbProxy__SWIG_1(double jarg1, double jarg2, double jarg3, byte jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  /// <summary>
  /// Releases a point from either constructor; both return pointers to the same native type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_delete_Cartesian3DPointLuminanceRgbProxy")]
  public static extern void CSharp_delete_Cartesian3DPointLuminanceRgbProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Releases a scan estimate object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_delete_IScanEstimateProxy")]
  public static extern void CSharp_delete_IScanEstimateProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The time estimate comes back as a raw pointer to a native object rather than a number.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanEstimateProxy_getTimeEstimate")]
  public static extern global::System.IntPtr CSharp_IScanEstimateProxy_getTimeEstimate(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The point counts are plain ints, passed through without any check that they are non-negative.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanEstimateProxy_getPointsNumberRemaining")]
  public static extern int CSharp_IScanEstimateProxy_getPointsNumberRemaining(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Number of points already scanned, as a plain int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanEstimateProxy_getPointsNumberScanned")]
  public static extern int CSharp_IScanEstimateProxy_getPointsNumberScanned(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Predicted total number of points, as a plain int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanEstimateProxy_getPointsNumberPredicted")]
  public static extern int CSharp_IScanEstimateProxy_getPointsNumberPredicted(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Releases a scan resolution object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_delete_IScanResolutionProxy")]
  public static extern void CSharp_delete_IScanResolutionProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns the resolution type as a plain int, which can be compared with values from
  /// ResolutionTypeVector.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanResolutionProxy_getResolutionType")]
  public static extern int CSharp_IScanResolutionProxy_getResolutionType(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns a pointer to a second native object, which needs its own delete.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanResolutionProxy_clone")]
  public static extern global::System.IntPtr CSharp_IScanResolutionProxy_clone(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Each of these five accessors returns a raw pointer to one resolution variant. The signatures
  /// do not express which variant is valid for a given resolution type, so the result is wrapped
  /// with no check on this side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanResolutionProxy_getResolutionAngular")]
  public static extern global::System.IntPtr CSharp_IScanResolutionProxy_getResolutionAngular(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Preset variant accessor, returning a raw pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanResolutionProxy_getResolutionPreset")]
  public static extern global::System.IntPtr CSharp_IScanResolutionProxy_getResolutionPreset(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Spatial variant accessor, returning a raw pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanResolutionProxy_getResolutionSpatial")]
  public static extern global::System.IntPtr CSharp_IScanResolutionProxy_getResolutionSpatial(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Time-based variant accessor, returning a raw pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanResolutionProxy_getResolutionTimeBased")]
  public static extern global::System.IntPtr CSharp_IScanResolutionProxy_getResolutionTimeBased(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Speed variant accessor, returning a raw pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanResolutionProxy_getResolutionSpeed")]
  public static extern global::System.IntPtr CSharp_IScanResolutionProxy_getResolutionSpeed(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Releases an angular resolution object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_delete_IResolutionAngularProxy")]
  public static extern void CSharp_delete_IResolutionAngularProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Unlike the spatial interval, which is a plain double, the angular interval crosses the
  /// boundary as a pointer to a native object. Its setter takes a handle in the same way.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IResolutionAngularProxy_getIntervalInRadian")]
  public static extern global::System.IntPtr CSharp_IResolutionAngularProxy_getIntervalInRadian(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The new interval is passed as a second HandleRef, keeping its wrapper reachable during the
  /// call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IResolutionAngularProxy_setIntervalInRadian")]
  public static extern void CSharp_IResolutionAngularProxy_setIntervalInRadian(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// The angular limits are returned as pointers to native objects as well, not as doubles.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IResolutionAngularProxy_getResolutionMin")]
  public static extern global::System.IntPtr CSharp_IResolutionAngularProxy_getResolutionMin(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Upper angular limit, returned as a raw pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IResolutionAngularProxy_getResolutionMax")]
  public static extern global::System.IntPtr CSharp_IResolutionAngularProxy_getResolutionMax(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Releases a preset resolution object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_delete_IResolutionPresetProxy")]
  public static extern void CSharp_delete_IResolutionPresetProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns a pointer to a native list rather than a managed array; each read from it is a further
  /// native call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IResolutionPresetProxy_listSupportedPresetTypes")]
  public static extern global::System.IntPtr CSharp_IResolutionPresetProxy_listSupportedPresetTypes(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns the current preset type as a plain int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IResolutionPresetProxy_getPresetType")]
  public static extern int CSharp_IResolutionPresetProxy_getPresetType(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Accepts any int; whether it is among the supported preset types is not checked on this side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IResolutionPresetProxy_setPresetType")]
  public static extern void CSharp_IResolutionPresetProxy_setPresetType(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Returns the supported sub-levels as a pointer to a native list.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IResolutionPresetProxy_listSupportedSubLevel")]
  public static extern global::System.IntPtr CSharp_IResolutionPresetProxy_listSupportedSubLevel(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns the current sub-level as a plain int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IResolutionPresetProxy_getSubLevel")]
  public static extern int CSharp_IResolutionPresetProxy_getSubLevel(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Accepts any int sub-level, with no check against the supported list here.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IResolutionPresetProxy_setSubLevel")]
  public static extern void CSharp_IResolutionPresetProxy_setSubLevel(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Releases a spatial resolution object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_delete_IResolutionSpatialProxy")]
  public static extern void CSharp_delete_IResolutionSpatialProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns the interval directly as a double.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IResolutionSpatialProxy_getIntervalInMeter")]
  public static extern double CSharp_IResolutionSpatialProxy_getIntervalInMeter(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Passes the double through unchanged; a value outside the min and max below is not rejected
  /// here.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IResolutionSpatialProxy_setIntervalInMeter")]
  public static extern void CSharp_IResolutionSpatialProxy_setIntervalInMeter(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  /// <summary>
  /// Lower limit for the spatial interval, as a double.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IResolutionSpatialProxy_getResolutionMin")]
  public static extern double CSharp_IResolutionSpatialProxy_getResolutionMin(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Upper limit for the spatial interval, as a double.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IResolutionSpatialProxy_getResolutionMax")]
  public static extern double CSharp_IResolutionSpatialProxy_getResolutionMax(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Releases a time-based resolution object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_delete_IResolutionTimeBasedProxy")]
  public static extern void CSharp_delete_IResolutionTimeBasedProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The time limit is a plain int in both directions.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IResolutionTimeBasedProxy_getTimeLimit")]
  public static extern int CSharp_IResolutionTimeBasedProxy_getTimeLimit(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Passes any int through, including values outside the min and max below.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IResolutionTimeBasedProxy_setTimeLimit")]
  public static extern void CSharp_IResolutionTimeBasedProxy_setTimeLimit(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Lower bound for the time limit.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IResolutionTimeBasedProxy_getTimeLimitMin")]
  public static extern int CSharp_IResolutionTimeBasedProxy_getTimeLimitMin(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Upper bound for the time limit.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IResolutionTimeBasedProxy_getTimeLimitMax")]
  public static extern int CSharp_IResolutionTimeBasedProxy_getTimeLimitMax(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Releases a speed resolution object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_delete_IResolutionSpeedProxy")]
  public static extern void CSharp_delete_IResolutionSpeedProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns the vertical speed as a double.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IResolutionSpeedProxy_getVerticalSpeed")]
  public static extern double CSharp_IResolutionSpeedProxy_getVerticalSpeed(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Passes the speed through unchanged, without checking it against the min and max below.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IResolutionSpeedProxy_setVerticalSpeed")]
  public static extern void CSharp_IResolutionSpeedProxy_setVerticalSpeed(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  /// <summary>
  /// Lower bound for the vertical speed.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IResolutionSpeedProxy_getVerticalSpeedMin")]
  public static extern double CSharp_IResolutionSpeedProxy_getVerticalSpeedMin(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Upper bound for the vertical speed.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IResolutionSpeedProxy_getVerticalSpeedMax")]
  public static extern double CSharp_IResolutionSpeedProxy_getVerticalSpeedMax(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns the frequency as a double.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IResolutionSpeedProxy_getFrequency")]
  public static extern double CSharp_IResolutionSpeedProxy_getFrequency(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Passes the frequency through unchanged, without checking it against the min and max below.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IResolutionSpeedProxy_setFrequency")]
  public static extern void CSharp_IResolutionSpeedProxy_setFrequency(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  /// <summary>
  /// Lower bound for the frequency.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IResolutionSpeedProxy_getFrequencyMin")]
  public static extern double CSharp_IResolutionSpeedProxy_getFrequencyMin(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Upper bound for the frequency.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IResolutionSpeedProxy_getFrequencyMax")]
  public static extern double CSharp_IResolutionSpeedProxy_getFrequencyMax(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Releases a scan parameter object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_delete_IScanParameterProxy")]
  public static extern void CSharp_delete_IScanParameterProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns the current resolution as a raw pointer to a native object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanParameterProxy_getResolution")]
  public static extern global::System.IntPtr CSharp_IScanParameterProxy_getResolution(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Takes the resolution as a HandleRef, which keeps its wrapper reachable only for the duration
  /// of the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanParameterProxy_setResolution")]
  public static extern void CSharp_IScanParameterProxy_setResolution(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Returns the current frame as a raw pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanParameterProxy_getFrame")]
  public static extern global::System.IntPtr CSharp_IScanParameterProxy_getFrame(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Takes the frame as a HandleRef under the same rule.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanParameterProxy_setFrame")]
  public static extern void CSharp_IScanParameterProxy_setFrame(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Point format type as a plain int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanParameterProxy_getPointFormatType")]
  public static extern int CSharp_IScanParameterProxy_getPointFormatType(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Accepts any int point format type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanParameterProxy_setPointFormatType")]
  public static extern void CSharp_IScanParameterProxy_setPointFormatType(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Returns the scan manager as a raw pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanParameterProxy_getManager")]
  public static extern global::System.IntPtr CSharp_IScanParameterProxy_getManager(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Takes the manager as a HandleRef.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanParameterProxy_setManager")]
  public static extern void CSharp_IScanParameterProxy_setManager(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// The int selects which kind of manager to create. The signature accepts any int, including
  /// values not in the supported list, and the result is a raw pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanParameterProxy_createScanManager")]
  public static extern global::System.IntPtr CSharp_IScanParameterProxy_createScanManager(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Returns the supported management types as a pointer to a native list.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanParameterProxy_listSupportedScanManageTypes")]
  public static extern global::System.IntPtr CSharp_IScanParameterProxy_listSupportedScanManageTypes(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns all resolution types as a pointer to a native list.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanParameterProxy_listAllScanResolutionTypes")]
  public static extern global::System.IntPtr CSharp_IScanParameterProxy_listAllScanResolutionTypes(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Creates a resolution of the kind selected by the int and returns a raw pointer to it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanParameterProxy_createScanResolution")]
  public static extern global::System.IntPtr CSharp_IScanParameterProxy_createScanResolution(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Returns all frame types as a pointer to a native list.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanParameterProxy_listAllFrameTypes")]
  public static extern global::System.IntPtr CSharp_IScanParameterProxy_listAllFrameTypes(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Creates a frame of the kind selected by the int and returns a raw pointer to it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanParameterProxy_createScanFrame")]
  public static extern global::System.IntPtr CSharp_IScanParameterProxy_createScanFrame(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Returns all point format types as a pointer to a native list.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanParameterProxy_listAllPointFormatTypes")]
  public static extern global::System.IntPtr CSharp_IScanParameterProxy_listAllPointFormatTypes(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns an estimate object as a raw pointer; its counts are read through the
  /// IScanEstimateProxy entries above.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanParameterProxy_estimateScan")]
  public static extern global::System.IntPtr CSharp_IScanParameterProxy_estimateScan(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns the default resolution as a raw pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanParameterProxy_getDefaultResolution")]
  public static extern global::System.IntPtr CSharp_IScanParameterProxy_getDefaultResolution(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns the default frame as a raw pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanParameterProxy_getDefaultFrame")]
  public static extern global::System.IntPtr CSharp_IScanParameterProxy_getDefaultFrame(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns a pointer to a second native parameter object, which needs its own delete.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanParameterProxy_clone")]
  public static extern global::System.IntPtr CSharp_IScanParameterProxy_clone(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The bool result uses the default P/Invoke rule for bool, a four-byte value where any nonzero
  /// value means true.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanParameterProxy_saveParameter")]
  public static extern bool CSharp_IScanParameterProxy_saveParameter(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Builds a state update from a single int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_new_ScanStateUpdateProxy")]
  public static extern global::System.IntPtr CSharp_new_ScanStateUpdateProxy(int jarg1);

  /// <summary>
  /// Releases a state update object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_delete_ScanStateUpdateProxy")]
  public static extern void CSharp_delete_ScanStateUpdateProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns the state as a plain int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_ScanStateUpdateProxy_getScanState")]
  public static extern int CSharp_ScanStateUpdateProxy_getScanState(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Builds a data update from a handle to another native object and an int. The handle keeps that
  /// object's wrapper reachable only during construction.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_new_ScanDataUpdateProxy")]
  public static extern global::System.IntPtr CSharp_new_ScanDataUpdateProxy(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  /// <summary>
  /// Releases a data update object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_delete_ScanDataUpdateProxy")]
  public static extern void CSharp_delete_ScanDataUpdateProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns the point set as a raw pointer to a native object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_ScanDataUpdateProxy_getPointSet")]
  public static extern global::System.IntPtr CSharp_ScanDataUpdateProxy_getPointSet(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns the point format type as a plain int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_ScanDataUpdateProxy_getPointFormatType")]
  public static extern int CSharp_ScanDataUpdateProxy_getPointFormatType(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Builds a progress update from a handle and a double.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_new_ScanProgressUpdateProxy")]
  public static extern global::System.IntPtr CSharp_new_ScanProgressUpdateProxy(global::System.Runtime.InteropServices.HandleRef jarg1, double jarg2);

  /// <summary>
  /// Releases a progress update object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_delete_ScanProgressUpdateProxy")]
  public static extern void CSharp_delete_ScanProgressUpdateProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns the estimate as a raw pointer to a native object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_ScanProgressUpdateProxy_getEstimate")]
  public static extern global::System.IntPtr CSharp_ScanProgressUpdateProxy_getEstimate(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns the percentage as a plain double, with no clamping on this side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_ScanProgressUpdateProxy_getPercentageDone")]
  public static extern double CSharp_ScanProgressUpdateProxy_getPercentageDone(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Releases a data listener object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_delete_IScanDataListenerProxy")]
  public static extern void CSharp_delete_IScanDataListenerProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Calls the listener's handler directly from managed code, passing the update as a second
  /// HandleRef.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanDataListenerProxy_onScanDataUpdate")]
  public static extern void CSharp_IScanDataListenerProxy_onScanDataUpdate(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Creates a native listener object and returns a raw pointer to it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_new_IScanDataListenerProxy")]
  public static extern global::System.IntPtr CSharp_new_IScanDataListenerProxy();

  /// <summary>
  /// Hands a managed delegate to the native listener so that native code can call back into managed
  /// code. The runtime passes only a function pointer and does not keep the delegate alive, so the
  /// caller must hold a reference to it for as long as the listener can fire. The registries above
  /// follow the same rule with their static fields.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanDataListenerProxy_director_connect")]
  public static extern void CSharp_IScanDataListenerProxy_director_connect(global::System.Runtime.InteropServices.HandleRef jarg1, IScanDataListenerProxy.ScanDataListenerCallback delegate0);

  /// <summary>
  /// Releases a progress listener object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_delete_IScanProgressListenerProxy")]
  public static extern void CSharp_delete_IScanProgressListenerProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Calls the progress handler with the update passed as a second HandleRef.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanProgressListenerProxy_onScanProgress")]
  public static extern void CSharp_IScanProgressListenerProxy_onScanProgress(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Creates a native progress listener.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_new_IScanProgressListenerProxy")]
  public static extern global::System.IntPtr CSharp_new_IScanProgressListenerProxy();

  /// <summary>
  /// Same delegate-lifetime rule as the data listener: the caller must keep the delegate reachable
  /// while native code can call it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanProgressListenerProxy_director_connect")]
  public static extern void CSharp_IScanProgressListenerProxy_director_connect(global::System.Runtime.InteropServices.HandleRef jarg1, IScanProgressListenerProxy.SwigDelegateIScanProgressListenerProxy_0 delegate0);

  /// <summary>
  /// Releases a state listener object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_delete_IScanStateListenerProxy")]
  public static extern void CSharp_delete_IScanStateListenerProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Calls the state-change handler with the update passed as a second HandleRef.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanStateListenerProxy_onScanStateChange")]
  public static extern void CSharp_IScanStateListenerProxy_onScanStateChange(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Creates a native state listener.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_new_IScanStateListenerProxy")]
  public static extern global::System.IntPtr CSharp_new_IScanStateListenerProxy();

  /// <summary>
  /// Same delegate-lifetime rule as the other listener connections.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanStateListenerProxy_director_connect")]
  public static extern void CSharp_IScanStateListenerProxy_director_connect(global::System.Runtime.InteropServices.HandleRef jarg1, IScanStateListenerProxy.SwigDelegateIScanStateListenerProxy_0 delegate0);

  /// <summary>
  /// Releases a scan file info object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_delete_IScanFileInfoProxy")]
  public static extern void CSharp_delete_IScanFileInfoProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns the identifier as a managed string, with the same native-buffer freeing rule as the
  /// other string returns.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanFileInfoProxy_GetScanUuid")]
  public static extern string CSharp_IScanFileInfoProxy_GetScanUuid(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns the scan parameter as a raw pointer to a native object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanFileInfoProxy_GetScanParameter")]
  public static extern global::System.IntPtr CSharp_IScanFileInfoProxy_GetScanParameter(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The buffer struct is passed by value, so native code receives a copy of the pointer and length
  /// and can write only into memory the caller provided. The int result is passed back unchanged.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanFileInfoProxy_PreviewImage")]
  public static extern int CSharp_IScanFileInfoProxy_PreviewImage(global::System.Runtime.InteropServices.HandleRef jarg1, NativeBuffer jarg2);

  /// <summary>
  /// Returns a size as a signed int; it must be checked for a negative value before it becomes a
  /// NativeBuffer Length.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanFileInfoProxy_PreviewImageSize")]
  public static extern int CSharp_IScanFileInfoProxy_PreviewImageSize(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Same by-value buffer passing as PreviewImage.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanFileInfoProxy_GetThumbnail")]
  public static extern int CSharp_IScanFileInfoProxy_GetThumbnail(global::System.Runtime.InteropServices.HandleRef jarg1, NativeBuffer jarg2);

  /// <summary>
  /// Size query for the thumbnail, returned as a signed int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanFileInfoProxy_GetThumbnailSize")]
  public static extern int CSharp_IScanFileInfoProxy_GetThumbnailSize(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Uses the default four-byte bool marshalling.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanFileInfoProxy_GetInstrumentLeveled")]
  public static extern bool CSharp_IScanFileInfoProxy_GetInstrumentLeveled(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Point count as a plain int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanFileInfoProxy_GetNumberOfPoints")]
  public static extern int CSharp_IScanFileInfoProxy_GetNumberOfPoints(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns the correction as a double, passed through unchanged.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanFileInfoProxy_GetAtmosphereCorrectionInPPM")]
  public static extern double CSharp_IScanFileInfoProxy_GetAtmosphereCorrectionInPPM(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns a pointer to the same object viewed through a different type, with no null check on
  /// this side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanFileInfoProxy_getAsScanFileInfo")]
  public static extern global::System.IntPtr CSharp_IScanFileInfoProxy_getAsScanFileInfo(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Releases a file update object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_delete_ScanFileUpdateProxy")]
  public static extern void CSharp_delete_ScanFileUpdateProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Builds a file update from a handle to another native object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_new_ScanFileUpdateProxy")]
  public static extern global::System.IntPtr CSharp_new_ScanFileUpdateProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns the scan file as a raw pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_ScanFileUpdateProxy_getScanFile")]
  public static extern global::System.IntPtr CSharp_ScanFileUpdateProxy_getScanFile(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Releases a file listener object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_delete_IScanFileListenerProxy")]
  public static extern void CSharp_delete_IScanFileListenerProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Calls the file-change handler with the update passed as a second HandleRef.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanFileListenerProxy_onScanFileChange")]
  public static extern void CSharp_IScanFileListenerProxy_onScanFileChange(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Creates a native file listener.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_new_IScanFileListenerProxy")]
  public static extern global::System.IntPtr CSharp_new_IScanFileListenerProxy();

  /// <summary>
  /// Same delegate-lifetime rule as the other listener connections.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanFileListenerProxy_director_connect")]
  public static extern void CSharp_IScanFileListenerProxy_director_connect(global::System.Runtime.InteropServices.HandleRef jarg1, IScanFileListenerProxy.SwigDelegateIScanFileListenerProxy_0 delegate0);

  /// <summary>
  /// Releases an instrument-moved listener object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_delete_IInstrumentMovedSinceLastScanListenerProxy")]
  public static extern void CSharp_delete_IInstrumentMovedSinceLastScanListenerProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The C# method name lacks the CSharp_ prefix used by the other declarations, but EntryPoint
  /// still binds it to the prefixed native symbol, so callers must use this shorter name.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IInstrumentMovedSinceLastScanListenerProxy_onInstrumentMovedSinceLastScan")]
  public static extern void IInstrumentMovedSinceLastScanListenerProxy_onInstrumentMovedSinceLastScan(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Creates a native instrument-moved listener.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_new_IInstrumentMovedSinceLastScanListenerProxy")]
  public static extern global::System.IntPtr CSharp_new_IInstrumentMovedSinceLastScanListenerProxy();

  /// <summary>
  /// Also declared without the CSharp_ prefix, yet bound to the prefixed symbol. The same
  /// delegate-lifetime rule applies.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IInstrumentMovedSinceLastScanListenerProxy_director_connect")]
  public static extern void IInstrumentMovedSinceLastScanListenerProxy_director_connect(global::System.Runtime.InteropServices.HandleRef jarg1, IInstrumentMovedSinceLastScanListenerProxy.SwigDelegateIInstrumentMovedSinceLastScanListenerProxy_0 delegate0);

  /// <summary>
  /// Releases the scanner object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_delete_ISsiScannerProxy")]
  public static extern void CSharp_delete_ISsiScannerProxy(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Passes both scanner and listener as HandleRefs, which keeps both wrappers reachable during
  /// this call only. If collecting the listener's wrapper would release the native listener, the
  /// caller must keep that wrapper reachable for as long as the listener stays registered.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_ISsiScannerProxy_addScanDataListener")]
  public static extern void CSharp_ISsiScannerProxy_addScanDataListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Removal takes the same listener handle used to add it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_ISsiScannerProxy_removeScanDataListener")]
  public static extern void CSharp_ISsiScannerProxy_removeScanDataListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Adds a progress listener under the same lifetime rule as adding a data listener.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_ISsiScannerProxy_addScanProgressListener")]
  public static extern void CSharp_ISsiScannerProxy_addScanProgressListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Removes a progress listener.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_ISsiScannerProxy_removeScanProgressListener")]
  public static extern void CSharp_ISsiScannerProxy_removeScanProgressListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Adds a state listener under the same lifetime rule.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_ISsiScannerProxy_addScanStateListener")]
  public static extern void CSharp_ISsiScannerProxy_addScanStateListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Removes a state listener.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_ISsiScannerProxy_removeScanStateListener")]
  public static extern void CSharp_ISsiScannerProxy_removeScanStateListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Adds a file listener under the same lifetime rule.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_ISsiScannerProxy_addScanFileListener")]
  public static extern void CSharp_ISsiScannerProxy_addScanFileListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Removes a file listener.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_ISsiScannerProxy_removeScanFileListener")]
  public static extern void CSharp_ISsiScannerProxy_removeScanFileListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Adds an instrument-moved listener under the same lifetime rule.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_ISsiScannerProxy_addInstrumentMovedSinceLastScanListener")]
  public static extern void CSharp_ISsiScannerProxy_addInstrumentMovedSinceLastScanListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Removes an instrument-moved listener.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_ISsiScannerProxy_removeInstrumentMovedSinceLastScanListener")]
  public static extern void CSharp_ISsiScannerProxy_removeInstrumentMovedSinceLastScanListener(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Returns the scanning state as a plain int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_ISsiScannerProxy_getScanningState")]
  public static extern int CSharp_ISsiScannerProxy_getScanningState(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Takes the scan parameter as a second HandleRef, kept reachable only while this call runs.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_ISsiScannerProxy_startScan")]
  public static extern void CSharp_ISsiScannerProxy_startScan(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Takes only the scanner handle and returns nothing; any failure can reach managed code only
  /// through the registered exception callbacks.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_ISsiScannerProxy_stopScan")]
  public static extern void CSharp_ISsiScannerProxy_stopScan(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Same shape as stopScan.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_ISsiScannerProxy_suspendScan")]
  public static extern void CSharp_ISsiScannerProxy_suspendScan(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Same shape as stopScan.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_ISsiScannerProxy_resumeScan")]
  public static extern void CSharp_ISsiScannerProxy_resumeScan(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns a new parameter object as a raw pointer, to be released with the parameter delete
  /// entry point.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_ISsiScannerProxy_createScanParameter")]
  public static extern global::System.IntPtr CSharp_ISsiScannerProxy_createScanParameter(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Returns the underlying scanner as a raw pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_ISsiScannerProxy_getSsiScanner")]
  public static extern global::System.IntPtr CSharp_ISsiScannerProxy_getSsiScanner(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The upcast entries take and return a raw IntPtr instead of a HandleRef, so no wrapper is kept
  /// alive by the call. The returned pointer addresses the base-class part of the same native
  /// object and, with C++ multiple inheritance, may differ numerically from the input, so the
  /// result must be used as the base pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IManagementInternalStorageProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_IManagementInternalStorageProxy_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// Same base-pointer conversion for the external storage type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IManagementExternalStorageProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_IManagementExternalStorageProxy_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// Same conversion for the luminance point type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_Cartesian3DPointAndLuminanceProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_Cartesian3DPointAndLuminanceProxy_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// Same conversion for the luminance-and-RGB point type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_Cartesian3DPointLuminanceRgbProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_Cartesian3DPointLuminanceRgbProxy_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// Same conversion for the angular resolution type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IResolutionAngularProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_IResolutionAngularProxy_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// Same conversion for the preset resolution type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IResolutionPresetProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_IResolutionPresetProxy_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// Same conversion for the spatial resolution type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IResolutionSpatialProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_IResolutionSpatialProxy_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// Same conversion for the time-based resolution type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IResolutionTimeBasedProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_IResolutionTimeBasedProxy_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// Same conversion for the speed resolution type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IResolutionSpeedProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_IResolutionSpeedProxy_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// Same conversion for the scan file info type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_IScanFileInfoProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_IScanFileInfoProxy_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// Same conversion for the scanner type; the input must be a live scanner pointer, since nothing
  /// here checks it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("TorvaDor.CSWrapped.Scanner.dll", EntryPoint="CSharp_ISsiScannerProxy_SWIGUpcast")]
  public static extern global::System.IntPtr CSharp_ISsiScannerProxy_SWIGUpcast(global::System.IntPtr jarg1);
}
}
