/*
 * Serves as the shared base for bridges. Derived classes supply the advertised property types, the
 * Properties collection, and enable and disable. Lookups by type descriptor or by class type query
 * Properties on each call. The Begin/End pair runs the class-type lookup through AsyncHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.Bridge;

namespace TorvaDor.DriverCommon.Interfaces.Bridge
{
  public abstract class SsiBridgeBase : ISsiBridge
  {
    public virtual event EventHandler<BridgePropertyEventArgs> BridgePropertyChanged;
    public virtual event EventHandler<BridgeUpdateEventArgs> BridgeUpdate;

    public abstract IEnumerable<BridgePropertyType> ListSupportedBridgePropertyTypes();
    protected abstract IEnumerable<IBridgeProperty> Properties { get; }

    public abstract void EnableBridge(string address);

    public abstract void DisableBridge();

    public virtual bool IsSupported(BridgePropertyType bridgePropertyType)
    {
      // Checks the advertised list, not Properties, so a type can be supported without a property
      // instance; HasProperty checks instances.
      return ListSupportedBridgePropertyTypes().Contains(bridgePropertyType);
    }

    public virtual TBridgeProperty GetProperty<TBridgeProperty>(BridgePropertyType<TBridgeProperty> bridgePropertyType) where TBridgeProperty : class, IBridgeProperty
    {
      // SingleOrDefault throws if two properties share the type, and yields null when none match
      // or the match isn't a TBridgeProperty.
      return Properties.SingleOrDefault(p => p.BridgePropertyType == bridgePropertyType) as TBridgeProperty;
    }

    public virtual TBridgeProperty GetProperty<TBridgeProperty>() where TBridgeProperty : class, IBridgeProperty
    {
      // Matches by runtime type, so subclasses of TBridgeProperty also match; two such properties
      // make SingleOrDefault throw.
      return Properties.SingleOrDefault(p => p is TBridgeProperty) as TBridgeProperty;
    }

    public virtual bool HasProperty(BridgePropertyType bridgePropertyType)
    {
      return Properties.Any(p => p.BridgePropertyType == bridgePropertyType);
    }

    public virtual IBridgeProperty GetProperty(BridgePropertyType bridgePropertyType)
    {
      return Properties.SingleOrDefault(p => p.BridgePropertyType == bridgePropertyType);
    }

    public virtual IAsyncResult BeginGetProperty<TBridgeProperty>(AsyncCallback callback, object state)
      where TBridgeProperty : class, IBridgeProperty
    {
      // Finish with EndGetProperty using the same TBridgeProperty, which hands the result back
      // through AsyncHelper.EndMethod.
      return AsyncHelper.BeginMethod(GetProperty<TBridgeProperty>, callback, state);
    }

    public virtual IAsyncResult BeginGetProperty<TBridgeProperty>(AsyncCallback callback) where TBridgeProperty: class, IBridgeProperty
    {
      return BeginGetProperty<TBridgeProperty>(callback, null);
    }

    public virtual TBridgeProperty EndGetProperty<TBridgeProperty>(IAsyncResult asyncResult) where TBridgeProperty : class, IBridgeProperty
    {
      return AsyncHelper.EndMethod<TBridgeProperty>(asyncResult);
    }

    public TorvaDor.InterfaceType InterfaceType => TorvaDor.Interfaces.InterfaceType.Bridge;
  }
}
