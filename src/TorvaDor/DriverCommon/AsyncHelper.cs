using System;
using System.Threading;
using AsyncCore;

namespace TorvaDor.DriverCommon
{
    /// <summary>
    /// This class contains a generic implementation of asynchronous methods.
    /// Examples of such methods are: 'BeginMethod', 'EndMethod'.
    /// </summary>
    public static class AsyncHelper
    {
        /// <summary>
        /// Begins an asynchronous call that is executed on a thread pool thread.
        /// </summary>
        /// <exception cref="ArgumentNullException">Thrown when the method is null.</exception>
        /// <param name="method">       The method.</param>
        /// <param name="callback"> The callback.</param>
        /// <param name="state">    The state.</param>
        /// <returns>An asynchronous result.</returns>
        public static IAsyncResult BeginMethod(Action method, AsyncCallback callback, object state)
        {
            // Only the delegate is checked; a null callback or state is allowed and simply not
            // used on completion.
            if (method == null)
            {
                throw new ArgumentNullException("Method");
            }

            /*
             * In its own background thread.
             * this keeps the original calling thread from being blocked.
             * Perfect for things that take some time to complete.
             */
            var asyncResult = new AsyncResult(callback, state);
            // The work runs on a pool thread, so this method returns before the action starts and
            // the caller must hold the result to observe completion or failure.
            ThreadPool.QueueUserWorkItem(o =>
            {
                try
                {
                    method();
                }
                catch (Exception ex)
                {
                    // An exception thrown by the action is stored rather than escaping the pool
                    // thread, where an unhandled exception would end the process; EndMethod
                    // rethrows it on the caller's thread.
                    asyncResult.Complete(ex, false);
                    // Returning here keeps Complete from being called a second time, which
                    // AsyncResult rejects with InvalidOperationException.
                    return;
                }
                asyncResult.Complete(null, false);
            });

            return asyncResult;
        }

        /// <summary>
        /// Begins a method.
        /// </summary>
        /// <exception cref="ArgumentNullException">Thrown when the method is null.</exception>
        /// <typeparam name="T">    Generic type parameter.</typeparam>
        /// <param name="method">       The method.</param>
        /// <param name="input">        The input.</param>
        /// <param name="callback"> The callback.</param>
        /// <param name="state">    The state.</param>
        /// <returns>An asynchronous result.</returns>
        public static IAsyncResult BeginMethod<T>(Action<T> method, T input, AsyncCallback callback, object state)
        {
            if (method == null)
            {
                throw new ArgumentNullException("Method");
            }

            /*
             * In its own background thread.
             * this keeps the original calling thread from being blocked.
             * Perfect for things that take some time to complete.
             */
            var asyncResult = new AsyncResult(callback, state);
            // The input is captured by the lambda when BeginMethod is called, so the action gets
            // the value passed in, not whatever the variable holds later.
            ThreadPool.QueueUserWorkItem(o =>
            {
                try
                {
                    method(input);
                }
                catch (Exception ex)
                {
                    // As in the parameterless overload, the exception is kept for EndMethod
                    // instead of being thrown on the pool thread.
                    asyncResult.Complete(ex, false);
                    return;
                }
                asyncResult.Complete(null, false);
            });

            return asyncResult;
        }

        /// <summary>
        /// Begins a method.
        /// </summary>
        /// <exception cref="ArgumentNullException">Thrown when the method is null.</exception>
        /// <typeparam name="TResult">  Type of the result.</typeparam>
        /// <param name="method"> The method.</param>
        /// <param name="callback">     The callback.</param>
        /// <param name="state">        The state.</param>
        /// <returns>An asynchronous result.</returns>
        public static IAsyncResult BeginMethod<TResult>(Func<TResult> method, AsyncCallback callback, object state)
        {
            if (method == null)
            {
                throw new ArgumentNullException("Method");
            }

            /*
             * In its own background thread.
             * this keeps the original calling thread from being blocked.
             * Perfect for things that take some time to complete.
             */
            var asyncResult = new AsyncResultOf<TResult>(callback, state);
            // The value returned by AsyncResultFunc is discarded by the pool; the caller gets it
            // only through EndMethod<TResult>.
            ThreadPool.QueueUserWorkItem(o => AsyncResultFunc(asyncResult, method));
            return asyncResult;
        }

