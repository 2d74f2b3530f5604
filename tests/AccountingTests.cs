using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using FastSerializer.Serialization;
using LanvoRo;
using QuateNo;
using TalmeRex;
using Xunit;

namespace Tests
{
    /// <summary>
    /// ADVANCES, AFFECTATIONS and INVOICES through the service, on rows each test makes.
    /// </summary>
    public class AccountingTests
    {
        private static readonly DateTime Start = new DateTime(2024, 1, 1);
        private static readonly DateTime End = new DateTime(2024, 12, 31);

        #region data

        /// <summary>
        /// The service's database, its table maps loaded as the service loads them.
        /// </summary>
        private static DBDatabase Db()
        {
            AisHost.EnsureStarted();
            DBDatabase db = new DBDatabase(PridalinConfigurationSection_Databases.GetDefaultConfig());
            DBC.LoadTablesDefinitions(db);
            return db;
        }

        private static DataTable Select(string sql, params object[] ids)
        {
            using (DBDatabase db = Db())
                return db.ExecuteDataTable(sql, ids.Select((v, i) => "p" + i).ToArray(), ids, CommandType.Text);
        }

        private static void Exec(string sql, params object[] values)
        {
            using (DBDatabase db = Db())
                db.ExecuteNonQuery(sql, values.Select((v, i) => "p" + i).ToArray(), values, CommandType.Text);
        }

        /// <summary>
        /// The branch of the tests' user, where the jobs book.
        /// </summary>
        private static int Branch()
        {
            return (int)Select("select usrbdep_branch_id from usr_users_branches_departments where usrbdep_user_code = @p0", AisHost.User).Rows[0][0];
        }

        private static int NextKey(string table, string column)
        {
            return Convert.ToInt32(Select(string.Format("select isnull(max({0}), 0) + 1 from {1}", column, table)).Rows[0][0]);
        }

        private static int Actor(string type)
        {
            int id = NextKey("act_actors", "act_actor_id");
            Exec("insert into act_actors (act_actor_id, act_type_code) values (@p0, @p1)", id, type);
            return id;
        }

        private static int Introducer()
        {
            int id = Actor("INT");
            Exec("insert into act_introducers (int_actor_id) values (@p0)", id);
            return id;
        }

        /// <summary>
        /// A policy of the client and one situation of it, which is its last; returns the situation.
        /// </summary>
        private static int PolicySituation(int clientId, out int policyId)
        {
            policyId = NextKey("pol_policies", "pol_policy_id");
            int situationId = NextKey("pol_policies_situations", "pols_policy_situation_id");
            Exec("insert into pol_policies (pol_policy_id, pol_currency_code, pol_client_id, pol_branch_id) values (@p0, 'EUR', @p1, @p2)", policyId, clientId, Branch());
            Exec("insert into pol_policies_situations (pols_policy_situation_id, pols_policy_id, pols_number) values (@p0, @p1, 'P' + convert(nvarchar(10), @p0))", situationId, policyId);
            Exec("update pol_policies set pol_last_policy_situation_id = @p0 where pol_policy_id = @p1", situationId, policyId);
            return situationId;
        }

        private static int RiskSituation(int situationId)
        {
            int id = NextKey("ris_risks_situations", "riss_risk_situation_id");
            Exec("insert into ris_risks_situations (riss_risk_situation_id, riss_policy_situation_id) values (@p0, @p1)", id, situationId);
            return id;
        }

        /// <summary>
        /// An account of the type (ids from the server's own counter), as the jobs write them.
        /// </summary>
        private static int Account(DBDatabase db, string type, int actorId, decimal amount)
        {
            DataRow row = new TableAccAccounts(DBC.GetTableTypeInstance("acc_accounts"))
                .Add(-1, type, Branch(), amount, DateTime.UtcNow, null, "EUR", actorId).Row;
            return AisCache.TableIdentity.InsertRowWithIdentity(db, row, "acc_accounts", "a_account_id");
        }

        /// <summary>
        /// An invoice of the situation: its account (type I) and its acc_invoices row, created (CR).
        /// </summary>
        private static int Invoice(int clientId, int situationId, decimal amount)
        {
            using (DBDatabase db = Db())
            {
                int id = Account(db, AccountsTypes.I.ToString(), clientId, amount);
                db.ExecuteNonQuery("insert into acc_invoices (inv_invoice_id, inv_policy_situation_id, inv_start_date, inv_end_date, inv_ratio, inv_operation_code__last, inv_cr_date) " +
                    "values (@id, @s, @start, @end, 1, 'CR', @start)", new[] { "id", "s", "start", "end" }, new object[] { id, situationId, Start, End }, CommandType.Text);
                return id;
            }
        }

