using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.Gnss.Satellites;
using TorvaDor.Interfaces.Gnss;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Satellites
{
    using AsyncCallback = System.AsyncCallback;

    /// <summary>
    /// Abstract base class for the ISsiSatellites interface.
    /// </summary>
    public abstract class SsiSatellitesBase : TorvaDor.Interfaces.Gnss.Satellites.ISsiSatellites
    {

        /// <summary>
        /// The stream starts as NotSupported, and that is the value reported until a derived class
        /// assigns the property.
        /// </summary>
        private TorvaDor.Interfaces.StreamingState m_CurrentStreamingState = TorvaDor.Interfaces.StreamingState.NotSupported;

        /// <summary>
        /// Event that is fired when the streaming state of the satellite stream has changed.
        /// </summary>
        public event EventHandler<TorvaDor.Interfaces.StreamingStateChangedEventArgs> StreamingStateChanged;

        /// <summary>
        /// Gets or sets the current streaming state of satellite stream, raising <see cref="StreamingStateChanged"/> event.
        /// </summary>
        public StreamingState CurrentStreamingState
        {
            get
            {
                return m_CurrentStreamingState;
            }
            protected set
            {
                m_CurrentStreamingState = value;
                // The event is raised on every assignment, even when the value equals the current
                // state. Subscribers may therefore see repeated notifications for the same state.
                OnStreamingStateChanged(this, new StreamingStateChangedEventArgs(value));
            }
        }

        private void OnStreamingStateChanged(object sender, StreamingStateChangedEventArgs e)
        {
            // The delegate is copied to a local first, so a subscriber that detaches on another
            // thread between the null check and the call cannot cause a null invocation.
            EventHandler<StreamingStateChangedEventArgs> handler = StreamingStateChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Lists the <see cref="SatelliteMaskParameterType"/>s that are supported by the instance of 
        /// <see cref="ISsiSatellites"/>.
        /// </summary>
        /// <remarks>
        /// If for instance limiting the range of satellites the instrument is capable of tracking is supported by
        /// the instrument and this instance of <see cref="ISsiSatellites"/>, a <see cref="SatelliteMaskParameter"/>
        /// of type <see cref="SatelliteMaskParameterType.MaxSatellites"/> (among other types) should be included
        /// in the list returned from <see cref="ListSupportedSatelliteMaskParameterTypes"/>.
        /// </remarks>
        /// <returns>An <see cref="IEnumerable{T}"/> of <see cref="SatelliteMaskParameterType"/>s.</returns>
        public abstract IEnumerable<SatelliteMaskParameterType> ListSupportedSatelliteMaskParameterTypes();

        /// <summary>
        /// Creates a <see cref="SatelliteMaskParameter"/> of the specified <see cref="SatelliteMaskParameterType"/>.
        /// </summary>
        /// <param name="satelliteMaskParameterType">The <see cref="SatelliteMaskParameterType"/> desired.</param>
        /// <returns>
        /// A <see cref="SatelliteMaskParameter"/> of the specified <see cref="SatelliteMaskParameterType"/>.
        /// </returns>
        public abstract ISatelliteMaskParameter CreateSatelliteMaskParameter(SatelliteMaskParameterType satelliteMaskParameterType);

        /// <summary>
        /// Gets the <see cref="SatelliteMask"/> from an instance of <see cref="ISsiSatellites"/>.
        /// </summary>
        /// <returns></returns>
        public abstract SatelliteMask GetSatelliteMask();

        /// <summary>
        /// Sets the <see cref="SatelliteMask"/> for an instance of <see cref="ISsiSatellites"/>.
        /// </summary>
        /// <param name="satelliteMask"></param>
        public abstract void SetSatelliteMask(SatelliteMask satelliteMask);

        /// <summary>
        /// Begins streaming updates of <see cref="ISatellite"/> information from an instance of <see cref="ISsiSatellites"/>.
        /// </summary>
        public abstract void StartSatelliteStreaming();

        /// <summary>
        /// Stops streaming updates of <see cref="ISatellite"/> information from an instance of <see cref="ISsiSatellites"/>.
        /// </summary>
        public abstract void StopSatelliteStreaming();

        /// <summary>
        /// Enables or disables the use of the specified <see cref="ISatellite"/> in <see cref="PositionSolution"/>s'.
        /// </summary>
        /// <param name="satellite">The <see cref="ISatellite"/> to ensure the state of.</param>
        /// <param name="enabled">Value indicating if the <see cref="ISatellite"/> should be enabled or disabled.</param>
        public abstract void SetSatelliteEnabled(ISatellite satellite, bool enabled);

        /// <summary>
        /// Lists the <see cref="SatelliteType"/>s that are supported by the instance of 
        /// <see cref="ISsiSatellites"/>.
        /// </summary>
        /// <remarks>
        /// If for instance it is possible to individually enable or disable tracking of a <see cref="SatelliteType.Glonass"/>
        /// satellite in the receiver, the type <see cref="SatelliteType.Glonass"/> should be included
        /// in the list returned from <see cref="ListSupportedSatelliteTypes"/>. Note that the entire <see cref="SatelliteType.Glonass"/>
        /// constellation might be enabled or disabled at once if the driver does not support individually enable or disable Glonass
        /// satellites.
        /// </remarks>
        /// <returns>An <see cref="IEnumerable{T}"/> of <see cref="SatelliteType"/>s.</returns>
        public abstract IEnumerable<SatelliteType> ListSupportedSatelliteTypes();

        /// <summary>
        /// Resets the list of satellites known by GPS processing engine.
        /// </summary>
        /// <remarks>
        /// This is useful in forcing a new search for all visible satellites.
        /// Resetting can be used to avoid using erroneous or incorrect satellite data.
        /// </remarks>
        public abstract void ResetSatelliteTracking();

        /// <summary>
        /// Event that is fired when the <see cref="ISsiSatellites"/> instance has received new information on 
        /// <see cref="ISatellite"/>s.
        /// </summary>
        public virtual event EventHandler<SatelliteUpdateEventArgs> SatellitesUpdate;

        /// <summary>
        /// Determines if the specified <see cref="SatelliteMaskParameterType"/> is supported.
        /// </summary>
        /// <remarks>
        /// The specified <see cref="SatelliteMaskParameterType"/> is supported if it appears in the output of
        /// <see cref="ListSupportedSatelliteMaskParameterTypes"/>.
        /// </remarks>
        /// <param name="saelliteMaskParameterType">The <see cref="SatelliteMaskParameterType"/> in question.</param>
        /// <returns><c>true</c> if the specified <see cref="SatelliteMaskParameterType"/> is supported</returns>
        public virtual bool IsSupported(SatelliteMaskParameterType saelliteMaskParameterType)
        {
            // The supported list is rebuilt by the derived class on every call, and this is a
            // linear search of it. A null list from an override throws here rather than returning
            // false.
            return ListSupportedSatelliteMaskParameterTypes().Contains(saelliteMaskParameterType);
        }

        /// <summary>
        /// Begins an asynchronous operation of getting the <see cref="SatelliteMask"/> of a <see cref="ISsiSatellites"/>.
        /// </summary>
        /// <param name="callback">The <see cref="System.AsyncCallback" /> delegate.</param>
        /// <param name="state">User-provided object that distinquishes this particular asynchronous request from other requests.</param>
        /// <returns>An <see cref="System.IAsyncResult"/> that represents the asynchronous request.</returns>
        /// <exception cref="System.ArgumentNullException">
        /// If <paramref name="callback"/> is <c>null</c>
        /// </exception>
        /// <exception cref="System.InvalidOperationException">
        /// If this method is called within <see cref="System.AsyncCallback"/> of a previous operation of getting 
        /// <see cref="SatelliteMask"/>, <see cref="T:TorvaDor.Interfaces.Gnss.Satellites.SatelliteMask"/> or if no <see cref="System.AsyncCallback"/> 
        /// is given in previous call.
        /// <- If this class is being used by a well-behaved application, no <see cref="InvalidOperationException"/> should be thrown ->
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.DisconnectedException">
        /// If this {%class%} is found not to be in a connected {%state%} by the driver which is
        /// responsible for maintaining connection state.
        /// <- TorvaDor.Exceptions.DisconnectedException derives from System.IO.IOException,
        /// which is the canonical class for communication errors over a transport. Essentially, 
        /// every single interface that uses a transport has the method, "BeginOpen()" -> 
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.ConnectionFailedException">
        /// If this {%class%} fails to communicate with {%object%}.
        /// <- Same as <see cref="TorvaDor.Exceptions.DisconnectedException"/> -> 
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.BusyException">
        /// If another operation is already pending pending.
        /// <- Every method that uses a transport, methods that are defined as part of
        /// transport interfaces, and transport interfaces themselves may throw 
        /// <see cref="TorvaDor.Exceptions.BusyException"/> if some other thread or entity is currently using the
        /// transport. Operations may or may not be capable of being invoked in
        /// parallel on multiple threads. <see cref="TorvaDor.Exceptions.BusyException"/> is <i>not</i> thrown simply
        /// because more than a single thread uses a transport interface. Also, 
        /// <see cref="TorvaDor.Exceptions.DisconnectedException"/> should always be thrown before 
        /// <see cref="TorvaDor.Exceptions.BusyException"/> -> 
        /// </exception>
        /// <exception cref="System.TimeoutException">
        /// If the device or driver is unable to provide the <see cref="SatelliteMask"/>.
        /// <- Only appicable if <see cref="System.Exception"/> is thrown as result of an I/O operation. Should not be
        /// used if the method that is called is a simple retrieval of a property or something
        /// that causes no I/O. -> 
        /// </exception>
        /// <exception cref="System.Exception">
        /// If instance of <see cref="ISsiSatellites"/> could not <see cref="SatelliteMask"/>.
        /// </exception>
        /// <remarks>
        /// <para>Once asynchronous operation is completed, <see cref="EndGetSatelliteMask"/>
        /// must be called to collect the results.</para>
        /// <para>Any exceptions thrown by the synchronous version of this method 
        /// (<see cref="GetSatelliteMask"/>) will be passed through
        /// in the result of calling <see cref="EndGetSatelliteMask"/>.</para>
        /// </remarks>
        public virtual IAsyncResult BeginGetSatelliteMask(AsyncCallback callback, Object state)
        {
            // GetSatelliteMask is virtual dispatch, so the asynchronous path always runs the
            // derived class's synchronous implementation. Its exceptions are captured for
            // EndGetSatelliteMask.
            return AsyncHelper.BeginMethod<SatelliteMask>(GetSatelliteMask, callback, state);
        }

        /// <summary>
        /// Begins an asynchronous operation of getting the <see cref="SatelliteMask"/> of a <see cref="ISsiSatellites"/>.
        /// </summary>
        /// <param name="callback">The <see cref="System.AsyncCallback" /> delegate.</param>
        /// <returns>An <see cref="System.IAsyncResult"/> that represents the asynchronous request.</returns>
        /// <exception cref="System.ArgumentNullException">
        /// If <paramref name="callback"/> is <c>null</c>
        /// </exception>
        /// <exception cref="System.InvalidOperationException">
        /// If this method is called within <see cref="System.AsyncCallback"/> of a previous operation of getting 
        /// <see cref="SatelliteMask"/>, <see cref="T:TorvaDor.Interfaces.Gnss.Satellites.SatelliteMask"/> or if no <see cref="System.AsyncCallback"/> 
        /// is given in previous call.
        /// <- If this class is being used by a well-behaved application, no <see cref="InvalidOperationException"/> should be thrown ->
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.DisconnectedException">
        /// If this {%class%} is found not to be in a connected {%state%} by the driver which is
        /// responsible for maintaining connection state.
        /// <- TorvaDor.Exceptions.DisconnectedException derives from System.IO.IOException,
        /// which is the canonical class for communication errors over a transport. Essentially, 
        /// every single interface that uses a transport has the method, "BeginOpen()" -> 
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.ConnectionFailedException">
        /// If this {%class%} fails to communicate with {%object%}.
        /// <- Same as <see cref="TorvaDor.Exceptions.DisconnectedException"/> -> 
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.BusyException">
        /// If another operation is already pending pending.
        /// <- Every method that uses a transport, methods that are defined as part of
        /// transport interfaces, and transport interfaces themselves may throw 
        /// <see cref="TorvaDor.Exceptions.BusyException"/> if some other thread or entity is currently using the
        /// transport. Operations may or may not be capable of being invoked in
        /// parallel on multiple threads. <see cref="TorvaDor.Exceptions.BusyException"/> is <i>not</i> thrown simply
        /// because more than a single thread uses a transport interface. Also, 
        /// <see cref="TorvaDor.Exceptions.DisconnectedException"/> should always be thrown before 
        /// <see cref="TorvaDor.Exceptions.BusyException"/> -> 
        /// </exception>
        /// <exception cref="System.TimeoutException">
        /// If the device or driver is unable to provide the <see cref="SatelliteMask"/>.
        /// <- Only appicable if <see cref="System.Exception"/> is thrown as result of an I/O operation. Should not be
        /// used if the method that is called is a simple retrieval of a property or something
        /// that causes no I/O. -> 
        /// </exception>
        /// <exception cref="System.Exception">
        /// If instance of <see cref="ISsiSatellites"/> could not <see cref="SatelliteMask"/>.
        /// </exception>
        /// <remarks>
        /// <para>Once asynchronous operation is completed, <see cref="EndGetSatelliteMask"/>
        /// must be called to collect the results.</para>
        /// <para>Any exceptions thrown by the synchronous version of this method 
        /// (<see cref="GetSatelliteMask"/>) will be passed through
        /// in the result of calling <see cref="EndGetSatelliteMask"/>.</para>
        /// </remarks>
        public virtual IAsyncResult BeginGetSatelliteMask(AsyncCallback callback)
        {
            // A null state is passed, so a caller using this overload gets null from AsyncState.
            return BeginGetSatelliteMask(callback, null);
        }

        /// <summary>
        /// Ends an asynchronous operation of getting the <see cref="SatelliteMask"/> of a <see cref="ISsiSatellites"/>.
        /// </summary>
        /// <param name="asyncResult">
        /// An <see cref="System.IAsyncResult"/> of a call to <see cref="BeginGetSatelliteMask"/>.
        /// </param>
        /// <returns>The retrieved <see cref="SatelliteMask"/>.</returns>
        /// <exception cref="System.ArgumentNullException">
        /// If <paramref name="asyncResult"/> is <c>null</c>
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// If the <paramref name="asyncResult"/> was not returned from a call to
        /// <see cref="BeginGetSatelliteMask"/>, or is returned from a call
        /// to <see cref="BeginGetSatelliteMask"/> and already been passed to
        /// <see cref="EndGetSatelliteMask"/>
        /// </exception>
        /// <exception cref="System.InvalidOperationException">
        /// If this method has already been called for the operation of getting 
        /// <see cref="SatelliteMask"/> in question.
        /// </exception> 
        /// <exception cref="TorvaDor.Exceptions.DisconnectedException">
        /// If this {%class%} is found not to be in a connected {%state%} by the driver which is
        /// responsible for maintaining connection state.
        /// <- TorvaDor.Exceptions.DisconnectedException derives from System.IO.IOException,
        /// which is the canonical class for communication errors over a transport. Essentially, 
        /// every single interface that uses a transport has the method, "BeginOpen()" -> 
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.ConnectionFailedException">
        /// If this {%class%} fails to communicate with {%object%}.
        /// <- Same as <see cref="TorvaDor.Exceptions.DisconnectedException"/> -> 
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.BusyException">
        /// If another operation is already pending pending.
        /// <- Every method that uses a transport, methods that are defined as part of
        /// transport interfaces, and transport interfaces themselves may throw 
        /// <see cref="TorvaDor.Exceptions.BusyException"/> if some other thread or entity is currently using the
        /// transport. Operations may or may not be capable of being invoked in
        /// parallel on multiple threads. <see cref="TorvaDor.Exceptions.BusyException"/> is <i>not</i> thrown simply
        /// because more than a single thread uses a transport interface. Also, 
        /// <see cref="TorvaDor.Exceptions.DisconnectedException"/> should always be thrown before 
        /// <see cref="TorvaDor.Exceptions.BusyException"/> -> 
        /// </exception>
        /// <exception cref="System.TimeoutException">
        /// If the device or driver is unable to provide the <see cref="SatelliteMask"/>.
        /// <- Only appicable if <see cref="System.Exception"/> is thrown as result of an I/O operation. Should not be
        /// used if the method that is called is a simple retrieval of a property or something
        /// that causes no I/O. -> 
        /// </exception>
        /// <exception cref="System.Exception">
        /// If instance of <see cref="ISsiSatellites"/> could not <see cref="SatelliteMask"/>.
        /// </exception>
        /// <remarks>
        /// <para>Any exceptions thrown by the synchronous version of the method 
        /// (<see cref="GetSatelliteMask"/>) will be passed through
        /// in this method.</para>
        /// </remarks>
        public virtual SatelliteMask EndGetSatelliteMask(IAsyncResult asyncResult)
        {
            // The generic EndMethod must match the generic BeginMethod used in
            // BeginGetSatelliteMask, or the stored SatelliteMask result cannot be retrieved.
            return AsyncHelper.EndMethod<SatelliteMask>(asyncResult);
        }

        /// <summary>
        /// Begins an asynchronous operation of setting the <see cref="SatelliteMask"/> of a <see cref="ISsiSatellites"/>.
        /// </summary>
        /// <param name="callback">The <see cref="System.AsyncCallback" /> delegate.</param>
        /// <param name="state">User-provided object that distinquishes this particular asynchronous request from other requests.</param>
        /// <param name="satelliteMask">The <see cref="SatelliteMask"/> to set to the <see cref="SatelliteMask"/> of a <see cref="ISsiSatellites"/>.</param>
        /// <returns>An <see cref="System.IAsyncResult"/> that represents the asynchronous request.</returns>
        /// <exception cref="System.ArgumentNullException">
        /// If <paramref name="callback"/> is <c>null</c>
        /// </exception>
        /// <exception cref="System.InvalidOperationException">
        /// If this method is called within <see cref="System.AsyncCallback"/> of a previous operation of setting 
        /// <see cref="SatelliteMask"/> or if no <see cref="System.AsyncCallback"/> 
        /// is given in previous call.
        /// <- If this class is being used by a well-behaved application, no <see cref="InvalidOperationException"/> should be thrown ->
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.DisconnectedException">
        /// If this {%class%} is found not to be in a connected {%state%} by the driver which is
        /// responsible for maintaining connection state.
        /// <- TorvaDor.Exceptions.DisconnectedException derives from System.IO.IOException,
        /// which is the canonical class for communication errors over a transport. Essentially, 
        /// every single interface that uses a transport has the method, "BeginOpen()" -> 
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.ConnectionFailedException">
        /// If this {%class%} fails to communicate with {%object%}.
        /// <- Same as <see cref="TorvaDor.Exceptions.DisconnectedException"/> -> 
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.BusyException">
        /// If another operation is already pending pending.
        /// <- Every method that uses a transport, methods that are defined as part of
        /// transport interfaces, and transport interfaces themselves may throw 
        /// <see cref="TorvaDor.Exceptions.BusyException"/> if some other thread or entity is currently using the
        /// transport. Operations may or may not be capable of being invoked in
        /// parallel on multiple threads. <see cref="TorvaDor.Exceptions.BusyException"/> is <i>not</i> thrown simply
        /// because more than a single thread uses a transport interface. Also, 
        /// <see cref="TorvaDor.Exceptions.DisconnectedException"/> should always be thrown before 
        /// <see cref="TorvaDor.Exceptions.BusyException"/> -> 
        /// </exception>
        /// <exception cref="System.TimeoutException">
        /// If the device or driver is unable to set the <see cref="SatelliteMask"/>.
        /// <- Only appicable if <see cref="System.Exception"/> is thrown as result of an I/O operation. Should not be
        /// used if the method that is called is a simple retrieval of a property or something
        /// that causes no I/O. -> 
        /// </exception>
        /// <exception cref="System.Exception">
        /// If instance of <see cref="ISsiSatellites"/> could not set <see cref="SatelliteMask"/>.
        /// </exception>
        /// <remarks>
        /// <para>Once asynchronous operation is completed, <see cref="EndSetSatelliteMask"/>
        /// must be called to collect the results.</para>
        /// <para>Any exceptions thrown by the synchronous version of this method 
        /// (<see cref="SetSatelliteMask"/>) will be passed through
        /// in the result of calling <see cref="EndSetSatelliteMask"/>.</para>
        /// </remarks>
        public virtual IAsyncResult BeginSetSatelliteMask(SatelliteMask satelliteMask, AsyncCallback callback, Object state)
        {
            // The mask is bound when Begin is called. The set operation uses the object passed
            // here, not any later replacement.
            return AsyncHelper.BeginMethod<SatelliteMask>(SetSatelliteMask, satelliteMask, callback, state);
        }

        /// <summary>
        /// Begins an asynchronous operation of setting the <see cref="SatelliteMask"/> of a <see cref="ISsiSatellites"/>.
        /// </summary>
        /// <param name="callback">The <see cref="System.AsyncCallback" /> delegate.</param>
        /// <param name="satelliteMask">The <see cref="SatelliteMask"/> to set to the <see cref="SatelliteMask"/> of a <see cref="ISsiSatellites"/>.</param>
        /// <returns>An <see cref="System.IAsyncResult"/> that represents the asynchronous request.</returns>
        /// <exception cref="System.ArgumentNullException">
        /// If <paramref name="callback"/> is <c>null</c>
        /// </exception>
        /// <exception cref="System.InvalidOperationException">
        /// If this method is called within <see cref="System.AsyncCallback"/> of a previous operation of setting 
        /// <see cref="SatelliteMask"/> or if no <see cref="System.AsyncCallback"/> 
        /// is given in previous call.
        /// <- If this class is being used by a well-behaved application, no <see cref="InvalidOperationException"/> should be thrown ->
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.DisconnectedException">
        /// If this {%class%} is found not to be in a connected {%state%} by the driver which is
        /// responsible for maintaining connection state.
        /// <- TorvaDor.Exceptions.DisconnectedException derives from System.IO.IOException,
        /// which is the canonical class for communication errors over a transport. Essentially, 
        /// every single interface that uses a transport has the method, "BeginOpen()" -> 
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.ConnectionFailedException">
        /// If this {%class%} fails to communicate with {%object%}.
        /// <- Same as <see cref="TorvaDor.Exceptions.DisconnectedException"/> -> 
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.BusyException">
        /// If another operation is already pending pending.
        /// <- Every method that uses a transport, methods that are defined as part of
        /// transport interfaces, and transport interfaces themselves may throw 
        /// <see cref="TorvaDor.Exceptions.BusyException"/> if some other thread or entity is currently using the
        /// transport. Operations may or may not be capable of being invoked in
        /// parallel on multiple threads. <see cref="TorvaDor.Exceptions.BusyException"/> is <i>not</i> thrown simply
        /// because more than a single thread uses a transport interface. Also, 
        /// <see cref="TorvaDor.Exceptions.DisconnectedException"/> should always be thrown before 
        /// <see cref="TorvaDor.Exceptions.BusyException"/> -> 
        /// </exception>
        /// <exception cref="System.TimeoutException">
        /// If the device or driver is unable to set the <see cref="SatelliteMask"/>.
        /// <- Only appicable if <see cref="System.Exception"/> is thrown as result of an I/O operation. Should not be
        /// used if the method that is called is a simple retrieval of a property or something
        /// that causes no I/O. -> 
        /// </exception>
        /// <exception cref="System.Exception">
        /// If instance of <see cref="ISsiSatellites"/> could not <see cref="SatelliteMask"/>.
        /// </exception>
        /// <remarks>
        /// <para>Once asynchronous operation is completed, <see cref="EndSetSatelliteMask"/>
        /// must be called to collect the results.</para>
        /// <para>Any exceptions thrown by the synchronous version of this method 
        /// (<see cref="SetSatelliteMask"/>) will be passed through
        /// in the result of calling <see cref="EndSetSatelliteMask"/>.</para>
        /// </remarks>
        public virtual IAsyncResult BeginSetSatelliteMask(SatelliteMask satelliteMask, AsyncCallback callback)
        {
            // A null state is passed, so AsyncState is null for this overload.
            return BeginSetSatelliteMask(satelliteMask, callback, null);
        }

        /// <summary>
        /// Ends an asynchronous operation of setting the <see cref="SatelliteMask"/> of a <see cref="ISsiSatellites"/>.
        /// </summary>
        /// <param name="asyncResult">
        /// An <see cref="System.IAsyncResult"/> of a call to <see cref="BeginSetSatelliteMask"/>.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// If <paramref name="asyncResult"/> is <c>null</c>
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// If the <paramref name="asyncResult"/> was not returned from a call to
        /// <see cref="BeginSetSatelliteMask"/>, or is returned from a call
        /// to <see cref="BeginSetSatelliteMask"/> and already been passed to
        /// <see cref="EndSetSatelliteMask"/>
        /// </exception>
        /// <exception cref="System.InvalidOperationException">
        /// If this method has already been called for the operation of setting 
        /// <see cref="SatelliteMask"/> in question.
        /// </exception> 
        /// <exception cref="TorvaDor.Exceptions.DisconnectedException">
        /// If this {%class%} is found not to be in a connected {%state%} by the driver which is
        /// responsible for maintaining connection state.
        /// <- TorvaDor.Exceptions.DisconnectedException derives from System.IO.IOException,
        /// which is the canonical class for communication errors over a transport. Essentially, 
        /// every single interface that uses a transport has the method, "BeginOpen()" -> 
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.ConnectionFailedException">
        /// If this {%class%} fails to communicate with {%object%}.
        /// <- Same as <see cref="TorvaDor.Exceptions.DisconnectedException"/> -> 
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.BusyException">
        /// If another operation is already pending pending.
        /// <- Every method that uses a transport, methods that are defined as part of
        /// transport interfaces, and transport interfaces themselves may throw 
        /// <see cref="TorvaDor.Exceptions.BusyException"/> if some other thread or entity is currently using the
        /// transport. Operations may or may not be capable of being invoked in
        /// parallel on multiple threads. <see cref="TorvaDor.Exceptions.BusyException"/> is <i>not</i> thrown simply
        /// because more than a single thread uses a transport interface. Also, 
        /// <see cref="TorvaDor.Exceptions.DisconnectedException"/> should always be thrown before 
        /// <see cref="TorvaDor.Exceptions.BusyException"/> -> 
        /// </exception>
        /// <exception cref="System.TimeoutException">
        /// If the device or driver is unable to set the <see cref="SatelliteMask"/>.
        /// <- Only appicable if <see cref="System.Exception"/> is thrown as result of an I/O operation. Should not be
        /// used if the method that is called is a simple retrieval of a property or something
        /// that causes no I/O. -> 
        /// </exception>
        /// <exception cref="System.Exception">
        /// If instance of <see cref="ISsiSatellites"/> could not set <see cref="SatelliteMask"/>.
        /// </exception>
        /// <remarks>
        /// <para>Any exceptions thrown by the synchronous version of the method 
        /// (<see cref="SetSatelliteMask"/>) will be passed through
        /// in this method.</para>
        /// </remarks>
        public virtual void EndSetSatelliteMask(IAsyncResult asyncResult)
        {
            // The non-generic EndMethod is used because SetSatelliteMask returns nothing. It still
            // rethrows any failure from SetSatelliteMask.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Begins an asynchronous operation of starting to stream updates of <see cref="ISatellite"/> information from a <see cref="ISsiSatellites"/>.
        /// </summary>
        /// <param name="callback">The <see cref="System.AsyncCallback" /> delegate.</param>
        /// <param name="state">User-provided object that distinquishes this particular asynchronous request from other requests.</param>
        /// <returns>An <see cref="System.IAsyncResult"/> that represents the asynchronous request.</returns>
        /// <exception cref="System.ArgumentNullException">
        /// If <paramref name="callback"/> is <c>null</c>
        /// </exception>
        /// <exception cref="System.InvalidOperationException">
        /// If this method is called within <see cref="System.AsyncCallback"/> of a previous operation of starting to stream updates of 
        /// <see cref="ISatellite"/> information or if no <see cref="System.AsyncCallback"/> 
        /// is given in previous call.
        /// <- If this class is being used by a well-behaved application, no <see cref="InvalidOperationException"/> should be thrown ->
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.DisconnectedException">
        /// If this {%class%} is found not to be in a connected {%state%} by the driver which is
        /// responsible for maintaining connection state.
        /// <- TorvaDor.Exceptions.DisconnectedException derives from System.IO.IOException,
        /// which is the canonical class for communication errors over a transport. Essentially, 
        /// every single interface that uses a transport has the method, "BeginOpen()" -> 
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.ConnectionFailedException">
        /// If this {%class%} fails to communicate with {%object%}.
        /// <- Same as <see cref="TorvaDor.Exceptions.DisconnectedException"/> -> 
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.BusyException">
        /// If another operation is already pending pending.
        /// <- Every method that uses a transport, methods that are defined as part of
        /// transport interfaces, and transport interfaces themselves may throw 
        /// <see cref="TorvaDor.Exceptions.BusyException"/> if some other thread or entity is currently using the
        /// transport. Operations may or may not be capable of being invoked in
        /// parallel on multiple threads. <see cref="TorvaDor.Exceptions.BusyException"/> is <i>not</i> thrown simply
        /// because more than a single thread uses a transport interface. Also, 
        /// <see cref="TorvaDor.Exceptions.DisconnectedException"/> should always be thrown before 
        /// <see cref="TorvaDor.Exceptions.BusyException"/> -> 
        /// </exception>
        /// <exception cref="System.TimeoutException">
        /// If the device or driver is unable to start to stream updates of <see cref="ISatellite"/> information.
        /// <- Only appicable if <see cref="System.Exception"/> is thrown as result of an I/O operation. Should not be
        /// used if the method that is called is a simple retrieval of a property or something
        /// that causes no I/O. -> 
        /// </exception>
        /// <exception cref="System.Exception">
        /// If instance of <see cref="ISsiSatellites"/> could not start to stream updates of <see cref="ISatellite"/> information.
        /// </exception>
        /// <remarks>
        /// <para>Once asynchronous operation is completed, <see cref="EndStartSatelliteStreaming"/>
        /// must be called to collect the results.</para>
        /// <para>Any exceptions thrown by the synchronous version of this method 
        /// (<see cref="StartSatelliteStreaming"/>) will be passed through
        /// in the result of calling <see cref="EndStartSatelliteStreaming"/>.</para>
        /// </remarks>
        public virtual IAsyncResult BeginStartSatelliteStreaming(AsyncCallback callback, Object state)
        {
            // StartSatelliteStreaming runs through the helper. Any change to CurrentStreamingState
            // it makes raises StreamingStateChanged on the thread that runs the operation.
            return AsyncHelper.BeginMethod(StartSatelliteStreaming, callback, state);
        }

        /// <summary>
        /// Begins an asynchronous operation of starting to stream updates of <see cref="ISatellite"/> information from a <see cref="ISsiSatellites"/>.
        /// </summary>
        /// <param name="callback">The <see cref="System.AsyncCallback" /> delegate.</param>
        /// <returns>An <see cref="System.IAsyncResult"/> that represents the asynchronous request.</returns>
        /// <exception cref="System.ArgumentNullException">
        /// If <paramref name="callback"/> is <c>null</c>
        /// </exception>
        /// <exception cref="System.InvalidOperationException">
        /// If this method is called within <see cref="System.AsyncCallback"/> of a previous operation of starting to stream 
        /// updates
        /// information or if no <see cref="System.AsyncCallback"/> 
        /// is given in previous call.
        /// <- If this class is being used by a well-behaved application, no <see cref="InvalidOperationException"/> should be thrown ->
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.DisconnectedException">
        /// If this {%class%} is found not to be in a connected {%state%} by the driver which is
        /// responsible for maintaining connection state.
        /// <- TorvaDor.Exceptions.DisconnectedException derives from System.IO.IOException,
        /// which is the canonical class for communication errors over a transport. Essentially, 
        /// every single interface that uses a transport has the method, "BeginOpen()" -> 
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.ConnectionFailedException">
        /// If this {%class%} fails to communicate with {%object%}.
        /// <- Same as <see cref="TorvaDor.Exceptions.DisconnectedException"/> -> 
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.BusyException">
        /// If another operation is already pending pending.
        /// <- Every method that uses a transport, methods that are defined as part of
        /// transport interfaces, and transport interfaces themselves may throw 
        /// <see cref="TorvaDor.Exceptions.BusyException"/> if some other thread or entity is currently using the
        /// transport. Operations may or may not be capable of being invoked in
        /// parallel on multiple threads. <see cref="TorvaDor.Exceptions.BusyException"/> is <i>not</i> thrown simply
        /// because more than a single thread uses a transport interface. Also, 
        /// <see cref="TorvaDor.Exceptions.DisconnectedException"/> should always be thrown before 
        /// <see cref="TorvaDor.Exceptions.BusyException"/> -> 
        /// </exception>
        /// <exception cref="System.TimeoutException">
        /// If the device or driver is unable to start to stream updates of <see cref="ISatellite"/> information.
        /// <- Only appicable if <see cref="System.Exception"/> is thrown as result of an I/O operation.
        /// Should not be
        /// used if the method that is called is a simple retrieval of a property or something
        /// that causes no I/O. -> 
        /// </exception>
        /// <exception cref="System.Exception">
        /// If instance of <see cref="ISsiSatellites"/> could not start to stream updates of <see cref="ISatellite"/> information.
        /// </exception>
        /// <remarks>
        /// <para>Once asynchronous operation is completed, <see cref="EndStartSatelliteStreaming"/>
        /// must be called to collect the results.</para>
        /// <para>Any exceptions thrown by the synchronous version of this method 
        /// (<see cref="StartSatelliteStreaming"/>) will be passed through
        /// in the result of calling <see cref="EndStartSatelliteStreaming"/>.</para>
        /// </remarks>
        public virtual IAsyncResult BeginStartSatelliteStreaming(AsyncCallback callback)
        {
            // A null state is passed, so AsyncState is null for this overload.
            return BeginStartSatelliteStreaming(callback, null);
        }

        /// <summary>
        /// Ends an asynchronous operation of starting to stream updates of <see cref="ISatellite"/> information from a <see cref="ISsiSatellites"/>.
        /// </summary>
        /// <param name="asyncResult">
        /// An <see cref="System.IAsyncResult"/> of a call to <see cref="BeginStartSatelliteStreaming"/>.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// If <paramref name="asyncResult"/> is <c>null</c>
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// If the <paramref name="asyncResult"/> was not returned from a call to
        /// <see cref="BeginStartSatelliteStreaming"/>, or is returned from a call
        /// to <see cref="BeginStartSatelliteStreaming"/> and already been passed to
        /// <see cref="EndStartSatelliteStreaming"/>
        /// </exception>
        /// <exception cref="System.InvalidOperationException">
        /// If this method has already been called for the operation of starting to stream updates
        /// information in question.
        /// </exception> 
        /// <exception cref="TorvaDor.Exceptions.DisconnectedException">
        /// If this {%class%} is found not to be in a connected {%state%} by the driver which is
        /// responsible for maintaining connection state.
        /// <- TorvaDor.Exceptions.DisconnectedException derives from System.IO.IOException,
        /// which is the canonical class for communication errors over a transport. Essentially, 
        /// every single interface that uses a transport has the method, "BeginOpen()" -> 
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.ConnectionFailedException">
        /// If this {%class%} fails to communicate with {%object%}.
        /// <- Same as <see cref="TorvaDor.Exceptions.DisconnectedException"/> -> 
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.BusyException">
        /// If another operation is already pending pending.
        /// <- Every method that uses a transport, methods that are defined as part of
        /// transport interfaces, and transport interfaces themselves may throw 
        /// <see cref="TorvaDor.Exceptions.BusyException"/> if some other thread or entity is currently using the
        /// transport. Operations may or may not be capable of being invoked in
        /// parallel on multiple threads. <see cref="TorvaDor.Exceptions.BusyException"/> is <i>not</i> thrown simply
        /// because more than a single thread uses a transport interface. Also, 
        /// <see cref="TorvaDor.Exceptions.DisconnectedException"/> should always be thrown before 
        /// <see cref="TorvaDor.Exceptions.BusyException"/> -> 
        /// </exception>
        /// <exception cref="System.TimeoutException">
        /// If the device or driver is unable to start to stream updates of <see cref="ISatellite"/> information.
        /// <- Only appicable if <see cref="System.Exception"/> is thrown as result of an I/O operation. Should not be
        /// used if the method that is called is a simple retrieval of a property or something
        /// that causes no I/O. -> 
        /// </exception>
        /// <exception cref="System.Exception">
        /// If instance of <see cref="ISsiSatellites"/> could not start to stream updates of <see cref="ISatellite"/> information.
        /// </exception>
        /// <remarks>
        /// <para>Any exceptions thrown by the synchronous version of the method 
        /// (<see cref="StartSatelliteStreaming"/>) will be passed through
        /// in this method.</para>
        /// </remarks>
        public virtual void EndStartSatelliteStreaming(IAsyncResult asyncResult)
        {
            // The failures of StartSatelliteStreaming surface here, not in
            // BeginStartSatelliteStreaming.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Begins an asynchronous operation of stopping to stream updates of <see cref="ISatellite"/> information from a <see cref="ISsiSatellites"/>.
        /// </summary>
        /// <param name="callback">The <see cref="System.AsyncCallback" /> delegate.</param>
        /// <param name="state">User-provided object that distinquishes this particular asynchronous request from other requests.</param>
        /// <returns>An <see cref="System.IAsyncResult"/> that represents the asynchronous request.</returns>
        /// <exception cref="System.ArgumentNullException">
        /// If <paramref name="callback"/> is <c>null</c>
        /// </exception>
        /// <exception cref="System.InvalidOperationException">
        /// If this method is called within <see cref="System.AsyncCallback"/> of a previous operation of stopping to stream updates of 
        /// <see cref="ISatellite"/> information or if no <see cref="System.AsyncCallback"/> 
        /// is given in previous call.
        /// <- If this class is being used by a well-behaved application, no <see cref="InvalidOperationException"/> should be thrown ->
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.DisconnectedException">
        /// If this {%class%} is found not to be in a connected {%state%} by the driver which is
        /// responsible for maintaining connection state.
        /// <- TorvaDor.Exceptions.DisconnectedException derives from System.IO.IOException,
        /// which is the canonical class for communication errors over a transport. Essentially, 
        /// every single interface that uses a transport has the method, "BeginOpen()" -> 
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.ConnectionFailedException">
        /// If this {%class%} fails to communicate with {%object%}.
        /// <- Same as <see cref="TorvaDor.Exceptions.DisconnectedException"/> -> 
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.BusyException">
        /// If another operation is already pending pending.
        /// <- Every method that uses a transport, methods that are defined as part of
        /// transport interfaces, and transport interfaces themselves may throw 
        /// <see cref="TorvaDor.Exceptions.BusyException"/> if some other thread or entity is currently using the
        /// transport. Operations may or may not be capable of being invoked in
        /// parallel on multiple threads. <see cref="TorvaDor.Exceptions.BusyException"/> is <i>not</i> thrown simply
        /// because more than a single thread uses a transport interface. Also, 
        /// <see cref="TorvaDor.Exceptions.DisconnectedException"/> should always be thrown before 
        /// <see cref="TorvaDor.Exceptions.BusyException"/> -> 
        /// </exception>
        /// <exception cref="System.TimeoutException">
        /// If the device or driver is unable to stop to stream updates of <see cref="ISatellite"/> information.
        /// <- Only appicable if <see cref="System.Exception"/> is thrown as result of an I/O operation. Should not be
        /// used if the method that is called is a simple retrieval of a property or something
        /// that causes no I/O. -> 
        /// </exception>
        /// <exception cref="System.Exception">
        /// If instance of <see cref="ISsiSatellites"/> could not stop to stream updates of <see cref="ISatellite"/> information.
        /// </exception>
        /// <remarks>
        /// <para>Once asynchronous operation is completed, <see cref="EndStopSatelliteStreaming"/>
        /// must be called to collect the results.</para>
        /// <para>Any exceptions thrown by the synchronous version of this method 
        /// (<see cref="StopSatelliteStreaming"/>) will be passed through
        /// in the result of calling <see cref="EndStopSatelliteStreaming"/>.</para>
        /// </remarks>
        public virtual IAsyncResult BeginStopSatelliteStreaming(AsyncCallback callback, Object state)
        {
            // StopSatelliteStreaming runs through the helper, in the same way as the start
            // operation.
            return AsyncHelper.BeginMethod(StopSatelliteStreaming, callback, state);
        }

        /// <summary>
        /// Begins an asynchronous operation of stopping to stream updates of <see cref="ISatellite"/> information from a <see cref="ISsiSatellites"/>.
        /// </summary>
        /// <param name="callback">The <see cref="System.AsyncCallback" /> delegate.</param>
        /// <returns>An <see cref="System.IAsyncResult"/> that represents the asynchronous request.</returns>
        /// <exception cref="System.ArgumentNullException">
        /// If <paramref name="callback"/> is <c>null</c>
        /// </exception>
        /// <exception cref="System.InvalidOperationException">
        /// If this method is called within <see cref="System.AsyncCallback"/> of a previous operation of stopping to stream 
        /// updates
        /// information or if no <see cref="System.AsyncCallback"/> 
        /// is given in previous call.
        /// <- If this class is being used by a well-behaved application, no <see cref="InvalidOperationException"/> should be thrown ->
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.DisconnectedException">
        /// If this {%class%} is found not to be in a connected {%state%} by the driver which is
        /// responsible for maintaining connection state.
        /// <- TorvaDor.Exceptions.DisconnectedException derives from System.IO.IOException,
        /// which is the canonical class for communication errors over a transport. Essentially, 
        /// every single interface that uses a transport has the method, "BeginOpen()" -> 
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.ConnectionFailedException">
        /// If this {%class%} fails to communicate with {%object%}.
        /// <- Same as <see cref="TorvaDor.Exceptions.DisconnectedException"/> -> 
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.BusyException">
        /// If another operation is already pending pending.
        /// <- Every method that uses a transport, methods that are defined as part of
        /// transport interfaces, and transport interfaces themselves may throw 
        /// <see cref="TorvaDor.Exceptions.BusyException"/> if some other thread or entity is currently using the
        /// transport. Operations may or may not be capable of being invoked in
        /// parallel on multiple threads. <see cref="TorvaDor.Exceptions.BusyException"/> is <i>not</i> thrown simply
        /// because more than a single thread uses a transport interface. Also, 
        /// <see cref="TorvaDor.Exceptions.DisconnectedException"/> should always be thrown before 
        /// <see cref="TorvaDor.Exceptions.BusyException"/> -> 
        /// </exception>
        /// <exception cref="System.TimeoutException">
        /// If the device or driver is unable to stop to stream updates of <see cref="ISatellite"/> information.
        /// <- Only appicable if <see cref="System.Exception"/> is thrown as result of an I/O operation.
        /// Should not be
        /// used if the method that is called is a simple retrieval of a property or something
        /// that causes no I/O.
        /// -> 
        /// </exception>
        /// <exception cref="System.Exception">
        /// If instance of <see cref="ISsiSatellites"/> could not stop to stream updates of <see cref="ISatellite"/> information.
        /// </exception>
        /// <remarks>
        /// <para>Once asynchronous operation is completed, <see cref="EndStopSatelliteStreaming"/>
        /// must be called to collect the results.</para>
        /// <para>Any exceptions thrown by the synchronous version of this method 
        /// (<see cref="StopSatelliteStreaming"/>) will be passed through
        /// in the result of calling <see cref="EndStopSatelliteStreaming"/>.</para>
        /// </remarks>
        public virtual IAsyncResult BeginStopSatelliteStreaming(AsyncCallback callback)
        {
            // A null state is passed, so AsyncState is null for this overload.
            return BeginStopSatelliteStreaming(callback, null);
        }

        /// <summary>
        /// Ends an asynchronous operation of stopping to stream updates of <see cref="ISatellite"/> information from a <see cref="ISsiSatellites"/>.
        /// </summary>
        /// <param name="asyncResult">
        /// An <see cref="System.IAsyncResult"/> of a call to <see cref="BeginStopSatelliteStreaming"/>.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// If <paramref name="asyncResult"/> is <c>null</c>
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// If the <paramref name="asyncResult"/> was not returned from a call to
        /// <see cref="BeginStopSatelliteStreaming"/>, or is returned from a call
        /// to <see cref="BeginStopSatelliteStreaming"/> and already been passed to
        /// <see cref="EndStopSatelliteStreaming"/>
        /// </exception>
        /// <exception cref="System.InvalidOperationException">
        /// If this method has already been called for the operation of stopping to stream updates
        /// information in question.
        /// </exception> 
        /// <exception cref="TorvaDor.Exceptions.DisconnectedException">
        /// If this {%class%} is found not to be in a connected {%state%} by the driver which is
        /// responsible for maintaining connection state.
        /// <- TorvaDor.Exceptions.DisconnectedException derives from System.IO.IOException,
        /// which is the canonical class for communication errors over a transport. Essentially, 
        /// every single interface that uses a transport has the method, "BeginOpen()" -> 
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.ConnectionFailedException">
        /// If this {%class%} fails to communicate with {%object%}.
        /// <- Same as <see cref="TorvaDor.Exceptions.DisconnectedException"/> -> 
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.BusyException">
        /// If another operation is already pending pending.
        /// <- Every method that uses a transport, methods that are defined as part of
        /// transport interfaces, and transport interfaces themselves may throw 
        /// <see cref="TorvaDor.Exceptions.BusyException"/> if some other thread or entity is currently using the
        /// transport. Operations may or may not be capable of being invoked in
        /// parallel on multiple threads. <see cref="TorvaDor.Exceptions.BusyException"/> is <i>not</i> thrown simply
        /// because more than a single thread uses a transport interface. Also, 
        /// <see cref="TorvaDor.Exceptions.DisconnectedException"/> should always be thrown before 
        /// <see cref="TorvaDor.Exceptions.BusyException"/> -> 
        /// </exception>
        /// <exception cref="System.TimeoutException">
        /// If the device or driver is unable to stop to stream updates of <see cref="ISatellite"/> information.
        /// <- Only appicable if <see cref="System.Exception"/> is thrown as result of an I/O operation. Should not be
        /// used if the method that is called is a simple retrieval of a property or something
        /// that causes no I/O. -> 
        /// </exception>
        /// <exception cref="System.Exception">
        /// If instance of <see cref="ISsiSatellites"/> could not stop to stream updates of <see cref="ISatellite"/> information.
        /// </exception>
        /// <remarks>
        /// <para>Any exceptions thrown by the synchronous version of the method 
        /// (<see cref="StopSatelliteStreaming"/>) will be passed through
        /// in this method.</para>
        /// </remarks>
        public virtual void EndStopSatelliteStreaming(IAsyncResult asyncResult)
        {
            // The failures of StopSatelliteStreaming surface here.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Begins an asynchronous operation of enabling/disabling the use of the specified <see cref="ISatellite"/> 
        /// in <see cref="PositionSolution"/>s.
        /// </summary>
        /// <param name="callback">The <see cref="System.AsyncCallback" /> delegate.</param>
        /// <param name="state">User-provided object that distinquishes this particular asynchronous request from other requests.</param>
        /// <param name="satellite">
        /// The <see cref="ISatellite"/> to ensure the state of.
        /// </param>
        /// <param name="enabled">Value indicating if the <see cref="ISatellite"/> should be enabled or disabled.</param>
        /// <returns>An <see cref="System.IAsyncResult"/> that represents the asynchronous request.</returns>
        /// <exception cref="System.ArgumentNullException">
        /// If <paramref name="callback"/> is <c>null</c>
        /// </exception>
        /// <exception cref="System.InvalidOperationException">
        /// If this method is called within <see cref="System.AsyncCallback"/> of a previous operation of enabling/disabling the use of 
        /// <see cref="ISatellite"/> or if no <see cref="System.AsyncCallback"/> 
        /// is given in previous call.
        /// <- If this class is being used by a well-behaved application, no <see cref="InvalidOperationException"/> should be thrown ->
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.DisconnectedException">
        /// If this {%class%} is found not to be in a connected {%state%} by the driver which is
        /// responsible for maintaining connection state.
        /// <- TorvaDor.Exceptions.DisconnectedException derives from System.IO.IOException,
        /// which is the canonical class for communication errors over a transport. Essentially, 
        /// every single interface that uses a transport has the method, "BeginOpen()" -> 
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.ConnectionFailedException">
        /// If this {%class%} fails to communicate with {%object%}.
        /// <- Same as <see cref="TorvaDor.Exceptions.DisconnectedException"/> -> 
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.BusyException">
        /// If another operation is already pending pending.
        /// <- Every method that uses a transport, methods that are defined as part of
        /// transport interfaces, and transport interfaces themselves may throw 
        /// <see cref="TorvaDor.Exceptions.BusyException"/> if some other thread or entity is currently using the
        /// transport. Operations may or may not be capable of being invoked in
        /// parallel on multiple threads. <see cref="TorvaDor.Exceptions.BusyException"/> is <i>not</i> thrown simply
        /// because more than a single thread uses a transport interface. Also, 
        /// <see cref="TorvaDor.Exceptions.DisconnectedException"/> should always be thrown before 
        /// <see cref="TorvaDor.Exceptions.BusyException"/> -> 
        /// </exception>
        /// <exception cref="System.TimeoutException">
        /// If the device or driver is unable to enable/disable the use of <see cref="ISatellite"/>.
        /// <- Only appicable if <see cref="System.Exception"/> is thrown as result of an I/O operation. Should not be
        /// used if the method that is called is a simple retrieval of a property or something
        /// that causes no I/O. -> 
        /// </exception>
        /// <exception cref="System.Exception">
        /// If instance of <see cref="ISsiSatellites"/> could not enable/disable the use of <see cref="ISatellite"/>.
        /// </exception>
        /// <remarks>
        /// <para>Once asynchronous operation is completed, <see cref="EndSetSatelliteEnabled"/>
        /// must be called to collect the results.</para>
        /// <para>Any exceptions thrown by the synchronous version of this method 
        /// (<see cref="SetSatelliteEnabled"/>) will be passed through
        /// in the result of calling <see cref="EndSetSatelliteEnabled"/>.</para>
        /// </remarks>
        public virtual IAsyncResult BeginSetSatelliteEnabled(ISatellite satellite, bool enabled, AsyncCallback callback, Object state)
        {
            // Both the satellite and the flag are captured at Begin time and passed unchanged to
            // SetSatelliteEnabled.
            return AsyncHelper.BeginMethod(SetSatelliteEnabled, satellite, enabled, callback, state);
        }

        /// <summary>
        /// Begins an asynchronous operation of enabling/disabling the use of the specified <see cref="ISatellite"/> 
        /// in <see cref="PositionSolution"/>s.
        /// </summary>
        /// <param name="satellite">
        /// The <see cref="ISatellite"/> to ensure the state of.
        /// </param>
        /// <param name="enabled">Value indicating if the <see cref="ISatellite"/> should be enabled or disabled.</param>
        /// <param name="callback">The <see cref="System.AsyncCallback" /> delegate.</param>
        /// <returns>An <see cref="System.IAsyncResult"/> that represents the asynchronous request.</returns>
        /// <exception cref="System.ArgumentNullException">
        /// If <paramref name="callback"/> is <c>null</c>
        /// </exception>
        /// <exception cref="System.InvalidOperationException">
        /// If this method is called within <see cref="System.AsyncCallback"/> of a previous operation of enabling/disabling the use of 
        /// <see cref="ISatellite"/> or if no <see cref="System.AsyncCallback"/> 
        /// is given in previous call.
        /// <- If this class is being used by a well-behaved application, no <see cref="InvalidOperationException"/> should be thrown ->
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.DisconnectedException">
        /// If this {%class%} is found not to be in a connected {%state%} by the driver which is
        /// responsible for maintaining connection state.
        /// <- TorvaDor.Exceptions.DisconnectedException derives from System.IO.IOException,
        /// which is the canonical class for communication errors over a transport. Essentially, 
        /// every single interface that uses a transport has the method, "BeginOpen()" -> 
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.ConnectionFailedException">
        /// If this {%class%} fails to communicate with {%object%}.
        /// <- Same as <see cref="TorvaDor.Exceptions.DisconnectedException"/> -> 
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.BusyException">
        /// If another operation is already pending pending.
        /// <- Every method that uses a transport, methods that are defined as part of
        /// transport interfaces, and transport interfaces themselves may throw 
        /// <see cref="TorvaDor.Exceptions.BusyException"/> if some other thread or entity is currently using the
        /// transport. Operations may or may not be capable of being invoked in
        /// parallel on multiple threads. <see cref="TorvaDor.Exceptions.BusyException"/> is <i>not</i> thrown simply
        /// because more than a single thread uses a transport interface. Also, 
        /// <see cref="TorvaDor.Exceptions.DisconnectedException"/> should always be thrown before 
        /// <see cref="TorvaDor.Exceptions.BusyException"/> -> 
        /// </exception>
        /// <exception cref="System.TimeoutException">
        /// If the device or driver is unable to enable/disable the use of <see cref="ISatellite"/>.
        /// <- Only appicable if <see cref="System.Exception"/> is thrown as result of an I/O operation. Should not be
        /// used if the method that is called is a simple retrieval of a property or something
        /// that causes no I/O. -> 
        /// </exception>
        /// <exception cref="System.Exception">
        /// If instance of <see cref="ISsiSatellites"/> could not enable/disable the use of <see cref="ISatellite"/>.
        /// </exception>
        /// <remarks>
        /// <para>Once asynchronous operation is completed, <see cref="EndSetSatelliteEnabled"/>
        /// must be called to collect the results.</para>
        /// <para>Any exceptions thrown by the synchronous version of this method 
        /// (<see cref="SetSatelliteEnabled"/>) will be passed through
        /// in the result of calling <see cref="EndSetSatelliteEnabled"/>.</para>
        /// </remarks>
        public virtual IAsyncResult BeginSetSatelliteEnabled(ISatellite satellite, bool enabled, AsyncCallback callback)
        {
            // A null state is passed, so AsyncState is null for this overload.
            return BeginSetSatelliteEnabled(satellite, enabled, callback, null);
        }

        /// <summary>
        /// Ends an asynchronous operation of enabling/disabling the use of the specified <see cref="ISatellite"/> 
        /// in <see cref="PositionSolution"/>s.
        /// </summary>
        /// <param name="asyncResult">
        /// An <see cref="System.IAsyncResult"/> of a call to <see cref="BeginSetSatelliteEnabled"/>.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// If <paramref name="asyncResult"/> is <c>null</c>
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// If the <paramref name="asyncResult"/> was not returned from a call to
        /// <see cref="BeginSetSatelliteEnabled"/>, or is returned from a call
        /// to <see cref="BeginSetSatelliteEnabled"/> and already been passed to
        /// <see cref="EndSetSatelliteEnabled"/>
        /// </exception>
        /// <exception cref="System.InvalidOperationException">
        /// If this method has already been called for the operation of enabling/disabling the use of 
        /// <see cref="ISatellite"/> in question.
        /// </exception> 
        /// <exception cref="TorvaDor.Exceptions.DisconnectedException">
        /// If this {%class%} is found not to be in a connected {%state%} by the driver which is
        /// responsible for maintaining connection state.
        /// <- TorvaDor.Exceptions.DisconnectedException derives from System.IO.IOException,
        /// which is the canonical class for communication errors over a transport. Essentially, 
        /// every single interface that uses a transport has the method, "BeginOpen()" -> 
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.ConnectionFailedException">
        /// If this {%class%} fails to communicate with {%object%}.
        /// <- Same as <see cref="TorvaDor.Exceptions.DisconnectedException"/> -> 
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.BusyException">
        /// If another operation is already pending pending.
        /// <- Every method that uses a transport, methods that are defined as part of
        /// transport interfaces, and transport interfaces themselves may throw 
        /// <see cref="TorvaDor.Exceptions.BusyException"/> if some other thread or entity is currently using the
        /// transport. Operations may or may not be capable of being invoked in
        /// parallel on multiple threads. <see cref="TorvaDor.Exceptions.BusyException"/> is <i>not</i> thrown simply
        /// because more than a single thread uses a transport interface. Also, 
        /// <see cref="TorvaDor.Exceptions.DisconnectedException"/> should always be thrown before 
        /// <see cref="TorvaDor.Exceptions.BusyException"/> -> 
        /// </exception>
        /// <exception cref="System.TimeoutException">
        /// If the device or driver is unable to enable/disable the use of <see cref="ISatellite"/> in 
        /// <see cref="PositionSolution"/>s.
        /// <- Only appicable if <see cref="System.Exception"/> is thrown as result of an I/O operation. Should not be
        /// used if the method that is called is a simple retrieval of a property or something
        /// that causes no I/O. -> 
        /// </exception>
        /// <exception cref="System.Exception">
        /// If instance of <see cref="ISsiSatellites"/> could not enable/disable the use of <see cref="ISatellite"/> in 
        /// <see cref="PositionSolution"/>s.
        /// </exception>
        /// <remarks>
        /// <para>Any exceptions thrown by the synchronous version of the method 
        /// (<see cref="SetSatelliteEnabled"/>) will be passed through
        /// in this method.</para>
        /// </remarks>
        public virtual void EndSetSatelliteEnabled(IAsyncResult asyncResult)
        {
            // The failures of SetSatelliteEnabled surface here.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Determines if the specified <see cref="SatelliteType"/> is supported.
        /// </summary>
        /// <remarks>
        /// The specified <see cref="SatelliteType"/> is supported if it appears in the output of
        /// <see cref="ListSupportedSatelliteTypes"/>.
        /// </remarks>
        /// <param name="satelliteType">The <see cref="SatelliteType"/> in question.</param>
        /// <returns><c>true</c> if the specified <see cref="SatelliteType"/> is supported</returns>
        public virtual bool IsSupported(SatelliteType satelliteType)
        {
            // This uses the same linear Contains search over a freshly listed sequence as the
            // mask-parameter overload.
            return ListSupportedSatelliteTypes().Contains(satelliteType);
        }

        /// <summary>
        /// Begins an asynchronous operation of resetting the list of satellites known by GPS processing engine.
        /// </summary>
        /// <param name="callback">The <see cref="System.AsyncCallback" /> delegate.</param>
        /// <param name="state">User-provided object that distinguishes this particular asynchronous request</param>
        /// <returns>An <see cref="System.IAsyncResult"/> that represents the asynchronous request.</returns>
        /// <exception cref="System.ArgumentNullException">
        /// If <paramref name="callback"/> is <c>null</c>
        /// </exception>
        /// <exception cref="System.InvalidOperationException">
        /// If this method is called within <see cref="System.AsyncCallback"/> of a previous operation of resetting the list of satellites known by GPS processing engine 
        /// or if no <see cref="System.AsyncCallback"/> 
        /// is given in previous call.
        /// <- If this class is being used by a well-behaved application, no <see cref="InvalidOperationException"/> should be thrown ->
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.DisconnectedException">
        /// If this {%class%} is found not to be in a connected {%state%} by the driver which is
        /// responsible for maintaining connection state.
        /// <- TorvaDor.Exceptions.DisconnectedException derives from System.IO.IOException,
        /// which is the canonical class for communication errors over a transport. Essentially, 
        /// every single interface that uses a transport has the method, "BeginOpen()" -> 
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.ConnectionFailedException">
        /// If this {%class%} fails to communicate with {%object%}.
        /// <- Same as <see cref="TorvaDor.Exceptions.DisconnectedException"/> -> 
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.BusyException">
        /// If another operation is already pending pending.
        /// <- Every method that uses a transport, methods that are defined as part of
        /// transport interfaces, and transport interfaces themselves may throw 
        /// <see cref="TorvaDor.Exceptions.BusyException"/> if some other thread or entity is currently using the
        /// transport. Operations may or may not be capable of being invoked in
        /// parallel on multiple threads. <see cref="TorvaDor.Exceptions.BusyException"/> is <i>not</i> thrown simply
        /// because more than a single thread uses a transport interface. Also, 
        /// <see cref="TorvaDor.Exceptions.DisconnectedException"/> should always be thrown before 
        /// <see cref="TorvaDor.Exceptions.BusyException"/> -> 
        /// </exception>
        /// <exception cref="System.TimeoutException">
        /// If the device or driver is unable to reset the list of satellites known by GPS processing engine.
        /// <- Only appicable if <see cref="System.Exception"/> is thrown as result of an I/O operation. Should not be
        /// used if the method that is called is a simple retrieval of a property or something
        /// that causes no I/O. -> 
        /// </exception>
        /// <exception cref="System.Exception">
        /// If instance of <see cref="ISsiSatellites"/> could not reset the list of satellites known by GPS processing engine.
        /// </exception>
        /// <remarks>
        /// <para>Once asynchronous operation is completed, <see cref="EndResetSatelliteTracking"/>
        /// must be called to collect the results.</para>
        /// <para>Any exceptions thrown by the synchronous version of this method 
        /// (<see cref="ResetSatelliteTracking"/>) will be passed through
        /// in the result of calling <see cref="EndResetSatelliteTracking"/>.</para>
        /// </remarks>
        public virtual IAsyncResult BeginResetSatelliteTracking(AsyncCallback callback, object state)
        {
            // ResetSatelliteTracking runs through the helper, and its failures are held for
            // EndResetSatelliteTracking.
            return AsyncHelper.BeginMethod(ResetSatelliteTracking, callback, state);
        }

        /// <summary>
        /// Begins an asynchronous operation of resetting the list of satellites known by GPS processing engine.
        /// </summary>
        /// <param name="callback">The <see cref="System.AsyncCallback" /> delegate.</param>
        /// <returns>An <see cref="System.IAsyncResult"/> that represents the asynchronous request.</returns>
        /// <exception cref="System.ArgumentNullException">
        /// If <paramref name="callback"/> is <c>null</c>
        /// </exception>
        /// <exception cref="System.InvalidOperationException">
        /// If this method is called within <see cref="System.AsyncCallback"/> of a previous operation of resetting the list of satellites known by GPS processing engine 
        /// or if no <see cref="System.AsyncCallback"/> 
        /// is given in previous call.
        /// <- If this class is being used by a well-behaved application, no <see cref="InvalidOperationException"/> should be thrown ->
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.DisconnectedException">
        /// If this {%class%} is found not to be in a connected {%state%} by the driver which is
        /// responsible for maintaining connection state.
        /// <- TorvaDor.Exceptions.DisconnectedException derives from System.IO.IOException,
        /// which is the canonical class for communication errors over a transport. Essentially, 
        /// every single interface that uses a transport has the method, "BeginOpen()" -> 
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.ConnectionFailedException">
        /// If this {%class%} fails to communicate with {%object%}.
        /// <- Same as <see cref="TorvaDor.Exceptions.DisconnectedException"/> -> 
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.BusyException">
        /// If another operation is already pending pending.
        /// <- Every method that uses a transport, methods that are defined as part of
        /// transport interfaces, and transport interfaces themselves may throw 
        /// <see cref="TorvaDor.Exceptions.BusyException"/> if some other thread or entity is currently using the
        /// transport. Operations may or may not be capable of being invoked in
        /// parallel on multiple threads. <see cref="TorvaDor.Exceptions.BusyException"/> is <i>not</i> thrown simply
        /// because more than a single thread uses a transport interface. Also, 
        /// <see cref="TorvaDor.Exceptions.DisconnectedException"/> should always be thrown before 
        /// <see cref="TorvaDor.Exceptions.BusyException"/> -> 
        /// </exception>
        /// <exception cref="System.TimeoutException">
        /// If the device or driver is unable to reset the list of satellites known by GPS processing engine.
        /// <- Only appicable if <see cref="System.Exception"/> is thrown as result of an I/O operation. Should not be
        /// used if the method that is called is a simple retrieval of a property or something
        /// that causes no I/O. -> 
        /// </exception>
        /// <exception cref="System.Exception">
        /// If instance of <see cref="ISsiSatellites"/> could not reset the list of satellites known by GPS processing engine.
        /// </exception>
        /// <remarks>
        /// <para>Once asynchronous operation is completed, <see cref="EndResetSatelliteTracking"/>
        /// must be called to collect the results.</para>
        /// <para>Any exceptions thrown by the synchronous version of this method 
        /// (<see cref="ResetSatelliteTracking"/>) will be passed through
        /// in the result of calling <see cref="EndResetSatelliteTracking"/>.</para>
        /// </remarks>
        public virtual IAsyncResult BeginResetSatelliteTracking(AsyncCallback callback)
        {
            // A null state is passed, so AsyncState is null for this overload.
            return BeginResetSatelliteTracking(callback, null);
        }

        /// <summary>
        /// Ends an asynchronous operation of resetting the list of satellites known by GPS processing engine.
        /// </summary>
        /// <param name="asyncResult">
        /// An <see cref="System.IAsyncResult"/> of a call to <see cref="BeginResetSatelliteTracking"/>.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// If <paramref name="asyncResult"/> is <c>null</c>
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// If the <paramref name="asyncResult"/> was not returned from a call to
        /// <see cref="BeginResetSatelliteTracking"/>, or is returned from a call
        /// to <see cref="BeginResetSatelliteTracking"/> and already been passed to
        /// <see cref="EndResetSatelliteTracking"/>
        /// </exception>
        /// <exception cref="System.InvalidOperationException">
        /// If this method has already been called for the operation of resetting the list of satellites known by GPS processing engine in question.
        /// </exception> 
        /// <exception cref="TorvaDor.Exceptions.DisconnectedException">
        /// If this {%class%} is found not to be in a connected {%state%} by the driver which is
        /// responsible for maintaining connection state.
        /// <- TorvaDor.Exceptions.DisconnectedException derives from System.IO.IOException,
        /// which is the canonical class for communication errors over a transport. Essentially, 
        /// every single interface that uses a transport has the method, "BeginOpen()" -> 
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.ConnectionFailedException">
        /// If this {%class%} fails to communicate with {%object%}.
        /// <- Same as <see cref="TorvaDor.Exceptions.DisconnectedException"/> -> 
        /// </exception>
        /// <exception cref="TorvaDor.Exceptions.BusyException">
        /// If another operation is already pending pending.
        /// <- Every method that uses a transport, methods that are defined as part of
        /// transport interfaces, and transport interfaces themselves may throw 
        /// <see cref="TorvaDor.Exceptions.BusyException"/> if some other thread or entity is currently using the
        /// transport. Operations may or may not be capable of being invoked in
        /// parallel on multiple threads. <see cref="TorvaDor.Exceptions.BusyException"/> is <i>not</i> thrown simply
        /// because more than a single thread uses a transport interface. Also, 
        /// <see cref="TorvaDor.Exceptions.DisconnectedException"/> should always be thrown before 
        /// <see cref="TorvaDor.Exceptions.BusyException"/> -> 
        /// </exception>
        /// <exception cref="System.TimeoutException">
        /// If the device or driver is unable to reset the list of satellites known by GPS processing engine.
        /// <- Only appicable if <see cref="System.Exception"/> is thrown as result of an I/O operation. Should not be
        /// used if the method that is called is a simple retrieval of a property or something
        /// that causes no I/O. -> 
        /// </exception>
        /// <exception cref="System.Exception">
        /// If instance of <see cref="ISsiSatellites"/> could not reset the list of satellites known by GPS processing engine.
        /// </exception>
        /// <remarks>
        /// <para>Any exceptions thrown by the synchronous version of the method 
        /// (<see cref="ResetSatelliteTracking"/>) will be passed through
        /// in this method.</para>
        /// </remarks>
        public virtual void EndResetSatelliteTracking(IAsyncResult asyncResult)
        {
            // The failures of ResetSatelliteTracking surface here.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Called to notify subscribers of <see cref="SatellitesUpdate"/> that satellite 
        /// information has been received.
        /// </summary>
        /// <param name="container">An instance of <see cref="ISatelliteContainer"/> that contains 
        /// information about the new <see cref="ISatellite"/>s.
        /// </param>
        protected void OnSatellitesUpdate(ISatelliteContainer container)
        {
            EventHandler<SatelliteUpdateEventArgs> handler = SatellitesUpdate;
            if (handler != null)
            {
                // This instance is the sender, regardless of which object triggered the update.
                handler(this, new SatelliteUpdateEventArgs(container));
            }
        }

        /// <summary>
        /// Gets the <see cref="InterfaceTypeGnss.Satellites"/>.
        /// </summary>
        public InterfaceType InterfaceType
        {
            get
            {
                // The value is fixed for every derived class.
                return InterfaceTypeGnss.Satellites; 
            }
        }
    }

}
