/*
 * Exposes a native vector of status-light types as a read-only managed sequence. Each instance
 * keeps a native handle and a flag saying whether Dispose must delete the native storage. Each
 * element read goes through getitem, which returns a native int cast to StatusLightTypeProxy after
 * rethrowing any pending native exception. The nested enumerator steps through indices, checking
 * each move against the current Count.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// No member changes the contents, so entries can only be read by index or by enumeration.
    /// </summary>
    public class StatusLightTypeVector : IEnumerable<StatusLightTypeProxy>, IEnumerable {
		private HandleRef swigCPtr;
		protected bool swigCMemOwn;
		
		/// <summary>
		/// Adopts a native pointer. The public constructor passes true, so a vector it creates
		/// deletes its own storage on Dispose.
		/// </summary>
		internal StatusLightTypeVector(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}
		
		internal static HandleRef GetHandle(StatusLightTypeVector obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}
		
		~StatusLightTypeVector() {
			Dispose();
		}
		
		public virtual void Dispose() {
			lock(this) {
				// The handle is zeroed whether or not the storage was owned, and the flag is
				// cleared before deletion, so the native delete runs at most once.
				if(swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						global::CalibrationBridge.NativeBindings.CSharp_delete_StatusLightTypeVector(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				GC.SuppressFinalize(this);
			}
		}
		
		/// <summary>
		///  Gets the element at the given index.
		/// </summary>
		public StatusLightTypeProxy this[int index] {
			get {
				return getitem(index);
			}
		}
		
		/// <summary>
		///  The number of elements in the collection.
		/// </summary>
		public int Count {
			get {
				return (int)size();
			}
		}
		
		/// <summary>
		///  See <see cref="System.Collections.Generic.IEnumerable<StatusLightTypeProxy>.GetEnumerator" />.
		/// </summary>
		System.Collections.Generic.IEnumerator<StatusLightTypeProxy> System.Collections.Generic.IEnumerable<StatusLightTypeProxy>.GetEnumerator() {
			return new StatusLightTypeVectorEnumerator(this);
		}
		
		IEnumerator IEnumerable.GetEnumerator() {
			return new StatusLightTypeVectorEnumerator(this);
		}
		
		public StatusLightTypeVectorEnumerator GetEnumerator() {
			return new StatusLightTypeVectorEnumerator(this);
		}
		
		public sealed class StatusLightTypeVectorEnumerator : IEnumerator, System.Collections.Generic.IEnumerator<StatusLightTypeProxy> {
			private StatusLightTypeVector collectionRef;
			int currentIndex;
			object currentObject;
			
			public StatusLightTypeVectorEnumerator(StatusLightTypeVector collection) {
				collectionRef = collection;
				currentIndex = -1;
				currentObject = null;
			}
			
			/// <summary>
			///  Current - This is the IEnumerator interface version of Current, which just returns
			///  an object instead of a StatusLightTypeProxy.
			/// </summary>
			object IEnumerator.Current {
				get {
					return Current;
				}
			}
			
			/// <summary>
			///  Type-safe version of Current.
			/// </summary>
			public StatusLightTypeProxy Current {
				get {
					if (currentIndex == -1)
						throw new InvalidOperationException("Enumeration not started.");
					// Checks against the live Count, so shrinking the native vector
					// mid-enumeration turns a valid position into "Enumeration finished."
					if (currentIndex > collectionRef.Count - 1)
						throw new InvalidOperationException("Enumeration finished.");
					return (StatusLightTypeProxy)currentObject;
				}
			}
			
			/// <summary>
			///  Advances the enumerator to the next element of the enumeration.
			/// </summary>
			public bool MoveNext() {
				int size = collectionRef.Count;
				// Count is read again each time. For example, after 3 successful moves over a
				// vector that grew to 4, the fourth move still succeeds.
				bool moveOkay = (currentIndex+1 < size);
				if (moveOkay) {
					currentIndex++;
					currentObject = collectionRef[currentIndex];
				}
				return moveOkay;
			}
			
			/// <summary>
			///  Sets the enumerator to its initial position, which is before the first element in the collection.
			/// </summary>
			public void Reset() {
				// Resets without comparing counts, unlike the configuration vector's enumerator.
				currentIndex = -1;
				currentObject = null;
			}

			public void Dispose() {
				currentIndex = -1;
				currentObject = null;
			}
		}
		
		public uint size() {
			uint ret = global::CalibrationBridge.NativeBindings.CSharp_StatusLightTypeVector_size(swigCPtr);
			if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
				throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
			return ret;
		}
		
		public StatusLightTypeProxy getitem(int index) {
			// The index is passed to native code unchecked. The int result is cast only after the
			// pending-exception check.
			int ret = global::CalibrationBridge.NativeBindings.CSharp_StatusLightTypeVector_getitem(swigCPtr, index);
			if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
				throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
			return (StatusLightTypeProxy)ret;
		}
		
		public StatusLightTypeVector() : this(global::CalibrationBridge.NativeBindings.CSharp_new_StatusLightTypeVector(), true) {
			if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
				throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
		}
	}
}