        private static DataTable Table(string name, params string[] columns)
        {
            DataTable t = new DataTable(name);
            foreach (string c in columns)
            {
                Type type = c == "id" || c.EndsWith("_id") ? typeof(int)
                    : c.EndsWith("_date") ? typeof(DateTime)
                    : c.Contains("amount") || c.Contains("_tf") || c.Contains("_ti") || c.Contains("taxes") || c.Contains("value") || c.Contains("percent") || c.Contains("part") ? typeof(decimal)
                    : c.EndsWith("_taken") ? typeof(bool)
                    : typeof(string);
                t.Columns.Add(c, type);
            }
            return t;
        }

        private static DataTable Ids(string name, params int[] ids)
        {
            DataTable t = Table(name, "id");
            foreach (int id in ids)
                t.Rows.Add(id);
            return t;
        }

        /// <summary>
        /// The acc_transactions row of a payment by the actor.
        /// </summary>
        private static DataTable Transaction(int actorId, string reference)
        {
            DataTable t = Table("acc_transactions", "atrn_transaction_id", "atrn_payment_code", "atrn_reference", "atrn_branch_id", "atrn_actor_id", "atrn_user_code");
            t.Rows.Add(-1, "CHQ", reference, Branch(), actorId, AisHost.User);
            return t;
        }

        /// <summary>
        /// The acc_accounts row of a payment (a_amount as received).
        /// </summary>
        private static DataTable Payment(int actorId, decimal amount)
        {
            DataTable t = Table("acc_accounts", "a_account_id", "a_branch_id", "a_amount", "a_currency_code", "a_actor_id");
            t.Rows.Add(-1, Branch(), amount, "EUR", actorId);
            return t;
        }

        /// <summary>
        /// The acc_advances row of a new advance, its observation given.
        /// </summary>
        private static DataTable Advance(string obs)
        {
            DataTable t = Table("acc_advances", "adv_advance_id", "adv_policy_id", "adv_obs", "adv_lettering", "adv_taken");
            t.Rows.Add(-1, DBNull.Value, obs, -1, false);
            return t;
        }

        private static LanvoRo_Cmd Cmd(AisCommandTypesEnum type, LanvoRoCmdOperationTypesEnum op, string name, params DataTable[] tables)
        {
            LanvoRo_Cmd cmd = new LanvoRo_Cmd(false, type, name, op);
            DataSet ds = new DataSet();
            ds.Tables.AddRange(tables);
            cmd.DataSet = ds;
            return cmd;
        }

        /// <summary>
        /// The call's responses; a call refused as a whole fails the test with its errors.
        /// </summary>
        private static LanvoRo_CallResponse Call(params LanvoRo_Cmd[] cmds)
        {
            LanvoRo_CallResponse response = AisHost.Call(cmds);
            Assert.True(response.errors == null, response.errors == null ? "" : string.Join("; ", response.errors.Select(e => e.key + " " + e.message + " " + e.extra)));
            return response;
        }

        private static void Ok(LanvoRo_CmdResponse response)
        {
            Assert.True(response.isok, response.errors == null ? "" : string.Join("; ", response.errors.Select(e => e.key + " " + e.message)));
        }

        private static LanvoRo_Error Error(LanvoRo_CmdResponse response)
        {
            Assert.False(response.isok);
            return Assert.Single(response.errors);
        }

        private static DataRow AccountRow(int id)
        {
            return Assert.Single(Select("select * from acc_accounts where a_account_id = @p0", id).Rows.Cast<DataRow>());
        }

        private static DataRow InvoiceRow(int id)
        {
            return Assert.Single(Select("select * from acc_invoices where inv_invoice_id = @p0", id).Rows.Cast<DataRow>());
        }

        private static DataRow[] Operations(int invoiceId)
        {
            return Select("select * from acc_invoices_operations where invop_invoice_id = @p0", invoiceId).Rows.Cast<DataRow>().ToArray();
        }

        /// <summary>
        /// The transaction written by a job: its account (T, lettered with itself) and its
        /// acc_transactions row with the reference given.
        /// </summary>
        private static DataRow TransactionAccount(string reference)
        {
            DataRow trn = Assert.Single(Select("select * from acc_transactions where atrn_reference = @p0", reference).Rows.Cast<DataRow>());
            DataRow account = AccountRow((int)trn["atrn_transaction_id"]);
            Assert.Equal(AccountsTypes.T.ToString(), account["a_type_code"]);
            Assert.Equal(account["a_account_id"], account["a_lettering"]);
            Assert.Equal(trn["atrn_actor_id"], account["a_actor_id"]);
            return account;
        }

        private static string Reference()
        {
            return "R" + Guid.NewGuid().ToString("N").Substring(0, 12);
        }

        #endregion

        #region ADVANCES

