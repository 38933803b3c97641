/*
 * Presents a native sequence of 360-degree target lock mode entries as an enumerable of proxy
 * objects that offers only reads. Count comes from the native size call and the indexer from the
 * native getitem call, each followed by the pending-exception check. The nested enumerator walks
 * indices from zero through those two members instead of holding a copy of the elements. A vector
 * made through the public constructor owns its native storage and frees it in Dispose or the
 * finalizer.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class Prism360DegreeTargetLockModeVector : global::System.Collections.Generic.IEnumerable<Prism360DegreeTargetLockModeProxy> {
  /// <summary>
  /// Kept in a HandleRef so the vector wrapper stays alive while a native size or getitem call is
  /// using its pointer.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Prism360DegreeTargetLockModeVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef GetCPtr(Prism360DegreeTargetLockModeVector obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~Prism360DegreeTargetLockModeVector() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native vector only if owned, then zeroes the handle. A later call sees zero and
  /// only suppresses finalization again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::CalibrationBridge.NativeBindings.CSharp_delete_Prism360DegreeTargetLockModeVector(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

	/// <summary>
	/// Holds just the vector and an index, fetching one element from native code per step, so it
	/// sees the vector as it stands at each step.
	/// </summary>
	public sealed class Prism360DegreeTargetLockModeVectorEnumerator : global::System.Collections.Generic.IEnumerator<Prism360DegreeTargetLockModeProxy> {
		private Prism360DegreeTargetLockModeVector collectionRef;
		private int currentIndex;
		private object currentObject;
		public Prism360DegreeTargetLockModeVectorEnumerator(Prism360DegreeTargetLockModeVector collection) {
			collectionRef = collection;
			// -1 marks the position before the first element; MoveNext increments first, so the
			// first successful call lands on index 0.
			currentIndex = -1;
			currentObject = null;
		}

		public Prism360DegreeTargetLockModeProxy Current {
			get {
				// Reading Current before any successful MoveNext, or after Reset or Dispose, hits
				// this check.
				if (currentIndex == -1)
					throw new InvalidOperationException("Enumeration not started.");
				// MoveNext never advances past Count - 1, so this fires only if the native size
				// drops after an element was fetched.
				if (currentIndex > collectionRef.Count - 1)
					throw new InvalidOperationException("Enumeration finished.");
				return (Prism360DegreeTargetLockModeProxy)currentObject;
			}
		}

		object IEnumerator.Current {
			get {
				return Current;
			}
		}

		public bool MoveNext() {
			// Size is re-read on every step. For a vector of 2, the index goes -1 to 0 (true),
			// then 0 to 1 (true), then 1 + 1 < 2 fails, and false is returned with the index left
			// at 1.
			int size = collectionRef.Count;
			bool moveOkay = (currentIndex + 1 < size);
			if (moveOkay) {
				currentIndex++;
				currentObject = collectionRef[currentIndex];
			}
			return moveOkay;
		}

		/// <summary>
		/// Returns to the before-first state; Current throws until MoveNext succeeds again.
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

  global::System.Collections.Generic.IEnumerator<Prism360DegreeTargetLockModeProxy> global::System.Collections.Generic.IEnumerable<Prism360DegreeTargetLockModeProxy>.GetEnumerator() {
	  return new Prism360DegreeTargetLockModeVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
	  return new Prism360DegreeTargetLockModeVectorEnumerator(this);
  }

  /// <summary>
  /// The strongly typed public overload lets foreach bind to this enumerator directly. The two
  /// explicit interface versions hand back the same type to generic and non-generic callers.
  /// </summary>
  public Prism360DegreeTargetLockModeVectorEnumerator GetEnumerator() {
	  return new Prism360DegreeTargetLockModeVectorEnumerator(this);
  }

  public Prism360DegreeTargetLockModeProxy this[int index] {
	  get {
		  return getitem(index);
	  }
  }

  public int Count {
	  get {
		  // The native size is unsigned; the cast gives the int that the enumerator compares its
		  // index against.
		  return (int)Size();
	  }
  }

  public uint Size() {
    uint ret = global::CalibrationBridge.NativeBindings.CSharp_Prism360DegreeTargetLockModeVector_size(swigCPtr);
    if(global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  /// <summary>
  /// No index check is made on the managed side. A failure the native getter reports reaches the
  /// caller as the pending exception thrown on the next line.
  /// </summary>
  public Prism360DegreeTargetLockModeProxy getitem(int index) {
    Prism360DegreeTargetLockModeProxy ret = (Prism360DegreeTargetLockModeProxy)global::CalibrationBridge.NativeBindings.CSharp_Prism360DegreeTargetLockModeVector_getitem(swigCPtr, index);
    if(global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Creates a new native vector owned by this wrapper, so Dispose will delete it.
  /// </summary>
  public Prism360DegreeTargetLockModeVector() : this(global::CalibrationBridge.NativeBindings.CSharp_new_Prism360DegreeTargetLockModeVector(), true) {
    if(global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

}

}
