/*
 * Handles the before-commit step of a document collection. A stored procedure starts the mailing
 * for the collection named by a GUID and returns one row per document, and the row count goes back
 * to the caller at once. If there are rows, the SMTP settings for the user's branch are read and
 * the sending is queued on a thread-pool thread. That thread writes each document to a temp file,
 * mails it and records a status per document. SendMailsAsyncParams carries the tables, custom data
 * and execution time to that thread, and DocumentParams reads output, page-break and mail settings
 * from a row.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Threading;

using LanvoRo;


namespace QuateNo.DocCollections
{
    public class BODocCollections : AisBusinessObject
    {
        // AIS Businees Object
        public override AisBOResult Execute(LanvoRo_Cmd cmd, AisCustomData customData)
        {
            AisBOResult boResult = null;
            base.Execute(cmd, customData);

            // Only the before-commit operation is served, and any other op throws. So when this
            // method returns, boResult has been set by the case branch.
            switch (cmd.op)
            {
                case LanvoRoCmdOperationTypesEnum.SpPolTrans_BeforeCommit:
                    // This connection is disposed when the block ends. The queued background work
                    // cannot use it, which is why SendMailsAsync opens its own connections.
                    using (DBDatabase db = new DBDatabase(customData.DefaultDatabaseConfig))
                    {
                        boResult = new AisBOResult(SendMails(db, cmd.DataSet, customData));
                    }
                    break;

                default:
                    throw new PridalinException(LanvoRoErrorTypesEnum.Execution, string.Empty, "BODocCollections op type not implemented");
            }

            return boResult;
        }

        public override void VerifyInputAndConfiguration(LanvoRo_Cmd cmd)
        {
        }

        private DataSet SendMails(DBDatabase db, DataSet dataSet, AisCustomData customData)
        {
            // Table 0 carries the collection GUID in the name column of its first row. If table 0
            // has no rows, the indexing throws before the empty check. Table 1 is passed whole to
            // the procedure as table_id.
            string guid = dataSet.Tables[0].Rows[0].ValueString("name", string.Empty);
            if (string.IsNullOrEmpty(guid))
                throw new ArgumentException("Empty GUID");

            DataTable dtTable0 = db.ExecuteDataTableStoredProcedure("p_doc_collections_start_mail",
                new string[] { "table_id", "guid", "execution_utc_date", "language_code", "error_mail_template", "error_mail_status_code", "error_mail_object_id", "error_mail_addr", "error_mail_auth" },
                new object[] { dataSet.Tables[1], guid, ExecutionUTCDateTime, CurrentUser.Language.ToString(), "MSG_ERR_MAIL_TEMPLATE", "MSG_ERR_MAIL_STATUS", "MSG_ERR_MAIL_OBJECT_ID", "MSG_ERR_MAIL_ADDR", "MSG_ERR_MAIL_AUTH" });

            // The count is returned to the caller even when it is zero, in which case nothing is
            // queued.
            int cntRows = dtTable0.Rows.Count;

            if (dtTable0.Rows.Count > 0)
            {
                DataTable dtParams = db.ExecuteDataTableStoredProcedure("p_mail_get_smtp_params_by_branch_id",
                    new string[] { "branch_id" },
                    new object[] { CurrentUser.BranchId });
                // The work is queued and not awaited, so the result only reports how many rows
                // were queued. Send failures show up later as document statuses, not as an
                // exception here. ExecutionUTCDateTime is copied into the params so every status
                // update uses the same time.
                System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(SendMailsAsync),
                    new SendMailsAsyncParams()
                    {
                        CustomData = customData,
                        TableDetails = dtTable0,
                        TableSmtp = dtParams,
                        ExecutionUTCDate = ExecutionUTCDateTime
                    }
                );
            }

            // Returns a one-table data set that holds the row count as a single Int32 value.
            return new DataSet() { Tables = { UserDefinedTableType.FromScalar(UserDefinedTableTypes.AisInt32Array, cntRows) } };
        }

        /// <summary>
        /// Runs on a thread-pool thread. It sets up one mail client for the whole batch, then sends
        /// each returned row as a separate mail with its document attached, recording S after a
        /// send returns and M when any step for that row throws.
        /// </summary>
        private void SendMailsAsync(object state)
        {
            SendMailsAsyncParams p = (SendMailsAsyncParams)state;


            int collectionId = p.TableDetails.Rows[0].AsInt("dcd_collection_id");
            // The mail GUID is read from the first row only, and every status update in this
            // method uses that value.
            string docGuid = p.TableDetails.Rows[0].AsString("dcd_mail_guid");
            using (MelvoRix.Mail.PridalinMail aisMail = new MelvoRix.Mail.PridalinMail())
            {
                try
                {
                    // If the SMTP client cannot be set up, no row is sent. A single M (to mail)
                    // status with document id -1 and the error text is written.
                    aisMail.InitSmtpClient(new RowNmSmtpServers(p.TableSmtp.Rows[0]));
                }
                catch (Exception ex)
                {
                    using (DBDatabase db = new DBDatabase())
                    {
                        // A fresh connection is opened from the configured connection string,
                        // because the request's connection is not available to this thread.
                        db.Open(p.CustomData.DefaultDatabaseConfig.connectionstring);
                        SpUpdateDocStatusByGuid(db, -1, docGuid, DocCollectionsStatuses.M, p.ExecutionUTCDate, ex.Message);
                    }
                    return;
                }

                using (DBDatabase db = new DBDatabase())
                {
                    db.Open(p.CustomData.DefaultDatabaseConfig.connectionstring);
                    // Rows are sent one after another on a single connection and a single mail
                    // client.
                    foreach (DataRow r in p.TableDetails.Rows)
                    {
                        int documentId = r.AsInt("dcd_document_id");

                        // A row that fails, from its output type to its send, leaves that document
                        // in M (to mail) with the error text, and the loop goes on with the next
                        // row. One failure does not stop the batch.
                        try
                        {
                            DocumentsOutputTypes outputType = r.AsString("dcd_output_type_code").ToEnum<DocumentsOutputTypes>();
                            LanvoRoLanguageTypesEnum language = r.ValueString("lng_language_code", "").ToEnum<LanvoRoLanguageTypesEnum>();

                            RowObjObjects rowObj = new RowObjObjects(r);

                            string internalRef = r.AsString("act_internal_reference");

                            // The attachment is written before the subject and body are built. A
                            // write failure reaches the catch below and leaves this document in M.
                            string filePath = SaveObjToFile(rowObj, internalRef, outputType);

                            // Subject and body each come in three language variants, and
                            // GetStringByLanguage picks one by the row's language.
                            string mailSubject = HelperString.GetStringByLanguage(language,
                                r.ValueString("mail_subject_l1", ""), r.ValueString("mail_subject_l2", ""), r.ValueString("mail_subject_l3", ""));
                            string mailBody = HelperString.GetStringByLanguage(language,
                                r.ValueString("mail_body_l1", ""), r.ValueString("mail_body_l2", ""), r.ValueString("mail_body_l3", ""));

                            aisMail.SendMessage(
                                mailSubject,
                                r.AsString("mail_from"),
                                r.ValueString("mail_from_display", ""),
                                r.AsString("adr_mail"),
                                r.ValueString("adr_complete_name", ""),
                                mailBody,
                                new List<string>() { filePath },
                                r.ValueString("mail_cc", ""),
                                r.ValueString("mail_cc_display", ""),
                                false
                            );

                            // S is written only after SendMessage returns without throwing.
                            SpUpdateDocStatusByGuid(db, documentId, docGuid, DocCollectionsStatuses.S, p.ExecutionUTCDate, string.Empty);

                        }
                        catch (Exception ex)
                        {
                            SpUpdateDocStatusByGuid(db, documentId, docGuid, DocCollectionsStatuses.M, p.ExecutionUTCDate, ex.Message);
                        }


                    }


                }


            }

        }

        /// <summary>
        /// Writes the object's decompressed bytes to the temp folder under the reference, a dash,
        /// the object id and the extension for the output type, so reference R1 and object 42 give
        /// R1-42 followed by the extension. An existing file with that name is deleted first. If it
        /// cannot be deleted, a new GUID replaces the object id in the name.
        /// </summary>
        private string SaveObjToFile(RowObjObjects rowObj, string internalRef, DocumentsOutputTypes outputType)
        {
            string ext = DBC.GetExtensionByOutputType(outputType);

            string tempPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(),
                internalRef + "-" + rowObj.ObjObjectId.ToString() + ext);
            if (System.IO.File.Exists(tempPath))
            {
                try
                {
                    System.IO.File.Delete(tempPath);
                }
                catch
                {
                    tempPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), internalRef + "-" + System.Guid.NewGuid() + ext);
                }
            }
            System.IO.File.WriteAllBytes(tempPath, rowObj.ObjBinaryDecompressed);
            return tempPath;
        }

        private void SpUpdateDocStatusByGuid(DBDatabase db, int documentId, string guid, DocCollectionsStatuses status, DateTime executionUTCDate, string err)
        {
            // Error text is cut to 512 characters before the call, and null or empty text is
            // passed as it is.
            if (!string.IsNullOrEmpty(err) && err.Length > 512)
                err = err.Substring(0, 512);
            db.ExecuteNonQueryStoredProcedure("p_doc_collections_update_doc_status_by_guid",
                new string[] { "document_id", "guid", "status_code", "execution_utc_date", "error" },
                new object[] { documentId, guid, status.ToString(), executionUTCDate, err });
        }

    }

    /// <summary>
    /// Bundles what SendMailsAsync reads from the request, because a thread-pool callback receives
    /// a single object as its state.
    /// </summary>
    class SendMailsAsyncParams
    {
        public AisCustomData CustomData { get; set; }
        public DataTable TableDetails { get; set; }
        public DataTable TableSmtp { get; set; }
        public DateTime ExecutionUTCDate { get; set; }

    }

    /// <summary>
    /// Builds document settings from the vir_ columns of a row, where a missing string becomes
    /// empty. The output and page-break codes must parse as enum names or numbers, otherwise the
    /// constructor throws ArgumentException naming the bad value; an empty code throws too. The
    /// parameterless constructor leaves everything at its defaults.
    /// </summary>
    public class DocumentParams
    {
        // po dodatocnom query treba doplnit parametre dokumentu
        public string DocumentRelativePath { get; private set; }
        public string SequenceCode { get; private set; }
        private DocumentsOutputTypes _outputType;
        public DocumentsOutputTypes OutputType { get { return _outputType; } }
        private PageBreakTypes _pageBreakType;
        public PageBreakTypes PagebreakType { get { return _pageBreakType; } }
        public string MailCode { get; set; }

        public DocumentParams()
        {
        }
        public DocumentParams(DataRow r)
        {
            DocumentRelativePath = r.ValueString("vir_document_relative_path", "");
            SequenceCode = r.ValueString("vir_sequence_code", "");
            if (!Enum.TryParse<DocumentsOutputTypes>(r.ValueString("vir_output_type_code", ""), out _outputType))
                throw new ArgumentException(string.Format("Invalid value for output type: {0}", r.ValueString("vir_output_type_code", "")));
            if (!Enum.TryParse<PageBreakTypes>(r.ValueString("vir_pagebreak_code", ""), out _pageBreakType))
                throw new ArgumentException(string.Format("Invalid value for pagebreak type: {0}", r.ValueString("vir_pagebreak_code", "")));

            MailCode = r.ValueString("vir_mail_code", "");

        }
    }
}
