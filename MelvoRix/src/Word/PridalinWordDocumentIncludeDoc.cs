using System.Text.RegularExpressions;

namespace MelvoRix.Word
{
    /// <summary>
    /// Merges the documents that a PRIDALIN document includes: each text
    /// "{PridalinIncludeDoc path}" is replaced by the document at path (relative to the folder of
    /// the document), see DocumentIncludeDocEvaluator.
    /// </summary>
    internal class PridalinWordDocumentIncludeDoc
    {
        private const string INCLUDE_DOC_PATTERN = @"\{\s*PridalinIncludeDoc\s[^\}]*\}";

        public PridalinWordDocumentIncludeDoc(PridalinWordDocument pridalinDocument)
        {
            Regex regex = new Regex(INCLUDE_DOC_PATTERN, RegexOptions.IgnoreCase);

            // Last to first, so that inserting a document leaves the places of the earlier
            // markers unchanged.
            pridalinDocument.Document.Range.Replace(regex, new DocumentIncludeDocEvaluator(pridalinDocument), false);
        }
    }
}