        /// <summary>
        /// A function to be executed on the background thread.
        /// </summary>
        /// <typeparam name="TResult">  This is the return type of the method passed in by the caller.</typeparam>
        /// <param name="asyncResult">  The object that the method will use to set the result and return the result when completed.</param>
        /// <param name="method">       The method the caller wants to be performed and returned in the EndMethod.</param>
        /// <returns>   The result.</returns>
        private static TResult AsyncResultFunc<TResult>(AsyncResultOf<TResult> asyncResult, Func<TResult> method)
        {
            // The exception is held in a local so that Complete is called outside the try block;
            // an exception thrown by a completion callback then propagates instead of being
            // recorded as the method's failure.
            Exception savedException = null;
            TResult result = default(TResult);
            // Run the method on the background thread and wait for a result.
            try
            {
                result = method();
            }
            catch (Exception e)
            {
                savedException = e;
            }
            // Exactly one of the two Complete overloads runs, matching the single-completion rule
            // of AsyncResult.
            if (savedException != null)
            {
                // This resolves to the base Complete(Exception, bool), which leaves the stored
                // result at its default value.
                asyncResult.Complete(savedException, false);
            }
            else
            {
                asyncResult.Complete(result, false);
            }

            return result;
        }
        /// <summary>
        /// Begins a method.
        /// </summary>
        /// <typeparam name="T">    Generic type parameter.</typeparam>
        /// <typeparam name="TResult">  Type of the result.</typeparam>
        /// <param name="method">       The method.</param>
        /// <param name="input">        The input.</param>
        /// <param name="callback">     The callback.</param>
        /// <param name="state">        The state.</param>
        /// <returns>An asynchronous result.</returns>
        public static IAsyncResult BeginMethod<T, TResult>(Func<T, TResult> method, T input, AsyncCallback callback, object state)
        {
            if (method == null)
            {
                throw new ArgumentNullException("method");
            }

            /*
             * In its own background thread.
             * this keeps the original calling thread from being blocked.
             * Perfect for things that take some time to complete.
             */

            var asyncResult = new AsyncResultOf<TResult>(callback, state);

            // Results started here must be ended with EndMethod<TResult>, because the returned
            // object is an AsyncResultOf<TResult>.
            ThreadPool.QueueUserWorkItem(o => AsyncResultFuncWithInput(asyncResult, method, input));

            return asyncResult;
        }

        /// <summary>
        /// A function that will be passed a method and the parameters to that method to a background thread.
        /// </summary>
        /// <typeparam name="T">            Generic type parameter.</typeparam>
        /// <typeparam name="TResult">  Type of the result.</typeparam>
        /// <param name="asyncResult">  The object that receives the result.</param>
        /// <param name="method">       The method the function will call from the background thread.</param>
        /// <param name="input">        The input to the function method.</param>
        /// <returns>   The result.</returns>
        private static TResult AsyncResultFuncWithInput<T, TResult>(AsyncResultOf<TResult> asyncResult, Func<T, TResult> method, T input)
        {
            // Same pattern as AsyncResultFunc: Complete is kept out of the try so a callback
            // failure is not mistaken for a method failure.
            Exception savedException = null;
            TResult result = default(TResult);
            try
            {
                result = method(input);
            }
            catch (Exception e)
            {
                savedException = e;
            }
            if (savedException != null)
            {
                asyncResult.Complete(savedException, false);
            }
            else
            {
                asyncResult.Complete(result, false);
            }

            return result;
        }

