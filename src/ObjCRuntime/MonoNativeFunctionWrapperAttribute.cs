using System;

namespace ObjCRuntime
{
    /// <summary>
    /// Marks a delegate type that is handed to native code as a function pointer.
    /// </summary>
    public sealed class MonoNativeFunctionWrapperAttribute : Attribute
    {
    }
}
