// Stands in for Aspose.Email.License (Aspose is not available): the licence call stays in the
// callers; this accepts no key and changes nothing.
namespace Aspose.Email
{
    public class License
    {
        public void SetLicense(string licenseName)
        {
        }
    }
}