        /// <summary>
        /// Begins a method.
        /// </summary>
        /// <exception cref="ArgumentNullException">Thrown when the method is null.</exception>
        /// <typeparam name="T1">   Type of the first parameter.</typeparam>
        /// <typeparam name="T2">   Type of the second parameter.</typeparam>
        /// <typeparam name="TResult">  Type of the result.</typeparam>
        /// <param name="method"> The method.</param>
        /// <param name="input1">       The first input.</param>
        /// <param name="input2">       The second input.</param>
        /// <param name="callback"> The callback.</param>
        /// <param name="state">    The state.</param>
        /// <returns>An asynchronous result.</returns>
        public static IAsyncResult BeginMethod<T1, T2, TResult>(Func<T1, T2, TResult> method, T1 input1, T2 input2, AsyncCallback callback, object state)
        {
            if (method == null)
            {
                throw new ArgumentNullException("Method");
            }

            /*
             * Set up the result object that receives the result
             * of the method run on the background thread.
             */
            AsyncResultOf<TResult> asyncResult = new AsyncResultOf<TResult>(callback, state);

            // Queue up a function that runs the method with its parameters and stores the result.
            ThreadPool.QueueUserWorkItem(o => AsyncResultFuncWith2Input(asyncResult, method, input1, input2));

            // Return the object that can be checked for the result.
            return asyncResult;
        }

        /// <summary>
        /// A function that will be passed a method and the parameters to that method to a background thread.
        /// </summary>
        /// <typeparam name="T1">   Type of the first parameter.</typeparam>
        /// <typeparam name="T2">   Type of the second parameter.</typeparam>
        /// <typeparam name="TResult">  Type of the result.</typeparam>
        /// <param name="asyncResult">  The object that receives the result.</param>
        /// <param name="method">       The method the function will call from the background thread.</param>
        /// <param name="input1">       The first input to the function method.</param>
        /// <param name="input2">       The second input to the function method.</param>
        /// <returns>   The result.</returns>
        private static TResult AsyncResultFuncWith2Input<T1, T2, TResult>(AsyncResultOf<TResult> asyncResult, Func<T1, T2, TResult> method, T1 input1, T2 input2)
        {
            // Here Complete is inside the try; if the callback passed to BeginMethod throws, the
            // catch calls Complete again, which throws InvalidOperationException on the pool
            // thread.
            TResult result = default(TResult);

            try
            {
                result = method(input1, input2);
                asyncResult.Complete(result, false);
            }
            catch (Exception e)
            {
                asyncResult.Complete(e, false);
            }

            return result;
        }

        /// <summary>
        /// Executes a Functor with three parameters on an asynchronous thread.
        /// </summary>
        /// <typeparam name="T1">   Type of the first parameter.</typeparam>
        /// <typeparam name="T2">   Type of the second parameter.</typeparam>
        /// <typeparam name="T3">   Type of the third parameter.</typeparam>
        /// <typeparam name="TResult">  Type of the result.</typeparam>
        /// <param name="method">       A Functor that returns a result and takes three parameters.</param>
        /// <param name="input1">       Input for the Functor parameter 1.</param>
        /// <param name="input2">       Input for the Functor parameter 2.</param>
        /// <param name="input3">       Input for the Functor parameter 3.</param>
        /// <param name="callback"> The callback.</param>
        /// <param name="state">    The state.</param>
        /// <returns>An asynchronous result.</returns>
        public static IAsyncResult BeginMethod<T1, T2, T3, TResult>(Func<T1, T2, T3, TResult> method, T1 input1, T2 input2, T3 input3, AsyncCallback callback, object state)
        {
            if (method == null)
            {
                throw new ArgumentNullException("Method");
            }

            /*
             * Set up the result object that receives the result
             * of the method run on the background thread.
             */
            AsyncResultOf<TResult> asyncResult = new AsyncResultOf<TResult>(callback, state);

            // Queue up a function that runs the method with its parameters and stores the result.
            ThreadPool.QueueUserWorkItem(o => AsyncResultFuncWith3Input(asyncResult, method, input1, input2, input3));

            // Return the object that can be checked for the result.
            return asyncResult;
        }

