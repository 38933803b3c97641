/*
 * Holds a sharpness modifier that the public setter keeps between 0 and a maximum given to the
 * constructor.
 */
using System;
using TorvaDor.Interfaces.Vision.CaptureParameter;

namespace TorvaDor.DriverCommon.Interfaces.Vision
{
    public class CaptureParameterSharpness : ICaptureParameterSharpness
    {
        #region Fields
        private int _sharpnessModifier;
        private int _maxSharpnessValue;
        #endregion

        #region Constructor

        public CaptureParameterSharpness(int maxSharpness, int defaultSharpnessModifier)
        {
            MaxSharpnessValue = maxSharpness;
            _sharpnessModifier = defaultSharpnessModifier;
        }

        #endregion

        #region Properties
        /// <summary>
        /// The setter is private and only the constructor calls it, so the upper bound for
        /// SharpnessModifier stays fixed for the object's lifetime.
        /// </summary>
        public int MaxSharpnessValue
        {
            get { return _maxSharpnessValue; }
            private set { _maxSharpnessValue = value; }
        }

        public int SharpnessModifier
        {
            get { return _sharpnessModifier; }
            set
            {
                // Both ends are inclusive: with MaxSharpnessValue 10, both 0 and 10 are stored,
                // while -1 and 11 throw ArgumentOutOfRangeException for the parameter value.
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException("value", "Sharpness must not be smaller than 0.");
                }
                if (value > MaxSharpnessValue)
                {
                    throw new ArgumentOutOfRangeException("value", "Sharpness must not be greater than max contrast.");
                }
                _sharpnessModifier = value;
            }
        }

        public CaptureParameterType Type { get { return CaptureParameterType.Sharpness; } }
        #endregion
    }
}
