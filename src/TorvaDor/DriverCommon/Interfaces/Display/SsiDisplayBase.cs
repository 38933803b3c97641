using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.Display;

namespace TorvaDor.DriverCommon.Interfaces.Display
{
    /// <summary>
    /// Base class to implement the <see cref="ISsiDisplay"/> interface.
    /// </summary>
    public abstract class SsiDisplayBase : ISsiDisplayBeta
    {
        /// <summary>
        /// Exactly one listener is active at any time. It is never null unless the default passed
        /// in was null.
        /// </summary>
        private IButtonListener m_buttonListener;

        #region abstract methods
        /// <summary>
        /// Gets the list of display element types this <see cref="ISsiDisplay"/> supports.
        /// </summary>
        /// <returns></returns>
        public abstract IEnumerable<DisplayElementType> ListSupportedElementTypes();
        /// <summary>
        /// Gets the list of button types this <see cref="ISsiDisplay"/> supports.
        /// </summary>
        /// <returns></returns>
        public abstract IEnumerable<ButtonType> ListSupportedButtonTypes();
        /// <summary>
        /// Creates a new display element of the given type.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public abstract IDisplayElement CreateDisplayElement(DisplayElementType type);
        /// <summary>
        /// Updates the display with a list of display elements
        /// </summary>
        /// <param name="displayElements"></param>
        public abstract void UpdateDisplay(IEnumerable<IDisplayElement> displayElements);
        /// <summary>
        /// Clears all elements from the display
        /// </summary>
        public abstract void ClearDisplay();
        /// <summary>
        /// Gets a value indicating whether display backlight is on.
        /// </summary>
        /// <returns></returns>
        public abstract bool GetIllumination();
        /// <summary>
        /// Sets display back light to on or off if the device is capable of such operation.
        /// </summary>
        /// <param name="on"></param>
        public abstract void SetIllumination(bool on);

        #endregion

        /// <summary>
        /// The default listener also becomes the current listener until SetButtonListener replaces
        /// it.
        /// </summary>
        protected SsiDisplayBase(IButtonListener defaultListener)
        {
            DefaultButtonListener = defaultListener;
            this.m_buttonListener = DefaultButtonListener;
        }

        #region ISsiInterface members
        /// <summary>
        /// Gets the category of the SSI interface this object implements.
        /// </summary>
        public InterfaceType InterfaceType
        {
            get { return InterfaceType.Display; }
        }
        #endregion

        #region ISsiDisplay members
        /// <summary>
        /// Gets the instance of a default button event listener.
        /// </summary>
        public IButtonListener DefaultButtonListener { get; private set; }

        /// <summary>
        /// Determines whether this <see cref="ISsiDisplay"/> object supports the given <see cref="DisplayElementType"/>.
        /// </summary>
        public virtual bool IsSupported(DisplayElementType type)
        {
            // Each call builds the supported list again through the abstract method.
            return ListSupportedElementTypes().Contains(type);
        }

        /// <summary>
        /// Determines whether this <see cref="ISsiDisplay"/> object supports the given <see cref="ButtonType"/>.
        /// </summary>
        public virtual bool IsSupported(ButtonType type)
        {
            return ListSupportedButtonTypes().Contains(type);
        }

        /// <summary>
        /// Creates a new <see cref="IDisplayElement"/> object of the given generic type.
        /// </summary>
        /// <typeparam name="TDisplayElement"></typeparam>
        /// <param name="type">
        /// A <see cref="DisplayElementType{TDisplayElement}"/> object that corresponds to the given generic type.
        /// </param>
        /// <returns></returns>
        public virtual TDisplayElement CreateDisplayElement<TDisplayElement>(DisplayElementType<TDisplayElement> type)
            where TDisplayElement : IDisplayElement
        {
            // Converts to the untyped element type and casts the result. An element of the wrong
            // type throws InvalidCastException here.
            return (TDisplayElement)CreateDisplayElement((DisplayElementType)type);
        }

        #endregion

        #region ISsiDisplayBeta members

