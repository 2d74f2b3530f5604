// Stands in for Aspose.Words.License (Aspose is not available): the licence call stays in the
// callers; this accepts no key and changes nothing.
namespace Aspose.Words
{
    public class License
    {
        public void SetLicense(string licenseName)
        {
        }
    }
}
