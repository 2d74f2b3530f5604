/*
 * Runs the service's MAIL and DOC_COLLECTIONS commands end to end. Each test creates its own SMTP
 * server row, branch and user under a fresh code and calls the service as that user. It then
 * checks both the command response and the .eml files that the local SMTP server writes. MailsTo
 * polls that folder by envelope recipient, and Attachments splits a mail on its MIME boundary to
 * recover base64 attachments, so sent bytes can be compared with stored ones. Mails and document
 * statuses appear asynchronously, so the tests poll for up to 30 seconds instead of reading once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using FastSerializer.Serialization;
using LanvoRo;
using Xunit;

namespace Tests
{
    /// <summary>
    /// MAIL and DOC_COLLECTIONS through the service, against the SMTP stand-in that tests/run.sh
    /// starts on 127.0.0.1:2525 and that writes each mail it receives under run/tests/mails.
    /// </summary>
    public class MailTests
    {
        private const string SmtpHost = "127.0.0.1";
        private const int SmtpPort = 2525;

        private static string MailsFolder
        {
            // Goes three directories up from the test binary's base directory, then into
            // run/tests/mails; GetFullPath folds the ".." segments, and the path is rebuilt on
            // every read.
            get { return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "run", "tests", "mails")); }
        }

        /// <summary>
        /// An SMTP server row pointing at the stand-in, and a user of a branch of its own that sends
        /// through it. Returns the user's code.
        /// </summary>
        private static string AddUserWithSmtpServer(string code)
        {
            // The repeated @p0 puts the code in the server code, l1 and lx columns, and the branch
            // row below reuses that code as its SMTP server code.
            AisHost.Exec("insert into nm_smtp_servers (smtp_smtpserver_code, smtp_l1, smtp_lx, smtp_host, smtp_port) values (@p0, @p0, @p0, @p1, @p2)",
                code, SmtpHost, SmtpPort);
            // The id comes from NextKey and is inserted explicitly, with actor type "BR".
            int branchId = AisHost.NextKey("act_actors", "act_actor_id");
            AisHost.Exec("insert into act_actors (act_actor_id, act_type_code, act_internal_reference) values (@p0, @p2, @p1)", branchId, code, "BR");
            // br_smtpserver_code receives @p1, the code, so the branch points at the server row
            // inserted just above.
            AisHost.Exec("insert into act_branches (br_actor_id, br_short_code, br_display_name, br_culture_code, br_currency_code, br_smtpserver_code) values (@p0, @p1, @p1, @p2, @p3, @p1)",
                branchId, code, "fr-BE", "EUR");
            AisHost.Exec("insert into act_branches_departments (brdep_branch_id, brdep_department_code, brdep_l1, brdep_lx) values (@p0, @p1, @p1, @p1)", branchId, "D");
            // All four usr_action_code columns receive the empty string in @p4, and the profile is
            // ADMIN.
            AisHost.Exec("insert into usr_users (usr_user_code, usr_profil_code, usr_name, usr_culture_code, usr_action_code__fn, usr_action_code__fnr, usr_action_code__cs, usr_action_code__ct) " +
                "values (@p0, @p2, @p1, @p3, @p4, @p4, @p4, @p4)", code, "Mail " + code, "ADMIN", "fr-BE", "");
            // Linking the user to the new branch and its department "D" is what connects this user
            // to the SMTP server row.
            AisHost.Exec("insert into usr_users_branches_departments (usrbdep_user_code, usrbdep_branch_id, usrbdep_department_code) values (@p0, @p1, @p2)", code, branchId, "D");
            return code;
        }

        /// <summary>
        /// The stand-in's mails whose envelope goes to the address, waiting up to 30 seconds for
        /// count of them.
        /// </summary>
        private static List<string> MailsTo(string address, int count)
        {
            List<string> mails = new List<string>();
            DateTime end = DateTime.UtcNow.AddSeconds(30);
            // A do-while scans at least once, so a count of 0 returns after the first scan without
            // waiting.
            do
            {
                // Reading as ISO-8859-1 maps every byte to one character, so any mail reads
                // without decoding errors; the header match is exact and case-sensitive, which is
                // why callers lowercase the code.
                mails = Directory.Exists(MailsFolder)
                    ? Directory.GetFiles(MailsFolder, "*.eml").Select(f => File.ReadAllText(f, Encoding.GetEncoding("iso-8859-1")))
                        .Where(m => m.Contains("X-Envelope-To: <" + address + ">")).ToList()
                    : new List<string>();
                // Returns as soon as at least count mails match; on timeout it returns whatever
                // was found, which may be fewer, so callers assert the count themselves.
                if (mails.Count >= count)
                    break;
                Thread.Sleep(200);
            } while (DateTime.UtcNow < end);
            return mails;
        }

        /// <summary>
        /// The attachments of a MIME mail (base64 parts with a file name), by file name.
        /// </summary>
        private static Dictionary<string, byte[]> Attachments(string mail)
        {
            Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();
            // Takes the first boundary parameter anywhere in the mail, quotes optional; a mail
            // without one yields an empty dictionary.
            Match boundary = Regex.Match(mail, "boundary=\"?([^\";\r\n]+)\"?");
            if (!boundary.Success)
                return files;
            // Splitting on "--" plus the boundary also yields the preamble and the closing "--"
            // remnant; pieces without a blank line are skipped below.
            foreach (string part in mail.Split(new[] { "--" + boundary.Groups[1].Value }, StringSplitOptions.None))
            {
                int bodyStart = part.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                if (bodyStart < 0)
                    continue;
                string headers = part.Substring(0, bodyStart);
                Match name = Regex.Match(headers, "filename=\"?([^\";\r\n]+)\"?");
                // A part counts only if its headers carry a file name and contain "base64"
                // anywhere; a later part with the same name overwrites an earlier one.
                if (name.Success && headers.IndexOf("base64", StringComparison.OrdinalIgnoreCase) >= 0)
                    files[name.Groups[1].Value] = Convert.FromBase64String(Regex.Replace(part.Substring(bodyStart), "\\s", ""));
            }
            return files;
        }

        private static DataTable SmtpServerRow(string code)
        {
            DataTable smtp = AisHost.Select("select * from nm_smtp_servers where smtp_smtpserver_code = @p0", code);
            // The table is renamed to the server table's name before it goes into the command's
            // data set.
            smtp.TableName = "nm_smtp_servers";
            return smtp;
        }

        [Fact]
        public void MailSendsItsTestMessageToTheAddressGiven()
        {
            string code = AisHost.NewCode("M");
            string address = code.ToLowerInvariant() + "@example.test";
            AddUserWithSmtpServer(code);
            DataTable smtp = SmtpServerRow(code);

            LanvoRo_CmdResponse response = AisHost.Call(code, AisHost.DataSetCmd(AisCommandTypesEnum.MAIL, LanvoRoCmdOperationTypesEnum.MAIL, address, smtp)).cmds[0];

            AisHost.Ok(response);
            string mail = Assert.Single(MailsTo(address, 1));
            // The expected sender is fixed and does not come from the test's user or branch.
            Assert.Contains("X-Envelope-From: <office@garlatix-broker.example>", mail);
            Assert.Contains("Subject: Test", mail);
        }

        [Fact]
        public void MailAnswersBadInputForAnotherOp()
        {
            string code = AisHost.NewCode("M");
            AddUserWithSmtpServer(code);
            DataTable smtp = SmtpServerRow(code);

            // The same MAIL command with the SEND operation must be refused with exactly one
            // BadInput error.
            LanvoRo_CmdResponse response = AisHost.Call(code, AisHost.DataSetCmd(AisCommandTypesEnum.MAIL, LanvoRoCmdOperationTypesEnum.SEND, code + "@example.test", smtp)).cmds[0];

            Assert.False(response.isok);
            Assert.Equal(LanvoRoErrorTypesEnum.BadInput, Assert.Single(response.errors).type);
            // With a count of 0, MailsTo returns after one scan, so this checks only that no mail
            // to the address exists at that moment.
            Assert.Empty(MailsTo(code.ToLowerInvariant() + "@example.test", 0));
        }

        [Fact]
        public void DocCollectionsMailsTheDocumentsAndMarksThemSent()
        {
            string code = AisHost.NewCode("M");
            string address = code.ToLowerInvariant() + "@example.test";
            // The code inside the content makes each document's bytes unique to this run.
            byte[] first = Encoding.ASCII.GetBytes("%PDF-1.4 first document " + code);
            byte[] second = Encoding.ASCII.GetBytes("%PDF-1.4 second document, stored compressed " + code);
            int[] documentIds = new int[3];
            int[] objectIds = new int[2];
            AddUserWithSmtpServer(code);
            AisHost.Exec("insert into nm_mails (mail_mail_code, mail_l1, mail_lx, mail_from, mail_from_display, mail_subject_l1, mail_subject_l2, mail_subject_l3, mail_body_l1, mail_body_l2, mail_body_l3) " +
                "values (@p0, @p0, @p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
                code, "contentieux@garlatix-broker.example", "Contentieux", "Rappel", "Herinnering", "Reminder", "<p>Veuillez trouver le document ci-joint.</p>", "<p>NL</p>", "<p>EN</p>");
            int addressId = AisHost.NextKey("adr_addresses", "adr_address_id");
            AisHost.Exec("insert into adr_addresses (adr_address_id, adr_complete_name, adr_mail) values (@p0, @p2, @p1)", addressId, address, "Jean Client");
            int clientId = AisHost.NextKey("act_actors", "act_actor_id");
            AisHost.Exec("insert into act_actors (act_actor_id, act_type_code, act_internal_reference, act_address_id) values (@p0, @p3, @p1, @p2)", clientId, code, addressId, "CL");
            objectIds[0] = AisHost.NextKey("obj_objects", "obj_object_id");
            AisHost.Exec("insert into obj_objects (obj_object_id, obj_is_compressed, obj_binary) values (@p0, @p2, @p1)", objectIds[0], first, false);
            // The second object id is taken as the next integer after the first instead of from
            // NextKey.
            objectIds[1] = objectIds[0] + 1;
            // This object is stored LZMA-compressed with type "7zip", so the attachment check
            // below requires the service to send the original uncompressed bytes.
            AisHost.Exec("insert into obj_objects (obj_object_id, obj_is_compressed, obj_compression_type, obj_binary) values (@p0, @p2, @p3, @p1)",
                objectIds[1], SevenZip.Compression.LZMA.SevenZipHelper.Compress(second), true, "7zip");
            // scope_identity returns the identity created in the same batch. The loop below picks
            // objects by index Math.Max(i - 1, 0): documents 0 and 1 both use object 0 and
            // document 2 uses object 1, with output types XYZ, PDF and PDF, all with status "M".
            int collectionId = Convert.ToInt32(AisHost.Select("insert into doc_collections (dc_type_code, dc_user_code, dc_operation_utc_date) values (@p2, @p0, @p1); select scope_identity()",
                code, DateTime.UtcNow, "CTS").Rows[0][0]);
            // The first document has an output type that is none: it stays to mail with its error,
            // and the next ones are sent.
            for (int i = 0; i < 3; i++)
                documentIds[i] = Convert.ToInt32(AisHost.Select("insert into doc_collections_docs (dcd_collection_id, dcd_status_code, dcd_output_type_code, dcd_mail_code, dcd_object_id, dcd_actor_id) " +
                    "values (@p0, @p4, @p5, @p1, @p2, @p3); select scope_identity()", collectionId, code, objectIds[Math.Max(i - 1, 0)], clientId, "M", i == 0 ? "XYZ" : "PDF").Rows[0][0]);

            // One row whose name is a fresh GUID; the last test shows that an empty name is
            // refused.
            DataTable mailing = new DataTable("mailing");
            mailing.Columns.Add("name", typeof(string));
            mailing.Rows.Add(Guid.NewGuid().ToString());
            // The ids table lists the three documents to process, including the one that will
            // fail.
            DataTable ids = new DataTable("type_table_id");
            ids.Columns.Add("id", typeof(int));
            foreach (int id in documentIds)
                ids.Rows.Add(id);

            // The operation is SpPolTrans_BeforeCommit, and the user code is passed as the
            // argument.
            LanvoRo_CmdResponse response = AisHost.Call(code, AisHost.DataSetCmd(AisCommandTypesEnum.DOC_COLLECTIONS, LanvoRoCmdOperationTypesEnum.SpPolTrans_BeforeCommit, code, mailing, ids)).cmds[0];

            AisHost.Ok(response);
            // The first cell of the returned data set must be 3, which counts every document
            // given, the failing one included.
            Assert.Equal(3, Convert.ToInt32(AdoNetHelper.DeserializeDataSet(response.databinary).Tables[0].Rows[0][0]));

            // The mails go out on a thread pool job: wait for the documents' statuses.
            DataTable docs = null;
            DateTime end = DateTime.UtcNow.AddSeconds(30);
            while (DateTime.UtcNow < end)
            {
                docs = AisHost.Select("select dcd_status_code, dcd_obs from doc_collections_docs where dcd_collection_id = @p0 order by dcd_document_id", collectionId);
                // Stops once documents two and three are at status S and the first has an
                // observation recorded; on timeout, docs keeps the last read and the assertions
                // below fail.
                if (docs.Rows.Cast<DataRow>().Skip(1).All(r => Convert.ToString(r[0]) == DocCollectionsStatuses.S.ToString()) && docs.Rows[0][1] != DBNull.Value)
                    break;
                Thread.Sleep(200);
            }
            // The document with the unknown output type stays at "M" while the others move to "S".
            Assert.Equal(new[] { "M", "S", "S" }, docs.Rows.Cast<DataRow>().Select(r => Convert.ToString(r[0])).ToArray());
            // The first document's observation must mention its output type.
            Assert.Contains("XYZ", Convert.ToString(docs.Rows[0][1]));

            List<string> mails = MailsTo(address, 2);
            Assert.Equal(2, mails.Count);
            // ToDictionary throws if two mails carry an attachment of the same name.
            Dictionary<string, byte[]> attachments = mails.SelectMany(m => Attachments(m)).ToDictionary(a => a.Key, a => a.Value);
            // Attachment names are the code, a dash, the object id and ".PDF"; for object 57 that
            // would be the code followed by "-57.PDF".
            Assert.Equal(first, attachments[code + "-" + objectIds[0] + ".PDF"]);
            // Equality with the uncompressed bytes shows the stored LZMA data was decompressed
            // before sending.
            Assert.Equal(second, attachments[code + "-" + objectIds[1] + ".PDF"]);
            // The sender and the subject come from the nm_mails row's mail_from and
            // mail_subject_l1 columns.
            Assert.All(mails, m => Assert.Contains("X-Envelope-From: <contentieux@garlatix-broker.example>", m));
            Assert.All(mails, m => Assert.Contains("Subject: Rappel", m));
        }

        [Fact]
        public void DocCollectionsAnswersEmptyGuid()
        {
            string code = AisHost.NewCode("M");
            AddUserWithSmtpServer(code);
            DataTable mailing = new DataTable("mailing");
            mailing.Columns.Add("name", typeof(string));
            // An empty name is sent in place of a GUID, and no ids table is added.
            mailing.Rows.Add("");

            LanvoRo_CmdResponse response = AisHost.Call(code, AisHost.DataSetCmd(AisCommandTypesEnum.DOC_COLLECTIONS, LanvoRoCmdOperationTypesEnum.SpPolTrans_BeforeCommit, code, mailing)).cmds[0];

            Assert.False(response.isok);
            // Exactly one error is expected, and its message is compared in full.
            Assert.Equal("Empty GUID", Assert.Single(response.errors).message);
        }
    }
}
