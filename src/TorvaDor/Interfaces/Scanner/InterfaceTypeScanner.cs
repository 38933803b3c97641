using System.Diagnostics.CodeAnalysis;

namespace TorvaDor.Interfaces.Scanner
{
    /// <summary>
    /// Declares the supported scanner instrument interface type
    /// </summary>
    public class InterfaceTypeScanner : InterfaceType
    {
        /// <summary>
        /// The class of scanner interface type
        /// </summary>
        public static readonly InterfaceType<ISsiScanner> Scanner;

        /// <summary>
        /// Initializes static members of the InterfaceTypeScanner class.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502", Justification = "Static constructor complexity for static fields intialization.")]
        static InterfaceTypeScanner()
        {
            // Created once in the static constructor, so every caller shares this one Scanner
            // instance.
            Scanner = new InterfaceType<ISsiScanner>("Scanner");
        }

        /// <summary>
        /// Initializes a new instance of the InterfaceTypeScanner class
        /// Disable default constructor
        /// </summary>
        /// <param name="name">The name of the interface type.</param>
        protected InterfaceTypeScanner(string name)
            : base(name)
        {
        }
    }
}
