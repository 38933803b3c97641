/*
 * Connects the native GNSS DLL to managed exception handling. Static constructors hand the DLL
 * delegates that, when native code reports an error, build a managed exception and park it in a
 * per-thread pending slot. Managed wrappers such as XFillRTXStateUpdateProxy call into native
 * code, then check PendingException.HasPendingException and throw whatever TakePendingException
 * returns. NativeBridge's static constructor creates the three callback classes, so their own
 * static constructors run and register their delegates before any NativeBridge member is used. The
 * file also holds a string callback, a pointer-and-size struct, and an owning wrapper around a
 * native object.
 */
using System; 
using System.Runtime.InteropServices; 
 
namespace CorrectionSources
{ 
	internal partial class NativeBridge
	{
		/// <summary>
		/// These instances carry no state of their own. Constructing them is what runs each nested
		/// type's static constructor, which does the actual registration.
		/// </summary>
		static protected NativeBridge.ExceptionCallbacks ExceptionHandlers;
		static protected NativeBridge.StringCallbacks StringHandlers;
		static private NativeBridge.NtripCallbacks NtripHandlers;

		/// <summary>
		/// Runs once, before the first use of any NativeBridge member, so calls into native code
		/// through this class find the exception, string and NTRIP callbacks already registered.
		/// </summary>
		static NativeBridge()
		{
			ExceptionHandlers = new NativeBridge.ExceptionCallbacks();
			StringHandlers = new NativeBridge.StringCallbacks();
			NtripHandlers = new NativeBridge.NtripCallbacks();
		}
		

		public NativeBridge()
		{ 
		} 
 
		protected class ExceptionCallbacks
		{ 
			/// <summary>
			/// Each delegate is kept in a static field so it stays reachable while the native DLL
			/// may call it. A delegate collected by the garbage collector would leave the DLL
			/// holding a dangling function pointer.
			/// </summary>
			static private ExceptionCallbacks.ExceptionCallback applicationDelegate; 
			static private ExceptionCallbacks.ExceptionCallback arithmeticDelegate; 
			static private ExceptionCallbacks.ExceptionCallback divideByZeroDelegate; 
			static private ExceptionCallbacks.ExceptionCallback indexOutOfRangeDelegate; 
			static private ExceptionCallbacks.ExceptionCallback invalidCastDelegate; 
			static private ExceptionCallbacks.ExceptionCallback invalidOperationDelegate; 
			static private ExceptionCallbacks.ExceptionCallback ioDelegate; 
			static private ExceptionCallbacks.ExceptionCallback nullReferenceDelegate; 
			static private ExceptionCallbacks.ExceptionCallback outOfMemoryDelegate; 
			static private ExceptionCallbacks.ExceptionCallback overflowDelegate; 
			static private ExceptionCallbacks.ExceptionCallback systemExceptionDelegate; 

			/// <summary>
			/// Argument-type callbacks get a second string, the parameter name, and are registered
			/// through a separate native entry point.
			/// </summary>
			static private ExceptionCallbacks.ArgumentExceptionCallback argumentDelegate; 
			static private ExceptionCallbacks.ArgumentExceptionCallback argumentNullDelegate; 
			static private ExceptionCallbacks.ArgumentExceptionCallback argumentOutOfRangeDelegate; 

			/// <summary>
			/// The parameter order must match the order the native side expects. The static
			/// constructor below passes the eleven delegates in this same order.
			/// </summary>
			[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint="SWIGRegisterExceptionCallbacks_TorvaDorGnss")] 
			public static extern void SWIGRegisterExceptionCallbacks_TorvaDorGnss(ExceptionCallbacks.ExceptionCallback applicationDelegate, ExceptionCallbacks.ExceptionCallback arithmeticDelegate, ExceptionCallbacks.ExceptionCallback divideByZeroDelegate, ExceptionCallbacks.ExceptionCallback indexOutOfRangeDelegate, ExceptionCallbacks.ExceptionCallback invalidCastDelegate, ExceptionCallbacks.ExceptionCallback invalidOperationDelegate, ExceptionCallbacks.ExceptionCallback ioDelegate, ExceptionCallbacks.ExceptionCallback nullReferenceDelegate, ExceptionCallbacks.ExceptionCallback outOfMemoryDelegate, ExceptionCallbacks.ExceptionCallback overflowDelegate, ExceptionCallbacks.ExceptionCallback systemExceptionDelegate); 
 