        [Fact]
        public void AdvanceInsertStoresTheNegatedAmountOnTheTransactionAndTheAdvance()
        {
            int client = Actor("CLI");
            string reference = Reference();
            DataTable advances = Advance(reference);

            LanvoRo_CallResponse response = Call(
                Cmd(AisCommandTypesEnum.ADVANCES, LanvoRoCmdOperationTypesEnum.INSERT, "advance", Payment(client, 100), Transaction(client, reference), advances),
                Cmd(AisCommandTypesEnum.ADVANCES, LanvoRoCmdOperationTypesEnum.UPDATE, "advance", Payment(client, 100)));

            Ok(response.cmds[0]);
            DataRow transaction = TransactionAccount(reference);
            Assert.Equal(-100m, transaction["a_amount"]);
            DataRow advance = Assert.Single(Select("select * from acc_advances where adv_obs = @p0", reference).Rows.Cast<DataRow>());
            DataRow advanceAccount = AccountRow((int)advance["adv_advance_id"]);
            Assert.Equal(AccountsTypes.A.ToString(), advanceAccount["a_type_code"]);
            Assert.Equal(-100m, advanceAccount["a_amount"]);
            Assert.Equal(client, advanceAccount["a_actor_id"]);
            Assert.Equal(transaction["a_account_id"], advance["adv_lettering"]);
            Assert.Equal(transaction["a_account_id"], advanceAccount["a_lettering"]);
            Assert.Equal(false, advance["adv_taken"]);

            Assert.Equal(LanvoRoErrorTypesEnum.NOT_IMPLEMENTED, Error(response.cmds[1]).type);
        }

        #endregion

        #region AFFECTATIONS

        [Fact]
        public void AffectationMovesACashedTransactionToTwoInvoices()
        {
            int client = Actor("CLI");
            int policy;
            int situation = PolicySituation(client, out policy);
            int source = Invoice(client, situation, 150);
            int dst1 = Invoice(client, situation, 80);
            int dst2 = Invoice(client, situation, 70);
            string reference = Reference();

            LanvoRo_CallResponse response = Call(
                Cmd(AisCommandTypesEnum.AFFECTATIONS, LanvoRoCmdOperationTypesEnum.INSERT, "xml_4000_1000_4900__assignements",
                    Ids("type_table_id", source), Transaction(client, reference), Ids("dst", dst1, dst2)),
                Cmd(AisCommandTypesEnum.AFFECTATIONS, LanvoRoCmdOperationTypesEnum.INSERT, "xml_4000_1000_4900__assignements",
                    Ids("type_table_id", source), Transaction(client, Reference())));

            Ok(response.cmds[0]);
            // The source is reimbursed by a transaction of its amount, reloaded and cashed into the
            // destination invoices by a second transaction of the opposite sign.
            DataRow[] transactions = Select("select a.* from acc_accounts a inner join acc_transactions t on t.atrn_transaction_id = a.a_account_id where t.atrn_reference = @p0 order by a.a_account_id", reference)
                .Rows.Cast<DataRow>().ToArray();
            Assert.Equal(2, transactions.Length);
            int rmb = (int)transactions[0]["a_account_id"], ec = (int)transactions[1]["a_account_id"];
            Assert.Equal(150m, transactions[0]["a_amount"]);
            Assert.Equal(-150m, transactions[1]["a_amount"]);
            Assert.Equal(new[] { rmb, ec }, transactions.Select(r => (int)r["a_lettering"]).ToArray());

            Assert.Equal(InvoicesOperations.RMB.ToString(), InvoiceRow(source)["inv_operation_code__last"]);
            Assert.Equal(rmb, AccountRow(source)["a_lettering"]);
            foreach (int dst in new[] { dst1, dst2 })
            {
                DataRow inv = InvoiceRow(dst);
                Assert.Equal(InvoicesOperations.EC.ToString(), inv["inv_operation_code__last"]);
                Assert.False(inv.IsNull("inv_ec_date"));
                Assert.Equal(ec, AccountRow(dst)["a_lettering"]);
                DataRow op = Assert.Single(Operations(dst));
                Assert.Equal("EC", op["invop_operation_code"]);
                Assert.Equal(AisHost.User, op["invop_user_code"]);
            }
            DataRow link = Assert.Single(Select("select * from acc_accounts_links where alnk_account_id__src = @p0", rmb).Rows.Cast<DataRow>());
            Assert.Equal(ec, link["alnk_account_id__dst"]);

            Assert.Equal("Can't find dst table in dataset !", Error(response.cmds[1]).key);
            Assert.Single(Operations(source));
        }

