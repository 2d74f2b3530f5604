/*
 * Handles Word document requests read from the command's XML parameter. Execute either returns the
 * query and field model or mail-merges documents. The public Fusion overload wraps document and
 * query parameters into a one-document request and returns the merged file's bytes. The private
 * Fusion works through each document in turn. It resolves the template inside the documents base
 * path, names the output after a policy number or a new GUID, runs AisWord.MailMergeTTServer and
 * reads the output back. ExecuteQuery caches the model in an XML file under the temp path, and
 * _syncRoot serialises reads and writes of that file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LanvoRo;
using TalmeRex;
using MelvoRix.Word;
using QuateNo.DocCollections;
using System.IO;

namespace QuateNo.Office
{
    public class BOWord : IAisBusinessObject
    {
        /// <summary>
        /// The lock object belongs to the instance, so it orders file access only among calls made
        /// on the same BOWord object.
        /// </summary>
        private object _syncRoot = new Object();

        public AisBOResult Execute(LanvoRo_Cmd cmd, AisCustomData customData)
        {
            TTServerRequest request = cmd.GetXmlParamAsObj<TTServerRequest>();
            TTServerResponse response = null;
            // Any other request type leaves response null, and the result then carries a null
            // XmlObject.
            switch (request.Type)
            {
                case TTServerRequestType.GetQueries:
                case TTServerRequestType.UpdateFromDatabaseAndGetQueries:
                    response = ExecuteQuery(request, customData);
                    break;
                case TTServerRequestType.FusionDocuments:
                    response = Fusion(request, customData);
                    break;
            }
            AisBOResult result = new AisBOResult() { XmlObject = response };
            return result;
        }
        
        /// <summary>
        /// Each query value becomes a typed parameter. ReturnContent is true, so the merged file's
        /// bytes come back in the response.
        /// </summary>
        public byte[] Fusion(DocumentParams documentParams, QueryParams queryParams, AisCustomData customData)
        {
            TTServerRequest request = new TTServerRequest()
            {
                Type = TTServerRequestType.FusionDocuments,
                Documents = new List<TTWordDocumentRequest>()
            };
            List<TTWordParameter> parameters = new List<TTWordParameter>() {
                                    new TTWordParameter(TTQueryParameterType.client_id, queryParams.ClientId),
                                    new TTWordParameter(TTQueryParameterType.branch_id, queryParams.BranchId),
                                    new TTWordParameter(TTQueryParameterType.policies_table, queryParams.PoliciesTable),
                                    new TTWordParameter(TTQueryParameterType.policies_situations_table, queryParams.PoliciesSituationsTable),
                                    new TTWordParameter(TTQueryParameterType.risks_table, queryParams.RisksTable),
                                    new TTWordParameter(TTQueryParameterType.risk_situations_table, queryParams.RiskSituationsTable),
                                    new TTWordParameter(TTQueryParameterType.invoices_table, queryParams.InvoicesTable),
                                    new TTWordParameter(TTQueryParameterType.advances_table, queryParams.AdvancesTable),
                                    new TTWordParameter(TTQueryParameterType.barcode, queryParams.BarCode),
                                    new TTWordParameter(TTQueryParameterType.document_number, queryParams.Number)
                                };

            TTWordDocumentRequest wordDocumentRequest = new TTWordDocumentRequest()
            {
                Parameters = parameters,
                RelativePath = documentParams.DocumentRelativePath,
                SaveFormat = EnumHelper.TryParseThrowException<TTWordSaveFormat>(documentParams.OutputType.ToString(), "Invalid OUTPUT_TYPE_CODE value, please check 'TTWordSaveFormat' enum"),
                ReturnContent = true,
                CultureSettings = new TTCultureSettings() { CultureCode = queryParams.CultureCode, DataLanguageType = queryParams.Language },
                UserSettings = new TTUserSettings() { Code = customData.User.Code, Name = customData.User.Name }
            };
            request.Documents.Add(wordDocumentRequest);

            TTServerResponse response = Fusion(request, customData);
            // The request holds exactly one document, so its response is at index 0.
            return response.Documents[0].Content;
        }

        /// <summary>
        /// A non-empty QueryWordZipNameFile parameter wins and stops the scan. Otherwise the last
        /// policy_situation_id parameter seen decides: when its value is positive, pols_number is
        /// looked up for it. The result is null when neither is present.
        /// </summary>
        private string GetPolicyNumberFromParams(List<TTWordParameter> pars, DBDatabase Database)
        {
            string wordZipNameFile = null;
            int policySituationId = 0;
            string sqlStatement;

            if (pars != null)
            {
                foreach (TTWordParameter item in pars)
                {
                    if (item.Type == TTQueryParameterType.QueryWordZipNameFile)
                    {
                        wordZipNameFile = item.StringValue;
                        if (!string.IsNullOrEmpty(wordZipNameFile))
                            break;
                    }
                    
                    if (item.Type == TTQueryParameterType.policy_situation_id)
                    {
                        policySituationId = item.IntValueSpecified ? item.IntValue : 0;
                    }
                }
            }
            if (string.IsNullOrEmpty(wordZipNameFile) && policySituationId > 0)
            {
                // The id is an int written into the SQL text, so 42 gives select pols_number from
                // pol_policies_situations where pols_policy_situation_id = 42.
                sqlStatement = string.Format("select {0} from {1} where {2} = {3}", "pols_number", "pol_policies_situations", "pols_policy_situation_id", policySituationId);
                wordZipNameFile = Database.ExecuteScalar(sqlStatement).ToString();
            }

            return wordZipNameFile;
        }

        private TTServerResponse Fusion(TTServerRequest request, AisCustomData customData)
        {
            TTServerResponse response = new TTServerResponse() { Type = request.Type, Documents = new List<TTWordDocumentResponse>() };
            // Templates and the relational model both come from the Documents base path. Merged
            // files go to the WordFusion folder under Temp.
            string wordTemplateBasePath = @RessourcesFactory.GetBasePath(FileSystemBasePathType.Documents, null, false);
            string wordFusionPath = RessourcesFactory.GetBasePath(FileSystemBasePathType.Temp, "WordFusion", false);
            string modelFilesPath = RessourcesFactory.GetBasePath(FileSystemBasePathType.Documents, null, false);
            
            using (DBDatabase Database = new DBDatabase(customData.DefaultDatabaseConfig))
            {
                // A single parameters object serves every document in the request. Paths, values
                // and format are overwritten on each pass, but culture settings written for one
                // document stay for the next document that has none.
                PridalinWordDocumentParams parameters = new PridalinWordDocumentParams()
                {
                    Database = Database,
                    DestinationType = PridalinWordDocumentParams.PridalinWordDestinationType.Database,
                    IgnoreMissingMergeFields = false,
                    IgnoreMissingTTQueries = false,
                    PdfEmbedFonts = false,
                    RelationalModelBasePath = modelFilesPath,
                    ReplaceOutputFileIfExists = true,
                    UserCode = customData.User.Code,
                    UserName = customData.User.Name
                };

                foreach (TTWordDocumentRequest doc in request.Documents)
                {
                    var values = new Dictionary<TTQueryParameterType, object>();
                    foreach (TTWordParameter par in doc.Parameters)
                    {
                        object objValue;
                        // The value is taken in this order: int, then date, then table (read
                        // through DataTableValue when TableValue is set), then string.
                        if (par.IntValueSpecified) objValue = par.IntValue;
                        else if (par.DateTimeValueSpecified) objValue = par.DateTimeValue;
                        else if (par.TableValue != null) objValue = par.DataTableValue;
                        else objValue = par.StringValue;
                        // Dictionary.Add throws ArgumentException when two parameters share a
                        // type.
                        values.Add(par.Type, objValue);
                    }

                    // A document without culture settings falls back to the shared parameters'
                    // culture code. An empty code then becomes en-US.
                    string cultureCode = doc.CultureSettings == null ? parameters.CultureSettings.CultureCode : doc.CultureSettings.CultureCode;
                    if (String.IsNullOrEmpty(cultureCode)) cultureCode = "en-US";
                    // An explicit culture_code parameter is kept, not replaced.
                    if (!values.ContainsKey(TTQueryParameterType.culture_code)) values.Add(TTQueryParameterType.culture_code, cultureCode);

                    const char charReplacement = '_';
                    var policyNumber = GetPolicyNumberFromParams(doc.Parameters, Database);
                    // Characters not allowed in file names become '_', so A/12 gives A_12. Without
                    // a policy number a new GUID keeps output names apart.
                    string zipNameFile = !string.IsNullOrEmpty(policyNumber) ? Path.GetInvalidFileNameChars().Aggregate(policyNumber, (current, c) => current.Replace(c, charReplacement)) : Guid.NewGuid().ToString();
                    string inputWordFilePath = Path.GetFullPath(Path.Combine(wordTemplateBasePath, doc.RelativePath));
                    // The root gets one trailing separator, so a sibling folder such as
                    // DocumentsOld does not pass the prefix test.
                    string templateRootPath = Path.GetFullPath(wordTemplateBasePath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                    // A relative path such as ..\x.doc that resolves outside the template root
                    // throws UnauthorizedAccessException before any file is used.
                    if (!inputWordFilePath.StartsWith(templateRootPath, StringComparison.OrdinalIgnoreCase))
                        throw new UnauthorizedAccessException("Invalid document path: " + doc.RelativePath);
                    // For template Letter.docx and number A_12 the output is Letter_A_12.doc in
                    // the WordFusion folder. The extension is always .doc.
                    string outputWordFilePath = Path.Combine(wordFusionPath, Path.GetFileNameWithoutExtension(inputWordFilePath) + "_" + zipNameFile + ".doc");

                    parameters.DocOutputFilePath = outputWordFilePath;
                    parameters.InputFilePath = inputWordFilePath;
                    parameters.ParamsValues = values;
                    // Any save format other than WORD maps to PDF.
                    parameters.SaveFormat = doc.SaveFormat == TTWordSaveFormat.WORD ? PridalinWordDocumentParams.PridalinWordSaveFormat.WORD : PridalinWordDocumentParams.PridalinWordSaveFormat.PDF;
                    if (doc.CultureSettings != null)
                    {
                        parameters.CultureSettings.CultureCode = cultureCode;
                        parameters.CultureSettings.DataLanguageType = doc.CultureSettings.DataLanguageType;
                    }

                    AisWord word = new AisWord();
                    word.MailMergeTTServer(parameters);
                    // For PDF the path is read from PdfOutputFilePath on the parameters after the
                    // merge.
                    string outputFilePath = doc.SaveFormat == TTWordSaveFormat.WORD ? parameters.DocOutputFilePath : parameters.PdfOutputFilePath;

                    TTWordDocumentResponse docResponse = new TTWordDocumentResponse()
                    {
                        RequestRelativePath = doc.RelativePath,
                        ResponseRelativePath = outputFilePath.Replace(wordFusionPath, ""),
                        SaveFormat = doc.SaveFormat,
                        Content = doc.ReturnContent ? File.ReadAllBytes(outputFilePath) : null
                    };
                    response.Documents.Add(docResponse);
                }
            }
            return response;
        }

        /// <summary>
        /// A GetQueries request with an existing cache file reads the model from that file.
        /// UpdateFromDatabaseAndGetQueries, or a missing file, rebuilds the model from the database
        /// and then overwrites the cache.
        /// </summary>
        private TTServerResponse ExecuteQuery(TTServerRequest request, AisCustomData customData)
        {
            string fileNameResult = Path.Combine(RessourcesFactory.GetBasePath(FileSystemBasePathType.Temp, "WordQueries", false), "CrystalQueriesFields.xml");
            TTServerResponse response = new TTServerResponse() { Type = request.Type };
            if (request.Type.Equals(TTServerRequestType.GetQueries) && File.Exists(fileNameResult))
            {
                lock (_syncRoot)
                {
                    response.Item = File.ReadAllText(fileNameResult, Encoding.UTF8).XmlDeserialize<TTServerDataModel>();
                }
            }
            else
            {
                using (DBDatabase Database = new DBDatabase(customData.DefaultDatabaseConfig))
                {
                    PridalinWordDocumentParams parameters = new PridalinWordDocumentParams()
                    {
                        Database = Database,
                        DestinationType = PridalinWordDocumentParams.PridalinWordDestinationType.Database,
                        RelationalModelBasePath = RessourcesFactory.GetBasePath(FileSystemBasePathType.Documents, null, false)
                    };
                    response.Item = AisWord.GetQueriesFields(parameters);
                }
                
                // The cache is written after the database using block has ended, so the connection
                // is already disposed at this point.
                lock (_syncRoot)
                {
                    response.Item.SaveToXMLFile(fileNameResult, Encoding.UTF8, true);
                }
            }
            return response;
        }

        /// <summary>
        /// Makes no checks, so every request goes straight to Execute.
        /// </summary>
        public void VerifyInputAndConfiguration(LanvoRo_Cmd cmd)
        {
            
        }
    }
}
