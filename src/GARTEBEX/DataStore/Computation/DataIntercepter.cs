/*
 * Keeps a static, lock-guarded map from a data type to one replacement function, which can be
 * registered only for Angles and DistanceAccuracy. Resolve passes a value through the function
 * stored for its exact type. Failing that, it uses the first stored type that the value's type
 * implements as an interface. Otherwise it returns the value unchanged.
 */
namespace GARTEBEX.DataStore.Computation
{
    using GARTEBEX.DataStore.Computation.Data;
    
    using System;
    using System.Collections.Generic;
    
    public static class DataIntercepter
    {
        private static readonly Dictionary<Type, Delegate> Intercepters = new Dictionary<Type, Delegate>();
        
        public static void RegisterIntercepter(Func<Angles, Angles> intercepter)
        {
            RegisterIntercepter<Angles>(intercepter);
        }
        public static void RegisterIntercepter(Func<DistanceAccuracy, DistanceAccuracy> intercepter)
        {
            RegisterIntercepter<DistanceAccuracy>(intercepter);
        }
        
        /// <summary>
        /// The key is added first and then assigned, so registering a second function for the same
        /// type replaces the first instead of throwing.
        /// </summary>
        private static void RegisterIntercepter<T>(Func<T, T> intercepter)
        {
            lock (Intercepters)
            {
                if (!Intercepters.ContainsKey(typeof(T)))
                {
                    Intercepters.Add(typeof(T), null);
                }
                Intercepters[typeof(T)] = intercepter;
            }
        }
        public static T Resolve<T>(T data)
        {
            // A null is returned at once, so no interceptor ever receives null.
            if (data == null)
            {
                return data;
            }
            // Any exception from a lookup or an interceptor is swallowed, and the caller gets the
            // original value back.
            try
            {
                lock (Intercepters)
                {
                    if (Intercepters.ContainsKey(typeof(T)))
                    {
                        return (T)Intercepters[typeof(T)].DynamicInvoke(data);
                    }
                    foreach (var k in Intercepters)
                    {
                        // This matches only a registered key that is an interface implemented by
                        // T, found by full name. If several keys match, dictionary enumeration
                        // order decides which one wins.
                        if (typeof(T).GetInterface(k.Key.FullName) != null)
                        {
                            return (T)k.Value.DynamicInvoke(data);
                        }
                    }
                }
            }
            catch 
            {
            }
            return data;
        }
    }
}
