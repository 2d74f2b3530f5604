using Aspose.Words.Replacing;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Aspose.Words;

namespace MelvoRix.Word
{
	/// <summary>
	/// PridalinInclude moduļa apstrāde
	/// </summary>
    class DocumentIncludeDocEvaluator : IReplacingCallback
    {
        PridalinWordDocument _pridalinDocument = null;
        private string _masterDocumentFolder = null;
        public DocumentIncludeDocEvaluator(PridalinWordDocument pridalinDocument)
        {
            _pridalinDocument = pridalinDocument;
            _masterDocumentFolder = Path.GetDirectoryName(pridalinDocument.Path);
        }

        /// <summary>
        /// Replaces each matched marker with the referenced document and returns Skip, so the
        /// replace engine never writes replacement text itself.
        /// </summary>
        ReplaceAction IReplacingCallback.Replacing(ReplacingArgs e)
        {
			Node currentNode = e.MatchNode;
            
			// This split occurs if the entire pattern is not the same run.
			if (e.MatchOffset > 0)
                currentNode = SplitRun((Run)currentNode, e.MatchOffset);
            
            ArrayList nodes = new ArrayList();
            int matchLength = e.Match.Value.Length;
            // Collects whole runs while each fits in the unmatched remainder. Non-run siblings are
            // stepped over and are not counted.
            while (matchLength > 0 && currentNode != null)
            {
                if (currentNode.GetText().Length > matchLength)
                    break;
                nodes.Add(currentNode);
                matchLength -= currentNode.GetText().Length;

                do
                {
                    currentNode = currentNode.NextSibling;
                }
                while (currentNode != null && currentNode.NodeType != NodeType.Run);

            }
            // This split occurs if the entire pattern is not the same run.
            if (currentNode != null && matchLength > 0)
            {
                // Cuts the last run at the remaining length, so only its matched prefix is
                // collected and later removed.
                SplitRun((Run)currentNode, matchLength);
                nodes.Add(currentNode);
            }


			// We can use the DocumentBuilder to add contents at any location in a Document.
            DocumentBuilder builder = new DocumentBuilder(e.MatchNode.Document as Document);
            // The builder is positioned before the marker runs are removed, so the inserted
            // content lands where the marker was.
            builder.MoveTo((Run)nodes[nodes.Count - 1]);

            string runText = "";
            foreach (Run run in nodes)
            {
                runText += run.GetText();
            }

            int indexStart = runText.IndexOf("PridalinIncludeDoc", StringComparison.OrdinalIgnoreCase);
            // The path is whatever follows the keyword, with every "}" removed and the result
            // trimmed. For example, "{PridalinIncludeDoc parts\a.docx}" gives "parts\a.docx".
            var includeDocSourcePath = runText.Substring(indexStart + "PridalinIncludeDoc".Length).Replace("}", "").Trim();
            // Relative paths resolve against the folder of the master document, not the working
            // directory.
            var includeDocAbsolutePath = Path.GetFullPath(Path.Combine(_masterDocumentFolder, includeDocSourcePath));

            if (!File.Exists(includeDocAbsolutePath))
                throw new Exception(string.Format("{0} - File {1} not found", runText, includeDocAbsolutePath));

            // Pievienojam failu masīvam iekļauto failu informāciju, lai tos vēlāk varētu dzēst
            // Iekļautos failus nevajag dzēst, ja tie tiek definēti viennozīmīgi, bet no otras puses - ja tie tiek meklēti pēc maskas un līdzīgi
            if (!_pridalinDocument.PridalinIncludeFilesInfo.Where(ai => ai.Path.Equals(includeDocAbsolutePath, StringComparison.OrdinalIgnoreCase)).Any())
            {
                _pridalinDocument.PridalinIncludeFilesInfo.Add(new PridalinFileInfo(includeDocAbsolutePath));
            }
            
			Document includeDoc = new Document(includeDocAbsolutePath);

            // The include doc is an PridalinIncludeDoc
            builder.InsertDocument(includeDoc, Aspose.Words.ImportFormatMode.KeepSourceFormatting);

            // Remove nodes of the initial match so the text of the document is replaced.
            foreach (Run run in nodes) run.Remove();

            return ReplaceAction.Skip;
        }

        /// <summary>
        /// This method splits the specified run into two runs.
        /// </summary>
        /// <param name="run">The run to split.</param>
        /// <param name="position">Position in the text where to split the run.</param>
        /// <returns>Returns a new run that starts at the specified position.</returns>
        private static Run SplitRun(Run run, int position)
        {
            // A deep clone keeps the run formatting. For example, "abcdef" at position 2 leaves
            // "ab" here and returns "cdef".
            Run afterRun = (Run)run.Clone(true);
            afterRun.Text = run.Text.Substring(position);
            run.Text = run.Text.Substring(0, position);
            run.ParentNode.InsertAfter(afterRun, run);
            return afterRun;
        }
    }
}