        [Fact]
        public void MultiBeneficiaryCashingCashesPartOfAnAdvanceAndKeepsTheRestAsAnAdvance()
        {
            int company = Actor("CIE");
            int client1 = Actor("CLI"), client2 = Actor("CLI");
            int policy1, policy2;
            int invoice1 = Invoice(client1, PolicySituation(client1, out policy1), 120);
            int invoice2 = Invoice(client2, PolicySituation(client2, out policy2), 80);

            // The company's advance of 500, as ADVANCES writes it.
            string advanceRef = Reference();
            DataTable advances = Advance(advanceRef);
            Ok(Call(Cmd(AisCommandTypesEnum.ADVANCES, LanvoRoCmdOperationTypesEnum.INSERT, "advance", Payment(company, 500), Transaction(company, advanceRef), advances)).cmds[0]);
            int advance = (int)Select("select adv_advance_id from acc_advances where adv_obs = @p0", advanceRef).Rows[0][0];

            string reference = Reference();
            DataTable desired = Table("type_table_id_ais_decimal2", "id", "value");
            desired.Rows.Add(advance, 200m);
            LanvoRo_CallResponse response = Call(
                Cmd(AisCommandTypesEnum.AFFECTATIONS, LanvoRoCmdOperationTypesEnum.INSERT, "cashing",
                    Ids("type_table_id", advance), desired, Transaction(company, reference), Ids("actor", company), Ids("dst", invoice1, invoice2)),
                Cmd(AisCommandTypesEnum.AFFECTATIONS, LanvoRoCmdOperationTypesEnum.UPDATE, "cashing", Ids("type_table_id", advance)));

            Ok(response.cmds[0]);
            // The advance is reimbursed: lettered with the reimbursement.
            DataRow[] transactions = Select("select a.* from acc_accounts a inner join acc_transactions t on t.atrn_transaction_id = a.a_account_id where t.atrn_reference = @p0 order by a.a_account_id", reference)
                .Rows.Cast<DataRow>().ToArray();
            Assert.Equal(3, transactions.Length);
            int rmb = (int)transactions[0]["a_account_id"];
            Assert.Equal(-500m, transactions[0]["a_amount"]);
            Assert.Equal(rmb, AccountRow(advance)["a_lettering"]);

            // 500 - 200 = 300 stay as a new advance of the company, tied to its own transaction.
            int rest = (int)transactions[1]["a_account_id"];
            Assert.Equal(-300m, transactions[1]["a_amount"]);
            DataRow newAdvance = Assert.Single(Select("select * from acc_advances where adv_lettering = @p0", rest).Rows.Cast<DataRow>());
            DataRow newAdvanceAccount = AccountRow((int)newAdvance["adv_advance_id"]);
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
                Assert.Equal(ec, AccountRow(invoice)["a_lettering"]);
            }
            Assert.Equal(new[] { rest, ec }, Select("select alnk_account_id__dst from acc_accounts_links where alnk_account_id__src = @p0 order by alnk_account_id__dst", rmb)
                .Rows.Cast<DataRow>().Select(r => (int)r[0]).ToArray());

            Assert.Equal(LanvoRoErrorTypesEnum.NOT_IMPLEMENTED, Error(response.cmds[1]).type);
        }

        #endregion

        #region INVOICES Select, Post

        [Fact]
        public void InvoicesSelectReturnsTheInvoicesAskedFor()
        {
            int client = Actor("CLI");
            int policy;
            int situation = PolicySituation(client, out policy);
            int i1 = Invoice(client, situation, 10), i2 = Invoice(client, situation, 20), i3 = Invoice(client, situation, 30);

            LanvoRo_CallResponse response = Call(
                Cmd(AisCommandTypesEnum.INVOICES, LanvoRoCmdOperationTypesEnum.S, "invoices", Ids("type_table_id", i1, i3)),
                Cmd(AisCommandTypesEnum.INVOICES, LanvoRoCmdOperationTypesEnum.S, "invoices"));

            Ok(response.cmds[0]);
            DataSet ds = AdoNetHelper.DeserializeDataSet(response.cmds[0].databinary);
            Assert.Equal(new[] { i1, i3 }, ds.Tables["acc_invoices"].Rows.Cast<DataRow>().Select(r => (int)r["inv_invoice_id"]).OrderBy(i => i).ToArray());
            Assert.Equal(new[] { 10m, 30m }, ds.Tables["acc_accounts"].Rows.Cast<DataRow>().OrderBy(r => (int)r["a_account_id"]).Select(r => (decimal)r["a_amount"]).ToArray());

            LanvoRo_Error error = Error(response.cmds[1]);
            Assert.Equal(LanvoRoErrorTypesEnum.BadInput, error.type);
            Assert.Equal("Empty dataset !", error.message);
        }

