/*
 * Presents a native vector of ints, such as the supported sub-levels list, as a read-only .NET
 * collection. The Count property and the indexer call the native size and getitem functions. The
 * nested enumerator walks indices from 0 to Count minus 1 through the indexer and caches each
 * value as it moves. Every native call is followed by a check of
 * ScannerNative.PendingExceptionStore. The class owns its native vector when built through the
 * public constructor or when a getter hands it over with ownership set, and Dispose deletes it
 * once.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using ProductInfo;

namespace TorvaDor.DriverProxy.Scanner.Wrapper
{
    public class IntVectorScanner : IEnumerable<int>
      , IEnumerable
  {
    /// <summary>
    /// Native vector pointer; zero once disposed.
    /// </summary>
    private HandleRef hwVector;
    /// <summary>
    /// True when this object must delete the native vector; unlike the other proxies, this class
    /// declares the flag itself because it has no proxy base.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// Used when a native call returns a vector; cMemoryOwn says whether this object takes over
    /// deleting it.
    /// </summary>
    internal IntVectorScanner(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
        hwVector = new HandleRef(this, cPtr);
    }

    
    /// <summary>
    /// A null vector maps to a zero handle.
    /// </summary>
    internal static HandleRef GetCPtr(IntVectorScanner obj) {
      return (obj == null) ? new HandleRef(null, System.IntPtr.Zero) : obj.hwVector;
    }

          /// <summary>
          /// Frees an owned vector if the caller never called Dispose.
          /// </summary>
          ~IntVectorScanner() {
        Dispose();
    }

    public virtual void Dispose() {
        lock(this) {
            if (hwVector.Handle != System.IntPtr.Zero) {
                if (swigCMemOwn) {
                    // Ownership is cleared before deleting, so repeated Dispose calls delete once
                    // at most.
                    swigCMemOwn = false;
                    ScannerNative.CSharp_delete_IntVectorScanner(hwVector);
                }
                hwVector = new HandleRef(null, System.IntPtr.Zero);
            }
            System.GC.SuppressFinalize(this);
        }
    }

    public int this[int index] {
        get {
            // No bounds check here; the index goes to getitem unchanged, and any error it records
            // is thrown there.
            return getitem(index);
            }
    }

    public int Count {
            get {
                // The native size is a uint. A size above int.MaxValue would wrap to a negative
                // Count, because the cast is unchecked by default.
                return (int)size();
            }
    }

    IEnumerator<int> IEnumerable<int>.GetEnumerator() {
        // Both interface forms return the same enumerator type as the public GetEnumerator.
        return new IntVectorScannerEnumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator() {
        return new IntVectorScannerEnumerator(this);
    }

    /// <summary>
    /// The public, strongly typed overload lets foreach use IntVectorScannerEnumerator directly.
    /// </summary>
    public IntVectorScannerEnumerator GetEnumerator() {
        return new IntVectorScannerEnumerator(this);
    }

    // Type-safe enumerator
    public sealed class IntVectorScannerEnumerator : System.Collections.Generic.IEnumerator<int>, System.IDisposable
  , System.Collections.IEnumerator
      {
      private IntVectorScanner collectionRef;
      /// <summary>
      /// Starts at -1, which means not started; MoveNext moves it to 0 before the first read.
      /// </summary>
      private int currentIndex;
      private object currentObject;

      public IntVectorScannerEnumerator(IntVectorScanner collection) {
          collectionRef = collection;
          currentIndex = -1;
          currentObject = null;
      }

      // Type-safe iterator Current
      public int Current {
          get {
              // Reading Current before the first MoveNext, or after Reset, throws.
              if (currentIndex == -1)
                  throw new System.InvalidOperationException("Enumeration not started.");
              if (currentIndex > collectionRef.Count - 1)
                  throw new System.InvalidOperationException("Enumeration finished.");
              // Returns the value cached by the last MoveNext, not a fresh native read.
              return (int)currentObject;
          }
      }

      // Type-unsafe IEnumerator.Current
      object System.Collections.IEnumerator.Current {
        get {
            return Current;
        }
      }

      // Type-unsafe IEnumerator.MoveNext
      public bool MoveNext(){
          // Count is read again on every step, so each move makes one native size call and one
          // getitem call. Example: with size 3, indices 0, 1 and 2 succeed, and the fourth call
          // returns false, leaving the index at 2.
          int size = collectionRef.Count;
          bool moveOkay = (currentIndex+1 < size);
          if (moveOkay) {
          currentIndex++;
          // The value is fetched here once per step and cached in currentObject for Current.
          currentObject = collectionRef[currentIndex];
          }
          return moveOkay;
      }

      // Type-unsafe IEnumerator.Reset
      public void Reset() {
          currentIndex = -1;
          currentObject = null;
      }

          /// <summary>
          /// Resets the enumerator the same way Reset does; the vector itself is not disposed.
          /// </summary>
          public void Dispose() {
              currentIndex = -1;
              currentObject = null;
          }
      }

  public uint size() {
    uint ret = ScannerNative.CSharp_IntVectorScanner_size(hwVector);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public int getitem(int index) {
    // Native read of one element; errors come back through the pending-exception check.
    int ret = ScannerNative.CSharp_IntVectorScanner_getitem(hwVector, index);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Creates a new empty native vector owned by this object, then throws if that native call left
  /// an exception pending.
  /// </summary>
  public IntVectorScanner() : this(ScannerNative.CSharp_new_IntVectorScanner(), true) {
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
  }

    }
}
