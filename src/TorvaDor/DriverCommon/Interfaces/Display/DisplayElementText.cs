using System;
using TorvaDor.Interfaces.Display;

namespace TorvaDor.DriverCommon.Interfaces.Display
{
   /// <summary>
   /// Implementation of IDisplayElementText interface.
   /// </summary>
    public class DisplayElementText : IDisplayElementText
    {
        /// <summary>
        /// Text display element with a start position inside its bounds and a text length limit.
        /// </summary>
        private Point m_start;
        private string m_text;

        /// <summary>
        /// Initializes a new instance of the <see cref="DisplayElementText"/> class with given text field bounds.
        /// </summary>
        /// <param name="bounds"></param>
        public DisplayElementText(Rectangle bounds)
        {
            Bounds = bounds;
            // Start is set after Bounds because its setter checks against Bounds.
            Start = new Point(bounds.X, bounds.Y);
            // Starts as empty, which the Text setter itself would reject.
            m_text = string.Empty;
        }

        #region IDisplayElement members

        /// <summary>
        /// Gets the boundaries of a text field on the display into which the desired text should be displayed.
        /// </summary>
        public Rectangle Bounds { get; private set; }

        /// <summary>
        /// Gets a value indicationg the type of <see cref="IDisplayElement"/>.
        /// </summary>
        public DisplayElementType Type
        {
            get { return DisplayElementType.Text; }
        }

        /// <summary>
        /// Gets or sets the position at which display of the text element starts.
        /// </summary>
        public Point Start
        {
            get { return m_start; }
            set
            {
                if (value.X < Bounds.X)
                {
                    throw new ArgumentOutOfRangeException("Start", string.Format("X value must be greater than {0}.", Bounds.X));
                }
                // Unlike the bitmap element, X may reach X + Width itself. For example, with X 10 and
                // Width 100, X can be 10 to 110.
                if (value.X > Bounds.X + Bounds.Width)
                {
                    throw new ArgumentOutOfRangeException("Start", string.Format("X value must not be greater than {0}.", Bounds.X + Bounds.Width));
                }
                if (value.Y < Bounds.Y)
                {
                    throw new ArgumentOutOfRangeException("Start", string.Format("Y value must be greater than {0}.", Bounds.Y));
                }
                if (value.Y > Bounds.Y + Bounds.Height)
                {
                    throw new ArgumentOutOfRangeException("Start", string.Format("Y value must not be greater than {0}.", Bounds.Y + Bounds.Height));
                }             

                m_start = value;
            }
        }
        #endregion

        #region IDisplayElementText members

        /// <summary>
        /// Gets or sets the text to be displayed.
        /// </summary>
        public string Text
        {
            get
            {
                return m_text;
            }
            set
            {
                // A null value throws NullReferenceException here rather than an argument
                // exception.
                if (value.Length < 1)
                {
                    throw new ArgumentException("This value should not be empty.", "Text");                        
                }
                // Accepted length is 1 to 64 characters inclusive.
                if (value.Length > 64)
                {
                    throw new ArgumentException("This value should not longer than 64 characters.", "Text");                        
                }
                m_text = value;
            }
        }

        #endregion
    }
}
