// Stands in for Aspose.Words.Settings.MailMergeSettings / MailMergeCheckErrors: settings Word
// keeps for its own mail merge. They are held here and change nothing in MailMerge.
namespace Aspose.Words.Settings
{
    public enum MailMergeCheckErrors
    {
        Default
    }

    public class MailMergeSettings
    {
        public MailMergeCheckErrors CheckErrors { get; set; }

        public bool DoNotSupressBlankLines { get; set; }
    }
}
