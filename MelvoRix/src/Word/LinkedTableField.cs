using LanvoRo;

namespace MelvoRix.Word
{
    /// <summary>
    /// A merge field that shows the label of a code column instead of the code: the column name
    /// followed by "_ltv". For the query Risk, "Risk_ris_type_code_ltv" shows the label of the
    /// value of ris_type_code, a column of the table of prefix "ris_".
    /// </summary>
    internal class LinkedTableField
    {
        /// <summary>
        /// The end of the name of a linked table field.
        /// </summary>
        public const string LINKED_TABLE_LABEL_FIELD = "_ltv";

        /// <summary>
        /// The merge field name, e.g. "Risk_ris_type_code_ltv".
        /// </summary>
        public string LinkedTableFieldName { get; private set; }

        /// <summary>
        /// The merge field name without the query key, the column that receives the label, e.g. "ris_type_code_ltv".
        /// </summary>
        public string LinkedTableFieldNameWithoutQueryPrefix { get; private set; }

        /// <summary>
        /// The code column of the query, with the prefix of its table, e.g. "ris_type_code".
        /// </summary>
        public string FieldNameWithPrefix { get; private set; }

        /// <summary>
        /// The code column without the prefix of its table, e.g. "type_code".
        /// </summary>
        public string FieldNameWithoutPrefix { get; private set; }

        /// <summary>
        /// The table of the column's prefix (md_tables); null for a prefix of no table.
        /// </summary>
        public string TableName { get; private set; }

        public LinkedTableField(string queryKey, string linkedTableFieldName)
        {
            LinkedTableFieldName = linkedTableFieldName;
            LinkedTableFieldNameWithoutQueryPrefix = linkedTableFieldName.Substring(queryKey.Length + 1);
            FieldNameWithPrefix = LinkedTableFieldNameWithoutQueryPrefix.Substring(0, LinkedTableFieldNameWithoutQueryPrefix.Length - LINKED_TABLE_LABEL_FIELD.Length);

            // The prefix runs up to the first "_" included; a column without "_" has none.
            string prefix = FieldNameWithPrefix.Substring(0, FieldNameWithPrefix.IndexOf('_') + 1);
            FieldNameWithoutPrefix = FieldNameWithPrefix.Substring(prefix.Length);

            string tableName;
            DBC.TablesPrefixes.TryGetValue(prefix, out tableName);
            TableName = tableName;
        }
    }
}
