using System;

namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Reports a new survey state.
    /// </summary>
    public class SurveyStateChangedEventArgs : EventArgs
    {
        public SurveyStateChangedEventArgs(SurveyState surveyState)
        {
            SurveyState = surveyState;
        }

        public SurveyState SurveyState { get; private set; }
    }
}
