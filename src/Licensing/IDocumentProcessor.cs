using System.Xml;

namespace Licensing
{
    /// <summary>
    /// Loads the licence document and checks it against the host.
    /// </summary>
    internal interface IDocumentProcessor
    {
        XmlDocument LoadDefaultLicense();
        void ValidateSerialNumber(XmlDocument document);
    }
}
