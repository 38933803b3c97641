namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Reflection;

public partial class IBridgePropertyChangedListenerProxy {
  /// <summary>
  /// True when the runtime type declares, below this class, a method of the given name and exact
  /// parameter types.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    MethodInfo methodInfo = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, methodTypes, null);
    return methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(IBridgePropertyChangedListenerProxy));
  }
}

}
