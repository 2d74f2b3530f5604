using System;
using System.Collections.Generic;
using System.Data;
using LanvoRo;
using TalmeRex;

namespace MelvoRix.Word
{
    /// <summary>
    /// A query of the relational model as a region of the document uses it: the model query, its
    /// parent query in the model, the merge fields the document takes from it and its data.
    /// </summary>
    internal class PridalinWordDocumentQuery
    {
        /// <summary>
        /// The key of the model query; its columns are merged as key_column.
        /// </summary>
        public string Key
        {
            get { return TTQuery.Key; }
        }

        public TTQuery TTQuery { get; set; }

        /// <summary>
        /// The query above this one in the model tree; null for a query at the top.
        /// </summary>
        public TTQuery ParentTTQuery { get; set; }

        /// <summary>
        /// The data of the query, set when the queries are executed.
        /// </summary>
        public DataTable DataTable { get; set; }

        /// <summary>
        /// The merge fields taken from this query, by name.
        /// </summary>
        public CaseInsenzitiveStringDictionary<PridalinWordField> WordFields { get; private set; }

        /// <summary>
        /// The word names of the model's custom fields that the document uses.
        /// </summary>
        public HashSet<string> CustomFieldsNames { get; private set; }

        /// <summary>
        /// The linked table fields ("_ltv") that the document uses, by merge field name.
        /// </summary>
        public CaseInsenzitiveStringDictionary<LinkedTableField> LinkedTablesFields { get; private set; }

        public PridalinWordDocumentQuery()
        {
            WordFields = new CaseInsenzitiveStringDictionary<PridalinWordField>();
            CustomFieldsNames = new HashSet<string>();
            LinkedTablesFields = new CaseInsenzitiveStringDictionary<LinkedTableField>();
        }

        /// <summary>
        /// A copy of the query as the document's analysis left it, without data.
        /// </summary>
        public PridalinWordDocumentQuery(PridalinWordDocumentQuery source)
            : this()
        {
            TTQuery = source.TTQuery;
            ParentTTQuery = source.ParentTTQuery;
            foreach (KeyValuePair<string, PridalinWordField> wordField in source.WordFields)
                WordFields.Add(wordField.Key, wordField.Value);
            CustomFieldsNames.UnionWith(source.CustomFieldsNames);
            foreach (KeyValuePair<string, LinkedTableField> linkedTableField in source.LinkedTablesFields)
                LinkedTablesFields.Add(linkedTableField.Key, linkedTableField.Value);
        }

        /// <summary>
        /// Adds the field once; a field named key_wordname of a custom field of the model adds its
        /// word name to CustomFieldsNames.
        /// </summary>
        public void AddWordField(PridalinWordField wordField)
        {
            if (!WordFields.ContainsKey(wordField.WordFullName))
                WordFields.Add(wordField.WordFullName, wordField);

            if (TTQuery.CustomFields != null && wordField.WordFullName.Length > Key.Length + 1)
            {
                string wordName = wordField.WordFullName.Substring(Key.Length + 1);
                foreach (TTQueryCustomField customField in TTQuery.CustomFields)
                {
                    if (customField.WordName != null && customField.WordName.Equals(wordName, StringComparison.OrdinalIgnoreCase))
                        CustomFieldsNames.Add(customField.WordName);
                }
            }
        }

        public void AddLinkedTableField(string linkedTableFieldName)
        {
            if (!LinkedTablesFields.ContainsKey(linkedTableFieldName))
                LinkedTablesFields.Add(linkedTableFieldName, new LinkedTableField(Key, linkedTableFieldName));
        }

        /// <summary>
        /// Checks that the data has a column for each merge field of the query; a missing one
        /// throws unless ignoreMissingMergeFields, then the document keeps that field unmerged.
        /// </summary>
        public void VerifyFields(bool ignoreMissingMergeFields)
        {
            if (ignoreMissingMergeFields)
                return;

            foreach (PridalinWordField wordField in WordFields.Values)
            {
                if (!DataTable.Columns.Contains(wordField.WordFullName))
                {
                    throw new PridalinException(LanvoRoErrorTypesEnum.PRIDALIN_XML_DOCUMENT_FIELDS_ERROR,
                        string.Format("Field {0} not found in query {1}", wordField.WordFullName, Key));
                }
            }
        }
    }
}
