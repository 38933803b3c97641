/*
 * Gives managed access to a native vector of white-balance types as an indexable, enumerable
 * sequence. Count, the indexer and the enumerator all go through native size and getitem calls
 * each time, with no local copy of the data, so they always reflect the current native contents.
 * Ownership and disposal work as in the other wrappers: the native vector is deleted once, under a
 * lock, only when this object created it. Every native call checks for an exception left pending
 * by native code and rethrows it.
 */
namespace TorvaDor.DriverProxy.Vision.Wrapper
{
  using System;
  using System.Collections.Generic;
  using System.Collections;
  using System.Runtime.InteropServices;
  using System.Threading;
  using CaptureParameters;

  public class WhiteBalanceTypeVector : IEnumerable<WhiteBalanceTypeProxy>
  {
    private HandleRef swigCPtr;
    /// <summary>
    /// Set only by the constructor; the public constructor passes true because it allocates the
    /// vector itself.
    /// </summary>
    protected bool swigCMemOwn;

    internal WhiteBalanceTypeVector(IntPtr cPtr, bool cMemoryOwn)
    {
      this.swigCMemOwn = cMemoryOwn;
      this.swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Lets native calls receive a null wrapper as a zero pointer.
    /// </summary>
    internal static HandleRef GetCPtr(WhiteBalanceTypeVector obj)
    {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~WhiteBalanceTypeVector()
    {
      this.Dispose();
    }

    /// <summary>
    /// Serialised on this instance; after the first call the handle is zero, so later calls and the
    /// finalizer skip the delete.
    /// </summary>
    public virtual void Dispose()
    {
      WhiteBalanceTypeVector whiteBalanceTypeVector = this;
      bool lockTaken = false;
      try
      {
        Monitor.Enter(whiteBalanceTypeVector, ref lockTaken);
        if (this.swigCPtr.Handle != IntPtr.Zero)
        {
          if (this.swigCMemOwn)
          {
            this.swigCMemOwn = false;
            VisionNativeMethods.CSharp_delete_WhiteBalanceTypeVector(this.swigCPtr);
          }
          this.swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
      finally
      {
        if (lockTaken)
          Monitor.Exit(whiteBalanceTypeVector);
      }
    }

    public WhiteBalanceTypeProxy this[int index]
    {
      get
      {
        return this.getitem(index);
      }
    }

    /// <summary>
    /// Each read makes a native size call; the unsigned size is cast to int, which could turn
    /// negative for sizes above int.MaxValue.
    /// </summary>
    public int Count
    {
      get
      {
        return (int) this.size();
      }
    }

    IEnumerator<WhiteBalanceTypeProxy> IEnumerable<WhiteBalanceTypeProxy>.GetEnumerator()
    {
      return new WhiteBalanceTypeVector.WhiteBalanceTypeVectorEnumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return new WhiteBalanceTypeVector.WhiteBalanceTypeVectorEnumerator(this);
    }

    /// <summary>
    /// The public, strongly typed overload lets foreach use this enumerator directly instead of
    /// going through the interface.
    /// </summary>
    public WhiteBalanceTypeVector.WhiteBalanceTypeVectorEnumerator GetEnumerator()
    {
      return new WhiteBalanceTypeVector.WhiteBalanceTypeVectorEnumerator(this);
    }

    public uint size()
    {
      uint num = VisionNativeMethods.CSharp_WhiteBalanceTypeVector_size(this.swigCPtr);
      if (VisionNativeMethods.PendingExceptionHolder.HasPendingException)
        throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
      return num;
    }

    public WhiteBalanceTypeProxy getitem(int index)
    {
      int item = VisionNativeMethods.CSharp_WhiteBalanceTypeVector_getitem(this.swigCPtr, index);
      if (VisionNativeMethods.PendingExceptionHolder.HasPendingException)
        throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
      // The native side returns a plain integer, which is cast to the enum without checking that
      // the value is one of its defined members.
      return (WhiteBalanceTypeProxy) item;
    }

    public WhiteBalanceTypeVector()
      : this(VisionNativeMethods.CSharp_new_WhiteBalanceTypeVector(), true)
    {
      // Rethrows any exception left pending by native construction before the new wrapper is
      // returned.
      if (!VisionNativeMethods.PendingExceptionHolder.HasPendingException)
        return;
      throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    }

    /// <summary>
    /// Walks the vector by index, starting before the first element, and holds only a reference to
    /// the vector, not a copy of it.
    /// </summary>
    public sealed class WhiteBalanceTypeVectorEnumerator : IEnumerator<WhiteBalanceTypeProxy>, IDisposable, IEnumerator
    {
      private WhiteBalanceTypeVector collectionRef;
      private int currentIndex;
      private object currentObject;

      public WhiteBalanceTypeVectorEnumerator(WhiteBalanceTypeVector collection)
      {
        this.collectionRef = collection;
        this.currentObject = null;
        this.currentIndex = -1;
      }

      public WhiteBalanceTypeProxy Current
      {
        get
        {
          // Index -1 means MoveNext has not yet succeeded; the second check fires only if the
          // vector has shrunk below the current index since the last move.
          if (this.currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (this.currentIndex > this.collectionRef.Count - 1)
            throw new InvalidOperationException("Enumeration finished.");
          return (WhiteBalanceTypeProxy) this.currentObject;
        }
      }

      object IEnumerator.Current
      {
        get
        {
          return this.Current;
        }
      }

      public bool MoveNext()
      {
        // Count is read again on every step, so items added or removed natively during the walk
        // change where it stops. For example, with Count 2, calls return true at indexes 0 and 1,
        // then false, leaving the index on 1.
        int count = this.collectionRef.Count;
        bool hasNext = this.currentIndex + 1 < count;
        if (hasNext)
        {
          this.currentIndex++;
          this.currentObject = this.collectionRef[this.currentIndex];
        }
        return hasNext;
      }

      public void Reset()
      {
        this.currentIndex = -1;
        this.currentObject = null;
      }

      /// <summary>
      /// Disposing only returns the enumerator to its start state; it does not touch the vector or
      /// its native memory.
      /// </summary>
      public void Dispose()
      {
        this.currentIndex = -1;
        this.currentObject = null;
      }
    }
  }
}
