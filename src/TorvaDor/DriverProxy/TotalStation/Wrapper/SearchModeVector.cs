/*
 * Gives managed code an enumerable view of a native list of search modes as SearchModeProxy
 * objects. Count and the indexer each make one native call (size and getitem) and then rethrow any
 * pending exception recorded during that call. Iteration goes through the nested enumerator, which
 * advances an index and pulls each element on demand. The wrapper deletes the native list on
 * Dispose or finalization only if it owns the pointer.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class SearchModeVector : global::System.Collections.Generic.IEnumerable<SearchModeProxy> {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Set from the constructor argument; the public constructor passes true, so only internally
  /// built wrappers may be non-owning.
  /// </summary>
  protected bool swigCMemOwn;

  internal SearchModeVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef GetCPtr(SearchModeVector obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~SearchModeVector() {
    Dispose();
  }

  /// <summary>
  /// After the first run the handle is zero, so a repeated Dispose or the finalizer does no native
  /// work.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::CalibrationBridge.NativeBindings.CSharp_delete_SearchModeVector(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

	/// <summary>
	/// The enumerator depends on the vector's Count and indexer at each step, so changes made to
	/// the native list during iteration are seen immediately.
	/// </summary>
	public sealed class SearchModeVectorEnumerator : global::System.Collections.Generic.IEnumerator<SearchModeProxy> {
		private SearchModeVector collectionRef;
		private int currentIndex;
		private object currentObject;
		public SearchModeVectorEnumerator(SearchModeVector collection) {
			collectionRef = collection;
			// Starting at -1 means Current is invalid until MoveNext has run once.
			currentIndex = -1;
			currentObject = null;
		}

		public SearchModeProxy Current {
			get {
				if (currentIndex == -1)
					throw new InvalidOperationException("Enumeration not started.");
				// Only reachable when the native list has become shorter than the current index
				// since the last MoveNext.
				if (currentIndex > collectionRef.Count - 1)
					throw new InvalidOperationException("Enumeration finished.");
				return (SearchModeProxy)currentObject;
			}
		}

		object IEnumerator.Current {
			get {
				return Current;
			}
		}

		public bool MoveNext() {
			// The bound check uses index + 1 so the index stays on the last element once iteration
			// ends. For 3 entries the index reaches 2, and the fourth call returns false.
			int size = collectionRef.Count;
			bool moveOkay = (currentIndex + 1 < size);
			if (moveOkay) {
				currentIndex++;
				currentObject = collectionRef[currentIndex];
			}
			return moveOkay;
		}

		public void Reset() {
			currentIndex = -1;
			currentObject = null;
		}

		/// <summary>
		/// Disposing the enumerator does not touch the vector or its native storage; it only
		/// rewinds the position.
		/// </summary>
		public void Dispose() {
			currentIndex = -1;
			currentObject = null;
		}
	}

  global::System.Collections.Generic.IEnumerator<SearchModeProxy> global::System.Collections.Generic.IEnumerable<SearchModeProxy>.GetEnumerator() {
	  return new SearchModeVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
	  return new SearchModeVectorEnumerator(this);
  }

  /// <summary>
  /// Returns the concrete enumerator type so foreach over a SearchModeVector calls it directly.
  /// </summary>
  public SearchModeVectorEnumerator GetEnumerator() {
	  return new SearchModeVectorEnumerator(this);
  }

  public SearchModeProxy this[int index] {
	  get {
		  return getitem(index);
	  }
  }

  public int Count {
	  get {
		  // Each read is a native call; a loop testing Count on every pass calls into native code
		  // each time.
		  return (int)Size();
	  }
  }

  public uint Size() {
    uint ret = global::CalibrationBridge.NativeBindings.CSharp_SearchModeVector_size(swigCPtr);
    if(global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The index is passed through unchanged as a signed int; the native getter decides what an
  /// invalid index does, and any error it records is thrown here.
  /// </summary>
  public SearchModeProxy getitem(int index) {
    SearchModeProxy ret = (SearchModeProxy)global::CalibrationBridge.NativeBindings.CSharp_SearchModeVector_getitem(swigCPtr, index);
    if(global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public SearchModeVector() : this(global::CalibrationBridge.NativeBindings.CSharp_new_SearchModeVector(), true) {
    if(global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

}

}