        [Fact]
        public void InvoicesPostMovesInvoicesToAnDbEcAndRmb()
        {
            int client = Actor("CLI");
            int policy;
            int situation = PolicySituation(client, out policy);
            int[] an = { Invoice(client, situation, 10), Invoice(client, situation, 11) };
            int[] db = { Invoice(client, situation, 20), Invoice(client, situation, 21) };
            int[] ec = { Invoice(client, situation, 100), Invoice(client, situation, 50) };
            int[] rmb = { Invoice(client, situation, 30), Invoice(client, situation, 31) };
            string ecRef = Reference(), rmbRef = Reference(), obs = Reference();
            DataTable advances = Advance(ecRef);

            Func<string, DataTable[], LanvoRo_Cmd> post = (name, tables) =>
            {
                LanvoRo_Cmd cmd = Cmd(AisCommandTypesEnum.INVOICES, LanvoRoCmdOperationTypesEnum.Post, name, tables);
                cmd.extra = obs;
                return cmd;
            };
            LanvoRo_CallResponse response = Call(
                post("AN", new[] { Ids("type_table_id", an) }),
                post("DB", new[] { Ids("ids", db) }),
                post("EC", new[] { Ids("type_table_id", ec), Payment(client, 160), Transaction(client, ecRef), advances }),
                post("RMB", new[] { Ids("type_table_id", rmb), Transaction(client, rmbRef) }),
                post("ToNonPlus", new[] { Ids("type_table_id", an) }));

            for (int i = 0; i < 4; i++)
                Ok(response.cmds[i]);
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
            Assert.All(an.Concat(db), id => Assert.True(AccountRow(id).IsNull("a_lettering")));

            // 160 paid for 100 + 50: the payment letters both invoices, the 10 above becomes an
            // advance tied to the payment.
            DataRow payment = TransactionAccount(ecRef);
            Assert.Equal(-160m, payment["a_amount"]);
            Assert.All(ec, id => Assert.Equal(payment["a_account_id"], AccountRow(id)["a_lettering"]));
            DataRow advance = Assert.Single(Select("select * from acc_advances where adv_obs = @p0", ecRef).Rows.Cast<DataRow>());
            Assert.Equal(payment["a_account_id"], advance["adv_lettering"]);
            Assert.Equal(-10m, AccountRow((int)advance["adv_advance_id"])["a_amount"]);

            DataRow reimbursement = TransactionAccount(rmbRef);
            Assert.Equal(61m, reimbursement["a_amount"]);
            Assert.All(rmb, id => Assert.Equal(reimbursement["a_account_id"], AccountRow(id)["a_lettering"]));

            LanvoRo_Error error = Error(response.cmds[4]);
            Assert.Equal(LanvoRoErrorTypesEnum.BadInput, error.type);
            Assert.Equal("inv_operation_code__last", error.key);
        }

        [Fact]
        public void InvoicesPostEcWithIntroducersBooksTheDeducedCommissionAsAClientCredit()
        {
            int client = Actor("CLI");
            int introducer = Introducer(), other = Introducer();
            int policy;
            int situation = PolicySituation(client, out policy);
            int invoice = Invoice(client, situation, 100);
            Exec("insert into acc_invoices_policies_variables (invpolv_invoice_id, invpolv_policy_situation_id, invpolv_variable_id, invpolv_tf, invpolv_ti) values (@p0, @p1, 1, 100, 100)", invoice, situation);
            Exec("insert into acc_invoices_policies_variables_introducers (invpolvi_invoice_id, invpolvi_policy_situation_id, invpolvi_variable_id, invpolvi_introducer_id, invpolvi_value, invpolvi_commission_sharing_deduced) values (@p0, @p1, 1, @p2, 8, 1)", invoice, situation, introducer);
            Exec("insert into acc_invoices_policies_variables_introducers (invpolvi_invoice_id, invpolvi_policy_situation_id, invpolvi_variable_id, invpolvi_introducer_id, invpolvi_value, invpolvi_commission_sharing_deduced) values (@p0, @p1, 1, @p2, 5, 0)", invoice, situation, other);
            string reference = Reference();

            LanvoRo_Cmd cmd = Cmd(AisCommandTypesEnum.INVOICES, LanvoRoCmdOperationTypesEnum.Post, "EC",
                Ids("type_table_id", invoice), Payment(client, 92), Transaction(client, reference), Ids("act_introducers", introducer));
            cmd.DataSet.Tables["act_introducers"].Columns["id"].ColumnName = "int_actor_id";
            Ok(Call(cmd).cmds[0]);

            DataRow payment = TransactionAccount(reference);
            Assert.Equal(-92m, payment["a_amount"]);
            Assert.Equal("EC", InvoiceRow(invoice)["inv_operation_code__last"]);
            DataRow csd = Assert.Single(Select("select * from acc_commission_sharing_deduced where csd_invoice_id = @p0", invoice).Rows.Cast<DataRow>());
            Assert.Equal(payment["a_account_id"], csd["csd_transaction_id"]);
            DataRow credit = AccountRow((int)csd["csd_csd_id"]);
            Assert.Equal(AccountsTypes.CSD.ToString(), credit["a_type_code"]);
            Assert.Equal(-8m, credit["a_amount"]);
            Assert.Equal(client, credit["a_actor_id"]);
        }

        #endregion

        #region INVOICES Generate, PatchInvoicesMissingIntroducer, Action