			[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_TorvaDorGnss")] 
			public static extern void SWIGRegisterExceptionArgumentCallbacks_TorvaDorGnss(ExceptionCallbacks.ArgumentExceptionCallback argumentDelegate, ExceptionCallbacks.ArgumentExceptionCallback argumentNullDelegate, ExceptionCallbacks.ArgumentExceptionCallback argumentOutOfRangeDelegate); 
 
                        /// <summary>
                        /// Each SetPending method builds one managed exception type from the native
                        /// message. TakePendingException runs first, as a constructor argument, so
                        /// any exception already pending on this thread becomes the inner
                        /// exception. It also leaves the slot empty when SetPendingException runs,
                        /// which would otherwise throw its FATAL error. Example: a pending
                        /// IOException followed by an overflow report yields an OverflowException
                        /// whose InnerException is the IOException.
                        /// </summary>
                        private static void SetPendingApplicationException(string message) 
                        { 
                                global::CorrectionSources.NativeBridge.PendingException.SetPendingException(new System.ApplicationException(message, global::CorrectionSources.NativeBridge.PendingException.TakePendingException())); 
                        } 
 
                        private static void SetPendingArithmeticException(string message) 
                        { 
                                global::CorrectionSources.NativeBridge.PendingException.SetPendingException(new System.ArithmeticException(message, global::CorrectionSources.NativeBridge.PendingException.TakePendingException())); 
                        } 
 
                        private static void SetPendingDivideByZeroException(string message) 
                        { 
                                global::CorrectionSources.NativeBridge.PendingException.SetPendingException(new System.DivideByZeroException(message, global::CorrectionSources.NativeBridge.PendingException.TakePendingException())); 
                        } 
 
                        private static void SetPendingIndexOutOfRangeException(string message) 
                        { 
                                global::CorrectionSources.NativeBridge.PendingException.SetPendingException(new System.IndexOutOfRangeException(message, global::CorrectionSources.NativeBridge.PendingException.TakePendingException())); 
                        } 
 
                        private static void SetPendingInvalidCastException(string message) 
                        { 
                                global::CorrectionSources.NativeBridge.PendingException.SetPendingException(new System.InvalidCastException(message, global::CorrectionSources.NativeBridge.PendingException.TakePendingException())); 
                        } 
 
                        private static void SetPendingInvalidOperationException(string message) 
                        { 
                                global::CorrectionSources.NativeBridge.PendingException.SetPendingException(new System.InvalidOperationException(message, global::CorrectionSources.NativeBridge.PendingException.TakePendingException())); 
                        } 
 
                        private static void SetPendingIOException(string message) 
                        { 
                                global::CorrectionSources.NativeBridge.PendingException.SetPendingException(new System.IO.IOException(message, global::CorrectionSources.NativeBridge.PendingException.TakePendingException())); 
                        } 
 
                        private static void SetPendingNullReferenceException(string message) 
                        { 
                                global::CorrectionSources.NativeBridge.PendingException.SetPendingException(new System.NullReferenceException(message, global::CorrectionSources.NativeBridge.PendingException.TakePendingException())); 
                        } 
 
                        private static void SetPendingOutOfMemoryException(string message) 
                        { 
                                global::CorrectionSources.NativeBridge.PendingException.SetPendingException(new System.OutOfMemoryException(message, global::CorrectionSources.NativeBridge.PendingException.TakePendingException())); 
                        } 
 
                        private static void SetPendingOverflowException(string message) 
                        { 
                                global::CorrectionSources.NativeBridge.PendingException.SetPendingException(new System.OverflowException(message, global::CorrectionSources.NativeBridge.PendingException.TakePendingException())); 
                        } 
 
                        private static void SetPendingSystemException(string message) 
                        { 
                                global::CorrectionSources.NativeBridge.PendingException.SetPendingException(new System.SystemException(message, global::CorrectionSources.NativeBridge.PendingException.TakePendingException())); 
                        } 
 
                        /// <summary>
                        /// ArgumentException takes message first and paramName second, unlike the
                        /// two constructors used below.
                        /// </summary>
                        private static void SetPendingArgumentException(string message, string paramName) 
                        { 
                                global::CorrectionSources.NativeBridge.PendingException.SetPendingException(new System.ArgumentException(message, paramName, global::CorrectionSources.NativeBridge.PendingException.TakePendingException())); 
                        } 
 
                        /// <summary>
                        /// The (paramName, message) constructor used here has no inner-exception
                        /// slot, so an earlier pending exception survives only as text. For
                        /// example, message "x is null" with inner message "boom" becomes "x is
                        /// null Inner Exception: boom". The constructor's argument order is the
                        /// reverse of this method's own signature.
                        /// </summary>
                        private static void SetPendingArgumentNullException(string message, string paramName) 
                        { 
                                System.Exception inner = global::CorrectionSources.NativeBridge.PendingException.TakePendingException(); 

                                if (inner != null) { 
                                        message = message + " Inner Exception: " + inner.Message; 
                                }; 

                                global::CorrectionSources.NativeBridge.PendingException.SetPendingException(new System.ArgumentNullException(paramName, message)); 
                        } 
 
                        /// <summary>
                        /// Uses the same text merging as for ArgumentNullException. The pending
                        /// exception's type and stack are dropped, and only its Message is kept.
                        /// </summary>
                        private static void SetPendingArgumentOutOfRangeException(string message, string paramName) 
                        { 
                                System.Exception inner = global::CorrectionSources.NativeBridge.PendingException.TakePendingException(); 

                                if (inner != null) { 
                                        message = message + " Inner Exception: " + inner.Message; 
                                }; 

                                global::CorrectionSources.NativeBridge.PendingException.SetPendingException(new System.ArgumentOutOfRangeException(paramName, message)); 
                        } 

			/// <summary>
			/// Builds all fourteen delegates before either registration call, so every field handed
			/// to the DLL is already set. The plain-message set and the argument set are registered
			/// by two separate calls.
			/// </summary>
			static ExceptionCallbacks() 
			{ 
				applicationDelegate = new ExceptionCallbacks.ExceptionCallback(SetPendingApplicationException); 
				arithmeticDelegate = new ExceptionCallbacks.ExceptionCallback(SetPendingArithmeticException); 
				divideByZeroDelegate = new ExceptionCallbacks.ExceptionCallback(SetPendingDivideByZeroException); 
				indexOutOfRangeDelegate = new ExceptionCallbacks.ExceptionCallback(SetPendingIndexOutOfRangeException); 
				invalidCastDelegate = new ExceptionCallbacks.ExceptionCallback(SetPendingInvalidCastException); 
				invalidOperationDelegate = new ExceptionCallbacks.ExceptionCallback(SetPendingInvalidOperationException); 
				ioDelegate = new ExceptionCallbacks.ExceptionCallback(SetPendingIOException); 
				nullReferenceDelegate = new ExceptionCallbacks.ExceptionCallback(SetPendingNullReferenceException); 
				outOfMemoryDelegate = new ExceptionCallbacks.ExceptionCallback(SetPendingOutOfMemoryException); 
				overflowDelegate = new ExceptionCallbacks.ExceptionCallback(SetPendingOverflowException); 
				systemExceptionDelegate = new ExceptionCallbacks.ExceptionCallback(SetPendingSystemException); 
				argumentDelegate = new ExceptionCallbacks.ArgumentExceptionCallback(SetPendingArgumentException); 
				argumentNullDelegate = new ExceptionCallbacks.ArgumentExceptionCallback(SetPendingArgumentNullException); 
				argumentOutOfRangeDelegate = new ExceptionCallbacks.ArgumentExceptionCallback(SetPendingArgumentOutOfRangeException); 
                                SWIGRegisterExceptionCallbacks_TorvaDorGnss(applicationDelegate, arithmeticDelegate, divideByZeroDelegate, indexOutOfRangeDelegate, invalidCastDelegate, invalidOperationDelegate, ioDelegate, nullReferenceDelegate, outOfMemoryDelegate, overflowDelegate, systemExceptionDelegate); 
                                SWIGRegisterExceptionArgumentCallbacks_TorvaDorGnss(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate); 
			} 

			public ExceptionCallbacks() { } 

			/// <summary>
			/// These are the signatures the native DLL calls back through: one message string, or a
			/// message plus a parameter name.
			/// </summary>
			public delegate void ExceptionCallback(string message); 
			public delegate void ArgumentExceptionCallback(string message, string paramName); 
		} 
 
