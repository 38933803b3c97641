/*
 * A display element holding text and its position; the one-argument constructor places it at (0,
 * 0).
 */
using GARTEBEX.Model.Geometry;

namespace GARTEBEX.InstrumentControl.Unit.Display
{
    public sealed class TextDisplayElement : IDisplayElement
    {
        public Point2 Position { get; set; }

        private string _text = string.Empty;

        /// <summary>
        /// Assigning null stores an empty string, so Text never returns null; the constructor also
        /// goes through this setter.
        /// </summary>
        public string Text
        {
            get { return _text; }
            set { _text = value ?? string.Empty; }
        }

        public TextDisplayElement(string text) : this(text, new Point2(0, 0))
        {
        }

        public TextDisplayElement(string text, Point2 position)
        {
            Text = text;
            Position = position;
        }
    }
}