        [Fact]
        public void InvoicesGenerateWritesTheInvoiceOfASituationWithTwoRisks()
        {
            int client = Actor("CLI");
            int cie1 = Actor("CIE"), cie2 = Actor("CIE");
            int policy;
            int situation = PolicySituation(client, out policy);
            int r1 = RiskSituation(situation), r2 = RiskSituation(situation);
            Exec("insert into pol_policies_situations_repartitions (polsr_policy_situation_id, polsr_company_id, polsr_leader, polsr_premium_part) values (@p0, @p1, 1, 0.6)", situation, cie1);
            Exec("insert into pol_policies_situations_repartitions (polsr_policy_situation_id, polsr_company_id, polsr_leader, polsr_premium_part) values (@p0, @p1, 0, 0.4)", situation, cie2);

            DataTable situations = Table("pol_policies_situations", "pols_policy_situation_id", "virvf_invoice_start_date", "virvf_invoice_end_date", "virvf_invoice_ti");
            situations.Rows.Add(situation, Start, End, 338m);
            DataTable variables = Table("pol_variables", "polv_policy_situation_id", "virvf_parent_id", "virvf_variable_id", "virvf_risk_situation_id",
                "virvf_invoice_variable_tf", "virvf_invoice_variable_taxes", "virvf_invoice_variable_ti", "virvf_invoice_variable_commission_percent",
                "virvf_invoice_variable_commission_tf", "virvf_invoice_variable_commission_taxes", "virvf_invoice_variable_commission_ti");
            variables.Rows.Add(situation, 0, 1, 0, 10m, 1m, 0m, DBNull.Value, 2m, 0m, 0m);
            variables.Rows.Add(situation, r1, 2, r1, 100m, 9m, 0m, 15m, 0m, 1.5m, 0m);
            variables.Rows.Add(situation, r2, 2, r2, 200m, 18m, 0m, 10m, 0m, 0m, 0m);
            DataTable taxes = Table("acc_invoices_policies_variables_taxes", "virvf_parent_id", "virvf_variable_id", "virvf_tax_id", "virvf_tax_value");
            taxes.Rows.Add(0, 1, 7, 1m);
            taxes.Rows.Add(r1, 2, 7, 9m);
            taxes.Rows.Add(r2, 2, 7, 18m);
            DataTable commissionTaxes = Table("acc_invoices_policies_variables_commission_taxes", "virvf_parent_id", "virvf_variable_id", "virvf_tax_id", "virvf_tax_value");
            commissionTaxes.Rows.Add(r1, 2, 8, 1.5m);

            Ok(Call(Cmd(AisCommandTypesEnum.INVOICES, LanvoRoCmdOperationTypesEnum.Generate, "generate", situations, variables, taxes, commissionTaxes)).cmds[0]);

            DataRow inv = Assert.Single(Select("select * from acc_invoices where inv_policy_situation_id = @p0", situation).Rows.Cast<DataRow>());
            int id = (int)inv["inv_invoice_id"];
            Assert.Equal(Start, inv["inv_start_date"]);
            Assert.Equal(End, inv["inv_end_date"]);
            DataRow account = AccountRow(id);
            Assert.Equal(AccountsTypes.I.ToString(), account["a_type_code"]);
            Assert.Equal(client, account["a_actor_id"]);
            Assert.Equal("EUR", account["a_currency_code"]);
            // 10 + 1, 100 + 9 and 200 + 18
            Assert.Equal(338m, account["a_amount"]);

            DataRow pv = Assert.Single(Select("select * from acc_invoices_policies_variables where invpolv_invoice_id = @p0", id).Rows.Cast<DataRow>());
            Assert.Equal(11m, pv["invpolv_ti"]);
            Assert.Equal(2m, pv["invpolv_commission_tf"]);
            Assert.Equal(1m, Select("select invpolvt_tax_value from acc_invoices_policies_variables_taxes where invpolvt_invoice_id = @p0", id).Rows[0][0]);

            DataRow[] rv = Select("select * from acc_invoices_risks_variables where invrisv_invoice_id = @p0 order by invrisv_risk_situation_id", id).Rows.Cast<DataRow>().ToArray();
            Assert.Equal(new[] { r1, r2 }, rv.Select(r => (int)r["invrisv_risk_situation_id"]).ToArray());
            Assert.Equal(new[] { 109m, 218m }, rv.Select(r => (decimal)r["invrisv_ti"]).ToArray());
            Assert.Equal(new[] { 15m, 20m }, rv.Select(r => (decimal)r["invrisv_commission_tf"]).ToArray());
            Assert.Equal(new[] { 16.5m, 20m }, rv.Select(r => (decimal)r["invrisv_commission_ti"]).ToArray());
            Assert.Equal(2, Select("select * from acc_invoices_risks_variables_taxes where invrisvt_invoice_id = @p0", id).Rows.Count);
            Assert.Equal(1.5m, Select("select invrisvct_tax_value from acc_invoices_risks_variables_commission_taxes where invrisvct_invoice_id = @p0", id).Rows[0][0]);
            Assert.Equal(new[] { r1 + ":" + Start + "-" + End, r2 + ":" + Start + "-" + End },
                Select("select * from acc_invoices_risks_situations where invris_invoice_id = @p0 order by invris_risk_situation_id", id).Rows.Cast<DataRow>()
                    .Select(r => r["invris_risk_situation_id"] + ":" + r["invris_start_date"] + "-" + r["invris_end_date"]).ToArray());

            // 60 / 40 between the two companies
            Assert.Equal(new[] { 65.4m, 43.6m, 130.8m, 87.2m },
                Select("select invrisvc_ti from acc_invoices_risks_variables_cies where invrisvc_invoice_id = @p0 order by invrisvc_risk_situation_id, invrisvc_company_id", id)
                    .Rows.Cast<DataRow>().Select(r => (decimal)r[0]).ToArray());
            Assert.Equal(new[] { 6.6m, 4.4m },
                Select("select invpolvc_ti from acc_invoices_policies_variables_cies where invpolvc_invoice_id = @p0 order by invpolvc_company_id", id)
                    .Rows.Cast<DataRow>().Select(r => (decimal)r[0]).ToArray());
        }