		/// <summary>
		/// Holds a per-thread slot for an exception raised by a native callback, plus a
		/// process-wide count of filled slots. The callbacks above fill it, and wrapper methods
		/// drain it after each native call.
		/// </summary>
		public class PendingException 
		{ 
			/// <summary>
			/// ThreadStatic gives each thread its own slot, so an error reported on one thread is
			/// thrown on that same thread. With no initializer, every thread starts with null.
			/// </summary>
			[ThreadStatic] 
			static private System.Exception pendingException; 
			/// <summary>
			/// Shared by all threads and changed only under the lock on typeof(NativeBridge).
			/// SetPendingException increments it and TakePendingException decrements it.
			/// </summary>
			static private int pendingCount = 0; 

                        public static bool HasPendingException 
                        { 
                                get  
				{
					bool returnOkValue = false;

					// Both checks are needed: the count can be above zero because of another
					// thread's pending exception while this thread's slot is null.
					if ((pendingCount > 0) && (pendingException != null)) {
						returnOkValue = true;
					}

					return returnOkValue;
                                } 
                        } 

			public static void SetPendingException(System.Exception e) 
			{ 
				// A still-filled slot means an earlier native error was never taken. Instead of
				// overwriting it, this throws with the earlier exception's text in the message and
				// the new exception as inner.
				if (pendingException != null) { 
					throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e); 
				}; 
				pendingException = e; 
				bool lockTaken = false; 
				try { 
					// Monitor.Enter with ref lockTaken sets the flag only once the lock is held,
					// so the finally block exits only a lock it actually acquired.
					System.Threading.Monitor.Enter(typeof(NativeBridge), ref lockTaken); 
					pendingCount++; 
				} finally { 
					if (lockTaken) 
						System.Threading.Monitor.Exit(typeof(NativeBridge)); 
				} 
			} 

