using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using LanvoRo;
using TalmeRex;

namespace MelvoRix.Word
{
    /// <summary>
    /// Word fusion of the server: a template merged with the data of the queries of the relational
    /// model, and the description of the model's queries. The relational model is the file
    /// RELATIONAL_MODEL_FILE_NAME of the folder RelationalModelBasePath.
    /// </summary>
    public class AisWord
    {
        /// <summary>
        /// The file of the relational model (TTServerDataModel as XML) in RelationalModelBasePath.
        /// </summary>
        public const string RELATIONAL_MODEL_FILE_NAME = "TTServerDataModel.xml";

        private static object _syncRoot = new object();

        /// <summary>
        /// Templates already analysed, by template, model and IgnoreMissingTTQueries; each merge
        /// works on a copy, so a cached template is never merged itself.
        /// </summary>
        private static Dictionary<string, PridalinWordDocument> _templates = new Dictionary<string, PridalinWordDocument>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Merges the template InputFilePath with the data of its queries for ParamsValues, in the
        /// culture of CultureSettings, and saves it to DocOutputFilePath (WORD), PdfOutputFilePath
        /// (PDF) or both (WordAndPdf).
        /// </summary>
        public void MailMergeTTServer(PridalinWordDocumentParams wordParams)
        {
            PridalinWordDocument document = GetDocument(wordParams.InputFilePath, GetRelationalModelPath(wordParams), wordParams.IgnoreMissingTTQueries);

            CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo(wordParams.CultureSettings.CultureCode);
                document.ExecuteMailMerge(wordParams);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = currentCulture;
            }

            if (wordParams.SaveFormat == PridalinWordDocumentParams.PridalinWordSaveFormat.WORD || wordParams.SaveFormat == PridalinWordDocumentParams.PridalinWordSaveFormat.WordAndPdf)
                Save(document, wordParams.DocOutputFilePath, wordParams.ReplaceOutputFileIfExists);
            if (wordParams.SaveFormat == PridalinWordDocumentParams.PridalinWordSaveFormat.PDF || wordParams.SaveFormat == PridalinWordDocumentParams.PridalinWordSaveFormat.WordAndPdf)
                Save(document, wordParams.PdfOutputFilePath, wordParams.ReplaceOutputFileIfExists);
        }

        /// <summary>
        /// The queries of the relational model with their fields as the database gives them: each
        /// query runs with its default parameter values (null, or an empty table for a table
        /// parameter), and each column becomes the field key_column. Labels of a field that the
        /// model already describes are kept; others take the field name.
        /// </summary>
        public static TTServerDataModel GetQueriesFields(PridalinWordDocumentParams wordParams)
        {
            TTServerDataModel root = PridalinTTServerModelFactory.GetTTServerModel(GetRelationalModelPath(wordParams)).TTServerRoot;

            TTServerDataModel model = new TTServerDataModel()
            {
                Queries = new List<TTQuery>(),
                QueryTypes = root.QueryTypes,
                SqlTypes = root.SqlTypes,
                QueryParameterTypes = root.QueryParameterTypes
            };
            if (root.Queries != null)
            {
                foreach (TTQuery query in root.Queries)
                    model.Queries.Add(new TTQuery(query));
            }

            LanvoRoLanguageTypesEnum languageType = LanvoRoLanguageTypesEnum.lx;
            Enum.TryParse<LanvoRoLanguageTypesEnum>(wordParams.CultureSettings.DataLanguageType.ToString(), out languageType);

            SetQueriesFields(model.Queries, wordParams, languageType);

            return model;
        }

