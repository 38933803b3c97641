/*
 * Exposes a native sequence of radio mode entries as an enumerable of RadioModeProxy objects, read
 * through a native size call and a native indexed getter. Each native call is followed by a check
 * of the shared pending-exception state, which is rethrown if set. The nested enumerator keeps
 * only an index and asks the vector for one element per step. Native storage is released by
 * Dispose, or by the finalizer that calls it, only when this wrapper owns it.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class RadioModeVector : global::System.Collections.Generic.IEnumerable<RadioModeProxy> {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag; false for a wrapper around a vector that something else frees, in which case
  /// Dispose just forgets the pointer.
  /// </summary>
  protected bool swigCMemOwn;

  internal RadioModeVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef GetCPtr(RadioModeVector obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~RadioModeVector() {
    Dispose();
  }

  /// <summary>
  /// The lock keeps a finalizer-driven call and an explicit call from both passing the owned check;
  /// the flag is cleared before the native delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::CalibrationBridge.NativeBindings.CSharp_delete_RadioModeVector(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

	/// <summary>
	/// Enumeration reads straight from the live native vector through Count and the indexer; no
	/// snapshot is taken.
	/// </summary>
	public sealed class RadioModeVectorEnumerator : global::System.Collections.Generic.IEnumerator<RadioModeProxy> {
		private RadioModeVector collectionRef;
		private int currentIndex;
		private object currentObject;
		public RadioModeVectorEnumerator(RadioModeVector collection) {
			collectionRef = collection;
			currentIndex = -1;
			currentObject = null;
		}

		public RadioModeProxy Current {
			get {
				// Before the first MoveNext the index is -1, so Current throws instead of
				// returning the null placeholder.
				if (currentIndex == -1)
					throw new InvalidOperationException("Enumeration not started.");
				if (currentIndex > collectionRef.Count - 1)
					throw new InvalidOperationException("Enumeration finished.");
				return (RadioModeProxy)currentObject;
			}
		}

		object IEnumerator.Current {
			get {
				return Current;
			}
		}

		public bool MoveNext() {
			// Count is fetched from native code each step. An empty vector gives size 0, so the
			// first call evaluates 0 < 0 and returns false without touching the indexer.
			int size = collectionRef.Count;
			bool moveOkay = (currentIndex + 1 < size);
			if (moveOkay) {
				currentIndex++;
				currentObject = collectionRef[currentIndex];
			}
			return moveOkay;
		}

		/// <summary>
		/// Reset and Dispose both restore the initial -1 index and drop the cached element; the
		/// vector reference is kept.
		/// </summary>
		public void Reset() {
			currentIndex = -1;
			currentObject = null;
		}

		public void Dispose() {
			currentIndex = -1;
			currentObject = null;
		}
	}

  global::System.Collections.Generic.IEnumerator<RadioModeProxy> global::System.Collections.Generic.IEnumerable<RadioModeProxy>.GetEnumerator() {
	  return new RadioModeVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
	  return new RadioModeVectorEnumerator(this);
  }

  /// <summary>
  /// foreach uses this typed overload; the explicit interface implementations below and above
  /// return the same enumerator type.
  /// </summary>
  public RadioModeVectorEnumerator GetEnumerator() {
	  return new RadioModeVectorEnumerator(this);
  }

  public RadioModeProxy this[int index] {
	  get {
		  return getitem(index);
	  }
  }

  public int Count {
	  get {
		  // Converts the unsigned native size to int for index comparisons; for example, a native
		  // size of 3 gives Count 3 and valid indices 0 to 2.
		  return (int)Size();
	  }
  }

  public uint Size() {
    uint ret = global::CalibrationBridge.NativeBindings.CSharp_RadioModeVector_size(swigCPtr);
    if(global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The indexer delegates here; native-side errors reported during the call come back as the
  /// pending exception.
  /// </summary>
  public RadioModeProxy getitem(int index) {
    RadioModeProxy ret = (RadioModeProxy)global::CalibrationBridge.NativeBindings.CSharp_RadioModeVector_getitem(swigCPtr, index);
    if(global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The public constructor always passes true for ownership, so vectors created from managed code
  /// are deleted by their wrapper.
  /// </summary>
  public RadioModeVector() : this(global::CalibrationBridge.NativeBindings.CSharp_new_RadioModeVector(), true) {
    if(global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

}

}