                        /// <summary>
                        /// Returns null when nothing is pending for this thread. Otherwise it
                        /// clears the slot and decrements the count, so a second call in a row
                        /// returns null. Example: with count 1 and the slot set, it returns the
                        /// exception and leaves count 0 and the slot null.
                        /// </summary>
                        public static System.Exception TakePendingException() 
                        { 
                                System.Exception e = null; 
                                if (pendingCount > 0) 
                                { 
                                        // If the count is non-zero only because of other threads,
                                        // this thread's null slot leaves the count untouched and
                                        // null is returned.
                                        if (pendingException != null) { 
                                                e = pendingException; 
                                                pendingException = null; 

                                                bool lockTaken = false; 
                                                try { 
                                                        System.Threading.Monitor.Enter(typeof(NativeBridge), ref lockTaken); 
                                                        pendingCount--; 
                                                } finally { 
                                                        if (lockTaken) 
                                                                System.Threading.Monitor.Exit(typeof(NativeBridge)); 
                                                } 
                                        }; 
                                } 

                                return e; 
                        } 
                }  
 
		/// <summary>
		/// Registers a string-in, string-out callback with the native DLL.
		/// </summary>
		protected class StringCallbacks 
		{ 
			static private global::CorrectionSources.NativeBridge.StringCallbacks.StringCallback stringDelegate; 

			[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint="SWIGRegisterStringCallback_TorvaDorGnss")] 
			public static extern void SWIGRegisterStringCallback_TorvaDorGnss(StringCallbacks.StringCallback stringDelegate); 

			/// <summary>
			/// Returns its argument unchanged. The interop marshaller has already turned the native
			/// text into a managed string, and the returned string is marshalled back to the native
			/// caller.
			/// </summary>
			private static string CreateString(string cString) 
			{ 
				return cString; 
			} 

