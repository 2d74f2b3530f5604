/*
 * Tests Word mail merge, calling AisWord.MailMergeTTServer directly, BOWord.Fusion, and the
 * OFFICE_WORD service command through AisHost.Call. Helpers build a relational model with Policy
 * at the root and Risk nested under it. They write .docx templates made of MERGEFIELD simple
 * fields and TableStart/TableEnd region markers, insert a client, policy, situation and two risks,
 * and read back the merged paragraphs. Before each merge the model file and the template must be
 * on disk where the merge reads them, and the rows must already be inserted. AddPolicy takes ids
 * id to id+2, so the ids the tests pass (6200, 6300, 6310, 6400, 6500) do not overlap.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using LanvoRo;
using MelvoRix.Word;
using QuateNo;
using QuateNo.DocCollections;
using QuateNo.Office;
using TalmeRex;
using Xunit;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Tests
{
    /// <summary>
    /// Word fusion (OFFICE_WORD, MelvoRix): templates and the relational model are made here; the
    /// queries read a policy situation and its risks that each test adds to the database.
    /// </summary>
    public class WordTests
    {

        /// <summary>
        /// Returns one row for the situation, joined to its policy and client. The test of query
        /// descriptions expects these columns, prefixed with the query key, to become the fields
        /// (Policy_pols_number and so on).
        /// </summary>
        private const string PolicyQuerySql =
            "select pols_policy_situation_id, pols_number, cli_status_code from pol_policies_situations " +
            "inner join pol_policies on pol_policy_id = pols_policy_id " +
            "inner join act_clients on cli_actor_id = pol_client_id " +
            "where pols_policy_situation_id = @policy_situation_id";

        /// <summary>
        /// Ordering by riss_number puts R1 before R2, which the expected paragraph lists rely on.
        /// </summary>
        private const string RiskQuerySql =
            "select riss_policy_situation_id, riss_number, riss_risk_id from ris_risks_situations " +
            "where riss_policy_situation_id = @policy_situation_id order by riss_number";

        /// <summary>
        /// The model: Policy, and under it Risk, related by the policy situation.
        /// </summary>
        internal static TTServerDataModel Model()
        {
            // Both queries share this one parameter object, so both are filtered on the same
            // policy_situation_id value.
            TTQueryParameter situation = new TTQueryParameter() { DBParamName = "policy_situation_id", Type = TTQueryParameterType.policy_situation_id };
            // The relation pairs the parent field Policy_pols_policy_situation_id with the child
            // field Risk_riss_policy_situation_id, both named as query key plus "_" plus column.
            // Each Risk row is merged under the Policy row with the same situation id.
            TTQuery risk = new TTQuery()
            {
                Key = "Risk", L1 = "Risques", Sql = RiskQuerySql, SqlType = TTQuerySqlType.Text,
                Parameters = new List<TTQueryParameter>() { situation },
                DataRelations = new List<TTQueryRelation>() { new TTQueryRelation("Policy_pols_policy_situation_id", "Risk_riss_policy_situation_id") }
            };
            // Policy is the root query, and listing Risk in Queries makes Risk its child region.
            TTQuery policy = new TTQuery()
            {
                Key = "Policy", L1 = "Police", Sql = PolicyQuerySql, SqlType = TTQuerySqlType.Text,
                Parameters = new List<TTQueryParameter>() { situation },
                Queries = new List<TTQuery>() { risk }
            };
            return new TTServerDataModel() { Queries = new List<TTQuery>() { policy } };
        }

        /// <summary>
        /// Writes the file under the name the merge looks for; Params points
        /// RelationalModelBasePath at the same folder.
        /// </summary>
        internal static void WriteModel(string folder)
        {
            Model().SaveToXMLFile(Path.Combine(folder, AisWord.RELATIONAL_MODEL_FILE_NAME), Encoding.UTF8, true);
        }

        private static W.Run Text(string text)
        {
            // Preserve keeps the leading and trailing blanks of texts such as " " and "Risque ",
            // which the expected texts like "Risque R1" contain.
            return new W.Run(new W.Text(text) { Space = SpaceProcessingModeValues.Preserve });
        }

        private static W.SimpleField Field(string name)
        {
            // The instruction " MERGEFIELD name " names the field, and «name» is only its
            // displayed text. Names of the form TableStart:X and TableEnd:X mark where the region
            // of query X begins and ends.
            return new W.SimpleField(new W.Run(new W.Text("«" + name + "»"))) { Instruction = " MERGEFIELD " + name + " " };
        }

        /// <summary>
        /// A .docx: "Police" and the fields, then the region Risk with one paragraph per risk.
        /// </summary>
        internal static void WriteTemplate(string path, params string[] policyFields)
        {
            // WordprocessingDocument.Create needs the folder to exist, for example the word-tests
            // subfolder Fusion writes into.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // Each field comes after a space. With Policy_pols_number, Policy_cli_status_code_ltv
            // and dif_dif_user_code, the merged paragraph becomes "Police P/6300 Actif tester".
            W.Paragraph policy = new W.Paragraph(Text("Police"));
            foreach (string policyField in policyFields)
                policy.Append(Text(" "), Field(policyField));
            using (WordprocessingDocument document = WordprocessingDocument.Create(path, WordprocessingDocumentType.Document))
            {
                // The single paragraph between the Risk markers is repeated once per Risk row.
                document.AddMainDocumentPart().Document = new W.Document(new W.Body(
                    policy,
                    new W.Paragraph(Field("TableStart:Risk")),
                    new W.Paragraph(Text("Risque "), Field("Risk_riss_number")),
                    new W.Paragraph(Field("TableEnd:Risk"))));
            }
        }

        /// <summary>
        /// The paragraphs' text of a saved document.
        /// </summary>
        internal static List<string> Paragraphs(string path)
        {
            using (WordprocessingDocument document = WordprocessingDocument.Open(path, false))
            {
                // Paragraphs whose text is empty are dropped, so only paragraphs with text are
                // compared.
                return document.MainDocumentPart.Document.Body.Elements<W.Paragraph>().Select(p => p.InnerText).Where(t => t.Length > 0).ToList();
            }
        }

        /// <summary>
        /// A client of status A, a policy, its situation numbered number and two risks R1 and R2;
        /// the ids start at id.
        /// </summary>
        internal static void AddPolicy(DBDatabase db, int id, string number)
        {
            // Status "A" is the value the linked table in the fusion test maps to "Actif" or
            // "Actief".
            db.ExecuteNonQuery("insert into act_clients (cli_actor_id, cli_culture_code, cli_status_code) values (@id, @culture, @status)",
                new[] { "id", "culture", "status" }, new object[] { id, "fr-BE", "A" });
            // The policy id and its client id are both id.
            db.ExecuteNonQuery("insert into pol_policies (pol_policy_id, pol_client_id) values (@id, @id)",
                new[] { "id" }, new object[] { id });
            // The situation and its policy share the id, and the situation id is what both queries
            // filter on.
            db.ExecuteNonQuery("insert into pol_policies_situations (pols_policy_situation_id, pols_policy_id, pols_number) values (@id, @id, @number)",
                new[] { "id", "number" }, new object[] { id, number });
            // Risk situations get ids id+1 and id+2 with numbers R1 and R2. For id 6300 that gives
            // 6301 "R1" and 6302 "R2", both on situation 6300.
            for (int i = 1; i <= 2; i++)
            {
                db.ExecuteNonQuery("insert into ris_risks_situations (riss_risk_situation_id, riss_risk_id, riss_policy_id, riss_policy_situation_id, riss_number) values (@rs, @rs, @id, @id, @number)",
                    new[] { "rs", "id", "number" }, new object[] { id + i, id, "R" + i });
            }
        }

        /// <summary>
        /// The output goes to out/merged.docx under the folder. ParamsValues binds the
        /// policy_situation_id parameter type to the given id.
        /// </summary>
        private static PridalinWordDocumentParams Params(DBDatabase db, string folder, string template, int policySituationId)
        {
            return new PridalinWordDocumentParams()
            {
                Database = db,
                RelationalModelBasePath = folder,
                InputFilePath = template,
                DocOutputFilePath = Path.Combine(folder, "out", "merged.docx"),
                ParamsValues = new Dictionary<TTQueryParameterType, object>() { { TTQueryParameterType.policy_situation_id, policySituationId } },
                UserCode = AisHost.User
            };
        }

        /// <summary>
        /// The template asks for Policy_pols_premium, which PolicyQuerySql does not select. The
        /// merge must throw a single fields error and write no output file.
        /// </summary>
        [Fact]
        public void MergeFieldMissingInItsQueryIsReported()
        {
            string folder = AisHost.NewFolder("word-");
            WriteModel(folder);
            string template = Path.Combine(folder, "policy.docx");
            WriteTemplate(template, "Policy_pols_premium");

            using (DBDatabase db = AisHost.Database())
            {
                AddPolicy(db, 6200, "P-6200");
                PridalinWordDocumentParams wordParams = Params(db, folder, template, 6200);

                PridalinException ex = Assert.Throws<PridalinException>(() => new AisWord().MailMergeTTServer(wordParams));

                LanvoRo_Error error = Assert.Single(ex.Exceptions);
                Assert.Equal(LanvoRoErrorTypesEnum.PRIDALIN_XML_DOCUMENT_FIELDS_ERROR, error.type);
                Assert.Equal("Field Policy_pols_premium not found in query Policy", error.key);
                Assert.False(File.Exists(wordParams.DocOutputFilePath));
            }
        }

        [Fact]
        public void RegionInARegionWhoseRowsShareTheirJoinValueMergesUnderEachRow()
        {
            // Risk, and in it Policy: both risks of the situation join its one policy row.
            string folder = AisHost.NewFolder("word-");
            TTQueryParameter situation = new TTQueryParameter() { DBParamName = "policy_situation_id", Type = TTQueryParameterType.policy_situation_id };
            TTQuery policy = new TTQuery()
            {
                Key = "Policy", L1 = "Police", Sql = PolicyQuerySql, SqlType = TTQuerySqlType.Text,
                Parameters = new List<TTQueryParameter>() { situation },
                DataRelations = new List<TTQueryRelation>() { new TTQueryRelation("Risk_riss_policy_situation_id", "Policy_pols_policy_situation_id") }
            };
            TTQuery risk = new TTQuery()
            {
                Key = "Risk", L1 = "Risques", Sql = RiskQuerySql, SqlType = TTQuerySqlType.Text,
                Parameters = new List<TTQueryParameter>() { situation },
                Queries = new List<TTQuery>() { policy }
            };
            // This reversed model is saved directly rather than through WriteModel, because
            // WriteModel always writes the Policy-over-Risk model.
            new TTServerDataModel() { Queries = new List<TTQuery>() { risk } }.SaveToXMLFile(Path.Combine(folder, AisWord.RELATIONAL_MODEL_FILE_NAME), Encoding.UTF8, true);
            string template = Path.Combine(folder, "risks.docx");
            // Nests the Policy region inside the Risk region, matching the nesting in the model.
            using (WordprocessingDocument document = WordprocessingDocument.Create(template, WordprocessingDocumentType.Document))
            {
                document.AddMainDocumentPart().Document = new W.Document(new W.Body(
                    new W.Paragraph(Field("TableStart:Risk")), new W.Paragraph(Text("Risque "), Field("Risk_riss_number")),
                    new W.Paragraph(Field("TableStart:Policy")), new W.Paragraph(Text("Police "), Field("Policy_pols_number")), new W.Paragraph(Field("TableEnd:Policy")),
                    new W.Paragraph(Field("TableEnd:Risk"))));
            }

            using (DBDatabase db = AisHost.Database())
            {
                AddPolicy(db, 6500, "P-6500");
                PridalinWordDocumentParams wordParams = Params(db, folder, template, 6500);
                // Situation 6500 has risks R1 and R2, and both carry situation id 6500. Each of
                // them therefore finds the single Policy row P-6500.
                new AisWord().MailMergeTTServer(wordParams);

                Assert.Equal(new[] { "Risque R1", "Police P-6500", "Risque R2", "Police P-6500" }, Paragraphs(wordParams.DocOutputFilePath));
            }
        }

        private static LanvoRo_Cmd WordCmd(TTServerRequest request)
        {
            // Every service test sends its request in an OFFICE_WORD command with operation
            // UNKNOWN.
            return AisHost.Cmd(AisCommandTypesEnum.OFFICE_WORD, LanvoRoCmdOperationTypesEnum.UNKNOWN, "word", request);
        }

        [Fact]
        public void QueryDescriptionsGiveTheFieldsOfTheQueriesThenComeFromTheirFile()
        {
            AisHost.EnsureStarted();
            // The service reads the relational model from the Documents base path, so the model is
            // written there.
            WriteModel(RessourcesFactory.GetBasePath(FileSystemBasePathType.Documents, null, true));
            // The test expects the query descriptions to be stored in this file under
            // Temp/WordQueries after the update request.
            string cacheFile = Path.Combine(RessourcesFactory.GetBasePath(FileSystemBasePathType.Temp, "WordQueries", false), "CrystalQueriesFields.xml");

            // UpdateFromDatabaseAndGetQueries yields the fields in the column order of each
            // select, with the query key as prefix.
            LanvoRo_CallResponse response = AisHost.Call(WordCmd(new TTServerRequest() { Type = TTServerRequestType.UpdateFromDatabaseAndGetQueries }));

            Assert.True(response.cmds[0].isok);
            TTQuery policy = Assert.Single(response.cmds[0].GetXmlResponseAsObj<TTServerResponse>().Item.Queries);
            Assert.Equal(new[] { "Policy_pols_policy_situation_id", "Policy_pols_number", "Policy_cli_status_code" }, policy.Fields.Select(f => f.Name).ToArray());
            TTQuery risk = Assert.Single(policy.Queries);
            Assert.Equal(new[] { "Risk_riss_policy_situation_id", "Risk_riss_number", "Risk_riss_risk_id" }, risk.Fields.Select(f => f.Name).ToArray());
            Assert.True(File.Exists(cacheFile));

            // GetQueries answers from the file while it is there: a label changed in the file comes back.
            File.WriteAllText(cacheFile, File.ReadAllText(cacheFile, Encoding.UTF8).Replace("L1=\"Policy_pols_number\"", "L1=\"Numéro\""), Encoding.UTF8);
            response = AisHost.Call(WordCmd(new TTServerRequest() { Type = TTServerRequestType.GetQueries }));

            Assert.True(response.cmds[0].isok);
            policy = response.cmds[0].GetXmlResponseAsObj<TTServerResponse>().Item.Queries[0];
            // Only the file was edited, so seeing "Numéro" shows GetQueries read the cached file.
            Assert.Equal("Numéro", policy.Fields.Single(f => f.Name == "Policy_pols_number").L1);
        }

        /// <summary>
        /// Fusion, through the service, of a template of the folder word-tests of the documents
        /// showing the policy fields given and the user (doc_input_fields) last, for the policy
        /// situations added with the ids (numbered P/id), the first in fr-BE with the data in l1,
        /// the second in nl-BE with the data in l2.
        /// </summary>
        private static LanvoRo_CmdResponse Fusion(string templateName, string[] policyFields, params int[] policySituationIds)
        {
            AisHost.EnsureStarted();
            string documents = RessourcesFactory.GetBasePath(FileSystemBasePathType.Documents, null, true);
            TTServerDataModel model = Model();
            // The dif query has no Sql or parameters. Its field dif_dif_user_code is appended to
            // every template's first paragraph, and the fusion test expects it to come out as
            // "tester".
            model.Queries.Add(new TTQuery() { Key = "dif", L1 = "Document" });
            model.SaveToXMLFile(Path.Combine(documents, AisWord.RELATIONAL_MODEL_FILE_NAME), Encoding.UTF8, true);
            // The template is written at the same path, relative to Documents, as the RelativePath
            // each request carries.
            WriteTemplate(Path.Combine(documents, "word-tests", templateName), policyFields.Concat(new[] { "dif_dif_user_code" }).ToArray());
            // Cultures and languages are indexed by the position of the id, so the helper handles
            // at most two ids.
            string[] cultures = { "fr-BE", "nl-BE" };
            TTDataLanguageTypesEnum[] languages = { TTDataLanguageTypesEnum.l1, TTDataLanguageTypesEnum.l2 };
            TTServerRequest request = new TTServerRequest() { Type = TTServerRequestType.FusionDocuments, Documents = new List<TTWordDocumentRequest>() };
            using (DBDatabase db = AisHost.Database())
            {
                // Each id gets its own rows (numbered P/id) and one document request bound to its
                // situation id.
                for (int i = 0; i < policySituationIds.Length; i++)
                {
                    AddPolicy(db, policySituationIds[i], "P/" + policySituationIds[i]);
                    request.Documents.Add(new TTWordDocumentRequest()
                    {
                        RelativePath = Path.Combine("word-tests", templateName),
                        SaveFormat = TTWordSaveFormat.WORD,
                        ReturnContent = true,
                        CultureSettings = new TTCultureSettings() { CultureCode = cultures[i], DataLanguageType = languages[i] },
                        Parameters = new List<TTWordParameter>() { new TTWordParameter(TTQueryParameterType.policy_situation_id, policySituationIds[i]) }
                    });
                }
            }
            // Only the first command's response is returned.
            return AisHost.Call(WordCmd(request)).cmds[0];
        }

        [Fact]
        public void FusionMergesAPolicyAndItsRisksIntoTheTemplate()
        {
            // The status of the client shows as its label in the data language (a linked table field).
            AisHost.Exec("insert into md_link_tables (ltbl_link_table_name, ltbl_l1) values (@p0, @p1);" +
                "insert into md_link_values (lval_link_table_name, lval_value, lval_l1, lval_l2, lval_l3) values (@p0, @p2, @p3, @p4, @p5)",
                "nm_status_clients", "Statuts des clients", "A", "Actif", "Actief", "Active");

            // 6300 merges in fr-BE with l1 data and 6310 in nl-BE with l2 data, so the _ltv field
            // shows "Actif" and "Actief".
            LanvoRo_CmdResponse response = Fusion("policy.docx", new[] { "Policy_pols_number", "Policy_cli_status_code_ltv" }, 6300, 6310);

            // On failure, the assertion message lists the command's errors.
            Assert.True(response.isok, AisHost.Errors(response.errors));
            List<TTWordDocumentResponse> documents = response.GetXmlResponseAsObj<TTServerResponse>().Documents;
            Assert.Equal(2, documents.Count);
            // The output is named after the template and the policy number ("/" is not allowed in a file name).
            string output = Path.Combine(RessourcesFactory.GetBasePath(FileSystemBasePathType.Temp, "WordFusion", false), "policy_P_6300.doc");
            // The content returned with ReturnContent must equal the bytes of the file written to
            // Temp/WordFusion.
            Assert.Equal(File.ReadAllBytes(output), documents[0].Content);
            Assert.Equal(new[] { "Police P/6300 Actif tester", "Risque R1", "Risque R2" }, Paragraphs(output));
            // Replacing 6300 with 6310 gives policy_P_6310.doc, the second document's output.
            Assert.Equal(new[] { "Police P/6310 Actief tester", "Risque R1", "Risque R2" }, Paragraphs(output.Replace("6300", "6310")));
        }

        [Fact]
        public void FusionOfAnOutputTypeThatTheSaveFormatsLackIsRefused()
        {
            // Holds one row with the columns BOWord's parameters read; the output type column
            // holds "7".
            DataTable t = AisHost.Table("vir", "vir_document_relative_path", "vir_sequence_code", "vir_output_type_code", "vir_pagebreak_code", "vir_mail_code", "pol_branch_id", "pol_client_id", "cli_culture_code", "clt_language_code");
            t.Rows.Add("word-tests/policy.docx", "", "7", "C", "", AisHost.BranchId, 6300, "fr-BE", "l1");
            AisCustomData customData = new AisCustomData() { User = new AisUser() { Code = AisHost.User } };

            // Calls BOWord.Fusion directly, building DocumentParams and QueryParams from the same
            // row. The output type is expected to be rejected.
            PridalinException ex = Assert.Throws<PridalinException>(() => new BOWord().Fusion(new DocumentParams(t.Rows[0]), new QueryParams(t.Rows[0]), customData));

            Assert.Equal("Invalid OUTPUT_TYPE_CODE value, please check 'TTWordSaveFormat' enum", Assert.Single(ex.Exceptions).key);
        }

        [Fact]
        public void FusionOfATemplateWithAnUnknownMergeFieldIsRefused()
        {
            // The model has no Claim query at all, so the error names the missing query, unlike
            // the missing-field error of the first test. Through the service the error arrives in
            // the response rather than as an exception.
            LanvoRo_CmdResponse response = Fusion("claim.docx", new[] { "Claim_number" }, 6400);

            Assert.False(response.isok);
            LanvoRo_Error error = Assert.Single(response.errors);
            Assert.Equal(LanvoRoErrorTypesEnum.PRIDALIN_XML_DOCUMENT_FIELDS_ERROR, error.type);
            Assert.Equal("Query Claim for field Claim_number not found", error.key);
        }
    }
}
