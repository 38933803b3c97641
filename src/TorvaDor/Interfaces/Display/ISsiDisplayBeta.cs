using System;
using System.Collections.Generic;

namespace TorvaDor.Interfaces.Display
{
    /// <summary>
    /// Shows text and bitmaps on the display of the sensor and passes on its button presses.
    /// </summary>
    public interface ISsiDisplayBeta : ISsiInterface
    {
        IButtonListener DefaultButtonListener { get; }

        IEnumerable<DisplayElementType> ListSupportedElementTypes();

        IEnumerable<ButtonType> ListSupportedButtonTypes();

        bool IsSupported(DisplayElementType type);

        bool IsSupported(ButtonType type);

        IDisplayElement CreateDisplayElement(DisplayElementType type);

        TDisplayElement CreateDisplayElement<TDisplayElement>(DisplayElementType<TDisplayElement> type) where TDisplayElement : IDisplayElement;

        void UpdateDisplay(IEnumerable<IDisplayElement> displayElements);

        IAsyncResult BeginUpdateDisplay(IEnumerable<IDisplayElement> displayElements, AsyncCallback callback, object state);

        IAsyncResult BeginUpdateDisplay(IEnumerable<IDisplayElement> displayElements, AsyncCallback callback);

        void EndUpdateDisplay(IAsyncResult asyncResult);

        void ClearDisplay();

        IAsyncResult BeginClearDisplay(AsyncCallback callback, object state);

        IAsyncResult BeginClearDisplay(AsyncCallback callback);

        void EndClearDisplay(IAsyncResult asyncResult);

        void SetButtonListener(IButtonListener listener);

        bool GetIllumination();

        IAsyncResult BeginGetIllumination(AsyncCallback callback, object state);

        IAsyncResult BeginGetIllumination(AsyncCallback callback);

        bool EndGetIllumination(IAsyncResult asyncResult);

        void SetIllumination(bool on);

        IAsyncResult BeginSetIllumination(bool on, AsyncCallback callback, object state);

        IAsyncResult BeginSetIllumination(bool on, AsyncCallback callback);

        void EndSetIllumination(IAsyncResult asyncResult);
    }
}
