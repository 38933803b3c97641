namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CorrectionSources;

public class BluetoothDeviceVector : IEnumerable<BluetoothDeviceProxy>, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BluetoothDeviceVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BluetoothDeviceVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BluetoothDeviceVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_BluetoothDeviceVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int Count {
    get { return (int)size(); }
  }

  public BluetoothDeviceProxy this[int index] {
    get { return getitem(index); }
  }

  public uint size() {
    uint ret = NativeBridge.BluetoothDeviceVector_size(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public BluetoothDeviceProxy getitem(int index) {
    IntPtr cPtr = NativeBridge.BluetoothDeviceVector_getitem(swigCPtr, index);
    BluetoothDeviceProxy ret = (cPtr == IntPtr.Zero) ? null : new BluetoothDeviceProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public BluetoothDeviceVectorEnumerator GetEnumerator() {
    return new BluetoothDeviceVectorEnumerator(this);
  }

  IEnumerator<BluetoothDeviceProxy> IEnumerable<BluetoothDeviceProxy>.GetEnumerator() {
    return new BluetoothDeviceVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new BluetoothDeviceVectorEnumerator(this);
  }

  public sealed class BluetoothDeviceVectorEnumerator : IEnumerator<BluetoothDeviceProxy> {
    private BluetoothDeviceVector _collection;
    private int _index;

    public BluetoothDeviceVectorEnumerator(BluetoothDeviceVector collection) {
      _collection = collection;
      _index = -1;
    }

    public BluetoothDeviceProxy Current {
      get { return _collection[_index]; }
    }

    object IEnumerator.Current {
      get { return Current; }
    }

    public bool MoveNext() {
      if (_index + 1 >= _collection.Count) return false;
      _index++;
      return true;
    }

    public void Reset() {
      _index = -1;
    }

    public void Dispose() {
    }
  }

}

}
