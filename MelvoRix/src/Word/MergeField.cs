using System;
using System.Collections.Generic;
using System.Linq;
using Aspose.Words;
using Aspose.Words.Fields;

namespace MelvoRix.Word
{
    /// <summary>
    /// A MERGEFIELD seen from its FieldStart: reads and renames the merge field name in the field
    /// code ("MERGEFIELD name \switches"), and shows the new name in the field result as «name».
    /// </summary>
    internal class MergeField
    {
        private const string MERGEFIELD = "MERGEFIELD";

        private readonly List<Run> _codeRuns = new List<Run>();
        private readonly List<Run> _resultRuns = new List<Run>();

        /// <summary>
        /// Collects the runs of the field code (up to the separator) and of the field result (up to
        /// the end); runs of fields nested in this one are left out.
        /// </summary>
        public MergeField(FieldStart fieldStart)
        {
            bool inResult = false;
            int depth = 0;
            for (Node node = fieldStart.NextPreOrder(fieldStart.Document); node != null; node = node.NextPreOrder(node.Document))
            {
                if (node.NodeType == NodeType.FieldStart)
                {
                    depth++;
                }
                else if (node.NodeType == NodeType.FieldSeparator || node.NodeType == NodeType.FieldEnd)
                {
                    if (depth == 0)
                    {
                        if (node.NodeType == NodeType.FieldEnd)
                            break;
                        inResult = true;
                    }
                    else if (node.NodeType == NodeType.FieldEnd)
                    {
                        depth--;
                    }
                }
                else if (node.NodeType == NodeType.Run && depth == 0)
                {
                    if (inResult)
                        _resultRuns.Add((Run)node);
                    else
                        _codeRuns.Add((Run)node);
                }
            }
        }

        /// <summary>
        /// The merge field name: the code text after MERGEFIELD up to the first switch, without
        /// surrounding quotes.
        /// </summary>
        public string Name
        {
            get
            {
                string name, switches;
                SplitCode(out name, out switches);
                return name;
            }
            set
            {
                string name, switches;
                SplitCode(out name, out switches);

                // A name with spaces is quoted so that Word reads it as one name.
                string codeName = value.IndexOf(' ') >= 0 ? "\"" + value + "\"" : value;
                string code = " " + MERGEFIELD + " " + codeName + " " + switches;

                // The whole new code goes to the first code run, the other code runs are emptied.
                if (_codeRuns.Count > 0)
                {
                    _codeRuns[0].Text = code;
                    foreach (Run run in _codeRuns.Skip(1))
                        run.Text = "";
                }

                if (_resultRuns.Count > 0)
                {
                    _resultRuns[0].Text = "«" + value + "»";
                    foreach (Run run in _resultRuns.Skip(1))
                        run.Text = "";
                }
            }
        }

        private void SplitCode(out string name, out string switches)
        {
            string code = string.Concat(_codeRuns.Select(r => r.Text)).Trim();

            // The keyword is dropped ("MERGEFIELD" is checked by the caller through FieldType).
            if (code.StartsWith(MERGEFIELD, StringComparison.OrdinalIgnoreCase))
                code = code.Substring(MERGEFIELD.Length);

            // The name ends at the first backslash that follows white space outside quotes.
            bool inQuotes = false;
            int i = 0;
            for (; i < code.Length; i++)
            {
                if (code[i] == '"')
                    inQuotes = !inQuotes;
                else if (code[i] == '\\' && !inQuotes && (i == 0 || char.IsWhiteSpace(code[i - 1])))
                    break;
            }

            name = code.Substring(0, i).Trim();
            if (name.Length >= 2 && name.StartsWith("\"") && name.EndsWith("\""))
                name = name.Substring(1, name.Length - 2);
            switches = code.Substring(i).Trim();
        }
    }
}