        /// <summary>
        /// Starts a asynchronous operation of UpdateDisplay.
        /// </summary>
        /// <param name="displayElements"></param>
        /// <param name="callback"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public virtual IAsyncResult BeginUpdateDisplay(IEnumerable<IDisplayElement> displayElements, AsyncCallback callback, object state)
        {
            // The Begin/End pairs wrap the synchronous abstract methods through AsyncHelper. Every
            // Begin call must be matched by the corresponding End call on the same IAsyncResult.
            return AsyncHelper.BeginMethod(UpdateDisplay, displayElements, callback, state);
        }
        /// <summary>
        /// Starts a asynchronous operation of UpdateDisplay without state object.
        /// </summary>
        /// <param name="displayElements"></param>
        /// <param name="callback"></param>
        /// <returns></returns>
        public virtual IAsyncResult BeginUpdateDisplay(IEnumerable<IDisplayElement> displayElements, AsyncCallback callback)
        {
            return this.BeginUpdateDisplay(displayElements, callback, null);
        }
        /// <summary>
        /// Ends asynchronous operation of UpdateDisplay
        /// </summary>
        /// <param name="asyncResult"></param>
        public virtual void EndUpdateDisplay(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }
        /// <summary>
        /// Starts an asynchronous operation of ClearDisplay.
        /// </summary>
        /// <param name="callback"></param>
        /// <param name="state"></param>
        /// <returns></returns>       
        public virtual IAsyncResult BeginClearDisplay(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(ClearDisplay, callback, state);
        }
        /// <summary>
        /// Starts an asynchronous operation of ClearDisplay without state object.
        /// </summary>
        /// <param name="callback"></param>
        /// <returns></returns>
        public virtual IAsyncResult BeginClearDisplay(AsyncCallback callback)
        {
            return this.BeginClearDisplay(callback, null);
        }
        /// <summary>
        /// Ends asynchronous operation of ClearDisplay.
        /// </summary>
        /// <param name="asyncResult"></param>
        public virtual void EndClearDisplay(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Notifies the button pressed event to the <see cref="IButtonListener"/>.
        /// </summary>
        /// <param name="type"></param>
        public virtual void FireButtonPressed(ButtonType type)
        {
            // Events run synchronously on the caller's thread and go only to the current listener.
            m_buttonListener.OnButtonDown(type);
        }

        /// <summary>
        /// Notifies the button long pressed event to the <see cref="IButtonListener"/>.
        /// </summary>
        /// <param name="type"></param>
        public virtual void FireButtonLongPressed(ButtonType type)
        {
            m_buttonListener.OnButtonLongPressed(type);
        }

        /// <summary>
        /// Notifies the button released event to the <see cref="IButtonListener"/>.
        /// </summary>
        /// <param name="type"></param>
        public virtual void FireButtonUp(ButtonType type)
        {
            m_buttonListener.OnButtonUp(type);
        }

        /// <summary>
        /// Sets the button action listener.  Currently only one listener is supported.
        /// </summary>
        /// <param name="listener"></param>
        public virtual void SetButtonListener(IButtonListener listener)
        {
            // A null listener is refused, so the Fire methods keep a target. The parameter name in
            // the exception differs from the parameter name.
            if (listener == null)
            {
                throw new ArgumentNullException("buttonListener");
            }

            // Replaces the previous listener. The default instance stays available through
            // DefaultButtonListener.
            m_buttonListener = listener;
        }
        /// <summary>
        /// Starts an asynchronous operation of GetIllumination.
        /// </summary>
        /// <param name="callback"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public virtual IAsyncResult BeginGetIllumination(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(GetIllumination, callback, state);
        }
        /// <summary>
        /// Starts an asynchronous operation of GetIllumination without state object.
        /// </summary>
        /// <param name="callback"></param>
        /// <returns></returns>
        public virtual IAsyncResult BeginGetIllumination(AsyncCallback callback)
        {
            return this.BeginGetIllumination(callback, null);
        }
        /// <summary>
        /// Ends the asynchronous call of GetIllumination that returns a boolean value.
        /// </summary>
        /// <param name="asyncResult"></param>
        /// <returns></returns>
        public virtual bool EndGetIllumination(IAsyncResult asyncResult)
        {
            // The type argument must match the bool result of GetIllumination.
            return AsyncHelper.EndMethod<bool>(asyncResult);
        }
        /// <summary>
        /// Starts an asynchronous operation of SetIllumination.
        /// </summary>
        /// <param name="on"></param>
        /// <param name="callback"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public virtual IAsyncResult BeginSetIllumination(bool on, AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(SetIllumination, on, callback, state);
        }
        /// <summary>
        /// Starts an asynchronous operation of SetIllumination without state object.
        /// </summary>
        /// <param name="on"></param>
        /// <param name="callback"></param>
        /// <returns></returns>
        public virtual IAsyncResult BeginSetIllumination(bool on, AsyncCallback callback)
        {
            return this.BeginSetIllumination(on, callback, null);
        }
        /// <summary>
        /// Ends the asynchronous call of SetIllumination.
        /// </summary>
        /// <param name="asyncResult"></param>
        public virtual void EndSetIllumination(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }
        #endregion
    }
}