			static StringCallbacks() 
			{ 
				// Stored in a static field before registration for the same reason as the
				// exception delegates: the DLL keeps only the function pointer.
				stringDelegate = new StringCallback(CreateString); 
				SWIGRegisterStringCallback_TorvaDorGnss(stringDelegate); 
			} 
 
			public delegate string StringCallback(string message); 
		}  
 
		/// <summary>
		/// A plain pointer-and-size pair. The constructor copies both arguments into the fields,
		/// and nothing here frees the memory.
		/// </summary>
		public struct NativeArray 
		{ 
			public IntPtr Pointer; 
			public uint Size; 
 
			public NativeArray(IntPtr in_array, uint in_size)  
			{ 
				this.Pointer = in_array; 
				this.Size = in_size; 
			} 
		} 
 
		/// <summary>
		/// Registers the NTRIP setup-failure callback and ties this bridge's exception setter to a
		/// module identifier known to the native side.
		/// </summary>
		private class NtripCallbacks 
		{ 
			static private NtripCallbacks.NtripSetupCallback ntripSetupDelegate; 
			/// <summary>
			/// Both calls in the static constructor compute the identifier from this one object's
			/// GetHashCode. That way the value sent to the DLL and the key used for the exception
			/// setter match.
			/// </summary>
			static private object moduleIdentity; 
 
			[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint="SsiNTRIPSetupExceptionRegisterCallback")] 
			public static extern void SsiNTRIPSetupExceptionRegisterCallback(NtripCallbacks.NtripSetupCallback ssiCallback); 
 
			[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint="SetModuleTypeIdentifier_TorvaDorGnss")]
			public static extern void SetModuleTypeIdentifier_TorvaDorGnss(int Identifier);

                        /// <summary>
                        /// Turns the three native failure flags into an NTRIPSetupException and
                        /// parks it as pending on the calling thread. Unlike the SetPending methods
                        /// above, it does not take an earlier pending exception first.
                        /// </summary>
                        private static void SetPendingNtripSetupException(bool hasSetupFailed, bool isAuthorizationFaulty, bool isMountpointWrong)  
                        {  
                                global::CorrectionSources.NativeBridge.PendingException.SetPendingException(new TorvaDor.Interfaces.Gnss.Rtk.NTRIPSetupException(hasSetupFailed, isAuthorizationFaulty, isMountpointWrong, false));  
                        } 
 
			static NtripCallbacks() 
			{ 
				// The identifier is sent to the DLL and the setter is added under that same key
				// before the NTRIP callback is registered.
				ntripSetupDelegate = new NtripCallbacks.NtripSetupCallback(SetPendingNtripSetupException); 
				moduleIdentity = new object();
				SetModuleTypeIdentifier_TorvaDorGnss(moduleIdentity.GetHashCode());
				// Adds PendingException.SetPendingException to a helper from the common wrapper,
				// keyed by the module identifier just sent to the DLL.
				TorvaDor.DriverProxy.Common.Wrapper.TorvaDorCommonPINVOKE.SsiExceptionHelper.AddExceptionSetter(moduleIdentity.GetHashCode(), new TorvaDor.DriverProxy.Common.Wrapper.TorvaDorCommonPINVOKE.SsiExceptionHelper.SsiExceptionSetDelegate(global::CorrectionSources.NativeBridge.PendingException.SetPendingException));
				SsiNTRIPSetupExceptionRegisterCallback(ntripSetupDelegate);
			} 
 
			public NtripCallbacks() { } 
 
			public delegate void NtripSetupCallback(bool hasSetupFailed, bool isAuthorizationFaulty, bool isMountpointWrong);
		}  
	}
}


