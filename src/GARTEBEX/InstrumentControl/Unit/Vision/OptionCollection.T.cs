/*
 * Ordered collection of options that holds at most one option of each runtime type.
 */
using System;
using System.Collections.Generic;

namespace GARTEBEX.InstrumentControl.Unit.Vision
{
    [Serializable]
    public sealed class OptionCollection<T> where T : IOption
    {
        private readonly List<T> _parameters = new List<T>();

        /// <summary>
        /// Returns a copy, so changes to the result never reach the stored list, and Add can remove
        /// entries while looping over it.
        /// </summary>
        public IEnumerable<T> Parameters { get { return new List<T>(_parameters); } }

        public void Add(T option)
        {
            // Matching uses the exact runtime type: adding a second BrightnessOption first removes
            // the stored one, so the newest wins and moves to the end.
            foreach (var parm in Parameters)
            {
                if (option.GetType() == parm.GetType())
                {
                    _parameters.Remove(parm);
                }
            }

            _parameters.Add(option);
        }
    }
}
