/*
 * Exercises the service's accounting commands end to end. Each test writes its own actors,
 * policies, situations and invoices straight into the database through AisHost, sends one or more
 * commands in a single call, then reads the rows back to check amounts, letterings and operation
 * codes. The helpers in the data region build both those database rows and the input tables placed
 * in a command's dataset. AisHost.DataSetCmd and AisHost.Cmd build commands, AisHost.CallOk sends
 * them, and each command's response is then checked on its own with AisHost.Ok or AisHost.Error.
 * Most tests add a second, malformed or unsupported command to the same call, so one call covers
 * both the success path and an error answer. The only static state is the invoicing period in
 * Start and End; the ids and references each test uses come from AisHost.NextKey, Actor and
 * NewCode within that test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using FastSerializer.Serialization;
using LanvoRo;
using TalmeRex;
using Xunit;

namespace Tests
{
    /// <summary>
    /// ADVANCES, AFFECTATIONS and INVOICES through the service, on rows each test makes.
    /// </summary>
    public class AccountingTests
    {
        /// <summary>
        /// Start and End are the invoicing period that Invoice writes and GenerateTables sends; the
        /// Generate test checks that the invoice and each of its risk situations get exactly these
        /// dates back.
        /// </summary>
        private static readonly DateTime Start = new DateTime(2024, 1, 1);
        private static readonly DateTime End = new DateTime(2024, 12, 31);

        #region data

        /// <summary>
        /// Makes an actor of kind INT and registers it in act_introducers under the same id, so the
        /// returned id can be used directly as an introducer id in the invoice and situation
        /// introducer tables.
        /// </summary>
        private static int Introducer()
        {
            int id = AisHost.Actor("INT");
            AisHost.Exec("insert into act_introducers (int_actor_id) values (@p0)", id);
            return id;
        }

        /// <summary>
        /// A policy of the client and one situation of it, which is its last; returns the situation.
        /// </summary>
        private static int PolicySituation(int clientId, out int policyId)
        {
            // Both keys are taken before any insert, because the policy and the situation must
            // reference each other.
            policyId = AisHost.NextKey("pol_policies", "pol_policy_id");
            int situationId = AisHost.NextKey("pol_policies_situations", "pols_policy_situation_id");
            // Parameters are positional: @p0 is policyId, @p1 clientId, @p2 AisHost.BranchId and
            // @p3 the currency EUR, which the Generate test later expects on the invoice account.
            AisHost.Exec("insert into pol_policies (pol_policy_id, pol_currency_code, pol_client_id, pol_branch_id) values (@p0, @p3, @p1, @p2)", policyId, clientId, AisHost.BranchId, "EUR");
            // The situation number is P followed by its own id, e.g. P42 for situation 42, so no
            // two situations share a number.
            AisHost.Exec("insert into pol_policies_situations (pols_policy_situation_id, pols_policy_id, pols_number) values (@p0, @p1, @p2)", situationId, policyId, "P" + situationId);
            // Set last, once the situation row exists; the DataFusion test reads this column to
            // see which situation a Generate made the policy's last.
            AisHost.Exec("update pol_policies set pol_last_policy_situation_id = @p0 where pol_policy_id = @p1", situationId, policyId);
            return situationId;
        }

        /// <summary>
        /// Adds a risk situation under the given policy situation and returns its key; the Generate
        /// and patch tests use these ids as the risk keys of their variable rows.
        /// </summary>
        private static int RiskSituation(int situationId)
        {
            int id = AisHost.NextKey("ris_risks_situations", "riss_risk_situation_id");
            AisHost.Exec("insert into ris_risks_situations (riss_risk_situation_id, riss_policy_situation_id) values (@p0, @p1)", id, situationId);
            return id;
        }

        /// <summary>
        /// An invoice of the situation: its account (type I) and its acc_invoices row, created (CR).
        /// </summary>
        private static int Invoice(int clientId, int situationId, decimal amount)
        {
            // The account is written first because its id also keys the acc_invoices row.
            int id = AisHost.Account(AccountsTypes.I.ToString(), clientId, amount);
            // @p2 is used twice, so the creation date equals Start; inv_ratio is 1 and the last
            // operation is CR, the state from which the Post tests move invoices to AN, DB, EC or
            // RMB.
            AisHost.Exec("insert into acc_invoices (inv_invoice_id, inv_policy_situation_id, inv_start_date, inv_end_date, inv_ratio, inv_operation_code__last, inv_cr_date) " +
                "values (@p0, @p1, @p2, @p3, @p4, @p5, @p2)", id, situationId, Start, End, 1, "CR");
            return id;
        }

        /// <summary>
        /// The acc_transactions row of a payment by the actor.
        /// </summary>
        private static DataTable Transaction(int actorId, string reference)
        {
            // The reference is passed in so the test can find the written transaction afterwards,
            // through TransactionAccount or a join on atrn_reference.
            DataTable t = AisHost.Table("acc_transactions", "atrn_transaction_id", "atrn_payment_code", "atrn_reference", "atrn_branch_id", "atrn_actor_id", "atrn_user_code");
            // Payment code CHQ, the host's branch and the host's user; the tests check
            // invop_user_code against the same AisHost.User.
            t.Rows.Add(-1, "CHQ", reference, AisHost.BranchId, actorId, AisHost.User);
            return t;
        }

        /// <summary>
        /// The acc_accounts row of a payment (a_amount as received).
        /// </summary>
        private static DataTable Payment(int actorId, decimal amount)
        {
            // The amount is positive, as received; the tests expect the service to store it
            // negated, so a payment of 100 ends as -100 on the transaction and the advance
            // accounts.
            DataTable t = AisHost.Table("acc_accounts", "a_account_id", "a_branch_id", "a_amount", "a_currency_code", "a_actor_id");
            t.Rows.Add(-1, AisHost.BranchId, amount, "EUR", actorId);
            return t;
        }

        /// <summary>
        /// The acc_advances row of a new advance, its observation given.
        /// </summary>
        private static DataTable Advance(string obs)
        {
            DataTable t = AisHost.Table("acc_advances", "adv_advance_id", "adv_policy_id", "adv_obs", "adv_lettering", "adv_taken");
            // adv_taken starts false and the advance test checks it stays false; the tests expect
            // adv_lettering to end up equal to the payment transaction's account id.
            t.Rows.Add(-1, DBNull.Value, obs, -1, false);
            return t;
        }

        /// <summary>
        /// Rereads the invoice from the database, so each assertion sees its state after the call.
        /// </summary>
        private static DataRow InvoiceRow(int id)
        {
            return AisHost.Row("select * from acc_invoices where inv_invoice_id = @p0", id);
        }

        private static DataRow[] Operations(int invoiceId)
        {
            // Every operation row of an invoice; the tests expect exactly one after a single move,
            // hence Assert.Single.
            return AisHost.Select("select * from acc_invoices_operations where invop_invoice_id = @p0", invoiceId).Rows.Cast<DataRow>().ToArray();
        }

        /// <summary>
        /// The transaction written by a job: its account (T, lettered with itself) and its
        /// acc_transactions row with the reference given.
        /// </summary>
        private static DataRow TransactionAccount(string reference)
        {
            // The reference comes fresh from NewCode, so it matches only the transaction written
            // by the call under test.
            DataRow trn = AisHost.Row("select * from acc_transactions where atrn_reference = @p0", reference);
            // A transaction's account shares its id with its acc_transactions row.
            DataRow account = AisHost.AccountRow((int)trn["atrn_transaction_id"]);
            Assert.Equal(AccountsTypes.T.ToString(), account["a_type_code"]);
            // A transaction account is lettered with its own id and belongs to the payer named in
            // atrn_actor_id.
            Assert.Equal(account["a_account_id"], account["a_lettering"]);
            Assert.Equal(trn["atrn_actor_id"], account["a_actor_id"]);
            return account;
        }

        #endregion

        #region ADVANCES

        /// <summary>
        /// Inserts an advance from a payment of 100 in the same call as an UPDATE, and checks the
        /// transaction, the advance row and the advance account as written.
        /// </summary>
        [Fact]
        public void AdvanceInsertStoresTheNegatedAmountOnTheTransactionAndTheAdvance()
        {
            int client = AisHost.Actor("CLI");
            string reference = AisHost.NewCode("R");
            DataTable advances = Advance(reference);

            // Two commands in one call, an INSERT and an UPDATE of the same type; only the first
            // is expected to succeed.
            LanvoRo_CallResponse response = AisHost.CallOk(
                AisHost.DataSetCmd(AisCommandTypesEnum.ADVANCES, LanvoRoCmdOperationTypesEnum.INSERT, "advance", Payment(client, 100), Transaction(client, reference), advances),
                AisHost.DataSetCmd(AisCommandTypesEnum.ADVANCES, LanvoRoCmdOperationTypesEnum.UPDATE, "advance", Payment(client, 100)));

            AisHost.Ok(response.cmds[0]);
            DataRow transaction = TransactionAccount(reference);
            // The 100 paid is stored as -100, on the transaction here and on the advance account
            // below.
            Assert.Equal(-100m, transaction["a_amount"]);
            DataRow advance = AisHost.Row("select * from acc_advances where adv_obs = @p0", reference);
            DataRow advanceAccount = AisHost.AccountRow((int)advance["adv_advance_id"]);
            Assert.Equal(AccountsTypes.A.ToString(), advanceAccount["a_type_code"]);
            Assert.Equal(-100m, advanceAccount["a_amount"]);
            Assert.Equal(client, advanceAccount["a_actor_id"]);
            // Both the advance row and its account are lettered with the transaction's account,
            // which ties the advance to its payment.
            Assert.Equal(transaction["a_account_id"], advance["adv_lettering"]);
            Assert.Equal(transaction["a_account_id"], advanceAccount["a_lettering"]);
            Assert.Equal(false, advance["adv_taken"]);

            // UPDATE on ADVANCES answers NOT_IMPLEMENTED for its own command while the INSERT
            // before it still succeeds.
            Assert.Equal(LanvoRoErrorTypesEnum.NOT_IMPLEMENTED, AisHost.Error(response.cmds[1]).type);
        }

        #endregion

        #region AFFECTATIONS

        [Fact]
        public void AffectationMovesAnAdvanceToTwoInvoices()
        {
            int client = AisHost.Actor("CLI");
            int policy;
            int situation = PolicySituation(client, out policy);
            string advanceRef = AisHost.NewCode("R");
            // An advance of 250 is first created through ADVANCES, so the source has the -250
            // account the affectation reimburses.
            AisHost.Ok(AisHost.CallOk(AisHost.DataSetCmd(AisCommandTypesEnum.ADVANCES, LanvoRoCmdOperationTypesEnum.INSERT, "advance", Payment(client, 250), Transaction(client, advanceRef), Advance(advanceRef))).cmds[0]);
            // The advance is found again by its observation, which Advance set to the fresh
            // reference.
            int source = (int)AisHost.Select("select adv_advance_id from acc_advances where adv_obs = @p0", advanceRef).Rows[0][0];
            // Destinations of 100 and 150 add up to exactly the advance's 250, so the whole
            // advance is moved.
            int dst1 = Invoice(client, situation, 100);
            int dst2 = Invoice(client, situation, 150);
            string reference = AisHost.NewCode("R");

            // The first command carries the source ids, the transaction and the dst table; the
            // second omits dst.
            LanvoRo_CallResponse response = AisHost.CallOk(
                AisHost.DataSetCmd(AisCommandTypesEnum.AFFECTATIONS, LanvoRoCmdOperationTypesEnum.INSERT, "xml_4000_1000_4900__assignements",
                    AisHost.Ids("type_table_id", source), Transaction(client, reference), AisHost.Ids("dst", dst1, dst2)),
                AisHost.DataSetCmd(AisCommandTypesEnum.AFFECTATIONS, LanvoRoCmdOperationTypesEnum.INSERT, "xml_4000_1000_4900__assignements",
                    AisHost.Ids("type_table_id", source), Transaction(client, AisHost.NewCode("R"))));

            AisHost.Ok(response.cmds[0]);
            // The advance of -250 is reimbursed by a transaction of 250, reloaded and cashed into the
            // destination invoices by a second transaction of the opposite sign, which clears them.
            DataRow[] transactions = AisHost.Select("select a.* from acc_accounts a inner join acc_transactions t on t.atrn_transaction_id = a.a_account_id where t.atrn_reference = @p0 order by a.a_account_id", reference)
                .Rows.Cast<DataRow>().ToArray();
            Assert.Equal(2, transactions.Length);
            // Ordered by account id, the reimbursement of 250 comes first and the cashing of -250
            // second.
            int rmb = (int)transactions[0]["a_account_id"], ec = (int)transactions[1]["a_account_id"];
            Assert.Equal(250m, transactions[0]["a_amount"]);
            Assert.Equal(-250m, transactions[1]["a_amount"]);
            // Each of the two transaction accounts is lettered with itself.
            Assert.Equal(new[] { rmb, ec }, transactions.Select(r => (int)r["a_lettering"]).ToArray());

            // The source advance is now lettered with the reimbursement, closing it.
            Assert.Equal(rmb, AisHost.AccountRow(source)["a_lettering"]);
            foreach (int dst in new[] { dst1, dst2 })
            {
                DataRow inv = InvoiceRow(dst);
                Assert.Equal(InvoicesOperations.EC.ToString(), inv["inv_operation_code__last"]);
                Assert.False(inv.IsNull("inv_ec_date"));
                // Both invoices are lettered with the cashing transaction, which settles them
                // together.
                Assert.Equal(ec, AisHost.AccountRow(dst)["a_lettering"]);
                DataRow op = Assert.Single(Operations(dst));
                Assert.Equal("EC", op["invop_operation_code"]);
                Assert.Equal(AisHost.User, op["invop_user_code"]);
            }
            // A link from the reimbursement to the cashing records that the money moved from one
            // to the other.
            DataRow link = AisHost.Row("select * from acc_accounts_links where alnk_account_id__src = @p0", rmb);
            Assert.Equal(ec, link["alnk_account_id__dst"]);

            // Without a dst table the command answers with this error key.
            Assert.Equal("Can't find dst table in dataset !", AisHost.Error(response.cmds[1]).key);
        }

        [Fact]
        public void MultiBeneficiaryCashingCashesPartOfAnAdvanceAndKeepsTheRestAsAnAdvance()
        {
            // The company pays; the two invoices belong to two different clients and total 120 +
            // 80 = 200.
            int company = AisHost.Actor("CIE");
            int client1 = AisHost.Actor("CLI"), client2 = AisHost.Actor("CLI");
            int policy1, policy2;
            int invoice1 = Invoice(client1, PolicySituation(client1, out policy1), 120);
            int invoice2 = Invoice(client2, PolicySituation(client2, out policy2), 80);

            // The company's advance of 500, as ADVANCES writes it.
            string advanceRef = AisHost.NewCode("R");
            DataTable advances = Advance(advanceRef);
            AisHost.Ok(AisHost.CallOk(AisHost.DataSetCmd(AisCommandTypesEnum.ADVANCES, LanvoRoCmdOperationTypesEnum.INSERT, "advance", Payment(company, 500), Transaction(company, advanceRef), advances)).cmds[0]);
            int advance = (int)AisHost.Select("select adv_advance_id from acc_advances where adv_obs = @p0", advanceRef).Rows[0][0];

            string reference = AisHost.NewCode("R");
            // One row per source advance giving the amount to cash from it: 200 out of 500.
            DataTable desired = AisHost.Table("type_table_id_ais_decimal2", "id", "value");
            desired.Rows.Add(advance, 200m);
            // The cashing command adds an actor table naming the payer and a dst table with both
            // invoices; an UPDATE follows as the second command.
            LanvoRo_CallResponse response = AisHost.CallOk(
                AisHost.DataSetCmd(AisCommandTypesEnum.AFFECTATIONS, LanvoRoCmdOperationTypesEnum.INSERT, "cashing",
                    AisHost.Ids("type_table_id", advance), desired, Transaction(company, reference), AisHost.Ids("actor", company), AisHost.Ids("dst", invoice1, invoice2)),
                AisHost.DataSetCmd(AisCommandTypesEnum.AFFECTATIONS, LanvoRoCmdOperationTypesEnum.UPDATE, "cashing", AisHost.Ids("type_table_id", advance)));

            AisHost.Ok(response.cmds[0]);
            // The advance is reimbursed: lettered with the reimbursement.
            DataRow[] transactions = AisHost.Select("select a.* from acc_accounts a inner join acc_transactions t on t.atrn_transaction_id = a.a_account_id where t.atrn_reference = @p0 order by a.a_account_id", reference)
                .Rows.Cast<DataRow>().ToArray();
            // Three transaction accounts share the reference: reimbursement, remaining advance and
            // cashing, in that id order.
            Assert.Equal(3, transactions.Length);
            int rmb = (int)transactions[0]["a_account_id"];
            // The whole 500 is reimbursed, not just the 200 cashed; the rest reappears as a new
            // advance.
            Assert.Equal(500m, transactions[0]["a_amount"]);
            Assert.Equal(rmb, AisHost.AccountRow(advance)["a_lettering"]);

            // 500 - 200 = 300 stay as a new advance of the company, tied to its own transaction.
            int rest = (int)transactions[1]["a_account_id"];
            Assert.Equal(-300m, transactions[1]["a_amount"]);
            DataRow newAdvance = AisHost.Row("select * from acc_advances where adv_lettering = @p0", rest);
            DataRow newAdvanceAccount = AisHost.AccountRow((int)newAdvance["adv_advance_id"]);
            Assert.Equal(-300m, newAdvanceAccount["a_amount"]);
            Assert.Equal(company, newAdvanceAccount["a_actor_id"]);
            Assert.Equal(AccountsTypes.A.ToString(), newAdvanceAccount["a_type_code"]);
            Assert.Equal(false, newAdvance["adv_taken"]);

            // 200 cash the two beneficiaries' invoices, paid by the company.
            int ec = (int)transactions[2]["a_account_id"];
            Assert.Equal(-200m, transactions[2]["a_amount"]);
            Assert.Equal(company, transactions[2]["a_actor_id"]);
            foreach (int invoice in new[] { invoice1, invoice2 })
            {
                Assert.Equal("EC", InvoiceRow(invoice)["inv_operation_code__last"]);
                Assert.Equal(ec, AisHost.AccountRow(invoice)["a_lettering"]);
            }
            // The reimbursement links to both the new advance and the cashing, read back ordered
            // by destination id.
            Assert.Equal(new[] { rest, ec }, AisHost.Select("select alnk_account_id__dst from acc_accounts_links where alnk_account_id__src = @p0 order by alnk_account_id__dst", rmb)
                .Rows.Cast<DataRow>().Select(r => (int)r[0]).ToArray());

            // UPDATE on AFFECTATIONS also answers NOT_IMPLEMENTED.
            Assert.Equal(LanvoRoErrorTypesEnum.NOT_IMPLEMENTED, AisHost.Error(response.cmds[1]).type);
        }

        #endregion

        #region INVOICES Select, Post

        [Fact]
        public void InvoicesSelectReturnsTheInvoicesAskedFor()
        {
            int client = AisHost.Actor("CLI");
            int policy;
            int situation = PolicySituation(client, out policy);
            // Three invoices of 10, 20 and 30; only the first and third are asked for.
            int i1 = Invoice(client, situation, 10), i2 = Invoice(client, situation, 20), i3 = Invoice(client, situation, 30);

            LanvoRo_CallResponse response = AisHost.CallOk(
                AisHost.DataSetCmd(AisCommandTypesEnum.INVOICES, LanvoRoCmdOperationTypesEnum.S, "invoices", AisHost.Ids("type_table_id", i1, i3)),
                AisHost.DataSetCmd(AisCommandTypesEnum.INVOICES, LanvoRoCmdOperationTypesEnum.S, "invoices"));

            AisHost.Ok(response.cmds[0]);
            // The answer's data comes back serialized in databinary, holding acc_invoices and
            // acc_accounts tables.
            DataSet ds = AdoNetHelper.DeserializeDataSet(response.cmds[0].databinary);
            // Ids are sorted before comparing, so the order the service returns them in doesn't
            // matter.
            Assert.Equal(new[] { i1, i3 }, ds.Tables["acc_invoices"].Rows.Cast<DataRow>().Select(r => (int)r["inv_invoice_id"]).OrderBy(i => i).ToArray());
            // Amounts 10 and 30 show the accounts of i1 and i3 came along and the 20 of i2 did
            // not.
            Assert.Equal(new[] { 10m, 30m }, ds.Tables["acc_accounts"].Rows.Cast<DataRow>().OrderBy(r => (int)r["a_account_id"]).Select(r => (decimal)r["a_amount"]).ToArray());

            // The second command has no tables at all, which is rejected as BadInput.
            LanvoRo_Error error = AisHost.Error(response.cmds[1]);
            Assert.Equal(LanvoRoErrorTypesEnum.BadInput, error.type);
            Assert.Equal("Empty dataset !", error.message);
        }

        [Fact]
        public void InvoicesPostMovesInvoicesToAnDbEcAndRmb()
        {
            int client = AisHost.Actor("CLI");
            int policy;
            int situation = PolicySituation(client, out policy);
            // Two invoices for each target operation; the EC pair totals 150 and the RMB pair 61.
            int[] an = { Invoice(client, situation, 10), Invoice(client, situation, 11) };
            int[] db = { Invoice(client, situation, 20), Invoice(client, situation, 21) };
            int[] ec = { Invoice(client, situation, 100), Invoice(client, situation, 50) };
            int[] rmb = { Invoice(client, situation, 30), Invoice(client, situation, 31) };
            // obs is sent as the extra text of each command and is expected in invop_obs.
            string ecRef = AisHost.NewCode("R"), rmbRef = AisHost.NewCode("R"), obs = AisHost.NewCode("R");
            DataTable advances = Advance(ecRef);

            // Builds a Post command that differs only by name and tables, so AN, DB, EC, RMB and
            // ToNonPlus are all sent the same way.
            Func<string, DataTable[], LanvoRo_Cmd> post = (name, tables) =>
            {
                LanvoRo_Cmd cmd = AisHost.DataSetCmd(AisCommandTypesEnum.INVOICES, LanvoRoCmdOperationTypesEnum.Post, name, tables);
                cmd.extra = obs;
                return cmd;
            };
            LanvoRo_CallResponse response = AisHost.CallOk(
                post("AN", new[] { AisHost.Ids("type_table_id", an) }),
                post("DB", new[] { AisHost.Ids("ids", db) }),
                post("EC", new[] { AisHost.Ids("type_table_id", ec), Payment(client, 160), Transaction(client, ecRef), advances }),
                post("RMB", new[] { AisHost.Ids("type_table_id", rmb), Transaction(client, rmbRef) }),
                post("ToNonPlus", new[] { AisHost.Ids("type_table_id", an) }));

            // Only the first four commands are expected to succeed; the fifth is checked at the
            // end.
            for (int i = 0; i < 4; i++)
                AisHost.Ok(response.cmds[i]);
            // For each invoice: the operation as last code, its date column filled, and one
            // operation row carrying obs and the user.
            Action<int[], InvoicesOperations, string> moved = (ids, op, dateColumn) =>
            {
                foreach (int id in ids)
                {
                    DataRow inv = InvoiceRow(id);
                    Assert.Equal(op.ToString(), inv["inv_operation_code__last"]);
                    Assert.False(inv.IsNull(dateColumn), dateColumn);
                    DataRow operation = Assert.Single(Operations(id));
                    Assert.Equal(op.ToString(), operation["invop_operation_code"]);
                    Assert.Equal(obs, operation["invop_obs"]);
                    Assert.Equal(AisHost.User, operation["invop_user_code"]);
                }
            };
            moved(an, InvoicesOperations.AN, "inv_an_date");
            moved(db, InvoicesOperations.DB, "inv_db_date");
            moved(ec, InvoicesOperations.EC, "inv_ec_date");
            moved(rmb, InvoicesOperations.RMB, "inv_rmb_date");
            // AN and DB move invoices without any payment, so their accounts stay unlettered.
            Assert.All(an.Concat(db), id => Assert.True(AisHost.AccountRow(id).IsNull("a_lettering")));

            // 160 paid for 100 + 50: the payment letters both invoices, the 10 above becomes an
            // advance tied to the payment.
            DataRow payment = TransactionAccount(ecRef);
            // The 160 received is stored negated.
            Assert.Equal(-160m, payment["a_amount"]);
            Assert.All(ec, id => Assert.Equal(payment["a_account_id"], AisHost.AccountRow(id)["a_lettering"]));
            DataRow advance = AisHost.Row("select * from acc_advances where adv_obs = @p0", ecRef);
            Assert.Equal(payment["a_account_id"], advance["adv_lettering"]);
            // 160 - (100 + 50) = 10 above the invoices, kept as an advance of -10 lettered with
            // the payment.
            Assert.Equal(-10m, AisHost.AccountRow((int)advance["adv_advance_id"])["a_amount"]);

            DataRow reimbursement = TransactionAccount(rmbRef);
            // 30 + 31 = 61, stored positive, unlike the negated payment.
            Assert.Equal(61m, reimbursement["a_amount"]);
            Assert.All(rmb, id => Assert.Equal(reimbursement["a_account_id"], AisHost.AccountRow(id)["a_lettering"]));

            // Once moved to AN the invoices refuse ToNonPlus, and the error key names the
            // last-operation column.
            LanvoRo_Error error = AisHost.Error(response.cmds[4]);
            Assert.Equal(LanvoRoErrorTypesEnum.BadInput, error.type);
            Assert.Equal("inv_operation_code__last", error.key);
        }

        [Fact]
        public void InvoicesPostEcWithIntroducersBooksTheDeducedCommissionAsAClientCredit()
        {
            int client = AisHost.Actor("CLI");
            // Two introducers on the invoice; only the first is sent with the command and has its
            // share deduced.
            int introducer = Introducer(), other = Introducer();
            int policy;
            int situation = PolicySituation(client, out policy);
            int invoice = Invoice(client, situation, 100);
            // A policy variable of the invoice with tf and ti of 100, which the introducer rows
            // below refer to.
            AisHost.Exec("insert into acc_invoices_policies_variables (invpolv_invoice_id, invpolv_policy_situation_id, invpolv_variable_id, invpolv_tf, invpolv_ti) values (@p0, @p1, @p2, @p3, @p3)", invoice, situation, 1, 100m);
            // The first introducer's 8 is marked deduced; the other's 5 is not.
            AisHost.Exec("insert into acc_invoices_policies_variables_introducers (invpolvi_invoice_id, invpolvi_policy_situation_id, invpolvi_variable_id, invpolvi_introducer_id, invpolvi_value, invpolvi_commission_sharing_deduced) values (@p0, @p1, @p3, @p2, @p4, @p5)", invoice, situation, introducer, 1, 8m, true);
            AisHost.Exec("insert into acc_invoices_policies_variables_introducers (invpolvi_invoice_id, invpolvi_policy_situation_id, invpolvi_variable_id, invpolvi_introducer_id, invpolvi_value, invpolvi_commission_sharing_deduced) values (@p0, @p1, @p3, @p2, @p4, @p5)", invoice, situation, other, 1, 5m, false);
            string reference = AisHost.NewCode("R");

            // The client pays 92, the invoice's 100 less the 8 deduced.
            LanvoRo_Cmd cmd = AisHost.DataSetCmd(AisCommandTypesEnum.INVOICES, LanvoRoCmdOperationTypesEnum.Post, "EC",
                AisHost.Ids("type_table_id", invoice), Payment(client, 92), Transaction(client, reference), AisHost.Ids("act_introducers", introducer));
            // The ids table comes with a column named id; it is renamed to int_actor_id, the
            // column act_introducers uses.
            cmd.DataSet.Tables["act_introducers"].Columns["id"].ColumnName = "int_actor_id";
            AisHost.Ok(AisHost.CallOk(cmd).cmds[0]);

            DataRow payment = TransactionAccount(reference);
            Assert.Equal(-92m, payment["a_amount"]);
            Assert.Equal("EC", InvoiceRow(invoice)["inv_operation_code__last"]);
            // One acc_commission_sharing_deduced row ties the invoice to the payment transaction.
            DataRow csd = AisHost.Row("select * from acc_commission_sharing_deduced where csd_invoice_id = @p0", invoice);
            Assert.Equal(payment["a_account_id"], csd["csd_transaction_id"]);
            DataRow credit = AisHost.AccountRow((int)csd["csd_csd_id"]);
            Assert.Equal(AccountsTypes.CSD.ToString(), credit["a_type_code"]);
            // The deduced 8 is booked as a CSD credit of -8 for the client, not for the
            // introducer, and the 5 not deduced leaves no credit.
            Assert.Equal(-8m, credit["a_amount"]);
            Assert.Equal(client, credit["a_actor_id"]);
        }

        #endregion

        #region INVOICES Generate, PatchInvoicesMissingIntroducer, Action

        /// <summary>
        /// The tables of a Generate of the situation, invoiced at ti for the year: the situation,
        /// then its variables, their taxes and their commission taxes, which the caller fills.
        /// </summary>
        private static DataTable[] GenerateTables(int situation, decimal ti)
        {
            // One situation row carrying the period and the total ti expected on the invoice.
            DataTable situations = AisHost.Table("pol_policies_situations", "pols_policy_situation_id", "virvf_invoice_start_date", "virvf_invoice_end_date", "virvf_invoice_ti");
            situations.Rows.Add(situation, Start, End, ti);
            // The order is fixed: callers fill tables[1] with variables, tables[2] with their
            // taxes and tables[3] with commission taxes; in the Generate test a variable with risk
            // 0 is written as a policy variable, the others as risk variables.
            return new[]
            {
                situations,
                AisHost.Table("pol_variables", "polv_policy_situation_id", "virvf_parent_id", "virvf_variable_id", "virvf_risk_situation_id",
                    "virvf_invoice_variable_tf", "virvf_invoice_variable_taxes", "virvf_invoice_variable_ti", "virvf_invoice_variable_commission_percent",
                    "virvf_invoice_variable_commission_tf", "virvf_invoice_variable_commission_taxes", "virvf_invoice_variable_commission_ti"),
                AisHost.Table("acc_invoices_policies_variables_taxes", "virvf_parent_id", "virvf_variable_id", "virvf_tax_id", "virvf_tax_value"),
                AisHost.Table("acc_invoices_policies_variables_commission_taxes", "virvf_parent_id", "virvf_variable_id", "virvf_tax_id", "virvf_tax_value")
            };
        }

        [Fact]
        public void InvoicesGenerateWritesTheInvoiceOfASituationWithTwoRisks()
        {
            int client = AisHost.Actor("CLI");
            int cie1 = AisHost.Actor("CIE"), cie2 = AisHost.Actor("CIE");
            int policy;
            int situation = PolicySituation(client, out policy);
            int r1 = RiskSituation(situation), r2 = RiskSituation(situation);
            // Premium shares of 0.6 and 0.4, the first company leading.
            AisHost.Exec("insert into pol_policies_situations_repartitions (polsr_policy_situation_id, polsr_company_id, polsr_leader, polsr_premium_part) values (@p0, @p1, @p2, @p3)", situation, cie1, true, 0.6m);
            AisHost.Exec("insert into pol_policies_situations_repartitions (polsr_policy_situation_id, polsr_company_id, polsr_leader, polsr_premium_part) values (@p0, @p1, @p2, @p3)", situation, cie2, false, 0.4m);

            // 338 is the sum of the three ti values: 11 + 109 + 218.
            DataTable[] tables = GenerateTables(situation, 338m);
            // Columns: situation, parent, variable, risk, tf, taxes, ti, commission percent,
            // commission tf, commission taxes, commission ti; this row has risk 0, tf 10, taxes 1
            // and a commission tf of 2 given directly.
            tables[1].Rows.Add(situation, 0, 1, 0, 10m, 1m, 0m, DBNull.Value, 2m, 0m, 0m);
            // Risk r1: tf 100, taxes 9, 15 % commission and 1.5 of commission taxes; ti is sent as
            // 0.
            tables[1].Rows.Add(situation, r1, 2, r1, 100m, 9m, 0m, 15m, 0m, 1.5m, 0m);
            // Risk r2: tf 200, taxes 18 and 10 % commission.
            tables[1].Rows.Add(situation, r2, 2, r2, 200m, 18m, 0m, 10m, 0m, 0m, 0m);
            // Tax rows are keyed by parent and variable; tax id 7 appears on all three variables
            // and tax id 8 is the only commission tax.
            tables[2].Rows.Add(0, 1, 7, 1m);
            tables[2].Rows.Add(r1, 2, 7, 9m);
            tables[2].Rows.Add(r2, 2, 7, 18m);
            tables[3].Rows.Add(r1, 2, 8, 1.5m);

            AisHost.Ok(AisHost.CallOk(AisHost.DataSetCmd(AisCommandTypesEnum.INVOICES, LanvoRoCmdOperationTypesEnum.Generate, "generate", tables)).cmds[0]);

            DataRow inv = AisHost.Row("select * from acc_invoices where inv_policy_situation_id = @p0", situation);
            int id = (int)inv["inv_invoice_id"];
            Assert.Equal(Start, inv["inv_start_date"]);
            Assert.Equal(End, inv["inv_end_date"]);
            DataRow account = AisHost.AccountRow(id);
            Assert.Equal(AccountsTypes.I.ToString(), account["a_type_code"]);
            Assert.Equal(client, account["a_actor_id"]);
            Assert.Equal("EUR", account["a_currency_code"]);
            // 10 + 1, 100 + 9 and 200 + 18
            Assert.Equal(338m, account["a_amount"]);

            DataRow pv = AisHost.Row("select * from acc_invoices_policies_variables where invpolv_invoice_id = @p0", id);
            // 11 = 10 + 1: ti is worked out from tf and taxes, since it was sent as 0.
            Assert.Equal(11m, pv["invpolv_ti"]);
            // The commission tf of 2 is kept as sent, no percentage being given.
            Assert.Equal(2m, pv["invpolv_commission_tf"]);
            Assert.Equal(1m, AisHost.Select("select invpolvt_tax_value from acc_invoices_policies_variables_taxes where invpolvt_invoice_id = @p0", id).Rows[0][0]);

            DataRow[] rv = AisHost.Select("select * from acc_invoices_risks_variables where invrisv_invoice_id = @p0 order by invrisv_risk_situation_id", id).Rows.Cast<DataRow>().ToArray();
            Assert.Equal(new[] { r1, r2 }, rv.Select(r => (int)r["invrisv_risk_situation_id"]).ToArray());
            // 109 = 100 + 9 and 218 = 200 + 18.
            Assert.Equal(new[] { 109m, 218m }, rv.Select(r => (decimal)r["invrisv_ti"]).ToArray());
            // 15 % of 100 and 10 % of 200.
            Assert.Equal(new[] { 15m, 20m }, rv.Select(r => (decimal)r["invrisv_commission_tf"]).ToArray());
            // 16.5 = 15 + 1.5 of commission taxes on r1; r2 has none, so its ti equals its tf.
            Assert.Equal(new[] { 16.5m, 20m }, rv.Select(r => (decimal)r["invrisv_commission_ti"]).ToArray());
            Assert.Equal(2, AisHost.Select("select * from acc_invoices_risks_variables_taxes where invrisvt_invoice_id = @p0", id).Rows.Count);
            Assert.Equal(1.5m, AisHost.Select("select invrisvct_tax_value from acc_invoices_risks_variables_commission_taxes where invrisvct_invoice_id = @p0", id).Rows[0][0]);
            // Each risk situation is invoiced over the full Start to End period.
            Assert.Equal(new[] { r1 + ":" + Start + "-" + End, r2 + ":" + Start + "-" + End },
                AisHost.Select("select * from acc_invoices_risks_situations where invris_invoice_id = @p0 order by invris_risk_situation_id", id).Rows.Cast<DataRow>()
                    .Select(r => r["invris_risk_situation_id"] + ":" + r["invris_start_date"] + "-" + r["invris_end_date"]).ToArray());

            // 60 / 40 between the two companies
            Assert.Equal(new[] { 65.4m, 43.6m, 130.8m, 87.2m },
                AisHost.Select("select invrisvc_ti from acc_invoices_risks_variables_cies where invrisvc_invoice_id = @p0 order by invrisvc_risk_situation_id, invrisvc_company_id", id)
                    .Rows.Cast<DataRow>().Select(r => (decimal)r[0]).ToArray());
            // The policy variable's 11 splits by the same shares into 6.6 and 4.4, as the risk
            // values split 109 into 65.4 and 43.6 and 218 into 130.8 and 87.2.
            Assert.Equal(new[] { 6.6m, 4.4m },
                AisHost.Select("select invpolvc_ti from acc_invoices_policies_variables_cies where invpolvc_invoice_id = @p0 order by invpolvc_company_id", id)
                    .Rows.Cast<DataRow>().Select(r => (decimal)r[0]).ToArray());
        }

        [Fact]
        public void DataFusionGenerateWritesTheInvoiceAndMovesThePolicysLastSituationToIt()
        {
            int client = AisHost.Actor("CLI");
            int policy, other;
            // The first situation becomes this policy's last.
            PolicySituation(client, out policy);
            // A later situation of the policy, not yet its last.
            int situation = PolicySituation(client, out other);
            // Moves the second situation under the first policy; the policy's last situation stays
            // the first one until the Generate.
            AisHost.Exec("update pol_policies_situations set pols_policy_id = @p0 where pols_policy_situation_id = @p1", policy, situation);

            DataTable[] tables = GenerateTables(situation, 11m);
            // One policy variable with tf 10 and taxes 1, matching the 11 sent as ti.
            tables[1].Rows.Add(situation, 0, 1, 0, 10m, 1m, 0m, DBNull.Value, 0m, 0m, 0m);
            AisHost.Ok(AisHost.CallOk(AisHost.DataSetCmd(AisCommandTypesEnum.DataFusion, LanvoRoCmdOperationTypesEnum.Generate, "generate", tables)).cmds[0]);

            int id = (int)AisHost.Row("select * from acc_invoices where inv_policy_situation_id = @p0", situation)["inv_invoice_id"];
            Assert.Equal(11m, AisHost.AccountRow(id)["a_amount"]);
            // Generating under DataFusion also makes the invoiced situation the policy's last.
            Assert.Equal(situation, AisHost.Row("select * from pol_policies where pol_policy_id = @p0", policy)["pol_last_policy_situation_id"]);
        }

        [Fact]
        public void PatchInvoicesMissingIntroducerWritesTheIntroducerRowsAndAnswersEachInvoiceOnce()
        {
            int client = AisHost.Actor("CLI");
            int introducer = Introducer();
            int policy;
            int situation = PolicySituation(client, out policy);
            int risk = RiskSituation(situation);
            // The situation's introducer takes 10 % commission, no fixed value, with its sharing
            // deduced.
            AisHost.Exec("insert into pol_policies_situations_introducers (polsi_policy_situation_id, polsi_introducer_id, polsi_commission_percent, polsi_fixed_value, polsi_commission_sharing_deduced) values (@p0, @p1, @p2, @p3, @p4)", situation, introducer, 10m, 0m, true);
            int i1 = Invoice(client, situation, 100), i2 = Invoice(client, situation, 250);
            // i1 has only a policy variable of tf 100; i2 gets one of tf 50 below, plus a risk
            // variable of tf 200 on a risk invoiced for the year.
            AisHost.Exec("insert into acc_invoices_policies_variables (invpolv_invoice_id, invpolv_policy_situation_id, invpolv_variable_id, invpolv_tf) values (@p0, @p1, @p2, @p3)", i1, situation, 1, 100m);
            AisHost.Exec("insert into acc_invoices_policies_variables (invpolv_invoice_id, invpolv_policy_situation_id, invpolv_variable_id, invpolv_tf) values (@p0, @p1, @p2, @p3)", i2, situation, 1, 50m);
            AisHost.Exec("insert into acc_invoices_risks_situations (invris_invoice_id, invris_risk_situation_id, invris_start_date, invris_end_date) values (@p0, @p1, @p2, @p3)", i2, risk, Start, End);
            AisHost.Exec("insert into acc_invoices_risks_variables (invrisv_invoice_id, invrisv_risk_situation_id, invrisv_variable_id, invrisv_tf) values (@p0, @p1, @p2, @p3)", i2, risk, 2, 200m);

            // The request names the policy, its situation and both invoices; the same object is
            // sent in both commands.
            PolicyVRequestDataModel request = new PolicyVRequestDataModel()
            {
                Policies = new List<PolicyVPolicy>()
                {
                    new PolicyVPolicy() { ValidationPolicyID = policy, ValidationPolicyIDSpecified = true, ValidationPolicySituationID = situation, ValidationPolicySituationIDSpecified = true,
                        Invoices = new List<PolicyVInvoice>() { new PolicyVInvoice() { InvoiceID = i1 }, new PolicyVInvoice() { InvoiceID = i2 } } }
                }
            };
            LanvoRo_CallResponse response = AisHost.CallOk(
                AisHost.Cmd(AisCommandTypesEnum.INVOICES, LanvoRoCmdOperationTypesEnum.PATCH_INVOICE_MISSING_INTRODUCER, "patch", request),
                AisHost.Cmd(AisCommandTypesEnum.INVOICES, LanvoRoCmdOperationTypesEnum.PATCH_INVOICE_MISSING_INTRODUCER, "patch", request));

            AisHost.Ok(response.cmds[0]);
            PolicyVResponseDataModel answer = response.cmds[0].GetXmlResponseAsObj<PolicyVResponseDataModel>();
            Assert.True(answer.IsValidationOK);
            PolicyVPolicy answered = Assert.Single(answer.Policies);
            Assert.Equal(situation, answered.ValidationPolicySituationID);
            // Both invoices are answered, in the order requested.
            Assert.Equal(new[] { i1, i2 }, answered.Invoices.Select(i => i.InvoiceID).ToArray());

            // 10 % of each variable's Tf, for the introducer of the situation
            Assert.Equal(new[] { i1 + ":10.00:True", i2 + ":5.00:True" },
                AisHost.Select("select * from acc_invoices_policies_variables_introducers where invpolvi_introducer_id = @p0 order by invpolvi_invoice_id", introducer).Rows.Cast<DataRow>()
                    .Select(r => r["invpolvi_invoice_id"] + ":" + ((decimal)r["invpolvi_value"]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + ":" + r["invpolvi_commission_sharing_deduced"]).ToArray());
            // 10 % of i2's risk variable tf of 200 = 20; i1 has no risk variable, so only i2 gets
            // a row here.
            DataRow risVi = AisHost.Row("select * from acc_invoices_risks_variables_introducers where invrisvi_introducer_id = @p0", introducer);
            Assert.Equal(i2, risVi["invrisvi_invoice_id"]);
            Assert.Equal(20m, risVi["invrisvi_value"]);

            // Once written, nothing is missing any more: the second patch writes nothing.
            AisHost.Ok(response.cmds[1]);
            // Still two rows, one for each invoice's policy variable: the second patch added none.
            Assert.Equal(2, AisHost.Select("select * from acc_invoices_policies_variables_introducers where invpolvi_introducer_id = @p0", introducer).Rows.Count);
        }

        [Fact]
        public void InvoicesActionInvoicesTheRisksOfTheDataSetAsSent()
        {
            // The whole input is built in memory, with ids 1, 9, 11, 12, 21 and 22 set by hand
            // rather than taken from the database.
            DataTable situations = AisHost.Table("pol_policies_situations", "pols_policy_situation_id", "pols_policy_id");
            situations.Rows.Add(1, 1);
            DataTable policies = AisHost.Table("pol_policies", "pol_policy_id", "pol_currency_code", "pol_client_id");
            policies.Rows.Add(1, "EUR", 9);
            DataTable risks = AisHost.Table("ris_risks_situations", "riss_risk_situation_id", "riss_policy_situation_id", "riss_perception_invoice_start_date", "riss_perception_invoice_end_date");
            // Risk 11 runs from March to June, risk 12 over the whole year.
            risks.Rows.Add(11, 1, new DateTime(2024, 3, 1), new DateTime(2024, 6, 30));
            risks.Rows.Add(12, 1, new DateTime(2024, 1, 1), new DateTime(2024, 12, 31));
            DataTable variables = AisHost.Table("ris_variables", "risv_risk_situation_id", "risv_variable_id", "risv_tf", "risv_taxes", "risv_ti");
            // Both variables send taxes and ti as 0.
            variables.Rows.Add(11, 5, 100m, 0m, 0m);
            variables.Rows.Add(12, 5, 40m, 0m, 0m);
            DataTable taxes = AisHost.Table("ris_variables_taxes", "risvt_risk_situation_id", "risvt_variable_id", "risvt_tax_id", "risvt_tax_value");
            // Risk 11 has two taxes of 6 and 3, risk 12 one of 2: three tax rows in all.
            taxes.Rows.Add(11, 5, 1, 6m);
            taxes.Rows.Add(11, 5, 2, 3m);
            taxes.Rows.Add(12, 5, 1, 2m);
            DataTable repartitions = AisHost.Table("pol_policies_situations_repartitions", "polsr_policy_situation_id", "polsr_company_id", "polsr_premium_part");
            // Two companies at 0.5 each.
            repartitions.Rows.Add(1, 21, 0.5m);
            repartitions.Rows.Add(1, 22, 0.5m);

            // The request has a Delete operation and a calcul guid, which the answer must echo
            // back.
            LanvoRo_Cmd cmd = AisHost.Cmd(AisCommandTypesEnum.INVOICES, LanvoRoCmdOperationTypesEnum.Action, "action", new PolicyVRequestDataModel() { Operation = PolicyCOperation.Delete, CalculGuid = "g" });
            DataSet input = new DataSet();
            input.Tables.AddRange(new[] { situations, policies, risks, variables, taxes, repartitions });
            // The dataset is set after the command is built, replacing any it held.
            cmd.DataSet = input;
            LanvoRo_CmdResponse response = AisHost.CallOk(cmd).cmds[0];

            AisHost.Ok(response);
            PolicyVResponseDataModel answer = response.GetXmlResponseAsObj<PolicyVResponseDataModel>();
            Assert.True(answer.IsValidationOK);
            Assert.Equal("g", answer.CalculGuid);
            // The invoice comes back in the answer's databinary, and the test reads it from there.
            DataSet ds = AdoNetHelper.DeserializeDataSet(response.databinary);
            DataRow account = Assert.Single(ds.Tables["acc_accounts"].Rows.Cast<DataRow>());
            Assert.Equal(AccountsTypes.I.ToString(), account["a_type_code"]);
            // The invoice's actor is the policy's client, 9.
            Assert.Equal(9, account["a_actor_id"]);
            // the taxes are those of the tax rows: 100 + 9 and 40 + 2
            Assert.Equal(151m, account["a_amount"]);
            DataRow inv = Assert.Single(ds.Tables["acc_invoices"].Rows.Cast<DataRow>());
            Assert.Equal(account["a_account_id"], inv["inv_invoice_id"]);
            // Risk 12's whole year contains risk 11's March to June, so the invoice runs from 1
            // January to 31 December.
            Assert.Equal(new DateTime(2024, 1, 1), inv["inv_start_date"]);
            Assert.Equal(new DateTime(2024, 12, 31), inv["inv_end_date"]);
            // Per risk, ti = 100 + 6 + 3 = 109 and 40 + 2 = 42.
            Assert.Equal(new[] { 109m, 42m }, ds.Tables["acc_invoices_risks_variables"].Rows.Cast<DataRow>().Select(r => (decimal)r["invrisv_ti"]).ToArray());
            Assert.Equal(3, ds.Tables["acc_invoices_risks_variables_taxes"].Rows.Count);
            Assert.Equal(2, ds.Tables["acc_invoices_risks_situations"].Rows.Count);
            // Each risk ti halves between the two companies: 109 gives 54.5 twice and 42 gives 21
            // twice.
            Assert.Equal(new[] { 54.5m, 54.5m, 21m, 21m }, ds.Tables["acc_invoices_risks_variables_cies"].Rows.Cast<DataRow>().Select(r => (decimal)r["invrisvc_ti"]).ToArray());
        }

        #endregion
    }
}
