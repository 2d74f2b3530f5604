using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace MelvoRix.Word
{
    /// <summary>
    /// A merge field of a PRIDALIN document. Its name is the query key, "_" and the column of the
    /// query, e.g. "Risk_ris_amount" for the column ris_amount of the query Risk. A function field
    /// is named function.region.column, e.g. "SUM.Risk.Risk_ris_amount", or function.column, then
    /// the region is the column's query key.
    /// </summary>
    internal class PridalinWordField
    {
        /// <summary>
        /// Functions of the function fields.
        /// </summary>
        public enum PridalinWordFunctionType
        {
            /// <summary>
            /// Sum of a column of the rows of a region.
            /// </summary>
            SUM
        }

        /// <summary>
        /// Gets or sets the merge field name as it is in the document.
        /// </summary>
        public string WordFullName { get; set; }

        /// <summary>
        /// The column of the field: the whole name for a plain field, the column part for a function field.
        /// </summary>
        public string WordFieldName { get; private set; }

        /// <summary>
        /// The key of the query the column comes from: the name up to its first "_".
        /// </summary>
        public string QueryKey { get; private set; }

        /// <summary>
        /// For a function field, the name of the region whose rows it computes.
        /// </summary>
        public string RegionName { get; private set; }

        public bool HasFunctionKey { get; private set; }

        public PridalinWordFunctionType FunctionType { get; private set; }

        /// <summary>
        /// True for the columns of the data relations between queries, which the document may not show.
        /// </summary>
        public bool IncludedInDataRelation { get; set; }

        public PridalinWordField(string fieldName)
        {
            WordFullName = fieldName;
            WordFieldName = fieldName;

            // "|" is read as "." too, since the analysis renames "SUM.Risk.x" to "SUM|Risk|x" in
            // the document, which a copy of the document may analyse again.
            string[] tokens = fieldName.Split('.', '|');
            PridalinWordFunctionType functionType;
            if (tokens.Length > 1 && Enum.TryParse<PridalinWordFunctionType>(tokens[0].Trim(), true, out functionType))
            {
                HasFunctionKey = true;
                FunctionType = functionType;
                WordFieldName = tokens[tokens.Length - 1].Trim();
            }

            QueryKey = WordFieldName.Split('_')[0].Trim();

            if (HasFunctionKey)
                RegionName = tokens.Length > 2 ? tokens[1].Trim() : QueryKey;
        }

        /// <summary>
        /// A name is safe when it holds only letters and digits of ASCII, "_", ":" and "|".
        /// </summary>
        public static bool FieldNameIsSafe(string fieldName)
        {
            foreach (char c in fieldName)
            {
                if (!IsSafeChar(c))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Writes each other character as _xHHHH_ (its UTF-16 code in hexadecimal), so that the
        /// original name can be read back: "TableStart:Risk/Filter=A > 0" gives
        /// "TableStart:Risk_x002F_Filter_x003D_A_x0020__x003E__x0020_0".
        /// </summary>
        public static string GetSafeMergeFieldName(string fieldName)
        {
            StringBuilder safeName = new StringBuilder();
            foreach (char c in fieldName)
            {
                if (IsSafeChar(c))
                    safeName.Append(c);
                else
                    safeName.AppendFormat("_x{0:X4}_", (int)c);
            }
            return safeName.ToString();
        }

        /// <summary>
        /// The name GetSafeMergeFieldName was given; a name without _xHHHH_ is returned as it is.
        /// </summary>
        public static string GetOriginalMergeFieldNameFromSafeName(string safeName)
        {
            return Regex.Replace(safeName, "_x([0-9A-Fa-f]{4})_", m => ((char)int.Parse(m.Groups[1].Value, NumberStyles.HexNumber)).ToString());
        }

        private static bool IsSafeChar(char c)
        {
            return (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '_' || c == ':' || c == '|';
        }
    }
}
