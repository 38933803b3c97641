using System.Xml;

namespace Licensing
{
    /// <summary>
    /// A single step that works on an already loaded XmlDocument.
    /// </summary>
    internal interface IDocumentProcessor
    {
        void Process(XmlDocument document);
    }
}
