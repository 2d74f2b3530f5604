/*
 * Drives the policy service end to end against one shared product. EnsureProduct seeds the
 * product's tables and its workbook once per process. NewPolicy and AddPolicy build an unsaved
 * policy DataSet that uses negative temporary ids. Call sends one command and returns its first
 * command response. Calcul, Validate and Renew wrap Call for the three operations that most tests
 * chain. Validate and Renew send no DataSet and instead point back to earlier results by
 * CalculGuid or by situation id. The tests then check the response models, the DataSet serialized
 * in databinary, or database rows read through AisHost.Select.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using FastSerializer.Serialization;
using LanvoRo;
using NPOI.SS.Util;
using NPOI.XSSF.Streaming;
using QuateNo;
using TalmeRex;
using Xunit;

namespace Tests
{
    /// <summary>
    /// POLICIES (calculation in the product's workbook, validation, renewal, deletion of the last
    /// situation) and the INVOICES Action on a calculation, through the service. The product PPOL
    /// rates its variable V1 in PPOL.xlsx with one formula over two risk values:
    /// risv_premium__V1 = rcpl_zone_id * 100 + rcpl_class_id * 7.5, at most 1000, taxed by its
    /// product at 9 % and 1 % (acc_taxes 901 and 902).
    /// </summary>
    public class PolicyTests
    {
        /// <summary>
        /// Every risk built here runs for one year from this date, and the renewal test expects the
        /// next period to begin exactly one year later.
        /// </summary>
        private static readonly DateTime Start = new DateTime(2026, 1, 1);
        private static readonly object _lock = new object();
        /// <summary>
        /// Set once the product is seeded, and read and written only under _lock, so tests that
        /// each call EnsureProduct insert the rows and write the workbook once per process instead
        /// of inserting the same codes again.
        /// </summary>
        private static bool _product;

        /// <summary>
        /// The product, its family whose risk scenario requires rcpl_zone_id for the rating, its
        /// variable V1 (split quarterly with the coefficient 1.05) with its two taxes, the renewal
        /// types E and T (tacit) with their splits, and the workbook in the templates folder.
        /// </summary>
        private static void EnsureProduct()
        {
            lock (_lock)
            {
                // Checked inside the lock, so a caller that arrives while another is seeding waits
                // and then returns instead of seeding a second time.
                if (_product)
                    return;
                // Parameters are shared by position across the statements. @p7 (true) marks
                // rcpl_zone_id as required for the tariff, makes V1 splittable and makes type T
                // tacit, while @p20 (false) leaves type E explicit. Both renewal types get split A
                // over 12 months, and V1 gets the maximum 1000 and the quarterly coefficient 1.05.
                AisHost.Exec(
                    "insert into dyn_scenarios (sc_scen_code, sc_type_code, sc_l1) values (@p0, @p1, @p2);" +
                    "insert into md_fields_cpl (fld_table_name, fld_field_name, fld_l1, fld_type) values (@p3, @p4, @p5, @p6);" +
                    "insert into dyn_scenarios_fields (scf_scen_code, scf_type_code, scf_table_name, scf_field_name, scf_tariff_required) values (@p0, @p1, @p3, @p4, @p7);" +
                    "insert into pr_families (pf_family_code, pf_l1, pf_risk_scen_code) values (@p8, @p9, @p0);" +
                    "insert into pr_products (prd_product_code, prd_family_code, prd_l1) values (@p10, @p8, @p11);" +
                    "insert into pr_products_branches (prdb_product_code, prdb_branch_id, prdb_excel_file_name) values (@p10, @p12, @p13);" +
                    "insert into pr_products_variables (prdv_product_code, prdv_variable_code, prdv_variable_id, prdv_max_value, prdv_splittable, prdv_coef_quarterly) values (@p10, @p14, @p15, @p16, @p7, @p17);" +
                    "insert into nm_pol_renew_types (nmprt_renew_type_code, nmprt_tacit) values (@p18, @p20), (@p19, @p7);" +
                    "insert into nm_pol_renew_types_split (nmprts_renew_type_code, nmprts_renew_split_code, nmprts_months) values (@p18, @p21, @p22), (@p19, @p21, @p22)",
                    "SPOL", "RISK", "Risques PPOL", "ris_cpl", "rcpl_zone_id", "Zone", "int", true, "FPOL", "Famille PPOL", "PPOL", "Produit PPOL", AisHost.BranchId, "PPOL.xlsx",
                    "V1", 1, 1000m, 1.05m, "E", "T", false, "A", 12);
                // Each tax gets a rate code, an accounting id and a link to V1 of PPOL on the test
                // branch. A premium of 330 therefore yields 29.7 and 3.3, which is 33 in all.
                foreach (object[] tax in new[] { new object[] { "TPOL9", 9m, 901 }, new object[] { "TPOL1", 1m, 902 } })
                    AisHost.Exec("insert into nm_taxes (nmtax_tax_code, nmtax_l1, nmtax_rate) values (@p0, @p0, @p1);" +
                        "insert into acc_taxes (tax_tax_id, tax_tax_code) values (@p2, @p0);" +
                        "insert into pr_products_variables_taxes (prdvt_product_code, prdvt_variable_code, prdvt_branch_id, prdvt_tax_code) values (@p3, @p4, @p5, @p0)", tax[0], tax[1], tax[2], "PPOL", "V1", AisHost.BranchId);

                // Cells A1 and A2 start empty and carry the names of the risk fields the service
                // fills in; A3 holds the premium formula, so zone 3 and class 4 give 3 * 100 + 4 *
                // 7.5 = 330.
                Workbook("PPOL.xlsx", "rcpl_zone_id", "", "rcpl_class_id", "", "risv_premium__V1", "=A1*100+A2*7.5");
                // Set only after the workbook is written, so an exception during seeding leaves
                // the flag false.
                _product = true;
            }
        }

        /// <summary>
        /// A workbook in the templates folder whose cells A1, A2... hold the contents given (a
        /// formula after '=', else an inline string), each under the name given before it.
        /// </summary>
        private static void Workbook(string fileName, params string[] namesContents)
        {
            SXSSFWorkbook book = new SXSSFWorkbook();
            var sheet = book.CreateSheet("Tarif");
            // Arguments come in name/content pairs and pair i fills row i; with an odd count the
            // integer division drops the last, unpaired name.
            for (int i = 0; i < namesContents.Length / 2; i++)
            {
                var cell = sheet.CreateRow(i).CreateCell(0);
                // Only a leading '=' makes a formula, which is passed to NPOI without the '='. Any
                // other content, including "", becomes a string cell.
                if (namesContents[2 * i + 1].StartsWith("="))
                    cell.SetCellFormula(namesContents[2 * i + 1].Substring(1));
                else
                    cell.SetCellValue(namesContents[2 * i + 1]);
                var name = book.CreateName();
                name.NameName = namesContents[2 * i];
                // Both flags make the reference absolute, so row 0 gives Tarif!$A$1 and the name
                // stays fixed on its cell.
                name.RefersToFormula = new CellReference("Tarif", i, 0, true, true).FormatAsString();
            }
            // File.Create overwrites an existing file of that name, so each seeding rewrites the
            // workbook with the current formulas.
            using (FileStream file = File.Create(Path.Combine(RessourcesFactory.GetBasePath(FileSystemBasePathType.RootTemplatesFolderPath, null, true), fileName)))
                book.Write(file);
        }

        /// <summary>
        /// Adds one row to the named table and creates the typed table through DBC when the DataSet
        /// lacks it. The arguments alternate column name and value, so each name must be a string
        /// or the cast throws. The row is returned for later edits.
        /// </summary>
        private static DataRow AddRow(DataSet ds, string table, params object[] columnsValues)
        {
            if (!ds.Tables.Contains(table))
                ds.Tables.Add(DBC.GetTableTypeInstance(table));
            DataRow row = ds.Tables[table].AddEmptyRow(true);
            for (int i = 0; i < columnsValues.Length; i += 2)
                row[(string)columnsValues[i]] = columnsValues[i + 1];
            return row;
        }

        /// <summary>
        /// A new policy of the product, renewed by the type given with the split given, whose
        /// risks have the zones and classes given, for the year 2026.
        /// </summary>
        private static DataSet NewPolicy(string renewType, string split, params int?[] zonesClasses)
        {
            // Seeding here lets any test start from NewPolicy without a setup call of its own.
            EnsureProduct();
            // The first policy and its situation both take the id -1.
            return AddPolicy(new DataSet(), -1, renewType, split, zonesClasses);
        }

        /// <summary>
        /// Adds to the DataSet such a policy, with its situation, under the id given; its risks
        /// follow those of the DataSet (-1, -2...).
        /// </summary>
        private static DataSet AddPolicy(DataSet ds, int id, string renewType, string split, params int?[] zonesClasses)
        {
            AddRow(ds, "pol_policies", "pol_policy_id", id, "pol_currency_code", "EUR", "pol_client_id", 1, "pol_branch_id", 1, "pol_product_code", "PPOL");
            AddRow(ds, "pol_policies_situations", "pols_policy_situation_id", id, "pols_policy_id", id, "pols_number", "PPOL" + id, "pols_renew_type_code", renewType, "pols_renew_split_code", split);
            for (int i = 0; i < zonesClasses.Length; i += 2)
            {
                // Risk ids continue across policies in one DataSet because they come from the
                // count of existing risk rows. A second policy added after two risks therefore
                // starts at -3.
                int risk = -1 - (ds.Tables.Contains("ris_risks_situations") ? ds.Tables["ris_risks_situations"].Rows.Count : 0);
                // Each risk is invoiced over one full year from Start, ending the day before the
                // anniversary.
                AddRow(ds, "ris_risks_situations", "riss_risk_situation_id", risk, "riss_policy_situation_id", id,
                       "riss_perception_invoice_start_date", Start, "riss_perception_invoice_end_date", Start.AddYears(1).AddDays(-1));
                // A null zone is stored as DBNull, which is how the refusal test builds a risk
                // without its required zone. rcpl_situation_id ties these fields to the risk id,
                // not to the policy.
                AddRow(ds, "ris_cpl", "rcpl_situation_id", risk, "rcpl_zone_id", (object)zonesClasses[i] ?? DBNull.Value, "rcpl_class_id", zonesClasses[i + 1]);
            }
            return ds;
        }

        /// <summary>
        /// Builds one command of the given type and operation, with the optional xmlParam and
        /// DataSet. It sends the command alone and passes the single response to AisHost.Ok before
        /// returning it. The type defaults to POLICIES, and only the INVOICES test overrides it.
        /// </summary>
        private static LanvoRo_CmdResponse Call(LanvoRoCmdOperationTypesEnum op, object xmlParam, DataSet ds, AisCommandTypesEnum type = AisCommandTypesEnum.POLICIES)
        {
            LanvoRo_Cmd cmd = AisHost.Cmd(type, op, null, xmlParam);
            cmd.DataSet = ds;
            LanvoRo_CmdResponse response = AisHost.Call(cmd).cmds[0];
            AisHost.Ok(response);
            return response;
        }

        private static PolicyVResponseDataModel Calcul(DataSet ds)
        {
            return Call(LanvoRoCmdOperationTypesEnum.CALCUL, null, ds).GetXmlResponseAsObj<PolicyVResponseDataModel>();
        }

        /// <summary>
        /// No DataSet is sent: the service finds the calculation through CalculGuid, and the
        /// Policies list selects what is validated, so tests remove entries from it before calling.
        /// The operation defaults to POL, which the tests read back as the validation act code.
        /// </summary>
        private static PolicyVResponseDataModel Validate(PolicyVResponseDataModel calcul, PolicyCOperation operation = PolicyCOperation.POL)
        {
            return Call(LanvoRoCmdOperationTypesEnum.VALIDATE, new PolicyVRequestDataModel() { CalculGuid = calcul.CalculGuid, Operation = operation, Policies = calcul.Policies }, null)
                .GetXmlResponseAsObj<PolicyVResponseDataModel>();
        }

        private static PolicyVResponseDataModel Renew(int situationID)
        {
            // Renews one situation and validates it in the same call, so the response already
            // carries the new situation and invoice ids.
            PolicyRDataModel request = new PolicyRDataModel() { PoliciesSituationsList = new List<int>() { situationID }, Validate = new PolicyRValidateDataModel() { DoValidateDirectly = true } };
            return Call(LanvoRoCmdOperationTypesEnum.RENEW, request, null).GetXmlResponseAsObj<PolicyVResponseDataModel>();
        }

        private static decimal[] Column(DataTable table, string column)
        {
            // Reads the column of every row, in table order, as decimals so that integer ids and
            // money compare alike. A DBNull value makes Convert.ToDecimal throw.
            return table.Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r[column])).ToArray();
        }

        [Fact]
        public void PolicyCalculRatesEachRiskInTheProductWorkbook()
        {
            // Two risks: zone 3 class 4 gives 330, and zone 5 class 2 gives 500 + 15 = 515, both
            // under the maximum of 1000.
            LanvoRo_CmdResponse response = Call(LanvoRoCmdOperationTypesEnum.CALCUL, null, NewPolicy("E", "A", 3, 4, 5, 2));

            PolicyVResponseDataModel calcul = response.GetXmlResponseAsObj<PolicyVResponseDataModel>();
            Assert.True(calcul.IsValidationOK);
            Assert.True(Guid.TryParse(calcul.CalculGuid, out Guid guid));
            // The temporary risk ids sent in come back as CalculRiskSituationID, in row order.
            Assert.Equal(new[] { -1, -2 }, Assert.Single(calcul.Policies).Risks.Select(r => r.CalculRiskSituationID).ToArray());
            DataTable variables = AdoNetHelper.DeserializeDataSet(response.databinary).Tables["ris_variables"];
            Assert.Equal(new[] { 330m, 515m }, Column(variables, "risv_premium"));
            // On the annual split A, risv_tf equals the premium, and the taxes are 10 % of each
            // premium: 33 and 51.5.
            Assert.Equal(new[] { 330m, 515m }, Column(variables, "risv_tf"));
            Assert.Equal(new[] { 33m, 51.5m }, Column(variables, "risv_taxes"));
            DataTable taxes = AdoNetHelper.DeserializeDataSet(response.databinary).Tables["ris_variables_taxes"];
            // For each risk the 1 % tax (902) comes before the 9 % tax (901): 3.3 and 29.7 for
            // 330, then 5.15 and 46.35 for 515.
            Assert.Equal(new[] { 3.3m, 29.7m, 5.15m, 46.35m }, Column(taxes, "risvt_tax_value"));
            Assert.Equal(new[] { 902m, 901m, 902m, 901m }, Column(taxes, "risvt_tax_id"));
        }

        [Fact]
        public void PolicyCalculWritesTheFieldsOfTheLinkedActorsIntoTheWorkbook()
        {
            EnsureProduct();
            // A second product, PACT, whose family names no risk scenario, with its own workbook
            // and a variable V1.
            AisHost.Exec("insert into pr_families (pf_family_code, pf_l1) values (@p0, @p1);" +
                "insert into pr_products (prd_product_code, prd_family_code, prd_l1) values (@p2, @p0, @p3);" +
                "insert into pr_products_branches (prdb_product_code, prdb_branch_id, prdb_excel_file_name) values (@p2, @p4, @p5);" +
                "insert into pr_products_variables (prdv_product_code, prdv_variable_code, prdv_variable_id) values (@p2, @p6, @p7)",
                "FACT", "Famille PACT", "PACT", "Produit PACT", AisHost.BranchId, "PACT.xlsx", "V1", 1);
            // Two client actors with different internal references, so a result taken from the
            // wrong actor would show.
            foreach (int actor in new[] { 90001, 90002 })
                AisHost.Exec("insert into act_actors (act_actor_id, act_type_code, act_internal_reference) values (@p0, @p1, @p2)", actor, "CLI", "REF-" + actor);
            // The A2 name is the field pcpl_class_id followed by the actor column
            // act_internal_reference. risv_umr_value__V1 echoes A2, and the premium is the zone
            // times 10.
            Workbook("PACT.xlsx", "rcpl_zone_id", "", "pcpl_class_id.act_internal_reference", "", "risv_premium__V1", "=A1*10", "risv_umr_value__V1", "=A2");

            // each calculation reads the field of its own actor
            foreach (int actor in new[] { 90001, 90002 })
            {
                // One risk with zone 3 and class 0, so the premium is 3 * 10 = 30 for either
                // actor.
                DataSet ds = NewPolicy("E", "A", 3, 0);
                ds.Tables["pol_policies"].Rows[0]["pol_product_code"] = "PACT";
                // pcpl_situation_id -1 matches the policy situation that NewPolicy created, and
                // pcpl_class_id holds the actor id.
                AddRow(ds, "pol_cpl", "pcpl_situation_id", -1, "pcpl_class_id", actor);

                DataRow variable = AdoNetHelper.DeserializeDataSet(Call(LanvoRoCmdOperationTypesEnum.CALCUL, null, ds).databinary).Tables["ris_variables"].Rows[0];

                Assert.Equal(30m, variable["risv_premium"]);
                Assert.Equal("REF-" + actor, variable["risv_umr_value"]);
            }
        }

        [Fact]
        public void PolicyCalculSplitsThePremiumOfASplittableVariable()
        {
            // Split Q on zone 4 and class 0, which gives an annual premium of 400 before
            // splitting.
            DataTable variables = AdoNetHelper.DeserializeDataSet(Call(LanvoRoCmdOperationTypesEnum.CALCUL, null, NewPolicy("E", "Q", 4, 0)).databinary).Tables["ris_variables"];

            // a quarter of 400 with the quarterly coefficient 1.05, taxed at 9 % + 1 %
            Assert.Equal(new[] { 105m }, Column(variables, "risv_premium_splited"));
            // risv_ti is the split premium plus both taxes: 105 + 9.45 + 1.05 = 115.5.
            Assert.Equal(new[] { 115.5m }, Column(variables, "risv_ti"));
        }

        [Fact]
        public void PolicyCalculRefusesARiskWithoutTheFieldsItsRatingRequires()
        {
            // The zone is null and the class is 4; the family's scenario requires rcpl_zone_id, so
            // the calculation is refused.
            PolicyVResponseDataModel calcul = Calcul(NewPolicy("E", "A", null, 4));

            // A refused calculation gets no CalculGuid, so there is nothing to validate later.
            Assert.Null(calcul.CalculGuid);
            PolicyError error = Assert.Single(calcul.Errors);
            Assert.Equal(STRC.MSG_RISK_FIELD_REQUIRED, error.Code);
            Assert.Equal("rcpl_zone_id", error.Field);
        }

        [Fact]
        public void PolicyCalculRefusesAPremiumAboveTheProductMaximumAndItsValidation()
        {
            // The second risk, zone 12 and class 0, rates 1200, which is above the V1 maximum of
            // 1000; the first risk stays at 330.
            PolicyVResponseDataModel calcul = Calcul(NewPolicy("E", "A", 3, 4, 12, 0));

            Assert.False(calcul.IsValidationOK);
            PolicyError error = Assert.Single(calcul.Errors);
            Assert.Equal(STRC.MSG_ERR_VALUE_ABOVE_MAX, error.Code);
            // The error carries the temporary id of the faulty risk and names the variable rather
            // than a risk field.
            Assert.Equal(-2, error.RiskSituationID);
            Assert.Equal("V1", error.Field);

            // Validating that calculation is refused with a single error, although the first risk
            // alone was within the maximum.
            PolicyVResponseDataModel validation = Validate(calcul);
            Assert.False(validation.IsValidationOK);
            Assert.Equal(STRC.MSG_ERR_RISK_NOT_ACCEPTED_FOR_VALIDATION, Assert.Single(validation.Errors).Code);
        }

        [Fact]
        public void PolicyValidateSavesTheCalculationWithItsInvoice()
        {
            // Two policies are calculated together; the second takes id -2 and its risk takes -3.
            PolicyVResponseDataModel calcul = Calcul(AddPolicy(NewPolicy("E", "A", 3, 4, 5, 2), -2, "E", "A", 4, 0));
            // Dropping the second policy from the list validates only the first; the check on
            // pol_policies below shows the dropped policy left no row without a situation.
            calcul.Policies.RemoveAt(1);
            PolicyVResponseDataModel validation = Validate(calcul);

            Assert.True(validation.IsValidationOK);
            PolicyVPolicy policy = Assert.Single(validation.Policies);
            Assert.Equal("POL", policy.ValidationActCode);
            // The saved policy points to the situation just created as its last one.
            Assert.Equal(policy.ValidationPolicySituationID, AisHost.Select("select pol_last_policy_situation_id from pol_policies where pol_policy_id = @p0", policy.ValidationPolicyID).Rows[0][0]);
            Assert.Equal("POL", AisHost.Select("select pols_operation_code from pol_policies_situations where pols_policy_situation_id = @p0", policy.ValidationPolicySituationID).Rows[0][0]);
            Assert.Empty(AisHost.Select("select * from pol_policies where pol_product_code = @p0 and pol_policy_id not in (select pols_policy_id from pol_policies_situations)", "PPOL").Rows);
            Assert.Equal(new[] { -1, -2 }, policy.Risks.Select(r => r.CalculRiskSituationID).ToArray());
            // Ordered by risk situation id, so the premiums line up with zones 3 and 5.
            DataTable variables = AisHost.Select("select risv_premium from ris_variables inner join ris_risks_situations on riss_risk_situation_id = risv_risk_situation_id where riss_policy_situation_id = @p0 order by riss_risk_situation_id", policy.ValidationPolicySituationID);
            Assert.Equal(new[] { 330m, 515m }, Column(variables, "risv_premium"));
            Assert.Equal(new[] { 3m, 5m }, Column(AisHost.Select("select rcpl_zone_id from ris_cpl inner join ris_risks_situations on riss_risk_situation_id = rcpl_situation_id where riss_policy_situation_id = @p0 order by riss_risk_situation_id", policy.ValidationPolicySituationID), "rcpl_zone_id"));
            // The taxes of both risks: 33 + 51.5 = 84.5.
            Assert.Equal(84.5m, AisHost.Select("select sum(risvt_tax_value) from ris_variables_taxes inner join ris_risks_situations on riss_risk_situation_id = risvt_risk_situation_id where riss_policy_situation_id = @p0", policy.ValidationPolicySituationID).Rows[0][0]);
            PolicyVInvoice invoice = Assert.Single(policy.Invoices);
            // 330 + 515 + 84.5 = 929.5, so the invoice amount includes the taxes.
            Assert.Equal(929.5m, AisHost.Select("select a_amount from acc_accounts where a_account_id = @p0", invoice.InvoiceID).Rows[0][0]);
        }

        [Fact]
        public void InvoicesActionInvoicesACalculation()
        {
            PolicyVResponseDataModel calcul = Calcul(AddPolicy(NewPolicy("E", "A", 3, 4, 5, 2), -2, "E", "A", 4, 0));
            // Removing risk -1 here and the second policy below leaves only risk -2, rated 515, to
            // invoice.
            calcul.Policies[0].Risks.RemoveAt(0);
            calcul.Policies.RemoveAt(1);
            PolicyVRequestDataModel request = new PolicyVRequestDataModel() { CalculGuid = calcul.CalculGuid, Operation = PolicyCOperation.POL, Policies = calcul.Policies };

            // The same request model as Validate, sent as the INVOICES Action, which returns its
            // result in databinary.
            LanvoRo_CmdResponse response = Call(LanvoRoCmdOperationTypesEnum.Action, request, null, AisCommandTypesEnum.INVOICES);

            Assert.True(response.GetXmlResponseAsObj<PolicyVResponseDataModel>().IsValidationOK);
            DataSet ds = AdoNetHelper.DeserializeDataSet(response.databinary);
            Assert.Equal("POL", Assert.Single(ds.Tables["pol_policies_situations"].Rows.Cast<DataRow>())["pols_operation_code"]);
            Assert.Equal(new[] { 515m }, Column(ds.Tables["acc_invoices_risks_variables"], "invrisv_tf"));
            Assert.Equal(new[] { 5.15m, 46.35m }, Column(ds.Tables["acc_invoices_risks_variables_taxes"], "invrisvt_tax_value"));
            // 515 + 5.15 + 46.35 = 566.5.
            Assert.Equal(new[] { 566.5m }, Column(ds.Tables["acc_accounts"], "a_amount"));
        }

        [Fact]
        public void PolicyRenewValidatesTheNextPeriod()
        {
            // Validated first, because renewal starts from a saved situation.
            PolicyVPolicy policy = Validate(Calcul(NewPolicy("E", "A", 3, 4, 5, 2))).Policies[0];

            PolicyVResponseDataModel renewal = Renew(policy.ValidationPolicySituationID);

            Assert.True(renewal.IsValidationOK);
            PolicyVPolicy renewed = Assert.Single(renewal.Policies);
            Assert.Equal("RENEW", renewed.ValidationActCode);
            Assert.Equal(policy.ValidationPolicyID, renewed.ValidationPolicyID);
            Assert.Equal(renewed.ValidationPolicySituationID, AisHost.Select("select pol_last_policy_situation_id from pol_policies where pol_policy_id = @p0", policy.ValidationPolicyID).Rows[0][0]);
            DataTable risks = AisHost.Select("select * from ris_risks_situations inner join ris_variables on risv_risk_situation_id = riss_risk_situation_id where riss_policy_situation_id = @p0 order by riss_risk_situation_id", renewed.ValidationPolicySituationID);
            // Each renewed risk's riss_risk_situation_id_old points back to the validated risk it
            // comes from, in the same order.
            Assert.Equal(policy.Risks.Select(r => (decimal)r.ValidationRiskSituationID).ToArray(), Column(risks, "riss_risk_situation_id_old"));
            // The invoicing period moves forward by exactly one year.
            Assert.Equal(Start.AddYears(1), risks.Rows[0]["riss_perception_invoice_start_date"]);
            Assert.Equal(Start.AddYears(2).AddDays(-1), risks.Rows[0]["riss_perception_invoice_end_date"]);
            Assert.Equal(new[] { 330m, 515m }, Column(risks, "risv_premium"));
            // The rating is unchanged, so the renewal invoice matches the first one: 929.5.
            Assert.Equal(929.5m, AisHost.Select("select a_amount from acc_accounts where a_account_id = @p0", Assert.Single(renewed.Invoices).InvoiceID).Rows[0][0]);
        }

        [Fact]
        public void PolicyRenewRefusesATacitPolicy()
        {
            // Type T was seeded as tacit, unlike E.
            PolicyVPolicy policy = Validate(Calcul(NewPolicy("T", "A", 3, 4))).Policies[0];

            PolicyVResponseDataModel renewal = Renew(policy.ValidationPolicySituationID);

            Assert.False(renewal.IsValidationOK);
            Assert.Equal(STRC.MSG_CANNOT_RENEW_TACIT_POLICY, Assert.Single(renewal.Errors).Code);
        }

        [Fact]
        public void PolicyDeleteLastSituationGivesBackThePreviousOne()
        {
            // One risk only, so the original situation must still hold exactly one risk row at the
            // end.
            PolicyVPolicy policy = Validate(Calcul(NewPolicy("E", "A", 3, 4))).Policies[0];
            PolicyVPolicy renewed = Renew(policy.ValidationPolicySituationID).Policies[0];
            // The situations to delete go in a table named type_table_id with a single int column,
            // one row per id.
            DataSet ds = new DataSet();
            ds.Tables.Add(new DataTable("type_table_id"));
            ds.Tables[0].Columns.Add("id", typeof(int));
            ds.Tables[0].Rows.Add(renewed.ValidationPolicySituationID);

            DataSet result = AdoNetHelper.DeserializeDataSet(Call(LanvoRoCmdOperationTypesEnum.PolicyDeleteLastSituation, null, ds).databinary);

            // The first table of the result holds the policy, whose last situation is back to the
            // validated one.
            Assert.Equal(policy.ValidationPolicySituationID, Assert.Single(result.Tables[0].Rows.Cast<DataRow>())["pol_last_policy_situation_id"]);
            // The renewed situation's risks and its invoice are removed, while the original
            // situation keeps its single risk.
            Assert.Equal(0, AisHost.Select("select * from ris_risks_situations where riss_policy_situation_id = @p0", renewed.ValidationPolicySituationID).Rows.Count);
            Assert.Equal(0, AisHost.Select("select * from acc_invoices where inv_invoice_id = @p0", renewed.Invoices[0].InvoiceID).Rows.Count);
            Assert.Equal(1, AisHost.Select("select * from ris_risks_situations where riss_policy_situation_id = @p0", policy.ValidationPolicySituationID).Rows.Count);
        }
    }
}
