// Stand-in for the licence document of the maker's licensing library: it loads the default licence
// and checks its serial number through the processor, but it can't verify a signature (the
// maker's key can't be had), so it refuses every document.
using System.Xml;

namespace Licensing
{
    internal class LicenseDocument
    {
        public XmlDocument Document { get; private set; }

        public LicenseDocument(IDocumentProcessor processor)
        {
            Document = processor.LoadDefaultLicense();
            processor.ValidateSerialNumber(Document);
            throw new LicenseException("Invalid signature.");
        }
    }
}