        private static void SetQueriesFields(List<TTQuery> queries, PridalinWordDocumentParams wordParams, LanvoRoLanguageTypesEnum languageType)
        {
            if (queries == null)
                return;

            foreach (TTQuery query in queries)
            {
                DataTable dataTable;
                // The query of the prefix of doc_input_fields is the table itself, as in the merge.
                if ((query.Key + "_").Equals(DBC.PrefixesTables["doc_input_fields"], StringComparison.InvariantCultureIgnoreCase))
                    dataTable = DBC.GetPhysicalTableInstance("doc_input_fields", wordParams.Database);
                else
                    dataTable = ExecuteQuerySchema(query, wordParams);
                dataTable.AddLanguageComputedColumn(languageType, true);

                List<TTQueryField> fields = new List<TTQueryField>();
                foreach (DataColumn column in dataTable.Columns)
                {
                    string fieldName = query.Key + "_" + column.ColumnName;
                    TTQueryField modelField = query.Fields == null ? null : query.Fields.FirstOrDefault(f => fieldName.Equals(f.Name, StringComparison.OrdinalIgnoreCase));
                    fields.Add(modelField ?? new TTQueryField(fieldName, fieldName, fieldName, fieldName));
                }
                query.Fields = fields;

                SetQueriesFields(query.Queries, wordParams, languageType);
            }
        }

        /// <summary>
        /// The columns of the query's result for its default parameter values.
        /// </summary>
        private static DataTable ExecuteQuerySchema(TTQuery query, PridalinWordDocumentParams wordParams)
        {
            DataTable dataTable = new DataTable();

            using (SqlCommand cmd = new SqlCommand(query.Sql))
            {
                cmd.CommandTimeout = 300;
                cmd.Connection = wordParams.Database.DBConnection;
                cmd.CommandType = query.SqlType == TTQuerySqlType.StoredProcedure ? CommandType.StoredProcedure : CommandType.Text;

                if (query.Parameters != null)
                {
                    foreach (TTQueryParameter parameter in query.Parameters)
                    {
                        string parameterName = parameter.DBParamName.StartsWith("@") ? parameter.DBParamName : "@" + parameter.DBParamName;

                        object value = DBNull.Value;
                        if (parameter.DefaultValue != null && parameter.DefaultValue.Item != null)
                            value = parameter.DefaultValue.Item;
                        else if (parameter.Type.ToString().EndsWith("table", StringComparison.OrdinalIgnoreCase))
                            value = DBC.GetTableTypeInstance("type_table_id");

                        cmd.Parameters.Add(new SqlParameter(parameterName, value));
                    }
                }

                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    da.Fill(dataTable);
                }
            }

            return dataTable;
        }

        private static string GetRelationalModelPath(PridalinWordDocumentParams wordParams)
        {
            return Path.Combine(wordParams.RelationalModelBasePath, RELATIONAL_MODEL_FILE_NAME);
        }

        /// <summary>
        /// A copy of the analysed template; the template is loaded and analysed first, and again
        /// when it or a document it includes changed on disk.
        /// </summary>
        private static PridalinWordDocument GetDocument(string documentPath, string relationalModelPath, bool ignoreMissingTTqueries)
        {
            string key = string.Format("{0}|{1}|{2}", documentPath, relationalModelPath, ignoreMissingTTqueries);
            PridalinWordDocument template;

            lock (_syncRoot)
            {
                if (!_templates.TryGetValue(key, out template) || template.IsDirty)
                {
                    template = new PridalinWordDocument(documentPath, relationalModelPath, ignoreMissingTTqueries);
                    _templates[key] = template;
                }
            }

            return new PridalinWordDocument(template);
        }

        /// <summary>
        /// Writes the document to filePath, in the format of its extension; an existing file is
        /// replaced only when replaceOutputFileIfExists.
        /// </summary>
        private static void Save(PridalinWordDocument document, string filePath, bool replaceOutputFileIfExists)
        {
            if (File.Exists(filePath) && !replaceOutputFileIfExists)
                throw new IOException(string.Format("File {0} already exists", filePath));

            Directory.CreateDirectory(Path.GetDirectoryName(filePath));
            document.Document.Save(filePath);
        }
    }
}
