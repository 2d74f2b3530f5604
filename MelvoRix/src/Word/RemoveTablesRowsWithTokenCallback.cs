using System.Collections.Generic;
using Aspose.Words;
using Aspose.Words.Replacing;
using Aspose.Words.Tables;

namespace MelvoRix.Word
{
    /// <summary>
    /// Collects the table rows that hold the token, for the document to remove them after the
    /// merge; the text itself is left as it is.
    /// </summary>
    internal class RemoveTablesRowsWithTokenCallback : IReplacingCallback
    {
        /// <summary>
        /// The text that marks a table row to remove, e.g. given as the value of a merge field.
        /// </summary>
        public const string REMOVE_TABLE_ROW_TOKEN = "$$REMOVE_TABLE_ROW$$";

        private readonly List<Row> _rowsToDelete = new List<Row>();

        /// <summary>
        /// The rows that hold the token, each once, in the order found.
        /// </summary>
        public IEnumerable<Row> RowsToDelete
        {
            get { return _rowsToDelete; }
        }

        ReplaceAction IReplacingCallback.Replacing(ReplacingArgs e)
        {
            // The row is the nearest row above the run of the match; a token outside any table is
            // left alone.
            Node node = e.MatchNode;
            while (node != null && node.NodeType != NodeType.Row)
                node = node.ParentNode;

            Row row = node as Row;
            if (row != null && !_rowsToDelete.Contains(row))
                _rowsToDelete.Add(row);

            return ReplaceAction.Skip;
        }
    }
}
