using System;

namespace ObjCRuntime
{
    /// <summary>
    /// Marks a static method that native code calls back through a delegate of the given type.
    /// </summary>
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type t)
        {
            DelegateType = t;
        }

        public Type DelegateType { get; private set; }
    }
}
