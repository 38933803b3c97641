/*
 * Exposes a native vector of ScanManageTypeProxy values as an indexable, enumerable .NET
 * collection. Count and the indexer forward to size and getitem, which call ScannerNative and
 * rethrow any exception left pending by the native side. Enumeration uses the nested enumerator,
 * which reads Count again at each MoveNext and fetches one item per step by index. The native
 * vector is deleted on Dispose or finalization only when this instance owns it.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using ProductInfo;
using TorvaDor.DriverProxy.Scanner.Wrapper;

namespace TorvaDor.DriverProxy.Scanner.Wrapper {
  public class ScanManageTypeVector : IEnumerable<ScanManageTypeProxy>, IEnumerable  {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal ScanManageTypeVector(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef GetCPtr(ScanManageTypeVector obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~ScanManageTypeVector() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ScannerNative.CSharp_delete_ScanManageTypeVector(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// No bounds check is made here; the index goes unchanged to getitem and then to the native
    /// side.
    /// </summary>
    public ScanManageTypeProxy this[int index]  {
      get {
        return getitem(index);
      }
    }

    public int Count {
      get {
        // Casts the unsigned native size to int to satisfy the .NET Count convention.
        return (int)size();
      }
    }

    IEnumerator<ScanManageTypeProxy> IEnumerable<ScanManageTypeProxy>.GetEnumerator() {
      return new ScanManageTypeVectorEnumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return new ScanManageTypeVectorEnumerator(this);
    }

    /// <summary>
    /// The public, strongly typed GetEnumerator lets foreach use the nested enumerator directly
    /// instead of going through the interface methods.
    /// </summary>
    public ScanManageTypeVectorEnumerator GetEnumerator() {
      return new ScanManageTypeVectorEnumerator(this);
    }

    /// <summary>
    /// Keeps a position that starts at -1 and caches the item last fetched, so reading Current
    /// makes no native call.
    /// </summary>
    public sealed class ScanManageTypeVectorEnumerator : IEnumerator<ScanManageTypeProxy>
    {
      private ScanManageTypeVector collectionRef;
      private int currentIndex;
      private object currentObject;

      public ScanManageTypeVectorEnumerator(ScanManageTypeVector collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
      }

      public ScanManageTypeProxy Current {
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          // Count is read again here, so if the vector shrank after the last MoveNext, Current
          // throws instead of returning the cached item.
          if (currentIndex > collectionRef.Count - 1)
            throw new InvalidOperationException("Enumeration finished.");
          return (ScanManageTypeProxy)currentObject;
        }
      }

      object System.Collections.IEnumerator.Current {
        get {
          return Current;
        }
      }

      public bool MoveNext() {
        int size = collectionRef.Count;
        // With 3 items the index moves from -1 to 0, 1 and 2; the fourth call tests 3 < 3, returns
        // false and leaves the index at 2.
        bool moveOkay = (currentIndex+1 < size);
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
      /// Only resets the position; the vector itself stays alive and is not released.
      /// </summary>
      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
    }

    public uint size() {
      uint ret = ScannerNative.CSharp_ScanManageTypeVector_size(swigCPtr);
      if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
      return ret;
    }

    public ScanManageTypeProxy getitem(int index) {
      ScanManageTypeProxy ret = (ScanManageTypeProxy)ScannerNative.CSharp_ScanManageTypeVector_getitem(swigCPtr, index);
      if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
      return ret;
    }

    /// <summary>
    /// The native vector created here is owned by this wrapper, so Dispose or the finalizer deletes
    /// it.
    /// </summary>
    public ScanManageTypeVector() : this(ScannerNative.CSharp_new_ScanManageTypeVector(), true) {
      if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    }

  }

}