        [Fact]
        public void PatchInvoicesMissingIntroducerWritesTheIntroducerRowsAndAnswersEachInvoiceOnce()
        {
            int client = Actor("CLI");
            int introducer = Introducer();
            int policy;
            int situation = PolicySituation(client, out policy);
            int risk = RiskSituation(situation);
            Exec("insert into pol_policies_situations_introducers (polsi_policy_situation_id, polsi_introducer_id, polsi_commission_percent, polsi_fixed_value, polsi_commission_sharing_deduced) values (@p0, @p1, 10, 0, 1)", situation, introducer);
            int i1 = Invoice(client, situation, 100), i2 = Invoice(client, situation, 250);
            Exec("insert into acc_invoices_policies_variables (invpolv_invoice_id, invpolv_policy_situation_id, invpolv_variable_id, invpolv_tf) values (@p0, @p1, 1, 100)", i1, situation);
            Exec("insert into acc_invoices_policies_variables (invpolv_invoice_id, invpolv_policy_situation_id, invpolv_variable_id, invpolv_tf) values (@p0, @p1, 1, 50)", i2, situation);
            Exec("insert into acc_invoices_risks_situations (invris_invoice_id, invris_risk_situation_id, invris_start_date, invris_end_date) values (@p0, @p1, @p2, @p3)", i2, risk, Start, End);
            Exec("insert into acc_invoices_risks_variables (invrisv_invoice_id, invrisv_risk_situation_id, invrisv_variable_id, invrisv_tf) values (@p0, @p1, 2, 200)", i2, risk);

            PolicyVRequestDataModel request = new PolicyVRequestDataModel()
            {
                Policies = new List<PolicyVPolicy>()
                {
                    new PolicyVPolicy() { ValidationPolicyID = policy, ValidationPolicyIDSpecified = true, ValidationPolicySituationID = situation, ValidationPolicySituationIDSpecified = true,
                        Invoices = new List<PolicyVInvoice>() { new PolicyVInvoice() { InvoiceID = i1 }, new PolicyVInvoice() { InvoiceID = i2 } } }
                }
            };
            LanvoRo_CallResponse response = Call(
                AisHost.Cmd(AisCommandTypesEnum.INVOICES, LanvoRoCmdOperationTypesEnum.PATCH_INVOICE_MISSING_INTRODUCER, "patch", request),
                AisHost.Cmd(AisCommandTypesEnum.INVOICES, LanvoRoCmdOperationTypesEnum.PATCH_INVOICE_MISSING_INTRODUCER, "patch", request));

            Ok(response.cmds[0]);
            PolicyVResponseDataModel answer = response.cmds[0].GetXmlResponseAsObj<PolicyVResponseDataModel>();
            Assert.True(answer.IsValidationOK);
            PolicyVPolicy answered = Assert.Single(answer.Policies);
            Assert.Equal(situation, answered.ValidationPolicySituationID);
            Assert.Equal(new[] { i1, i2 }, answered.Invoices.Select(i => i.InvoiceID).ToArray());

            // 10 % of each variable's Tf, for the introducer of the situation
            Assert.Equal(new[] { i1 + ":10.00:True", i2 + ":5.00:True" },
                Select("select * from acc_invoices_policies_variables_introducers where invpolvi_introducer_id = @p0 order by invpolvi_invoice_id", introducer).Rows.Cast<DataRow>()
                    .Select(r => r["invpolvi_invoice_id"] + ":" + ((decimal)r["invpolvi_value"]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + ":" + r["invpolvi_commission_sharing_deduced"]).ToArray());
            DataRow risVi = Assert.Single(Select("select * from acc_invoices_risks_variables_introducers where invrisvi_introducer_id = @p0", introducer).Rows.Cast<DataRow>());
            Assert.Equal(i2, risVi["invrisvi_invoice_id"]);
            Assert.Equal(20m, risVi["invrisvi_value"]);

            // Once written, nothing is missing any more: the second patch writes nothing.
            Ok(response.cmds[1]);
            Assert.Equal(2, Select("select * from acc_invoices_policies_variables_introducers where invpolvi_introducer_id = @p0", introducer).Rows.Count);
        }

        [Fact]
        public void InvoicesActionInvoicesTheRisksOfTheDataSetAsSent()
        {
            DataTable situations = Table("pol_policies_situations", "pols_policy_situation_id", "pols_policy_id");
            situations.Rows.Add(1, 1);
            DataTable policies = Table("pol_policies", "pol_policy_id", "pol_currency_code", "pol_client_id");
            policies.Rows.Add(1, "EUR", 9);
            DataTable risks = Table("ris_risks_situations", "riss_risk_situation_id", "riss_policy_situation_id", "riss_perception_invoice_start_date", "riss_perception_invoice_end_date");
            risks.Rows.Add(11, 1, new DateTime(2024, 3, 1), new DateTime(2024, 6, 30));
            risks.Rows.Add(12, 1, new DateTime(2024, 1, 1), new DateTime(2024, 12, 31));
            DataTable variables = Table("ris_variables", "risv_risk_situation_id", "risv_variable_id", "risv_tf", "risv_taxes", "risv_ti");
            variables.Rows.Add(11, 5, 100m, 0m, 0m);
            variables.Rows.Add(12, 5, 40m, 0m, 0m);
            DataTable taxes = Table("ris_variables_taxes", "risvt_risk_situation_id", "risvt_variable_id", "risvt_tax_id", "risvt_tax_value");
            taxes.Rows.Add(11, 5, 1, 6m);
            taxes.Rows.Add(11, 5, 2, 3m);
            taxes.Rows.Add(12, 5, 1, 2m);
            DataTable repartitions = Table("pol_policies_situations_repartitions", "polsr_policy_situation_id", "polsr_company_id", "polsr_premium_part");
            repartitions.Rows.Add(1, 21, 0.5m);
            repartitions.Rows.Add(1, 22, 0.5m);

            LanvoRo_Cmd cmd = AisHost.Cmd(AisCommandTypesEnum.INVOICES, LanvoRoCmdOperationTypesEnum.Action, "action", new PolicyVRequestDataModel() { Operation = PolicyCOperation.Delete, CalculGuid = "g" });
            DataSet input = new DataSet();
            input.Tables.AddRange(new[] { situations, policies, risks, variables, taxes, repartitions });
            cmd.DataSet = input;
            LanvoRo_CmdResponse response = Call(cmd).cmds[0];

            Ok(response);
            PolicyVResponseDataModel answer = response.GetXmlResponseAsObj<PolicyVResponseDataModel>();
            Assert.True(answer.IsValidationOK);
            Assert.Equal("g", answer.CalculGuid);
            DataSet ds = AdoNetHelper.DeserializeDataSet(response.databinary);
            DataRow account = Assert.Single(ds.Tables["acc_accounts"].Rows.Cast<DataRow>());
            Assert.Equal(AccountsTypes.I.ToString(), account["a_type_code"]);
            Assert.Equal(9, account["a_actor_id"]);
            // the taxes are those of the tax rows: 100 + 9 and 40 + 2
            Assert.Equal(151m, account["a_amount"]);
            DataRow inv = Assert.Single(ds.Tables["acc_invoices"].Rows.Cast<DataRow>());
            Assert.Equal(account["a_account_id"], inv["inv_invoice_id"]);
            Assert.Equal(new DateTime(2024, 1, 1), inv["inv_start_date"]);
            Assert.Equal(new DateTime(2024, 12, 31), inv["inv_end_date"]);
            Assert.Equal(new[] { 109m, 42m }, ds.Tables["acc_invoices_risks_variables"].Rows.Cast<DataRow>().Select(r => (decimal)r["invrisv_ti"]).ToArray());
            Assert.Equal(3, ds.Tables["acc_invoices_risks_variables_taxes"].Rows.Count);
            Assert.Equal(2, ds.Tables["acc_invoices_risks_situations"].Rows.Count);
            Assert.Equal(new[] { 54.5m, 54.5m, 21m, 21m }, ds.Tables["acc_invoices_risks_variables_cies"].Rows.Cast<DataRow>().Select(r => (decimal)r["invrisvc_ti"]).ToArray());
        }

        #endregion
    }
}