        /// <summary>
        /// A function that will be passed a method, its parameters, then execute that function on a background thread,
        /// and return the result.
        /// </summary>
        /// <typeparam name="T1">   Type of the first parameter.</typeparam>
        /// <typeparam name="T2">   Type of the second parameter.</typeparam>
        /// <typeparam name="T3">   Type of the third parameter.</typeparam>
        /// <typeparam name="TResult">  Type of the result.</typeparam>
        /// <param name="asyncResult">  The object that receives the result.</param>
        /// <param name="method">       The method the function will call from the background thread.</param>
        /// <param name="input1">       The first parameter input to that method, that the function will pass.</param>
        /// <param name="input2">       The second parameter input to that method, that the function will pass.</param>
        /// <param name="input3">       The third parameter input to that method, that the function will pass.</param>
        /// <returns>   The result.</returns>
        private static TResult AsyncResultFuncWith3Input<T1, T2, T3, TResult>(AsyncResultOf<TResult> asyncResult, Func<T1, T2, T3, TResult> method, T1 input1, T2 input2, T3 input3)
        {
            // Complete sits inside the try, so a throwing callback leads to a second Complete call
            // from the catch block.
            TResult result = default(TResult);

            try
            {
                result = method(input1, input2, input3);
                asyncResult.Complete(result, false);
            }
            catch (Exception e)
            {
                asyncResult.Complete(e, false);
            }

            return result;
        }

        /// <summary>
        /// Executes an action asynchronously that does not return a result, just completion.
        /// </summary>
        /// <typeparam name="T1">   Type of the T1.</typeparam>
        /// <typeparam name="T2">   Type of the t2.</typeparam>
        /// <param name="method">   The method that will take two input parameters and return with no result.</param>
        /// <param name="input1">   The first input to that method.</param>
        /// <param name="input2">   The second input to that method.</param>
        /// <param name="callback"> The callback method to execute when the method has completed.</param>
        /// <param name="state">    The state object.</param>
        /// <returns>   An IAsyncResult indicating the completion of the action.</returns>
        public static IAsyncResult BeginMethod<T1, T2>(Action<T1, T2> method, T1 input1, T2 input2, AsyncCallback callback, object state)
        {
            if (method == null)
            {
                throw new ArgumentNullException("method");
            }

            /*
             * In its own background thread.
             * this keeps the original calling thread from being blocked.
             * Perfect for things that take some time to complete.
             */
            var asyncResult = new AsyncResult(callback, state);
            // The returned object is a plain AsyncResult; it must be ended with the non-generic
            // EndMethod.
            ThreadPool.QueueUserWorkItem(o => AsyncResultActionFuncWith2Input(asyncResult, method, input1, input2));
            return asyncResult;
        }

        /// <summary>
        /// A function that will be passed a method and its parameters, then execute that method on a background thread.
        /// </summary>
        /// <typeparam name="T1">   Type of the t1.</typeparam>
        /// <typeparam name="T2">   Type of the t2.</typeparam>
        /// <param name="asyncResult">  The object that is marked as completed.</param>
        /// <param name="method">   The method.</param>
        /// <param name="input1">   The input 1.</param>
        /// <param name="input2">   The input 2.</param>
        private static void AsyncResultActionFuncWith2Input<T1, T2>(AsyncResult asyncResult, Action<T1, T2> method, T1 input1, T2 input2)
        {
            // Completion with a null exception marks success; any exception from the method is
            // stored for EndMethod to rethrow.
            try
            {
                method(input1, input2);
                asyncResult.Complete(null, false);
            }
            catch (Exception e)
            {
                asyncResult.Complete(e, false);
            }
        }

