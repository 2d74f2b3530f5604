/*
 * Drives the bordereau commands of the running service end to end: premiums and commissions,
 * claims, transfers and monthly payments. Each test writes its own actors, invoices, accounts and
 * sequences straight into the database through AisHost, sends one DataSet command, then reads the
 * tables back to check what the service wrote. New rows in a command carry the temporary id -1 in
 * their key and parent key columns. The service answers an insert with a type_table_id_txt table
 * holding the new id and its reference. Monthly payment bordereaux move between statuses through
 * UPDATE commands whose name is the status to reach.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using LanvoRo;
using NPOI.XSSF.UserModel;
using Xunit;

namespace Tests
{
    /// <summary>
    /// BORDEREAUX, BORDEREAUX_CL, BORDEREAUX_TRN and BORDEREAUX_MPAY through the service, on rows
    /// each test makes.
    /// </summary>
    public class BordereauxTests
    {
        /// <summary>
        /// Currency of every premium, claims and transfer bordereau here; the monthly payment part
        /// uses XPF instead.
        /// </summary>
        private const string Currency = "EUR";

        #region data

        /// <summary>
        /// A sequence whose counter for all branches stands at the value given.
        /// </summary>
        private static string Sequence(int counter)
        {
            // The random suffix gives each call a sequence code of its own, so a test can read its
            // counter back without another test having moved it.
            string code = AisHost.NewCode("B");
            // The code also serves as the sequence's label.
            AisHost.Exec("insert into sq_sequences (sq_sequence_code, sq_l1) values (@p0, @p0)", code);
            // The values bind as @p0 code, @p1 counter and @p2 branch -1, so the placeholders
            // appear out of order in the text. A counter of 41 makes the next drawn reference
            // "0000000042", as the first test checks.
            AisHost.Exec("insert into sq_sequences_counters (sqc_sequence_code, sqc_branch_id, sqc_counter) values (@p0, @p2, @p1)", code, counter, -1);
            return code;
        }

        private static int Counter(string sequence)
        {
            // Read after a call: the counter moves by one when the service draws a reference and
            // stays put when a typed reference is kept.
            return Convert.ToInt32(AisHost.Row("select sqc_counter from sq_sequences_counters where sqc_sequence_code = @p0 and sqc_branch_id = @p1", sequence, -1)[0]);
        }

        /// <summary>
        /// An invoice of the client in the currency, on a policy of its own: its account (type I)
        /// and its acc_invoices row with its last operation and monthly payment status.
        /// </summary>
        private static int Invoice(int clientId, decimal amount, string lastOperation, string monthlyStatus, string currency, out int policyId)
        {
            // Policy and situation ids are max + 1, each read just before its insert.
            policyId = AisHost.NextKey("pol_policies", "pol_policy_id");
            int situationId = AisHost.NextKey("pol_policies_situations", "pols_policy_situation_id");
            // The policy carries the invoice's currency and client and the branch of the user of
            // the calls.
            AisHost.Exec("insert into pol_policies (pol_policy_id, pol_currency_code, pol_client_id, pol_branch_id) values (@p0, @p1, @p2, @p3)", policyId, currency, clientId, AisHost.BranchId);
            AisHost.Exec("insert into pol_policies_situations (pols_policy_situation_id, pols_policy_id, pols_number) values (@p0, @p1, @p2)", situationId, policyId, "POL" + policyId);
            int id = AisHost.Account(AccountsTypes.I.ToString(), clientId, amount, currency);
            // @p2 is bound twice, as start date and as creation date; the ratio is fixed at 1 and
            // the monthly status may be null.
            AisHost.Exec("insert into acc_invoices (inv_invoice_id, inv_policy_situation_id, inv_start_date, inv_end_date, inv_ratio, inv_operation_code__last, inv_cr_date, inv_monthly_payment_status_code) " +
                "values (@p0, @p1, @p2, @p3, 1, @p4, @p2, @p5)", id, situationId, new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), lastOperation, monthlyStatus);
            return id;
        }

        /// <summary>
        /// An empty table of the type, with its columns as the service knows them.
        /// </summary>
        private static DataTable Table(string name)
        {
            // Database() starts the host and loads the table definitions before
            // GetTableTypeInstance reads them; the connection is closed once the empty table is
            // built.
            using (AisHost.Database())
                return DBC.GetTableTypeInstance(name);
        }

        /// <summary>
        /// Adds a row of the values given by column: name, value, name, value...
        /// </summary>
        private static DataRow Add(DataTable t, params object[] values)
        {
            // Values come in name/value pairs: Add(t, "a", 1, "b", null) sets a to 1 and b to
            // DBNull, and columns left unnamed keep the new row's defaults.
            DataRow r = t.NewRow();
            for (int i = 0; i < values.Length; i += 2)
                r[(string)values[i]] = values[i + 1] ?? DBNull.Value;
            t.Rows.Add(r);
            return r;
        }

        private static LanvoRo_CmdResponse Call(LanvoRo_Cmd cmd)
        {
            // One command goes in, so exactly one command response must come back; a call refused
            // as a whole has already failed inside CallOk.
            return Assert.Single(AisHost.CallOk(cmd).cmds);
        }

        #endregion

        #region BORDEREAUX

        /// <summary>
        /// A bordereau of two invoices' variables for the company, premiums and commissions (PC):
        /// tf 1000 + 500, taxes 90 + 45, commissions 150 + 75 taxed 30 + 15, so its account holds
        /// 1500 + 135 - (225 - 45) = 1455.
        /// </summary>
        private static LanvoRo_Cmd NewBordereau(int companyId, string sequence)
        {
            // Both invoices belong to one new client, with last operation CR and no monthly
            // status.
            int client = AisHost.Actor("CLI"), policy;
            // Each invoice account holds the tax-included total of its variable below: 1090 for
            // the first, 545 for the second.
            int[] invoices = { Invoice(client, 1090m, "CR", null, Currency, out policy), Invoice(client, 545m, "CR", null, Currency, out policy) };
            // The bordereau's own account: only branch, currency and company are sent; the service
            // sets its type and amount, B and 1455 in the first test.
            DataTable accounts = Table("acc_accounts");
            Add(accounts, "a_account_id", -1, "a_branch_id", AisHost.BranchId, "a_currency_code", Currency, "a_actor_id", companyId);
            DataTable bordereaux = Table("acc_bordereaux");
            // bdr_reference is left empty, so the service draws one from the sequence; a test may
            // type one into the row before calling.
            Add(bordereaux, "bdr_bordereau_id", -1, "bdr_sequence_code", sequence);
            DataTable companies = Table("acc_bordereaux_companies");
            // PC nets the commissions off the account; the premiums-only test switches it to P.
            Add(companies, "bdrcie_bordereau_id", -1, "bdrcie_type_code", "PC");
            DataTable details = Table("acc_bordereaux_details");
            DataTable variables = Table("acc_bordereaux_variables");
            DataTable taxes = Table("acc_bordereaux_variables_taxes");
            for (int i = 1; i <= 2; i++)
            {
                // part is 1 for i = 1 and 0.5 for i = 2, so the second invoice carries half of
                // every amount of the first: tf 500, taxes 45, commission 75.
                decimal part = 1.5m - i * 0.5m;
                Add(details, "bdrd_bordereau_id", -1, "bdrd_invoice_id", invoices[i - 1]);
                // Broker taxes add up to 10 + 5 = 15 and broker commission taxes to 3 + 1.5 = 4.5,
                // the totals the first test finds on the header row.
                Add(variables, "bdrv_bordereau_id", -1, "bdrv_invoice_id", invoices[i - 1], "bdrv_variable_id", 1,
                    "bdrv_tf", 1000m * part, "bdrv_taxes", 90m * part, "bdrv_taxes_broker", 10m * part, "bdrv_ti", 1090m * part,
                    "bdrv_comm", 150m * part, "bdrv_comm_taxes", 30m * part, "bdrv_comm_taxes_broker", 3m * part);
                // One tax line per invoice, of the same value as its variable's taxes.
                Add(taxes, "bdrvt_bordereau_id", -1, "bdrvt_invoice_id", invoices[i - 1], "bdrvt_variable_id", 1, "bdrvt_tax_id", 1, "bdrvt_tax_value", 90m * part);
            }
            // The command name is the header table's name; all six tables travel in one DataSet,
            // tied together by the temporary id -1.
            return AisHost.DataSetCmd(AisCommandTypesEnum.BORDEREAUX, LanvoRoCmdOperationTypesEnum.INSERT_NEW_RETURN_ID, "acc_bordereaux",
                accounts, bordereaux, companies, details, variables, taxes);
        }

        private static int InsertBordereau(int companyId, out string reference)
        {
            // A fresh sequence at 0 is used, so the reference returned is that sequence's first
            // number.
            DataRow r = Assert.Single(AisHost.Result(Call(NewBordereau(companyId, Sequence(0)))).Tables["type_table_id_txt"].Rows.Cast<DataRow>());
            reference = r.AsString("txt");
            // The id returned is both the bordereau's id and that of its account.
            return r.AsInt("id");
        }

        /// <summary>
        /// The payment of the bordereaux listed: its account (the amount paid) and its transaction.
        /// </summary>
        private static LanvoRo_Cmd Pay(int companyId, decimal amount, params int[] bordereaux)
        {
            // The payment account carries the amount paid; the service stores it as a negative P
            // account, -1500 for 1500 paid.
            DataTable accounts = Table("acc_accounts");
            Add(accounts, "a_account_id", -1, "a_branch_id", AisHost.BranchId, "a_amount", amount, "a_currency_code", Currency, "a_actor_id", companyId);
            DataTable transactions = Table("acc_transactions");
            // A bank transfer (VIR) of type P, booked for the company by the user of the calls.
            Add(transactions, "atrn_transaction_id", -1, "atrn_payment_code", "VIR", "atrn_obs", "virement", "atrn_branch_id", AisHost.BranchId,
                "atrn_actor_id", companyId, "atrn_user_code", AisHost.User, "atrn_check_out_of_town", false, "atrn_type_code", "P");
            // Operation S with the name P; the bordereaux to pay go first as a list of ids in
            // type_table_id, then the account and the transaction.
            return AisHost.DataSetCmd(AisCommandTypesEnum.BORDEREAUX, LanvoRoCmdOperationTypesEnum.S, AccountOperations.P.ToString(),
                AisHost.Ids("type_table_id", bordereaux), accounts, transactions);
        }

        [Fact]
        public void BordereauIsInsertedWithItsTotalsAndAReferenceFromTheSequence()
        {
            int company = AisHost.Actor("CIE");
            // Counter 41, so the reference drawn is 42 padded to ten digits and the counter ends
            // at 42.
            string sequence = Sequence(41);

            DataSet result = AisHost.Result(Call(NewBordereau(company, sequence)));

            DataRow r = Assert.Single(result.Tables["type_table_id_txt"].Rows.Cast<DataRow>());
            int id = r.AsInt("id");
            Assert.Equal("0000000042", r.AsString("txt"));
            Assert.Equal(42, Counter(sequence));

            // The account shares the bordereau's id and stays unlettered until a payment letters
            // it.
            DataRow account = AisHost.AccountRow(id);
            Assert.Equal(AccountsTypes.B.ToString(), account.AsString("a_type_code"));
            Assert.Equal(1455m, account.AsDecimal("a_amount"));
            Assert.True(account.IsNull("a_lettering"));
            Assert.Equal(company, account.AsInt("a_actor_id"));

            DataRow bdr = AisHost.Row("select * from acc_bordereaux where bdr_bordereau_id = @p0", id);
            // Header totals are the sums of the two variables; ti is 1090 + 545 = 1635.
            Assert.Equal(1500m, bdr.AsDecimal("bdr_tf"));
            Assert.Equal(135m, bdr.AsDecimal("bdr_taxes"));
            Assert.Equal(15m, bdr.AsDecimal("bdr_taxes_broker"));
            Assert.Equal(1635m, bdr.AsDecimal("bdr_ti"));
            Assert.Equal(225m, bdr.AsDecimal("bdr_comm"));
            Assert.Equal(45m, bdr.AsDecimal("bdr_comm_taxes"));
            Assert.Equal(4.5m, bdr.AsDecimal("bdr_comm_taxes_broker"));
            // IS is the operation of a bordereau inserted and not yet paid; the payment test moves
            // it to P.
            Assert.Equal(AccountOperations.IS.ToString(), bdr.AsString("bdr_operation_code"));
            Assert.Equal(AisHost.User, bdr.AsString("bdr_user_code"));
            Assert.Equal(sequence, bdr.AsString("bdr_sequence_code"));
            Assert.Equal("0000000042", bdr.AsString("bdr_reference"));

            Assert.Equal("PC", AisHost.Row("select * from acc_bordereaux_companies where bdrcie_bordereau_id = @p0", id).AsString("bdrcie_type_code"));
            Assert.Equal(2, AisHost.Select("select * from acc_bordereaux_details where bdrd_bordereau_id = @p0", id).Rows.Count);
            // Ordered by invoice id; the first invoice was created first, so its 1000 comes before
            // 500.
            Assert.Equal(new[] { 1000m, 500m }, AisHost.Select("select bdrv_tf from acc_bordereaux_variables where bdrv_bordereau_id = @p0 order by bdrv_invoice_id", id)
                .Rows.Cast<DataRow>().Select(v => v.AsDecimal("bdrv_tf")).ToArray());
            Assert.Equal(2, AisHost.Select("select * from acc_bordereaux_variables_taxes where bdrvt_bordereau_id = @p0", id).Rows.Count);
        }

        [Fact]
        public void BordereauOfPremiumsOnlyLeavesTheCommissionsOutAndKeepsATypedReference()
        {
            int company = AisHost.Actor("CIE");
            string sequence = Sequence(7);
            LanvoRo_Cmd cmd = NewBordereau(company, sequence);
            // Premiums only: the account then holds the tax-included 1635, with no commission
            // netted off.
            cmd.DataSet.Tables["acc_bordereaux_companies"].Rows[0]["bdrcie_type_code"] = "P";
            // A typed reference is kept as given and no number is drawn: the counter stays at 7
            // and the saved row has no sequence code.
            cmd.DataSet.Tables["acc_bordereaux"].Rows[0]["bdr_reference"] = "MANUEL-1";

            DataRow r = Assert.Single(AisHost.Result(Call(cmd)).Tables["type_table_id_txt"].Rows.Cast<DataRow>());

            Assert.Equal("MANUEL-1", r.AsString("txt"));
            Assert.Equal(7, Counter(sequence));
            Assert.Equal(1635m, AisHost.AccountRow(r.AsInt("id")).AsDecimal("a_amount"));
            DataRow bdr = AisHost.Row("select * from acc_bordereaux where bdr_bordereau_id = @p0", r.AsInt("id"));
            Assert.Equal(0m, bdr.AsDecimal("bdr_comm"));
            Assert.True(bdr.IsNull("bdr_sequence_code"));
        }

        [Fact]
        public void BordereauPaidLettersItsAccountAndKeepsTheOverpaymentForTheClient()
        {
            int company = AisHost.Actor("CIE");
            string reference;
            int id = InsertBordereau(company, out reference);

            // 1500 paid against a bordereau account of 1455 leaves 45 over.
            AisHost.Ok(Call(Pay(company, 1500m, id)));

            DataRow bordereau = AisHost.AccountRow(id);
            // The bordereau account is lettered with the payment account's id.
            int paymentId = bordereau.AsInt("a_lettering");
            DataRow payment = AisHost.AccountRow(paymentId);
            Assert.Equal(AccountsTypes.P.ToString(), payment.AsString("a_type_code"));
            // The payment is stored negative and lettered with itself, the key every row of this
            // payment points at.
            Assert.Equal(-1500m, payment.AsDecimal("a_amount"));
            Assert.Equal(paymentId, payment.AsInt("a_lettering"));
            Assert.Equal(AccountOperations.P.ToString(), AisHost.Row("select * from acc_bordereaux where bdr_bordereau_id = @p0", id).AsString("bdr_operation_code"));
            // The transaction row shares its id with the payment account.
            Assert.Equal(company, AisHost.Row("select * from acc_transactions where atrn_transaction_id = @p0", paymentId).AsInt("atrn_actor_id"));

            // The overpayment is kept in acc_payments under the payment's lettering, not yet
            // taken.
            DataRow kept = AisHost.Row("select * from acc_payments where pay_lettering = @p0", paymentId);
            Assert.Equal(AisHost.User, kept.AsString("pay_user_code"));
            Assert.False(kept.AsBool("pay_taken"));
            DataRow credit = AisHost.AccountRow(kept.AsInt("pay_payment_id"));
            Assert.Equal(AccountsTypes.CP.ToString(), credit.AsString("a_type_code"));
            // 1455 - 1500 = -45, a CP credit lettered with the same payment.
            Assert.Equal(-45m, credit.AsDecimal("a_amount"));
            Assert.Equal(paymentId, credit.AsInt("a_lettering"));
        }

        [Fact]
        public void BordereauPaymentBelowItsTotalIsRefused()
        {
            int company = AisHost.Actor("CIE");
            string reference;
            int id = InsertBordereau(company, out reference);
            // Counted before the call to show that a refused payment writes no account at all.
            int accounts = Convert.ToInt32(AisHost.Row("select count(*) from acc_accounts")[0]);

            // 1000 is below the 1455 due, a partial payment, which the service refuses with this
            // message.
            LanvoRo_Error error = AisHost.Error(Call(Pay(company, 1000m, id)));

            Assert.Equal("Partial pay in not implemented !", error.message);
            // Neither the lettering nor the operation code moves on refusal.
            Assert.True(AisHost.AccountRow(id).IsNull("a_lettering"));
            Assert.Equal(AccountOperations.IS.ToString(), AisHost.Row("select * from acc_bordereaux where bdr_bordereau_id = @p0", id).AsString("bdr_operation_code"));
            Assert.Equal(accounts, Convert.ToInt32(AisHost.Row("select count(*) from acc_accounts")[0]));
        }

        [Fact]
        public void BordereauIsDeletedWithItsDetailsAndAccount()
        {
            int company = AisHost.Actor("CIE");
            string reference;
            // Two bordereaux of the same company, so the delete is shown to touch only the one
            // listed.
            int deleted = InsertBordereau(company, out reference);
            int kept = InsertBordereau(company, out reference);

            LanvoRo_CmdResponse response = Call(AisHost.DataSetCmd(AisCommandTypesEnum.BORDEREAUX, LanvoRoCmdOperationTypesEnum.DELETE, "acc_bordereaux", AisHost.Ids("type_table_id", deleted)));

            AisHost.Ok(response);
            // A delete answers ok with no data at all.
            Assert.Null(response.databinary);
            Assert.Empty(AisHost.Select("select * from acc_bordereaux where bdr_bordereau_id = @p0", deleted).Rows);
            Assert.Empty(AisHost.Select("select * from acc_bordereaux_variables where bdrv_bordereau_id = @p0", deleted).Rows);
            // The bordereau's account goes with it, since it shares the bordereau's id.
            Assert.Empty(AisHost.Select("select * from acc_accounts where a_account_id = @p0", deleted).Rows);
            Assert.Single(AisHost.Select("select * from acc_bordereaux where bdr_bordereau_id = @p0", kept).Rows);
            // The other bordereau keeps both of its variable rows.
            Assert.Equal(2, AisHost.Select("select * from acc_bordereaux_variables where bdrv_bordereau_id = @p0", kept).Rows.Count);
        }

        #endregion

        #region BORDEREAUX_CL

        /// <summary>
        /// A claims bordereau over the claims accounts of three companies: the first has a payment
        /// of 300 and a recovery of 100 (credit 100 - debit 300), the second a recovery of 250,
        /// the third two accounts with nothing to pay nor recover.
        /// </summary>
        private static LanvoRo_Cmd NewClBordereau(int[] companies, int[] claimsAccounts, string sequence)
        {
            DataTable header = Table("acc_cl_bordereaux");
            // Both payments and recoveries are taken in, and the sequence gives the reference.
            Add(header, "clb_bordereau_id", -1, "clb_branch_id", AisHost.BranchId, "clb_user_code", AisHost.User, "clb_operation_utc_date", DateTime.UtcNow,
                "clb_payments", true, "clb_recoveries", true, "clb_currency_code", Currency, "clb_sequence_code", sequence);
            DataTable selected = Table("acc_cl_bordereaux_companies");
            foreach (int c in companies)
                Add(selected, "clbcie_bordereau_id", -1, "clbcie_company_id", c);
            DataTable variables = Table("acc_cl_bordereaux_variables");
            Add(variables, "clbvar_bordereau_id", -1, "clbvar_variable_code", "CL_AMOUNT");
            // Built by hand: AisHost.Table would type id1 and id2 as string, since they neither
            // equal id nor end in _id.
            DataTable accounts = new DataTable("type_table_id2");
            accounts.Columns.Add("id1", typeof(int));
            accounts.Columns.Add("id2", typeof(int));
            accounts.Columns.Add("vir_amount_db", typeof(decimal));
            accounts.Columns.Add("vir_amount_cr", typeof(decimal));
            // Each row holds a claims account, its company, the amount paid out (debit) and the
            // amount recovered (credit).
            accounts.Rows.Add(claimsAccounts[0], companies[0], 300m, 0m);
            accounts.Rows.Add(claimsAccounts[1], companies[0], 0m, 100m);
            accounts.Rows.Add(claimsAccounts[2], companies[1], 0m, 250m);
            // The third company's two rows are all zero, and the test finds no bordereau account
            // for it.
            accounts.Rows.Add(claimsAccounts[3], companies[2], 0m, 0m);
            accounts.Rows.Add(claimsAccounts[4], companies[2], 0m, 0m);
            // Sent as INSERT, yet the result still carries the type_table_id_txt table with id and
            // reference.
            return AisHost.DataSetCmd(AisCommandTypesEnum.BORDEREAUX_CL, LanvoRoCmdOperationTypesEnum.INSERT, "acc_cl_bordereaux", header, selected, variables, accounts);
        }

        [Fact]
        public void ClBordereauGivesOneAccountToEachCompanyWithATotalAndIsDeleted()
        {
            // Created one after the other, so their ids rise and the accounts read back ordered by
            // actor follow this array.
            int[] companies = { AisHost.Actor("CIE"), AisHost.Actor("CIE"), AisHost.Actor("CIE") };
            int client = AisHost.Actor("CLI");
            // Five type T accounts of 10 each stand for the claims; the bordereau's amounts come
            // from the debit and credit columns of the command, not from these.
            int[] claims = Enumerable.Range(0, 5).Select(i => AisHost.Account(AccountsTypes.T.ToString(), client, 10m)).ToArray();
            // Counter 4, so the reference is "0000000005".
            string sequence = Sequence(4);

            DataRow r = Assert.Single(AisHost.Result(Call(NewClBordereau(companies, claims, sequence))).Tables["type_table_id_txt"].Rows.Cast<DataRow>());

            int id = r.AsInt("id");
            Assert.Equal("0000000005", r.AsString("txt"));
            Assert.Equal("0000000005", AisHost.Row("select * from acc_cl_bordereaux where clb_bordereau_id = @p0", id).AsString("clb_reference"));
            DataTable accounts = AisHost.Select("select a.*, clba_operation_code from acc_cl_bordereaux_accounts inner join acc_accounts a on a_account_id = clba_account_id " +
                "where clba_bordereau_id = @p0 order by a_actor_id", id);
            Assert.Equal(new[] { companies[0], companies[1] }, accounts.Rows.Cast<DataRow>().Select(a => a.AsInt("a_actor_id")).ToArray());
            // First company: 100 recovered - 300 paid = -200; second: 250; the third, with nothing
            // either way, gets no account.
            Assert.Equal(new[] { -200m, 250m }, accounts.Rows.Cast<DataRow>().Select(a => a.AsDecimal("a_amount")).ToArray());
            Assert.All(accounts.Rows.Cast<DataRow>(), a => Assert.Equal(AccountsTypes.CB.ToString(), a.AsString("a_type_code")));
            Assert.All(accounts.Rows.Cast<DataRow>(), a => Assert.Equal(AccountOperations.IS.ToString(), a.AsString("clba_operation_code")));
            // Row 0 is the first company's CB account, the lowest actor id.
            int first = accounts.Rows[0].AsInt("a_account_id");
            // Its details list the two claims accounts that fed it, in id order.
            Assert.Equal(new[] { claims[0], claims[1] }, AisHost.Select("select clbad_account_id__payrec from acc_cl_bordereaux_accounts_details where clbad_bordereau_id = @p0 and clbad_account_id = @p1 order by 1", id, first)
                .Rows.Cast<DataRow>().Select(d => d.AsInt("clbad_account_id__payrec")).ToArray());
            Assert.Equal(3, AisHost.Select("select * from acc_cl_bordereaux_companies where clbcie_bordereau_id = @p0", id).Rows.Count);
            Assert.Single(AisHost.Select("select * from acc_cl_bordereaux_variables where clbvar_bordereau_id = @p0", id).Rows);

            AisHost.Ok(Call(AisHost.DataSetCmd(AisCommandTypesEnum.BORDEREAUX_CL, LanvoRoCmdOperationTypesEnum.DELETE, "acc_cl_bordereaux", AisHost.Ids("type_table_id", id))));

            Assert.Empty(AisHost.Select("select * from acc_cl_bordereaux where clb_bordereau_id = @p0", id).Rows);
            Assert.Empty(AisHost.Select("select * from acc_cl_bordereaux_accounts where clba_bordereau_id = @p0", id).Rows);
            // Deleting the bordereau removes the CB account it made.
            Assert.Empty(AisHost.Select("select * from acc_accounts where a_account_id = @p0", first).Rows);
            // The claims accounts themselves stay.
            Assert.Single(AisHost.Select("select * from acc_accounts where a_account_id = @p0", claims[0]).Rows);
        }

        [Fact]
        public void ClBordereauOtherOperationIsNotImplemented()
        {
            // UPDATE on a claims bordereau; the test checks only the error type, not the row
            // behind id 1.
            LanvoRo_Error error = AisHost.Error(Call(AisHost.DataSetCmd(AisCommandTypesEnum.BORDEREAUX_CL, LanvoRoCmdOperationTypesEnum.UPDATE, "acc_cl_bordereaux", AisHost.Ids("type_table_id", 1))));

            Assert.Equal(LanvoRoErrorTypesEnum.NOT_IMPLEMENTED, error.type);
        }

        #endregion

        #region BORDEREAUX_TRN

        private static DataTable TrnHeader(string sequence, string reference)
        {
            // A transfer bordereau header: 300 credited, nothing debited. With a null sequence the
            // typed reference is kept as it is.
            DataTable header = Table("acc_trn_bordereaux");
            Add(header, "trnb_bordereau_id", -1, "trnb_branch_id", AisHost.BranchId, "trnb_currency_code", Currency, "trnb_user_code", AisHost.User,
                "trnb_operation_utc_date", new DateTime(2024, 3, 1, 10, 0, 0), "trnb_obs", "virements de mars", "trnb_tmp", false,
                "trnb_amount_db", 0m, "trnb_amount_cr", 300m, "trnb_db", false, "trnb_cr", true, "trnb_sequence_code", sequence, "trnb_reference", reference);
            return header;
        }

        [Fact]
        public void TrnBordereauIsInsertedUpdatedWithItsReferenceKeptAndDeleted()
        {
            int[] companies = { AisHost.Actor("CIE"), AisHost.Actor("CIE") };
            // Counter 99, so the number drawn is 100, which shows as "0000000100".
            string sequence = Sequence(99);
            DataTable trnCompanies = Table("acc_trn_bordereaux_companies");
            // Two companies and one department travel with the header and are saved under the new
            // id.
            Add(trnCompanies, "trnbcie_bordereau_id", -1, "trnbcie_company_id", companies[0]);
            Add(trnCompanies, "trnbcie_bordereau_id", -1, "trnbcie_company_id", companies[1]);
            DataTable departments = Table("acc_trn_bordereaux_departments");
            Add(departments, "trnbdep_bordereau_id", -1, "trnbdep_branch_id", AisHost.BranchId, "trnbdep_department_code", "D1");

            // A reference typed by the client is replaced by the sequence's number.
            DataRow r = Assert.Single(AisHost.Result(Call(AisHost.DataSetCmd(AisCommandTypesEnum.BORDEREAUX_TRN, LanvoRoCmdOperationTypesEnum.INSERT, "acc_trn_bordereaux",
                TrnHeader(sequence, "TAPE"), trnCompanies, departments))).Tables["type_table_id_txt"].Rows.Cast<DataRow>());

            int id = r.AsInt("id");
            Assert.Equal("0000000100", r.AsString("txt"));
            DataRow saved = AisHost.Row("select * from acc_trn_bordereaux where trnb_bordereau_id = @p0", id);
            Assert.Equal("0000000100", saved.AsString("trnb_reference"));
            Assert.Equal(new[] { companies[0], companies[1] }, AisHost.Select("select trnbcie_company_id from acc_trn_bordereaux_companies where trnbcie_bordereau_id = @p0 order by 1", id)
                .Rows.Cast<DataRow>().Select(c => c.AsInt("trnbcie_company_id")).ToArray());
            Assert.Single(AisHost.Select("select * from acc_trn_bordereaux_departments where trnbdep_bordereau_id = @p0", id).Rows);

            // The update keeps the reference: no number is drawn.
            DataTable loaded = AisHost.Select("select * from acc_trn_bordereaux where trnb_bordereau_id = @p0", id);
            // Renamed so that the DataSet carries the row under the header's table name, as on the
            // insert.
            loaded.TableName = "acc_trn_bordereaux";
            // Only the observation changes; the key, sequence and reference go back as read.
            loaded.Rows[0]["trnb_obs"] = "virements de mars, revus";
            AisHost.Ok(Call(AisHost.DataSetCmd(AisCommandTypesEnum.BORDEREAUX_TRN, LanvoRoCmdOperationTypesEnum.UPDATE, "acc_trn_bordereaux", loaded)));

            saved = AisHost.Row("select * from acc_trn_bordereaux where trnb_bordereau_id = @p0", id);
            Assert.Equal("virements de mars, revus", saved.AsString("trnb_obs"));
            Assert.Equal("0000000100", saved.AsString("trnb_reference"));
            // Still 100: the update drew no number.
            Assert.Equal(100, Counter(sequence));

            // Deleting the header also removes its companies rows.
            AisHost.Ok(Call(AisHost.DataSetCmd(AisCommandTypesEnum.BORDEREAUX_TRN, LanvoRoCmdOperationTypesEnum.DELETE, "acc_trn_bordereaux", AisHost.Ids("type_table_id", id))));

            Assert.Empty(AisHost.Select("select * from acc_trn_bordereaux where trnb_bordereau_id = @p0", id).Rows);
            Assert.Empty(AisHost.Select("select * from acc_trn_bordereaux_companies where trnbcie_bordereau_id = @p0", id).Rows);
        }

        [Fact]
        public void TrnBordereauUpdateWithoutReferenceDrawsOne()
        {
            // A fresh sequence at 0, used only by the update below.
            string sequence = Sequence(0);
            DataRow r = Assert.Single(AisHost.Result(Call(AisHost.DataSetCmd(AisCommandTypesEnum.BORDEREAUX_TRN, LanvoRoCmdOperationTypesEnum.INSERT, "acc_trn_bordereaux",
                TrnHeader(null, "TAPE")))).Tables["type_table_id_txt"].Rows.Cast<DataRow>());
            // No sequence on insert, so the typed TAPE stays.
            Assert.Equal("TAPE", r.AsString("txt"));

            DataTable loaded = AisHost.Select("select * from acc_trn_bordereaux where trnb_bordereau_id = @p0", r.AsInt("id"));
            loaded.TableName = "acc_trn_bordereaux";
            // Giving a sequence and clearing the reference makes the update draw that sequence's
            // first number.
            loaded.Rows[0]["trnb_sequence_code"] = sequence;
            loaded.Rows[0]["trnb_reference"] = DBNull.Value;
            AisHost.Ok(Call(AisHost.DataSetCmd(AisCommandTypesEnum.BORDEREAUX_TRN, LanvoRoCmdOperationTypesEnum.UPDATE, "acc_trn_bordereaux", loaded)));

            Assert.Equal("0000000001", AisHost.Row("select * from acc_trn_bordereaux where trnb_bordereau_id = @p0", r.AsInt("id")).AsString("trnb_reference"));
            Assert.Equal(1, Counter(sequence));
        }

        [Fact]
        public void TrnBordereauWrongCommandNameAnswersWrongCode()
        {
            // The premium bordereau's table name sent under BORDEREAUX_TRN is refused as a wrong
            // code, with the command name in the message.
            LanvoRo_Error error = AisHost.Error(Call(AisHost.DataSetCmd(AisCommandTypesEnum.BORDEREAUX_TRN, LanvoRoCmdOperationTypesEnum.INSERT, "acc_bordereaux", TrnHeader(null, "X"))));

            Assert.Equal(LanvoRoErrorTypesEnum.WrongCode, error.type);
            Assert.Equal("Command name acc_bordereaux not implemented !", error.message);
        }

        #endregion

        #region BORDEREAUX_MPAY

        /// <summary>
        /// Currency of every monthly payment invoice and bordereau below.
        /// </summary>
        private const string Xpf = "XPF";

        /// <summary>
        /// An invoice in XPF paid by monthly direct debit from the bank account given (none when
        /// iban is null), under a mandate signed on 1 February 2024.
        /// </summary>
        private static int DebitedInvoice(string holder, string iban, decimal amount, string lastOperation, string monthlyStatus, out int clientId, out int policyId)
        {
            // Each call makes a new client whose address carries the holder's name.
            clientId = AisHost.Actor("CLI");
            int addressId = AisHost.NextKey("adr_addresses", "adr_address_id");
            AisHost.Exec("insert into adr_addresses (adr_address_id, adr_complete_name) values (@p0, @p1)", addressId, holder);
            // The client is tied to its address once both rows exist.
            AisHost.Exec("update act_actors set act_address_id = @p0 where act_actor_id = @p1", addressId, clientId);
            int id = Invoice(clientId, amount, lastOperation, monthlyStatus, Xpf, out policyId);
            // With no IBAN the client has neither bank account nor mandate, the case the SEPA
            // export lists as excluded.
            if (iban != null)
            {
                // The bank account row holds the IBAN, the holder and a BIC; pol_policies_accounts
                // then ties the policy to it with a mandate reference made of MDT and the policy
                // id.
                AisHost.Exec("insert into act_accounts (aacc_account_number, aacc_actor_id, aacc_holder, aacc_bic) values (@p0, @p1, @p2, @p3)", iban, clientId, holder, "CEPAFRPP751");
                AisHost.Exec("insert into pol_policies_accounts (polacc_policy_id, polacc_account_number, polacc_mandate_reference, polacc_mandate_date) values (@p0, @p1, @p2, @p3)",
                    policyId, iban, "MDT" + policyId, new DateTime(2024, 2, 1));
            }
            return id;
        }

        private static int DebitedInvoice(string lastOperation, string monthlyStatus)
        {
            int clientId, policyId;
            // A new client named Client, no bank account and 1000; only the last operation and the
            // monthly status are chosen.
            return DebitedInvoice("Client", null, 1000m, lastOperation, monthlyStatus, out clientId, out policyId);
        }

        /// <summary>
        /// A monthly payments bordereau (pending) of the invoices, drawn up for one bank.
        /// </summary>
        private static LanvoRo_Cmd NewMPayBordereau(string sequence, params int[] invoices)
        {
            DataTable header = Table("acc_mpay_bordereaux");
            // The bordereau starts pending (P) and draws its reference from the sequence given.
            Add(header, "mpayb_bordereau_id", -1, "mpayb_sequence_code", sequence, "mpayb_branch_id", AisHost.BranchId, "mpayb_currency_code", Xpf,
                "mpayb_user_code", AisHost.User, "mpayb_status_code", MPayBordereauxStatuses.P.ToString());
            DataTable details = Table("acc_mpay_bordereaux_details");
            foreach (int invoice in invoices)
                Add(details, "mpaybd_bordereau_id", -1, "mpaybd_invoice_id", invoice);
            DataTable banks = Table("acc_mpay_bordereaux_banks");
            // A single bank row, bank id 1.
            Add(banks, "mpaybb_bordereau_id", -1, "mpaybb_bank_id", 1);
            return AisHost.DataSetCmd(AisCommandTypesEnum.BORDEREAUX_MPAY, LanvoRoCmdOperationTypesEnum.INSERT, "acc_mpay_bordereaux", header, details, banks);
        }

        private static int InsertMPayBordereau(params int[] invoices)
        {
            // A fresh sequence at 0; returns the new bordereau's id.
            return Assert.Single(AisHost.Result(Call(NewMPayBordereau(Sequence(0), invoices))).Tables["type_table_id_txt"].Rows.Cast<DataRow>()).AsInt("id");
        }

        private static LanvoRo_CmdResponse Move(int bordereauId, MPayBordereauxStatuses status)
        {
            // The command name is the status code to reach, under the operation UPDATE, with the
            // bordereau given by id.
            return Call(AisHost.DataSetCmd(AisCommandTypesEnum.BORDEREAUX_MPAY, LanvoRoCmdOperationTypesEnum.UPDATE, status.ToString(), AisHost.Ids("type_table_id", bordereauId)));
        }

        private static DataRow MPayBordereau(int id)
        {
            return AisHost.Row("select * from acc_mpay_bordereaux where mpayb_bordereau_id = @p0", id);
        }

        private static string MonthlyStatus(int invoiceId)
        {
            // AsNullableString lets an invoice with no monthly status read as null.
            return AisHost.Row("select inv_monthly_payment_status_code from acc_invoices where inv_invoice_id = @p0", invoiceId).AsNullableString("inv_monthly_payment_status_code");
        }

        [Fact]
        public void MPayBordereauIsSentClosedWithItsAccountsAndArchived()
        {
            int paidClient, paidPolicy, unpaidClient, unpaidPolicy;
            // Last operation T on the first invoice, EC on the second, both to collect; closing
            // treats them differently below.
            int paid = DebitedInvoice("Alice", null, 1200m, InvoicesOperations.T.ToString(), InvoiceMonthlyPaymentsStatuses.TOCOLL.ToString(), out paidClient, out paidPolicy);
            int unpaid = DebitedInvoice("Bob", null, 800m, InvoicesOperations.EC.ToString(), InvoiceMonthlyPaymentsStatuses.TOCOLL.ToString(), out unpaidClient, out unpaidPolicy);
            // Counter 11, so the reference is 12.
            string sequence = Sequence(11);

            DataRow r = Assert.Single(AisHost.Result(Call(NewMPayBordereau(sequence, paid, unpaid))).Tables["type_table_id_txt"].Rows.Cast<DataRow>());
            int id = r.AsInt("id");
            Assert.Equal("0000000012", r.AsString("txt"));
            DataRow bordereau = MPayBordereau(id);
            Assert.Equal(MPayBordereauxStatuses.P.ToString(), bordereau.AsString("mpayb_status_code"));
            // The creation date is today's UTC date.
            Assert.Equal(DateTime.UtcNow.Date, bordereau.AsDateTime("mpayb_cr_date"));
            Assert.Equal(2, AisHost.Select("select * from acc_mpay_bordereaux_details where mpaybd_bordereau_id = @p0", id).Rows.Count);
            Assert.Single(AisHost.Select("select * from acc_mpay_bordereaux_banks where mpaybb_bordereau_id = @p0", id).Rows);

            // Sending (S) stamps mpayb_s_date and sets every invoice of the bordereau to S.
            AisHost.Ok(Move(id, MPayBordereauxStatuses.S));
            Assert.Equal(MPayBordereauxStatuses.S.ToString(), MPayBordereau(id).AsString("mpayb_status_code"));
            Assert.False(MPayBordereau(id).IsNull("mpayb_s_date"));
            Assert.Equal("S", MonthlyStatus(paid));
            Assert.Equal("S", MonthlyStatus(unpaid));

            // Closing (C) books a cashing for each invoice.
            AisHost.Ok(Move(id, MPayBordereauxStatuses.C));
            Assert.Equal(MPayBordereauxStatuses.C.ToString(), MPayBordereau(id).AsString("mpayb_status_code"));
            // The observation put on transactions and invoice operations: a fixed text and the
            // bordereau's reference.
            string obs = "Mensualisations - 0000000012";

            // The paid invoice (last operation T): a cashing of its amount that letters the invoice,
            // a payment transaction, the operation C and the status M.
            DataRow cashing = AisHost.Row("select * from acc_accounts where a_actor_id = @p0 and a_type_code = @p1", paidClient, "CH");
            int cashingId = cashing.AsInt("a_account_id");
            // The cashing is minus the invoice's 1200 and is lettered with itself.
            Assert.Equal(-1200m, cashing.AsDecimal("a_amount"));
            Assert.Equal(cashingId, cashing.AsInt("a_lettering"));
            // The invoice account is lettered with the cashing.
            Assert.Equal(cashingId, AisHost.AccountRow(paid).AsInt("a_lettering"));
            DataRow transaction = AisHost.Row("select * from acc_transactions where atrn_transaction_id = @p0", cashingId);
            Assert.Equal("MP", transaction.AsString("atrn_payment_code"));
            Assert.Equal("P", transaction.AsString("atrn_type_code"));
            Assert.Equal(obs, transaction.AsString("atrn_obs"));
            Assert.Equal(AisHost.User, transaction.AsString("atrn_user_code"));
            DataRow operation = AisHost.Row("select * from acc_invoices_operations where invop_invoice_id = @p0", paid);
            Assert.Equal(InvoicesOperations.C.ToString(), operation.AsString("invop_operation_code"));
            Assert.Equal(obs, operation.AsString("invop_obs"));
            Assert.Equal(InvoiceMonthlyPaymentsStatuses.M.ToString(), MonthlyStatus(paid));
            // A fully paid invoice leaves no advance.
            Assert.Empty(AisHost.Select("select * from acc_advances where adv_lettering = @p0", cashingId).Rows);

            // The other invoice: its cashing is kept as an advance on its policy, lettered with it.
            cashing = AisHost.Row("select * from acc_accounts where a_actor_id = @p0 and a_type_code = @p1", unpaidClient, "CH");
            cashingId = cashing.AsInt("a_account_id");
            Assert.Equal(-800m, cashing.AsDecimal("a_amount"));
            // A CR account mirrors the cashing at -800 and is lettered with it.
            DataRow credit = AisHost.Row("select * from acc_accounts where a_actor_id = @p0 and a_type_code = @p1", unpaidClient, "CR");
            Assert.Equal(-800m, credit.AsDecimal("a_amount"));
            Assert.Equal(cashingId, credit.AsInt("a_lettering"));
            // The advance shares its id with the CR account and names the second invoice's policy.
            DataRow advance = AisHost.Row("select * from acc_advances where adv_advance_id = @p0", credit.AsInt("a_account_id"));
            Assert.Equal(unpaidPolicy, advance.AsInt("adv_policy_id"));
            Assert.Equal(cashingId, advance.AsInt("adv_lettering"));
            // This cashing's transaction is of type S, where the paid one's is P.
            Assert.Equal("S", AisHost.Row("select * from acc_transactions where atrn_transaction_id = @p0", cashingId).AsString("atrn_type_code"));
            // The invoice stays unlettered, gets no operation and keeps the status S.
            Assert.True(AisHost.AccountRow(unpaid).IsNull("a_lettering"));
            Assert.Empty(AisHost.Select("select * from acc_invoices_operations where invop_invoice_id = @p0", unpaid).Rows);
            Assert.Equal("S", MonthlyStatus(unpaid));

            // Archiving is allowed once closed and stamps mpayb_a_date.
            AisHost.Ok(Move(id, MPayBordereauxStatuses.A));
            Assert.Equal(MPayBordereauxStatuses.A.ToString(), MPayBordereau(id).AsString("mpayb_status_code"));
            Assert.False(MPayBordereau(id).IsNull("mpayb_a_date"));
        }

        [Fact]
        public void MPayBordereauCancelledOnceSentGivesTheInvoicesBackTheirStatus()
        {
            int toCollect = DebitedInvoice(InvoicesOperations.T.ToString(), InvoiceMonthlyPaymentsStatuses.TOCOLL.ToString());
            // Two invoices with different monthly statuses before the bordereau is sent.
            int rescheduled = DebitedInvoice(InvoicesOperations.T.ToString(), InvoiceMonthlyPaymentsStatuses.REPROG.ToString());
            int id = InsertMPayBordereau(toCollect, rescheduled);
            AisHost.Ok(Move(id, MPayBordereauxStatuses.S));
            // Sending replaced REPROG with S.
            Assert.Equal("S", MonthlyStatus(rescheduled));

            // Cancelling (AN) after sending gives each invoice back the status it had before:
            // TOCOLL or REPROG.
            AisHost.Ok(Move(id, MPayBordereauxStatuses.AN));

            DataRow bordereau = MPayBordereau(id);
            Assert.Equal(MPayBordereauxStatuses.AN.ToString(), bordereau.AsString("mpayb_status_code"));
            // The cancel date is today's UTC date.
            Assert.Equal(DateTime.UtcNow.Date, bordereau.AsDateTime("mpayb_an_date"));
            Assert.Equal("TOCOLL", MonthlyStatus(toCollect));
            Assert.Equal("REPROG", MonthlyStatus(rescheduled));
        }

        [Fact]
        public void MPayBordereauNotClosedCannotBeArchived()
        {
            int id = InsertMPayBordereau(DebitedInvoice(InvoicesOperations.T.ToString(), InvoiceMonthlyPaymentsStatuses.TOCOLL.ToString()));

            // P to A is refused: only a closed bordereau is archived in these tests.
            LanvoRo_Error error = AisHost.Error(Move(id, MPayBordereauxStatuses.A));

            Assert.Equal(LanvoRoErrorTypesEnum.DataModification, error.type);
            Assert.Equal("MSG_ERR_BDR_WRONG_STATUS", error.key);
            // Nothing moves on refusal: still P, no archive date.
            Assert.Equal(MPayBordereauxStatuses.P.ToString(), MPayBordereau(id).AsString("mpayb_status_code"));
            Assert.True(MPayBordereau(id).IsNull("mpayb_a_date"));
        }

        [Fact]
        public void MPayBordereauCannotBeClosedBeforeItIsSent()
        {
            int invoice = DebitedInvoice(InvoicesOperations.T.ToString(), InvoiceMonthlyPaymentsStatuses.TOCOLL.ToString());
            int id = InsertMPayBordereau(invoice);

            // P to C is refused with the same key as P to A.
            Assert.Equal("MSG_ERR_BDR_WRONG_STATUS", AisHost.Error(Move(id, MPayBordereauxStatuses.C)).key);

            Assert.Equal(MPayBordereauxStatuses.P.ToString(), MPayBordereau(id).AsString("mpayb_status_code"));
            // No cashing was booked to letter the invoice.
            Assert.True(AisHost.AccountRow(invoice).IsNull("a_lettering"));
        }

        [Fact]
        public void MPayBordereauUnknownAnswersItemNotFound()
        {
            // Id -5 names no bordereau.
            LanvoRo_Error error = AisHost.Error(Move(-5, MPayBordereauxStatuses.S));

            Assert.Equal(LanvoRoErrorTypesEnum.WrongCode, error.type);
            Assert.Equal("MSG_ERR_ITEM_NOT_FOUND", error.key);
        }

        /// <summary>
        /// The folder of the SEPA files, as the host's configuration gives it (SAVE).
        /// </summary>
        private static string SepaFolder()
        {
            // The SAVE path of the host's configuration, then ParametersExportImport/SepaXml,
            // where the export writes its XML and its workbook.
            return Path.Combine(PridalinConfigurationSection_Paths.GetConfigByName("SAVE").url, "ParametersExportImport", "SepaXml");
        }

        /// <summary>
        /// The pain.008.001.02 schema of ISO 20022, from the shared folder beside the repository.
        /// </summary>
        private static string Pain008Xsd()
        {
            // Climbs from the test binaries' folder towards the root, trying shared/iso20022 at
            // each level; the nearest match wins.
            for (DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                string xsd = Path.Combine(dir.FullName, "shared", "iso20022", "pain.008.001.02.xsd");
                if (File.Exists(xsd))
                    return xsd;
            }
            // A fixed absolute path when no level holds the schema.
            return "/work/shared/iso20022/pain.008.001.02.xsd";
        }

        [Fact]
        public void MPayBordereauSepaExportWritesAValidPain008AndTheRejectedDebtor()
        {
            // Sets the creditor on the payment mode flagged for monthly payments: name,
            // identifier, IBAN, BIC, country PF and file name prefix. Placeholders @p5 (country)
            // and @p4 (file name) appear out of order in the text.
            AisHost.Exec("update nm_payment_modes set pmt_creditor_name = @p0, pmt_creditor_identifier = @p1, pmt_iban = @p2, pmt_bic = @p3, pmt_country_code = @p5, pmt_file_name = @p4 " +
                "where pmt_monthly_payment = @p6", "Cabinet de courtage", "FR12ZZZ123456", "FR7630006000011234567890189", "AGRIFRPP882", "Prelevements", "PF", true);
            int client, policy;
            // Five debtors of 12000, 8500, 4300, 5000 and 3000: the first two are valid, the next
            // three are the ones the workbook lists.
            int alice = DebitedInvoice("Alice Martin", "FR1420041010050500013M02606", 12000m, "T", "TOCOLL", out client, out policy);
            int bob = DebitedInvoice("Bob Durand", "FR7630001007941234567890185", 8500m, "T", "TOCOLL", out client, out policy);
            int carol = DebitedInvoice("Carol Petit", null, 4300m, "T", "TOCOLL", out client, out policy);
            int dave = DebitedInvoice("Dave Roux", "FR7630001007941234567890186", 5000m, "T", "TOCOLL", out client, out policy);
            int eve = DebitedInvoice("Eve Blanc", "FR7630004000031234567890143", 3000m, "T", "TOCOLL", out client, out policy);
            // client holds the last value written by the calls above, the fifth debtor's client,
            // so only that debtor's BIC is replaced.
            AisHost.Exec("update act_accounts set aacc_bic = @p0 where aacc_actor_id = @p1", "CRLY FRPP", client);
            int id = InsertMPayBordereau(alice, bob, carol, dave, eve);

            // Operation S with the header table's name asks for the SEPA export of the bordereau.
            DataSet result = AisHost.Result(Call(AisHost.DataSetCmd(AisCommandTypesEnum.BORDEREAUX_MPAY, LanvoRoCmdOperationTypesEnum.S, "acc_mpay_bordereaux", AisHost.Ids("type_table_id", id))));

            // One row describes the export; SepaErrors is null on success, and otherwise its text
            // becomes the assertion's message.
            DataRow file = Assert.Single(result.Tables[0].Rows.Cast<DataRow>());
            Assert.True(file.IsNull("SepaErrors"), file.AsNullableString("SepaErrors"));
            string fileName = file.AsString("SepaFileName");
            Assert.StartsWith("Prelevements", fileName);
            string path = Path.Combine(SepaFolder(), fileName);
            Assert.True(File.Exists(path), path);
            // The XML also comes back in the response and must equal the file on disk byte for
            // byte.
            byte[] xml = (byte[])file["SepaFileData"];
            Assert.Equal(File.ReadAllBytes(path), xml);

            // Validation against pain.008.001.02 with warnings reported; every event is collected,
            // so the failed assertion shows them all.
            XmlReaderSettings settings = new XmlReaderSettings() { ValidationType = ValidationType.Schema };
            settings.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;
            settings.Schemas.Add("urn:iso:std:iso:20022:tech:xsd:pain.008.001.02", Pain008Xsd());
            var problems = new System.Collections.Generic.List<string>();
            settings.ValidationEventHandler += (sender, e) => problems.Add(e.Severity + ": " + e.Message);
            XmlDocument doc = new XmlDocument();
            using (XmlReader reader = XmlReader.Create(new MemoryStream(xml), settings))
                doc.Load(reader);
            Assert.Empty(problems);
            Assert.Equal("urn:iso:std:iso:20022:tech:xsd:pain.008.001.02", doc.DocumentElement.NamespaceURI);
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("p", "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02");
            // Two debits in the file, with the control sum 12000 + 8500 = 20500.
            Assert.Equal("2", doc.SelectSingleNode("//p:GrpHdr/p:NbOfTxs", ns).InnerText);
            Assert.Equal("20500", doc.SelectSingleNode("//p:GrpHdr/p:CtrlSum", ns).InnerText);
            // The creditor IBAN is the one set on the payment mode above.
            Assert.Equal("FR7630006000011234567890189", doc.SelectSingleNode("//p:CdtrAcct/p:Id/p:IBAN", ns).InnerText);
            Assert.Equal(new[] { "FR1420041010050500013M02606", "FR7630001007941234567890185" },
                doc.SelectNodes("//p:DrctDbtTxInf/p:DbtrAcct/p:Id/p:IBAN", ns).Cast<XmlNode>().Select(n => n.InnerText).ToArray());
            // Each debit's EndToEndId is its invoice id, in the order of the invoices.
            Assert.Equal(new[] { alice.ToString(), bob.ToString() },
                doc.SelectNodes("//p:DrctDbtTxInf/p:PmtId/p:EndToEndId", ns).Cast<XmlNode>().Select(n => n.InnerText).ToArray());

            // Carol has no bank account, Dave's IBAN fails mod 97 and Eve's BIC its pattern: their
            // debits are left out and listed in the workbook with the reason.
            string xlsxName = file.AsString("ExcludedRowsXlsxFileName");
            // The workbook's name is the XML's name without extension plus _lignes_en_erreur.xlsx,
            // and it is written beside the XML.
            Assert.Equal(Path.GetFileNameWithoutExtension(fileName) + "_lignes_en_erreur.xlsx", xlsxName);
            Assert.True(File.Exists(Path.Combine(SepaFolder(), xlsxName)));
            XSSFWorkbook workbook = new XSSFWorkbook(new MemoryStream((byte[])file["ExcludedRowsXlsxData"]));
            NPOI.SS.UserModel.ISheet sheet = workbook.GetSheetAt(0);
            // LastRowNum is zero-based, so 3 means a header row and three excluded debits.
            Assert.Equal(3, sheet.LastRowNum);
            // Columns are found by their header text; the reason sits in the first column, Motif.
            string[] header = sheet.GetRow(0).Cells.Select(c => c.StringCellValue).ToArray();
            NPOI.SS.UserModel.IRow line = sheet.GetRow(1);
            Assert.Equal(carol.ToString(), line.GetCell(Array.IndexOf(header, "EndToEndId")).StringCellValue);
            Assert.Equal("Carol Petit", line.GetCell(Array.IndexOf(header, "DbtrNm")).StringCellValue);
            Assert.Equal("Motif", header[0]);
            // One reason per excluded row, in the order of the invoices on the bordereau.
            Assert.Equal(new[] { "IBAN et BIC du débiteur absents", "IBAN du débiteur invalide", "BIC du débiteur invalide" },
                new[] { 1, 2, 3 }.Select(i => sheet.GetRow(i).GetCell(0).StringCellValue).ToArray());
            Assert.Equal(new[] { dave.ToString(), eve.ToString() },
                new[] { 2, 3 }.Select(i => sheet.GetRow(i).GetCell(Array.IndexOf(header, "EndToEndId")).StringCellValue).ToArray());
        }

        [Fact]
        public void MPayBordereauSepaExportWithoutCreditorAccountIsRefused()
        {
            // Row asserts a single monthly payment mode; its IBAN is kept for the restore below.
            string iban = AisHost.Row("select pmt_iban from nm_payment_modes where pmt_monthly_payment = @p0", true).AsNullableString("pmt_iban");
            // With the creditor IBAN removed, the export has no account to credit.
            AisHost.Exec("update nm_payment_modes set pmt_iban = null where pmt_monthly_payment = @p0", true);
            try
            {
                int id = InsertMPayBordereau(DebitedInvoice(InvoicesOperations.T.ToString(), InvoiceMonthlyPaymentsStatuses.TOCOLL.ToString()));

                LanvoRo_Error error = AisHost.Error(Call(AisHost.DataSetCmd(AisCommandTypesEnum.BORDEREAUX_MPAY, LanvoRoCmdOperationTypesEnum.S, "acc_mpay_bordereaux", AisHost.Ids("type_table_id", id))));

                // The refusal's message names the missing account setting.
                Assert.Contains("Aucun compte paramétré pour la mensualisation", error.message);
            }
            finally
            {
                // Restores the IBAN even when an assertion fails; (object) lets ?? fall back to
                // DBNull.Value when the saved IBAN was null.
                AisHost.Exec("update nm_payment_modes set pmt_iban = @p0 where pmt_monthly_payment = @p1", (object)iban ?? DBNull.Value, true);
            }
        }

        #endregion
    }
}