namespace TorvaDor.DriverProxy.Gnss.Wrapper
{
	/// <summary>
	/// Managed wrapper around a native object that is created and deleted through NativeBridge. It
	/// records whether it owns that object, and Dispose deletes the object at most once.
	/// </summary>
	public class XFillRTXStateUpdateProxy : System.IDisposable
	{
		/// <summary>
		/// HandleRef pairs the native pointer with this wrapper, keeping the wrapper reachable
		/// while a call that receives the handle is running.
		/// </summary>
		private System.Runtime.InteropServices.HandleRef swigCPtr;
		/// <summary>
		/// True only while this wrapper is responsible for deleting the native object. Dispose
		/// clears it before deleting.
		/// </summary>
		protected bool swigCMemOwn;

		/// <summary>
		/// cMemoryOwn lets a caller wrap a native pointer it does not own. The public constructor
		/// below always passes true.
		/// </summary>
		internal XFillRTXStateUpdateProxy(System.IntPtr cPtr, bool cMemoryOwn)
		{
			this.swigCMemOwn = cMemoryOwn;
			this.swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
		}

		/// <summary>
		/// A null wrapper yields a handle to IntPtr.Zero, so native calls can still be made and
		/// receive a zero pointer.
		/// </summary>
		internal static System.Runtime.InteropServices.HandleRef GetHandle(TorvaDor.DriverProxy.Gnss.Wrapper.XFillRTXStateUpdateProxy obj)
		{
			if (obj != null) {
				return obj.swigCPtr;
			}

			return new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
		}
		~XFillRTXStateUpdateProxy()
		{
			this.Dispose();
		}

		/// <summary>
		/// A first call deletes the native object if it is owned, then zeroes the handle and
		/// suppresses finalization. Later calls find a zero handle and skip deletion.
		/// </summary>
		public virtual void Dispose()
		{
			lock (this) {
				if (this.swigCPtr.Handle != System.IntPtr.Zero) {
					if (this.swigCMemOwn) {
						// Cleared before the delete call, so even if that call throws, a later
						// Dispose will not try to delete again.
						this.swigCMemOwn = false;
						global::CorrectionSources.NativeBridge.delete_XFillRTXStateUpdateProxy(this.swigCPtr);
					};
					this.swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
				};
				System.GC.SuppressFinalize(this);
			}
		}

		public override bool Equals(object obj)
		{
			bool returnValue = false;

			TorvaDor.DriverProxy.Gnss.Wrapper.XFillRTXStateUpdateProxy o = obj as TorvaDor.DriverProxy.Gnss.Wrapper.XFillRTXStateUpdateProxy;

			if (o != null) {
				// Two wrappers are equal when they point to the same native address, whether or
				// not either one owns it.
				returnValue = swigCPtr.Handle.ToInt64() == o.swigCPtr.Handle.ToInt64();
			}
			return returnValue;

		}

		public override int GetHashCode()
		{
			// Derived from the native address, so wrappers that are Equal also share a hash code.
			return (int)this.swigCPtr.Handle.ToInt64();
		}

		/// <summary>
		/// The enum is passed to native code as its int value, and this wrapper owns the new native
		/// object. Native errors during creation arrive through the exception callbacks, so the
		/// pending slot is checked and thrown right after the call.
		/// </summary>
		public XFillRTXStateUpdateProxy(TorvaDor.DriverProxy.Gnss.Wrapper.XFillRTXStateProxy state) : this(global::CorrectionSources.NativeBridge.new_XFillRTXStateUpdateProxy__SWIG_1((int)state), true)
		{
			if (global::CorrectionSources.NativeBridge.PendingException.HasPendingException)
				throw global::CorrectionSources.NativeBridge.PendingException.TakePendingException();
		}

		public TorvaDor.DriverProxy.Gnss.Wrapper.XFillRTXStateProxy getState()
		{
			// The native int result is cast back to the enum. A pending exception from the call is
			// thrown instead of returning that value.
			TorvaDor.DriverProxy.Gnss.Wrapper.XFillRTXStateProxy returnObject = (TorvaDor.DriverProxy.Gnss.Wrapper.XFillRTXStateProxy)global::CorrectionSources.NativeBridge.XFillRTXStateUpdateProxy_getState(swigCPtr);
			if (global::CorrectionSources.NativeBridge.PendingException.HasPendingException)
				throw global::CorrectionSources.NativeBridge.PendingException.TakePendingException();
			return returnObject;
		}
	}
}