        /// <summary>
        /// Executes the method with three parameters on a thread pool thread without blocking the calling thread.
        /// </summary>
        /// <typeparam name="T1">   Type of the first parameter.</typeparam>
        /// <typeparam name="T2">   Type of the second parameter.</typeparam>
        /// <typeparam name="T3">   Type of the third parameter.</typeparam>
        /// <param name="method">   The method to execute.</param>
        /// <param name="input1">   The first parameter input.</param>
        /// <param name="input2">   The second parameter input.</param>
        /// <param name="input3">   The third parameter input.</param>
        /// <param name="callback"> The callback to be executed upon completion.</param>
        /// <param name="state">    The state.</param>
        /// <returns>   An IAsyncResult to test the completion of the method.</returns>
        public static IAsyncResult BeginMethod<T1, T2, T3>(Action<T1, T2, T3> method, T1 input1, T2 input2, T3 input3, AsyncCallback callback, object state)
        {
            if (method == null)
            {
                throw new ArgumentNullException("Method");
            }

            /*
             * In its own background thread.
             * this keeps the original calling thread from being blocked.
             * Perfect for things that take some time to complete.
             */
            var asyncResult = new AsyncResult(callback, state);
            ThreadPool.QueueUserWorkItem(o => AsyncResultActionFuncWith3Input(asyncResult, method, input1, input2, input3));
            return asyncResult;
        }

        /// <summary>
        /// Executes the method with its three parameters on the background thread.
        /// </summary>
        /// <typeparam name="T1">   Type of the first parameter.</typeparam>
        /// <typeparam name="T2">   Type of the second parameter.</typeparam>
        /// <typeparam name="T3">   Type of the third parameter.</typeparam>
        /// <param name="asyncResult">  The object that is marked as completed.</param>
        /// <param name="method">   The method to execute.</param>
        /// <param name="input1">   The first parameter input.</param>
        /// <param name="input2">   The second parameter input.</param>
        /// <param name="input3">   The third parameter input.</param>
        private static void AsyncResultActionFuncWith3Input<T1, T2, T3>(AsyncResult asyncResult, Action<T1, T2, T3> method, T1 input1, T2 input2, T3 input3)
        {
            // Complete is inside the try, so an exception from the user callback reaches the catch
            // and triggers a second Complete.
            try
            {
                method(input1, input2, input3);
                asyncResult.Complete(null, false);
            }
            catch (Exception e)
            {
                asyncResult.Complete(e, false);
            }
        }
        /// <summary>
        /// Ends the method.
        /// </summary>
        /// <exception cref="ArgumentNullException">Thrown when the asynchronous result is null.</exception>
        /// <param name="asyncResult">  The asynchronous result.</param>
        public static void EndMethod(IAsyncResult asyncResult)
        {
            // The cast below requires a result created by this class; any other IAsyncResult
            // raises InvalidCastException.
            if (asyncResult == null)
            {
                throw new ArgumentNullException("Async result");
            }

            ((AsyncResult)asyncResult).WaitForCompletion();
        }

        /// <summary>
        /// Ends a method.
        /// </summary>
        /// <exception cref="ArgumentNullException">Thrown when the asynchronous result is null.</exception>
        /// <typeparam name="TResult">  Type of the result.</typeparam>
        /// <param name="asyncResult">  The asynchronous result.</param>
        /// <returns>The result.</returns>
        public static TResult EndMethod<TResult>(IAsyncResult asyncResult)
        {
            // Casting to AsyncResultOf<TResult> means TResult must match the type used in
            // BeginMethod, or an InvalidCastException is raised.
            if (asyncResult == null)
            {
                throw new ArgumentNullException("Async result");
            }

            // Blocks until the background method finishes, then either rethrows its exception or
            // returns its value.
            return ((AsyncResultOf<TResult>)asyncResult).GetResult();
        }
    }
}
