/*
 * Exposes a native vector of status-light states as a read-only managed sequence. Each instance
 * holds a native handle and an ownership flag. Count and the indexer each call a native binding
 * and then rethrow any pending native exception. Elements arrive from native code as ints and are
 * cast to StatusLightStateProxy. The nested enumerator walks indices from 0 upward, reading Count
 * again on every step instead of keeping a snapshot.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Offers only Count, the indexer and enumeration, so managed code has no member that changes
    /// the contents.
    /// </summary>
    public class StatusLightStateVector : IEnumerable<StatusLightStateProxy>, IEnumerable {
		private HandleRef swigCPtr;
		protected bool swigCMemOwn;
		
		/// <summary>
		/// Adopts a native pointer, and cMemoryOwn decides whether Dispose deletes it. The public
		/// constructor passes true.
		/// </summary>
		internal StatusLightStateVector(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}
		
		internal static HandleRef GetHandle(StatusLightStateVector obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}
		
		~StatusLightStateVector() {
			Dispose();
		}
		
		public virtual void Dispose() {
			lock(this) {
				// Deletes only when owned, clearing the flag first, then zeroes the handle so
				// repeated calls do nothing.
				if(swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						global::CalibrationBridge.NativeBindings.CSharp_delete_StatusLightStateVector(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				GC.SuppressFinalize(this);
			}
		}
		
		/// <summary>
		///  Gets the element at the given index.
		/// </summary>
		public StatusLightStateProxy this[int index] {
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
		///  See <see cref="System.Collections.Generic.IEnumerable<StatusLightStateProxy>.GetEnumerator" />.
		/// </summary>
		System.Collections.Generic.IEnumerator<StatusLightStateProxy> System.Collections.Generic.IEnumerable<StatusLightStateProxy>.GetEnumerator() {
			return new StatusLightStateVectorEnumerator(this);
		}
		
		IEnumerator IEnumerable.GetEnumerator() {
			return new StatusLightStateVectorEnumerator(this);
		}
		
		public StatusLightStateVectorEnumerator GetEnumerator() {
			return new StatusLightStateVectorEnumerator(this);
		}
		
		public sealed class StatusLightStateVectorEnumerator : IEnumerator, System.Collections.Generic.IEnumerator<StatusLightStateProxy> {
			private StatusLightStateVector collectionRef;
			int currentIndex;
			object currentObject;
			
			public StatusLightStateVectorEnumerator(StatusLightStateVector collection) {
				collectionRef = collection;
				currentIndex = -1;
				currentObject = null;
			}
			
			/// <summary>
			///  Current - This is the IEnumerator interface version of Current, which just returns
			///  an object instead of a StatusLightStateProxy.
			/// </summary>
			object IEnumerator.Current {
				get {
					return Current;
				}
			}
			
			/// <summary>
			///  Type-safe version of Current.
			/// </summary>
			public StatusLightStateProxy Current {
				get {
					if (currentIndex == -1)
						throw new InvalidOperationException("Enumeration not started.");
					// Compares against the live Count. If the native vector has shrunk below the
					// current position, Current throws "Enumeration finished."
					if (currentIndex > collectionRef.Count - 1)
						throw new InvalidOperationException("Enumeration finished.");
					return (StatusLightStateProxy)currentObject;
				}
			}
			
			/// <summary>
			///  Advances the enumerator to the next element of the enumeration.
			/// </summary>
			public bool MoveNext() {
				int size = collectionRef.Count;
				// Because there is no size snapshot, growth during enumeration is seen. For
				// example, with 2 elements and one added after the first MoveNext, MoveNext
				// succeeds three times.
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
				// Only rewinds and performs no change check.
				currentIndex = -1;
				currentObject = null;
			}

			public void Dispose() {
				currentIndex = -1;
				currentObject = null;
			}
		}
		
		public uint size() {
			uint ret = global::CalibrationBridge.NativeBindings.CSharp_StatusLightStateVector_size(swigCPtr);
			if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
				throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
			return ret;
		}
		
		public StatusLightStateProxy getitem(int index) {
			// The native element comes back as an int. The pending-exception check runs before the
			// cast, so a native error is thrown rather than converted.
			int ret = global::CalibrationBridge.NativeBindings.CSharp_StatusLightStateVector_getitem(swigCPtr, index);
			if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
				throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
			return (StatusLightStateProxy)ret;
		}
		
		public StatusLightStateVector() : this(global::CalibrationBridge.NativeBindings.CSharp_new_StatusLightStateVector(), true) {
			if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
				throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
		}
	}
}
