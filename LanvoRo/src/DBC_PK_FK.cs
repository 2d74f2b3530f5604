/*
 * Holds a set of compile-time string constants, each spelling out a name that begins with PK_ or
 * FK_ followed by lower-case table text, plus one static dictionary from string to TableKeys. The
 * constants sit in blocks separated by blank lines; each block opens with a PK_ value for one
 * table, followed by the FK_ values whose text starts with that same table. The constants carry no
 * logic. Any code that matches them against other text depends on their exact literal spelling,
 * including case, digit suffixes and variant spellings. TablesKeys is the only mutable state and
 * starts out null.
 */
using System.Collections.Generic;

namespace LanvoRo
{
    public partial class DBC_PK_FK
    {
        /// <summary>
        /// Each identifier is its value with everything after the PK_ or FK_ prefix upper-cased:
        /// "PK_acc_accounts" becomes PK_ACC_ACCOUNTS. The value keeps lower-case table text, so an
        /// ordinal, case-sensitive comparison against "PK_ACC_ACCOUNTS" would not match. Being
        /// const, every value is copied into the code that uses it at compile time, so editing a
        /// literal here also requires rebuilding everything that references it.
        /// </summary>
        public const string PK_ACC_ACCOUNTS = "PK_acc_accounts";
        /// <summary>
        /// The FK_ values join two table texts with an underscore and nothing marks where the first
        /// ends: "FK_acc_accounts_acc_accounts_types" can be cut after "acc", "acc_accounts" or
        /// "acc_accounts_acc". Code that needs the two tables back must know the table names rather
        /// than split on underscores. This block holds four FK_ values after its single PK_ value.
        /// </summary>
        public const string FK_ACC_ACCOUNTS_ACC_ACCOUNTS_TYPES = "FK_acc_accounts_acc_accounts_types";
        public const string FK_ACC_ACCOUNTS_ACC_CURRENCIES = "FK_acc_accounts_acc_currencies";
        /// <summary>
        /// The second table text here starts with act_ rather than acc_, so one block can hold FK_
        /// values whose target text belongs to another prefix family; grouping follows the first
        /// table text only.
        /// </summary>
        public const string FK_ACC_ACCOUNTS_ACT_ACTORS = "FK_acc_accounts_act_actors";
        public const string FK_ACC_ACCOUNTS_ACT_BRANCHES = "FK_acc_accounts_act_branches";
        /// <summary>
        /// "PK_acc_accounts_links" starts with "PK_acc_accounts", so a StartsWith test for the
        /// acc_accounts key also matches this one and the acc_accounts_types key. Whole-value
        /// equality is the only comparison that tells these three apart.
        /// </summary>
        public const string PK_ACC_ACCOUNTS_LINKS = "PK_acc_accounts_links";
        /// <summary>
        /// This value and the next share identical text up to the trailing digit, "…_acc_accounts"
        /// and "…_acc_accounts1". Dropping or trimming the digit makes them the same string, which
        /// would merge two distinct entries in any string-keyed lookup.
        /// </summary>
        public const string FK_ACC_ACCOUNTS_LINKS_ACC_ACCOUNTS = "FK_acc_accounts_links_acc_accounts";
        public const string FK_ACC_ACCOUNTS_LINKS_ACC_ACCOUNTS1 = "FK_acc_accounts_links_acc_accounts1";

        /// <summary>
        /// This block has a PK_ value and no FK_ values beginning with acc_accounts_types.
        /// </summary>
        public const string PK_ACC_ACCOUNTS_TYPES = "PK_acc_accounts_types";

        /// <summary>
        /// The acc_advances block holds one PK_ value and one FK_ value, the FK_ text ending in the
        /// same "acc_accounts" table text used by the first block.
        /// </summary>
        public const string PK_ACC_ADVANCES = "PK_acc_advances";
        public const string FK_ACC_ADVANCES_ACC_ACCOUNTS = "FK_acc_advances_acc_accounts";

        /// <summary>
        /// The key value ends in "_1" while the FK_ values below start with plain
        /// "FK_acc_bordereaux_". Building the key as "PK_" plus the table text gives
        /// "PK_acc_bordereaux", which does not equal this value; the suffix is part of the literal.
        /// </summary>
        public const string PK_ACC_BORDEREAUX_1 = "PK_acc_bordereaux_1";
        public const string FK_ACC_BORDEREAUX_ACC_ACCOUNTS = "FK_acc_bordereaux_acc_accounts";
        /// <summary>
        /// The target text "nm_accounts_operations" also closes two other FK_ values, in the
        /// acc_cl_bordereaux_accounts and claim_variables_accounts blocks, so the same target text
        /// can recur across many blocks.
        /// </summary>
        public const string FK_ACC_BORDEREAUX_NM_ACCOUNTS_OPERATIONS = "FK_acc_bordereaux_nm_accounts_operations";
        public const string FK_ACC_BORDEREAUX_SQ_SEQUENCES = "FK_acc_bordereaux_sq_sequences";
        public const string FK_ACC_BORDEREAUX_USR_USERS = "FK_acc_bordereaux_usr_users";

        /// <summary>
        /// The PK_ value spells "compagnies" while both FK_ values in this block spell "companies".
        /// Deriving one spelling from the other by text gives a string that matches nothing here,
        /// so use the constants as written.
        /// </summary>
        public const string PK_ACC_BORDEREAUX_COMPAGNIES = "PK_acc_bordereaux_compagnies";
        public const string FK_ACC_BORDEREAUX_COMPANIES_ACC_BORDEREAUX = "FK_acc_bordereaux_companies_acc_bordereaux";
        /// <summary>
        /// The target text here is spelled "nm_bordereaux_companies_types", whereas the
        /// PK_NM_BORDEREAUX_COMPAGNIES_TYPES value further down spells "compagnies"; a text
        /// comparison between the two does not succeed.
        /// </summary>
        public const string FK_ACC_BORDEREAUX_COMPANIES_NM_BORDEREAUX_COMPANIES_TYPES = "FK_acc_bordereaux_companies_nm_bordereaux_companies_types";

        /// <summary>
        /// Two FK_ values follow this key, one ending in the acc_bordereaux text and one in
        /// acc_invoices text, in alphabetical order of their target text.
        /// </summary>
        public const string PK_ACC_BORDEREAUX_DETAILS = "PK_acc_bordereaux_details";
        public const string FK_ACC_BORDEREAUX_DETAILS_ACC_BORDEREAUX = "FK_acc_bordereaux_details_acc_bordereaux";
        public const string FK_ACC_BORDEREAUX_DETAILS_ACC_INVOICES = "FK_acc_bordereaux_details_acc_invoices";

        public const string PK_ACC_BORDEREAUX_PRODUCTS = "PK_acc_bordereaux_products";
        public const string FK_ACC_BORDEREAUX_PRODUCTS_ACC_BORDEREAUX = "FK_acc_bordereaux_products_acc_bordereaux";
        /// <summary>
        /// The target text "pr_products" is also the start of "pr_products_branches",
        /// "pr_products_variables" and others, so a suffix test on "pr_products" alone can match
        /// values that end in those longer texts only if they end exactly in "pr_products".
        /// </summary>
        public const string FK_ACC_BORDEREAUX_PRODUCTS_PR_PRODUCTS = "FK_acc_bordereaux_products_pr_products";

        public const string PK_ACC_BORDEREAUX_VARIABLES = "PK_acc_bordereaux_variables";
        /// <summary>
        /// The first table text "acc_bordereaux_variables" and the target "acc_bordereaux_details"
        /// share the prefix "acc_bordereaux_", so the value repeats that prefix twice:
        /// "FK_acc_bordereaux_variables_acc_bordereaux_details".
        /// </summary>
        public const string FK_ACC_BORDEREAUX_VARIABLES_ACC_BORDEREAUX_DETAILS = "FK_acc_bordereaux_variables_acc_bordereaux_details";

        /// <summary>
        /// This block's table text itself contains "acc_bordereaux_variables" followed by
        /// "_commission_taxes", and its first FK_ value appends "acc_bordereaux_variables" again,
        /// giving the repeated text seen below.
        /// </summary>
        public const string PK_ACC_BORDEREAUX_VARIABLES_COMMISSION_TAXES = "PK_acc_bordereaux_variables_commission_taxes";
        public const string FK_ACC_BORDEREAUX_VARIABLES_COMMISSION_TAXES_ACC_BORDEREAUX_VARIABLES = "FK_acc_bordereaux_variables_commission_taxes_acc_bordereaux_variables";
        public const string FK_ACC_BORDEREAUX_VARIABLES_COMMISSION_TAXES_ACC_TAXES = "FK_acc_bordereaux_variables_commission_taxes_acc_taxes";

        /// <summary>
        /// The taxes block mirrors the commission_taxes block above with one PK_ value and two FK_
        /// values, the second ending in "acc_taxes" in both blocks.
        /// </summary>
        public const string PK_ACC_BORDEREAUX_VARIABLES_TAXES = "PK_acc_bordereaux_variables_taxes";
        public const string FK_ACC_BORDEREAUX_VARIABLES_TAXES_ACC_BORDEREAUX_VARIABLES = "FK_acc_bordereaux_variables_taxes_acc_bordereaux_variables";
        public const string FK_ACC_BORDEREAUX_VARIABLES_TAXES_ACC_TAXES = "FK_acc_bordereaux_variables_taxes_acc_taxes";

        /// <summary>
        /// Six FK_ values follow this key, covering currencies, actors, branches, claims, sequences
        /// and users text in alphabetical order of target.
        /// </summary>
        public const string PK_ACC_CL_BORDEREAUX = "PK_acc_cl_bordereaux";
        public const string FK_ACC_CL_BORDEREAUX_ACC_CURRENCIES = "FK_acc_cl_bordereaux_acc_currencies";
        public const string FK_ACC_CL_BORDEREAUX_ACT_ACTORS = "FK_acc_cl_bordereaux_act_actors";
        public const string FK_ACC_CL_BORDEREAUX_ACT_BRANCHES = "FK_acc_cl_bordereaux_act_branches";
        public const string FK_ACC_CL_BORDEREAUX_CLAIM_CLAIMS = "FK_acc_cl_bordereaux_claim_claims";
        public const string FK_ACC_CL_BORDEREAUX_SQ_SEQUENCES = "FK_acc_cl_bordereaux_sq_sequences";
        public const string FK_ACC_CL_BORDEREAUX_USR_USERS = "FK_acc_cl_bordereaux_usr_users";

        /// <summary>
        /// Three FK_ values follow; the middle one ends in "acc_cl_bordereaux", which is also the
        /// full table text of the block above.
        /// </summary>
        public const string PK_ACC_CL_BORDEREAUX_ACCOUNTS = "PK_acc_cl_bordereaux_accounts";
        public const string FK_ACC_CL_BORDEREAUX_ACCOUNTS_ACC_ACCOUNTS = "FK_acc_cl_bordereaux_accounts_acc_accounts";
        public const string FK_ACC_CL_BORDEREAUX_ACCOUNTS_ACC_CL_BORDEREAUX = "FK_acc_cl_bordereaux_accounts_acc_cl_bordereaux";
        public const string FK_ACC_CL_BORDEREAUX_ACCOUNTS_NM_ACCOUNTS_OPERATIONS = "FK_acc_cl_bordereaux_accounts_nm_accounts_operations";

        public const string PK_ACC_CL_BORDEREAUX_ACCOUNTS_DETAILS = "PK_acc_cl_bordereaux_accounts_details";
        public const string FK_ACC_CL_BORDEREAUX_ACCOUNTS_DETAILS_ACC_ACCOUNTS = "FK_acc_cl_bordereaux_accounts_details_acc_accounts";
        /// <summary>
        /// As with the acc_accounts_links pair, this value and the one before it differ only by the
        /// trailing "1" and must stay distinct.
        /// </summary>
        public const string FK_ACC_CL_BORDEREAUX_ACCOUNTS_DETAILS_ACC_ACCOUNTS1 = "FK_acc_cl_bordereaux_accounts_details_acc_accounts1";
        /// <summary>
        /// The target text "acc_cl_bordereaux_accounts" repeats the block's own leading text, so
        /// this value contains "acc_cl_bordereaux_accounts" twice.
        /// </summary>
        public const string FK_ACC_CL_BORDEREAUX_ACCOUNTS_DETAILS_ACC_CL_BORDEREAUX_ACCOUNTS = "FK_acc_cl_bordereaux_accounts_details_acc_cl_bordereaux_accounts";

        /// <summary>
        /// Here the block spells "companies", unlike the "compagnies" spelling of the
        /// acc_bordereaux key earlier.
        /// </summary>
        public const string PK_ACC_CL_BORDEREAUX_COMPANIES = "PK_acc_cl_bordereaux_companies";
        public const string FK_ACC_CL_BORDEREAUX_COMPANIES_ACC_CL_BORDEREAUX = "FK_acc_cl_bordereaux_companies_acc_cl_bordereaux";
        /// <summary>
        /// The target text "act_cies" closes many FK_ values across the class, such as those in the
        /// act_branches_cies, claim_actors and pr_products_branches blocks.
        /// </summary>
        public const string FK_ACC_CL_BORDEREAUX_COMPANIES_ACT_CIES = "FK_acc_cl_bordereaux_companies_act_cies";

        /// <summary>
        /// One PK_ value and one FK_ value; the FK_ value points back to the acc_cl_bordereaux
        /// text.
        /// </summary>
        public const string PK_ACC_CL_BORDEREAUX_VARIABLES = "PK_acc_cl_bordereaux_variables";
        public const string FK_ACC_CL_BORDEREAUX_VARIABLES_ACC_CL_BORDEREAUX = "FK_acc_cl_bordereaux_variables_acc_cl_bordereaux";

        /// <summary>
        /// Two FK_ values follow, one ending in "acc_accounts" and one in "acc_transactions".
        /// </summary>
        public const string PK_ACC_COMMISSION_SHARING_DEDUCED = "PK_acc_commission_sharing_deduced";
        public const string FK_ACC_COMMISSION_SHARING_DEDUCED_ACC_ACCOUNTS = "FK_acc_commission_sharing_deduced_acc_accounts";
        public const string FK_ACC_COMMISSION_SHARING_DEDUCED_ACC_TRANSACTIONS = "FK_acc_commission_sharing_deduced_acc_transactions";

        /// <summary>
        /// Four FK_ values follow; the first ends in "acc_cts_types", whose own key appears a few
        /// blocks below with no FK_ values of its own.
        /// </summary>
        public const string PK_ACC_CTS_BORDEREAUX = "PK_acc_cts_bordereaux";
        public const string FK_ACC_CTS_BORDEREAUX_ACC_CTS_TYPES = "FK_acc_cts_bordereaux_acc_cts_types";
        public const string FK_ACC_CTS_BORDEREAUX_ACC_CURRENCIES = "FK_acc_cts_bordereaux_acc_currencies";
        public const string FK_ACC_CTS_BORDEREAUX_ACT_BRANCHES = "FK_acc_cts_bordereaux_act_branches";
        public const string FK_ACC_CTS_BORDEREAUX_USR_USERS = "FK_acc_cts_bordereaux_usr_users";

        /// <summary>
        /// Two FK_ values follow; the second ends in "acc_cts_bordereaux_policies", which is the
        /// table text of a block declared later, so blocks are laid out by name and not by
        /// dependency.
        /// </summary>
        public const string PK_ACC_CTS_BORDEREAUX_ACCOUNTS = "PK_acc_cts_bordereaux_accounts";
        public const string FK_ACC_CTS_BORDEREAUX_ACCOUNTS_ACC_ACCOUNTS = "FK_acc_cts_bordereaux_accounts_acc_accounts";
        public const string FK_ACC_CTS_BORDEREAUX_ACCOUNTS_ACC_CTS_BORDEREAUX_POLICIES = "FK_acc_cts_bordereaux_accounts_acc_cts_bordereaux_policies";

        /// <summary>
        /// The introducers block follows the accounts block by alphabetical order of the table
        /// text.
        /// </summary>
        public const string PK_ACC_CTS_BORDEREAUX_INTRODUCERS = "PK_acc_cts_bordereaux_introducers";
        public const string FK_ACC_CTS_BORDEREAUX_INTRODUCERS_ACC_CTS_BORDEREAUX = "FK_acc_cts_bordereaux_introducers_acc_cts_bordereaux";
        public const string FK_ACC_CTS_BORDEREAUX_INTRODUCERS_ACT_INTRODUCERS = "FK_acc_cts_bordereaux_introducers_act_introducers";

        public const string PK_ACC_CTS_BORDEREAUX_POLICIES = "PK_acc_cts_bordereaux_policies";
        public const string FK_ACC_CTS_BORDEREAUX_POLICIES_ACC_CTS_BORDEREAUX = "FK_acc_cts_bordereaux_policies_acc_cts_bordereaux";
        /// <summary>
        /// The target text "pol_policies" is a prefix of "pol_policies_situations", which closes
        /// many other FK_ values; matching must compare the full value.
        /// </summary>
        public const string FK_ACC_CTS_BORDEREAUX_POLICIES_POL_POLICIES = "FK_acc_cts_bordereaux_policies_pol_policies";

        /// <summary>
        /// A key with no FK_ values in its own block; FK_ values ending in "acc_cts_types" appear
        /// in other blocks.
        /// </summary>
        public const string PK_ACC_CTS_TYPES = "PK_acc_cts_types";

        /// <summary>
        /// A key with no FK_ values of its own; many FK_ values elsewhere end in "acc_currencies",
        /// including two in the next block.
        /// </summary>
        public const string PK_ACC_CURRENCIES = "PK_acc_currencies";

        public const string PK_ACC_CURRENCIES_RATES = "PK_acc_currencies_rates";
        /// <summary>
        /// The two FK_ values in this block share the "acc_currencies" target text and are told
        /// apart by a word suffix, "_base" and "_traded", rather than by a digit.
        /// </summary>
        public const string FK_ACC_CURRENCIES_RATES_ACC_CURRENCIES_BASE = "FK_acc_currencies_rates_acc_currencies_base";
        public const string FK_ACC_CURRENCIES_RATES_ACC_CURRENCIES_TRADED = "FK_acc_currencies_rates_acc_currencies_traded";

        /// <summary>
        /// Five FK_ values follow this key, in alphabetical order of their target text.
        /// </summary>
        public const string PK_ACC_INVOICES = "PK_acc_invoices";
        public const string FK_ACC_INVOICES_ACC_ACCOUNTS = "FK_acc_invoices_acc_accounts";
        /// <summary>
        /// This value ends in "1" with no unsuffixed "FK_acc_invoices_acc_cts_types" sibling in the
        /// block; the digit is part of the literal and must not be stripped.
        /// </summary>
        public const string FK_ACC_INVOICES_ACC_CTS_TYPES1 = "FK_acc_invoices_acc_cts_types1";
        /// <summary>
        /// The target text "nm_invoices_nm_monthly_payments_statuses" contains "nm_" twice; it also
        /// closes a value in the acc_mpay_bordereaux_details block.
        /// </summary>
        public const string FK_ACC_INVOICES_NM_INVOICES_NM_MONTHLY_PAYMENTS_STATUSES = "FK_acc_invoices_nm_invoices_nm_monthly_payments_statuses";
        public const string FK_ACC_INVOICES_NM_INVOICES_OPERATIONS = "FK_acc_invoices_nm_invoices_operations";
        public const string FK_ACC_INVOICES_POL_POLICIES_SITUATIONS = "FK_acc_invoices_pol_policies_situations";

        public const string PK_ACC_INVOICES_OPERATIONS = "PK_acc_invoices_operations";
        /// <summary>
        /// As with the invoices block, this value carries a trailing "1" without an unsuffixed
        /// sibling.
        /// </summary>
        public const string FK_ACC_INVOICES_OPERATIONS_ACC_INVOICES1 = "FK_acc_invoices_operations_acc_invoices1";
        public const string FK_ACC_INVOICES_OPERATIONS_ACT_BRANCHES_DEPARTMENTS = "FK_acc_invoices_operations_act_branches_departments";
        public const string FK_ACC_INVOICES_OPERATIONS_NM_INVOICES_OPERATIONS = "FK_acc_invoices_operations_nm_invoices_operations";
        public const string FK_ACC_INVOICES_OPERATIONS_USR_USERS = "FK_acc_invoices_operations_usr_users";

        /// <summary>
        /// Starts a run of blocks whose table text begins "acc_invoices_policies_variables", each
        /// longer name extending the one before with a further suffix.
        /// </summary>
        public const string PK_ACC_INVOICES_POLICIES_VARIABLES = "PK_acc_invoices_policies_variables";
        public const string FK_ACC_INVOICES_POLICIES_VARIABLES_ACC_INVOICES = "FK_acc_invoices_policies_variables_acc_invoices";
        public const string FK_ACC_INVOICES_POLICIES_VARIABLES_POL_VARIABLES = "FK_acc_invoices_policies_variables_pol_variables";

        /// <summary>
        /// "PK_acc_invoices_policies_variables_cies" begins with
        /// "PK_acc_invoices_policies_variables", so a prefix match for the previous key also
        /// matches this one and the four keys after it.
        /// </summary>
        public const string PK_ACC_INVOICES_POLICIES_VARIABLES_CIES = "PK_acc_invoices_policies_variables_cies";
        public const string FK_ACC_INVOICES_POLICIES_VARIABLES_CIES_ACC_INVOICES_POLICIES_VARIABLES = "FK_acc_invoices_policies_variables_cies_acc_invoices_policies_variables";
        public const string FK_ACC_INVOICES_POLICIES_VARIABLES_CIES_ACT_CIES = "FK_acc_invoices_policies_variables_cies_act_cies";

        public const string PK_ACC_INVOICES_POLICIES_VARIABLES_COMMISSION_TAXES = "PK_acc_invoices_policies_variables_commission_taxes";
        /// <summary>
        /// The FK_ value repeats the whole table text "acc_invoices_policies_variables" after the
        /// block's own longer text.
        /// </summary>
        public const string FK_ACC_INVOICES_POLICIES_VARIABLES_COMMISSION_TAXES_ACC_INVOICES_POLICIES_VARIABLES = "FK_acc_invoices_policies_variables_commission_taxes_acc_invoices_policies_variables";

        public const string PK_ACC_INVOICES_POLICIES_VARIABLES_COMMISSION_TAXES_CIES = "PK_acc_invoices_policies_variables_commission_taxes_cies";
        /// <summary>
        /// The value strings together "acc_invoices_policies_variables_commission_taxes_cies" and
        /// "acc_invoices_policies_variables_commission_taxes", so its length is roughly twice the
        /// table text.
        /// </summary>
        public const string FK_ACC_INVOICES_POLICIES_VARIABLES_COMMISSION_TAXES_CIES_ACC_INVOICES_POLICIES_VARIABLES_COMMISSION_TAXES = "FK_acc_invoices_policies_variables_commission_taxes_cies_acc_invoices_policies_variables_commission_taxes";
        public const string FK_ACC_INVOICES_POLICIES_VARIABLES_COMMISSION_TAXES_CIES_ACT_CIES = "FK_acc_invoices_policies_variables_commission_taxes_cies_act_cies";

        /// <summary>
        /// This block and the commission_taxes block above have a single FK_ value each, back to
        /// the acc_invoices_policies_variables text.
        /// </summary>
        public const string PK_ACC_INVOICES_POLICIES_VARIABLES_INTRODUCERS = "PK_acc_invoices_policies_variables_introducers";
        public const string FK_ACC_INVOICES_POLICIES_VARIABLES_INTRODUCERS_ACC_INVOICES_POLICIES_VARIABLES = "FK_acc_invoices_policies_variables_introducers_acc_invoices_policies_variables";

        public const string PK_ACC_INVOICES_POLICIES_VARIABLES_TAXES = "PK_acc_invoices_policies_variables_taxes";
        public const string FK_ACC_INVOICES_POLICIES_VARIABLES_TAXES_ACC_INVOICES_POLICIES_VARIABLES = "FK_acc_invoices_policies_variables_taxes_acc_invoices_policies_variables";
        /// <summary>
        /// The second target, "pol_variables_taxes", belongs to a different prefix family from the
        /// block's own text.
        /// </summary>
        public const string FK_ACC_INVOICES_POLICIES_VARIABLES_TAXES_POL_VARIABLES_TAXES = "FK_acc_invoices_policies_variables_taxes_pol_variables_taxes";

        public const string PK_ACC_INVOICES_POLICIES_VARIABLES_TAXES_CIES = "PK_acc_invoices_policies_variables_taxes_cies";
        /// <summary>
        /// The taxes_cies block mirrors the commission_taxes_cies block: one FK_ value to its
        /// parent text and one ending in "act_cies".
        /// </summary>
        public const string FK_ACC_INVOICES_POLICIES_VARIABLES_TAXES_CIES_ACC_INVOICES_POLICIES_VARIABLES_TAXES = "FK_acc_invoices_policies_variables_taxes_cies_acc_invoices_policies_variables_taxes";
        public const string FK_ACC_INVOICES_POLICIES_VARIABLES_TAXES_CIES_ACT_CIES = "FK_acc_invoices_policies_variables_taxes_cies_act_cies";

        /// <summary>
        /// The key reads "risk_situations" while the second FK_ value in this block starts
        /// "acc_invoices_risks_situations"; deriving one from the other by text gives a different
        /// string.
        /// </summary>
        public const string PK_ACC_INVOICES_RISK_SITUATIONS = "PK_acc_invoices_risk_situations";
        public const string FK_ACC_INVOICES_RISK_SITUATIONS_ACC_INVOICES = "FK_acc_invoices_risk_situations_acc_invoices";
        /// <summary>
        /// The block text in this value uses "risks", matching the block that follows, while the
        /// key above uses "risk".
        /// </summary>
        public const string FK_ACC_INVOICES_RISKS_SITUATIONS_RIS_RISKS_SITUATIONS = "FK_acc_invoices_risks_situations_ris_risks_situations";

        /// <summary>
        /// From here the risks_variables blocks mirror the policies_variables blocks: cies,
        /// commission_taxes, commission_taxes_cies, introducers, taxes and taxes_cies each appear
        /// in both runs with the same shape.
        /// </summary>
        public const string PK_ACC_INVOICES_RISKS_VARIABLES = "PK_acc_invoices_risks_variables";
        /// <summary>
        /// The target text "acc_invoices_risks_situations" uses the plural form, unlike the key of
        /// that block two blocks up.
        /// </summary>
        public const string FK_ACC_INVOICES_RISKS_VARIABLES_ACC_INVOICES_RISKS_SITUATIONS = "FK_acc_invoices_risks_variables_acc_invoices_risks_situations";
        public const string FK_ACC_INVOICES_RISKS_VARIABLES_RIS_VARIABLES = "FK_acc_invoices_risks_variables_ris_variables";

        /// <summary>
        /// Shaped like the policies_variables_cies block: one FK_ value to the parent text and one
        /// ending in "act_cies".
        /// </summary>
        public const string PK_ACC_INVOICES_RISKS_VARIABLES_CIES = "PK_acc_invoices_risks_variables_cies";
        public const string FK_ACC_INVOICES_RISKS_VARIABLES_CIES_ACC_INVOICES_RISKS_VARIABLES = "FK_acc_invoices_risks_variables_cies_acc_invoices_risks_variables";
        public const string FK_ACC_INVOICES_RISKS_VARIABLES_CIES_ACT_CIES = "FK_acc_invoices_risks_variables_cies_act_cies";

        /// <summary>
        /// A single FK_ value follows, back to the "acc_invoices_risks_variables" text.
        /// </summary>
        public const string PK_ACC_INVOICES_RISKS_VARIABLES_COMMISSION_TAXES = "PK_acc_invoices_risks_variables_commission_taxes";
        public const string FK_ACC_INVOICES_RISKS_VARIABLES_COMMISSION_TAXES_ACC_INVOICES_RISKS_VARIABLES = "FK_acc_invoices_risks_variables_commission_taxes_acc_invoices_risks_variables";

        /// <summary>
        /// Shaped like the policies counterpart, with two FK_ values.
        /// </summary>
        public const string PK_ACC_INVOICES_RISKS_VARIABLES_COMMISSION_TAXES_CIES = "PK_acc_invoices_risks_variables_commission_taxes_cies";
        public const string FK_ACC_INVOICES_RISKS_VARIABLES_COMMISSION_TAXES_CIES_ACC_INVOICES_RISKS_VARIABLES_COMMISSION_TAXES = "FK_acc_invoices_risks_variables_commission_taxes_cies_acc_invoices_risks_variables_commission_taxes";
        public const string FK_ACC_INVOICES_RISKS_VARIABLES_COMMISSION_TAXES_CIES_ACT_CIES = "FK_acc_invoices_risks_variables_commission_taxes_cies_act_cies";

        /// <summary>
        /// One FK_ value follows, back to the parent risks_variables text.
        /// </summary>
        public const string PK_ACC_INVOICES_RISKS_VARIABLES_INTRODUCERS = "PK_acc_invoices_risks_variables_introducers";
        public const string FK_ACC_INVOICES_RISKS_VARIABLES_INTRODUCERS_ACC_INVOICES_RISKS_VARIABLES = "FK_acc_invoices_risks_variables_introducers_acc_invoices_risks_variables";

        public const string PK_ACC_INVOICES_RISKS_VARIABLES_TAXES = "PK_acc_invoices_risks_variables_taxes";
        public const string FK_ACC_INVOICES_RISKS_VARIABLES_TAXES_ACC_INVOICES_RISKS_VARIABLES = "FK_acc_invoices_risks_variables_taxes_acc_invoices_risks_variables";
        /// <summary>
        /// The second target, "ris_variables_taxes", belongs to the ris_ prefix family, just as the
        /// policies counterpart ends in "pol_variables_taxes".
        /// </summary>
        public const string FK_ACC_INVOICES_RISKS_VARIABLES_TAXES_RIS_VARIABLES_TAXES = "FK_acc_invoices_risks_variables_taxes_ris_variables_taxes";

        /// <summary>
        /// Closes the risks_variables run with the same two-FK_ shape as the other cies blocks.
        /// </summary>
        public const string PK_ACC_INVOICES_RISKS_VARIABLES_TAXES_CIES = "PK_acc_invoices_risks_variables_taxes_cies";
        public const string FK_ACC_INVOICES_RISKS_VARIABLES_TAXES_CIES_ACC_INVOICES_RISKS_VARIABLES_TAXES = "FK_acc_invoices_risks_variables_taxes_cies_acc_invoices_risks_variables_taxes";
        public const string FK_ACC_INVOICES_RISKS_VARIABLES_TAXES_CIES_ACT_CIES = "FK_acc_invoices_risks_variables_taxes_cies_act_cies";

        /// <summary>
        /// Six FK_ values follow this key in alphabetical order of their target text.
        /// </summary>
        public const string PK_ACC_MPAY_BORDEREAUX = "PK_acc_mpay_bordereaux";
        public const string FK_ACC_MPAY_BORDEREAUX_ACC_CURRENCIES = "FK_acc_mpay_bordereaux_acc_currencies";
        /// <summary>
        /// The target here reads "acc_mpay_bordereaux_statuses" while the key further down reads
        /// "PK_acc_mpay_statuses"; the two texts differ and do not match by comparison.
        /// </summary>
        public const string FK_ACC_MPAY_BORDEREAUX_ACC_MPAY_BORDEREAUX_STATUSES = "FK_acc_mpay_bordereaux_acc_mpay_bordereaux_statuses";
        public const string FK_ACC_MPAY_BORDEREAUX_ACT_BANKS = "FK_acc_mpay_bordereaux_act_banks";
        public const string FK_ACC_MPAY_BORDEREAUX_ACT_BRANCHES = "FK_acc_mpay_bordereaux_act_branches";
        public const string FK_ACC_MPAY_BORDEREAUX_SQ_SEQUENCES = "FK_acc_mpay_bordereaux_sq_sequences";
        public const string FK_ACC_MPAY_BORDEREAUX_USR_USERS = "FK_acc_mpay_bordereaux_usr_users";

        /// <summary>
        /// The banks block repeats the "act_banks" target text also used in the block above.
        /// </summary>
        public const string PK_ACC_MPAY_BORDEREAUX_BANKS = "PK_acc_mpay_bordereaux_banks";
        public const string FK_ACC_MPAY_BORDEREAUX_BANKS_ACC_MPAY_BORDEREAUX = "FK_acc_mpay_bordereaux_banks_acc_mpay_bordereaux";
        public const string FK_ACC_MPAY_BORDEREAUX_BANKS_ACT_BANKS = "FK_acc_mpay_bordereaux_banks_act_banks";

        /// <summary>
        /// Four FK_ values follow; the last ends in the nm_invoices_nm_monthly_payments_statuses
        /// text shared with the invoices block.
        /// </summary>
        public const string PK_ACC_MPAY_BORDEREAUX_DETAILS = "PK_acc_mpay_bordereaux_details";
        public const string FK_ACC_MPAY_BORDEREAUX_DETAILS_ACC_INVOICES = "FK_acc_mpay_bordereaux_details_acc_invoices";
        public const string FK_ACC_MPAY_BORDEREAUX_DETAILS_ACC_MPAY_BORDEREAUX = "FK_acc_mpay_bordereaux_details_acc_mpay_bordereaux";
        public const string FK_ACC_MPAY_BORDEREAUX_DETAILS_ACC_TRANSACTIONS = "FK_acc_mpay_bordereaux_details_acc_transactions";
        public const string FK_ACC_MPAY_BORDEREAUX_DETAILS_NM_INVOICES_NM_MONTHLY_PAYMENTS_STATUSES = "FK_acc_mpay_bordereaux_details_nm_invoices_nm_monthly_payments_statuses";

        /// <summary>
        /// A key with no FK_ values of its own.
        /// </summary>
        public const string PK_ACC_MPAY_STATUSES = "PK_acc_mpay_statuses";

        /// <summary>
        /// Three FK_ values follow, ending in account, department and user text.
        /// </summary>
        public const string PK_ACC_PAYMENTS = "PK_acc_payments";
        public const string FK_ACC_PAYMENTS_ACC_ACCOUNTS = "FK_acc_payments_acc_accounts";
        public const string FK_ACC_PAYMENTS_ACT_BRANCHES_DEPARTMENTS = "FK_acc_payments_act_branches_departments";
        public const string FK_ACC_PAYMENTS_USR_USERS = "FK_acc_payments_usr_users";

        /// <summary>
        /// Two FK_ values follow; the second's target text "nm_taxes" is shorter than, and a prefix
        /// of, no other target here.
        /// </summary>
        public const string PK_ACC_TAXES = "PK_acc_taxes";
        public const string FK_ACC_TAXES_ACC_CURRENCIES = "FK_acc_taxes_acc_currencies";
        public const string FK_ACC_TAXES_NM_TAXES = "FK_acc_taxes_nm_taxes";

        /// <summary>
        /// Seven FK_ values follow this key.
        /// </summary>
        public const string PK_ACC_TRANSACTIONS = "PK_acc_transactions";
        public const string FK_ACC_TRANSACTIONS_ACC_ACCOUNTS = "FK_acc_transactions_acc_accounts";
        /// <summary>
        /// This value and the next share "act_accounts" as target text and differ only by the
        /// trailing "1"; both are kept as separate literals.
        /// </summary>
        public const string FK_ACC_TRANSACTIONS_ACT_ACCOUNTS = "FK_acc_transactions_act_accounts";
        public const string FK_ACC_TRANSACTIONS_ACT_ACCOUNTS1 = "FK_acc_transactions_act_accounts1";
        public const string FK_ACC_TRANSACTIONS_ACT_BRANCHES_DEPARTMENTS = "FK_acc_transactions_act_branches_departments";
        /// <summary>
        /// The target text here is "nm_payment_modes", while the key further down is
        /// "PK_nm_payement_modes"; the two texts differ by a letter and do not match by comparison.
        /// </summary>
        public const string FK_ACC_TRANSACTIONS_NM_PAYMENT_MODES = "FK_acc_transactions_nm_payment_modes";
        public const string FK_ACC_TRANSACTIONS_NM_TRANSACTIONS_TYPES = "FK_acc_transactions_nm_transactions_types";
        public const string FK_ACC_TRANSACTIONS_USR_USERS = "FK_acc_transactions_usr_users";

        /// <summary>
        /// Five FK_ values follow, including another ending in "nm_payment_modes".
        /// </summary>
        public const string PK_ACC_TRN_BORDEREAUX = "PK_acc_trn_bordereaux";
        public const string FK_ACC_TRN_BORDEREAUX_ACC_CURRENCIES = "FK_acc_trn_bordereaux_acc_currencies";
        public const string FK_ACC_TRN_BORDEREAUX_ACT_BRANCHES = "FK_acc_trn_bordereaux_act_branches";
        public const string FK_ACC_TRN_BORDEREAUX_NM_PAYMENT_MODES = "FK_acc_trn_bordereaux_nm_payment_modes";
        public const string FK_ACC_TRN_BORDEREAUX_SQ_SEQUENCES = "FK_acc_trn_bordereaux_sq_sequences";
        public const string FK_ACC_TRN_BORDEREAUX_USR_USERS = "FK_acc_trn_bordereaux_usr_users";

        /// <summary>
        /// Three FK_ values follow; the first ends in "acc_trn_bordereaux", the block two back.
        /// </summary>
        public const string PK_ACC_TRN_BORDEREAUX_ACCOUNTS = "PK_acc_trn_bordereaux_accounts";
        public const string FK_ACC_TRN_BORDEREAUX_ACCOUNTS_ACC_TRN_BORDEREAUX = "FK_acc_trn_bordereaux_accounts_acc_trn_bordereaux";
        public const string FK_ACC_TRN_BORDEREAUX_ACCOUNTS_ACT_ACCOUNTS = "FK_acc_trn_bordereaux_accounts_act_accounts";
        public const string FK_ACC_TRN_BORDEREAUX_ACCOUNTS_ACT_BRANCHES = "FK_acc_trn_bordereaux_accounts_act_branches";

        /// <summary>
        /// Same two-FK_ shape as the acc_cl_bordereaux_companies block, ending in "act_cies".
        /// </summary>
        public const string PK_ACC_TRN_BORDEREAUX_COMPANIES = "PK_acc_trn_bordereaux_companies";
        public const string FK_ACC_TRN_BORDEREAUX_COMPANIES_ACC_TRN_BORDEREAUX = "FK_acc_trn_bordereaux_companies_acc_trn_bordereaux";
        public const string FK_ACC_TRN_BORDEREAUX_COMPANIES_ACT_CIES = "FK_acc_trn_bordereaux_companies_act_cies";

        /// <summary>
        /// Two FK_ values; the second ends in "act_branches_departments", which begins with the
        /// "act_branches" text, so suffix tests on "act_branches" need care.
        /// </summary>
        public const string PK_ACC_TRN_BORDEREAUX_DEPARTMENTS = "PK_acc_trn_bordereaux_departments";
        public const string FK_ACC_TRN_BORDEREAUX_DEPARTMENTS_ACC_TRN_BORDEREAUX = "FK_acc_trn_bordereaux_departments_acc_trn_bordereaux";
        public const string FK_ACC_TRN_BORDEREAUX_DEPARTMENTS_ACT_BRANCHES_DEPARTMENTS = "FK_acc_trn_bordereaux_departments_act_branches_departments";

        /// <summary>
        /// The FK_ values are ordered by target text: "acc_transactions" sorts before
        /// "acc_trn_bordereaux".
        /// </summary>
        public const string PK_ACC_TRN_BORDEREAUX_DETAILS = "PK_acc_trn_bordereaux_details";
        public const string FK_ACC_TRN_BORDEREAUX_DETAILS_ACC_TRANSACTIONS = "FK_acc_trn_bordereaux_details_acc_transactions";
        public const string FK_ACC_TRN_BORDEREAUX_DETAILS_ACC_TRN_BORDEREAUX = "FK_acc_trn_bordereaux_details_acc_trn_bordereaux";

        /// <summary>
        /// Ends the acc_ family; the act_ blocks follow.
        /// </summary>
        public const string PK_ACC_TRN_BORDEREAUX_INTRODUCERS = "PK_acc_trn_bordereaux_introducers";
        public const string FK_ACC_TRN_BORDEREAUX_INTRODUCERS_ACC_TRN_BORDEREAUX = "FK_acc_trn_bordereaux_introducers_acc_trn_bordereaux";
        public const string FK_ACC_TRN_BORDEREAUX_INTRODUCERS_ACT_INTRODUCERS = "FK_acc_trn_bordereaux_introducers_act_introducers";

        /// <summary>
        /// Three FK_ values follow; one ends in "acc_currencies", outside the act_ family.
        /// </summary>
        public const string PK_ACT_ACCOUNTS = "PK_act_accounts";
        public const string FK_ACT_ACCOUNTS_ACC_CURRENCIES = "FK_act_accounts_acc_currencies";
        public const string FK_ACT_ACCOUNTS_ACT_ACTORS = "FK_act_accounts_act_actors";
        public const string FK_ACT_ACCOUNTS_ACT_BANKS = "FK_act_accounts_act_banks";

        /// <summary>
        /// Three FK_ values follow; the second ends in "adr_addresses", the text of a later block.
        /// </summary>
        public const string PK_ACT_ACTORS = "PK_act_actors";
        public const string FK_ACT_ACTORS_ACT_TYPES = "FK_act_actors_act_types";
        public const string FK_ACT_ACTORS_ADR_ADDRESSES = "FK_act_actors_adr_addresses";
        public const string FK_ACT_ACTORS_SQ_SEQUENCES = "FK_act_actors_sq_sequences";

        /// <summary>
        /// Both FK_ values here end in text that has its own block elsewhere, "act_actors" and
        /// "adr_addresses".
        /// </summary>
        public const string PK_ACT_ACTORS_ADDRESSES = "PK_act_actors_addresses";
        public const string FK_ACT_ACTORS_ADDRESSES_ACT_ACTORS = "FK_act_actors_addresses_act_actors";
        public const string FK_ACT_ACTORS_ADDRESSES_ADR_ADDRESSES = "FK_act_actors_addresses_adr_addresses";

        public const string PK_ACT_ACTORS_LINK = "PK_act_actors_link";
        /// <summary>
        /// The pair is told apart by "_actor" versus "_actor2"; there is no "_actor1", so the digit
        /// is not a counter that can be rebuilt from position.
        /// </summary>
        public const string FK_ACT_ACTORS_LINK_ACT_ACTORS_ACTOR = "FK_act_actors_link_act_actors_actor";
        public const string FK_ACT_ACTORS_LINK_ACT_ACTORS_ACTOR2 = "FK_act_actors_link_act_actors_actor2";
        /// <summary>
        /// The third FK_ value ends in "act_link_types", whose key appears a few blocks later
        /// without FK_ values.
        /// </summary>
        public const string FK_ACT_ACTORS_LINK_ACT_LINK_TYPES = "FK_act_actors_link_act_link_types";

        /// <summary>
        /// One key and one FK_ value, ending in "act_actors".
        /// </summary>
        public const string PK_ACT_BANKS = "PK_act_banks";
        public const string FK_ACT_BANKS_ACT_ACTORS = "FK_act_banks_act_actors";

        /// <summary>
        /// Six FK_ values follow, ending in text from five different prefix families.
        /// </summary>
        public const string PK_ACT_BRANCHES = "PK_act_branches";
        public const string FK_ACT_BRANCHES_ACC_CURRENCIES = "FK_act_branches_acc_currencies";
        public const string FK_ACT_BRANCHES_ACT_ACTORS = "FK_act_branches_act_actors";
        public const string FK_ACT_BRANCHES_CTS_CHAINS = "FK_act_branches_cts_chains";
        public const string FK_ACT_BRANCHES_MD_CULTURES = "FK_act_branches_md_cultures";
        public const string FK_ACT_BRANCHES_NM_POL_MONTHLY_PAYMENTS = "FK_act_branches_nm_pol_monthly_payments";
        public const string FK_ACT_BRANCHES_NM_SMTP_SERVERS = "FK_act_branches_nm_smtp_servers";

        /// <summary>
        /// "act_branches_cies" and the later "act_cies_branches" are separate blocks with the same
        /// two target texts in reverse word order; the strings differ and both are kept.
        /// </summary>
        public const string PK_ACT_BRANCHES_CIES = "PK_act_branches_cies";
        public const string FK_ACT_BRANCHES_CIES_ACT_BRANCHES = "FK_act_branches_cies_act_branches";
        public const string FK_ACT_BRANCHES_CIES_ACT_CIES = "FK_act_branches_cies_act_cies";

        /// <summary>
        /// One FK_ value follows, back to the "act_branches" text.
        /// </summary>
        public const string PK_ACT_BRANCHES_DEPARTMENTS = "PK_act_branches_departments";
        public const string FK_ACT_BRANCHES_DEPARTMENTS_ACT_BRANCHES = "FK_act_branches_departments_act_branches";

        /// <summary>
        /// Two FK_ values follow; the second ends in "cts_methods", whose key has no FK_ values of
        /// its own.
        /// </summary>
        public const string PK_ACT_CIES = "PK_act_cies";
        public const string FK_ACT_CIES_ACT_ACTORS = "FK_act_cies_act_actors";
        public const string FK_ACT_CIES_CTS_METHODS = "FK_act_cies_cts_methods";

        /// <summary>
        /// Mirrors the act_branches_cies block with the same targets.
        /// </summary>
        public const string PK_ACT_CIES_BRANCHES = "PK_act_cies_branches";
        public const string FK_ACT_CIES_BRANCHES_ACT_BRANCHES = "FK_act_cies_branches_act_branches";
        public const string FK_ACT_CIES_BRANCHES_ACT_CIES = "FK_act_cies_branches_act_cies";

        /// <summary>
        /// The two FK_ values end in "act_cies" and "act_cies1"; both point at the same text and
        /// differ only in the digit.
        /// </summary>
        public const string PK_ACT_CIES_REPARTITIONS = "PK_act_cies_repartitions";
        public const string FK_ACT_CIES_REPARTITIONS_ACT_CIES = "FK_act_cies_repartitions_act_cies";
        public const string FK_ACT_CIES_REPARTITIONS_ACT_CIES1 = "FK_act_cies_repartitions_act_cies1";

        /// <summary>
        /// Ten FK_ values follow this key, in alphabetical order of their target text.
        /// </summary>
        public const string PK_ACT_CLIENTS = "PK_act_clients";
        public const string FK_ACT_CLIENTS_ACC_CTS_TYPES = "FK_act_clients_acc_cts_types";
        public const string FK_ACT_CLIENTS_ACT_ACTORS = "FK_act_clients_act_actors";
        public const string FK_ACT_CLIENTS_ACT_BRANCHES_DEPARTMENTS = "FK_act_clients_act_branches_departments";
        public const string FK_ACT_CLIENTS_ACT_CSP = "FK_act_clients_act_csp";
        public const string FK_ACT_CLIENTS_ACT_INTRODUCERS = "FK_act_clients_act_introducers";
        /// <summary>
        /// The target text reads "act_profesions", matching the spelling of the PK_ACT_PROFESIONS
        /// value below.
        /// </summary>
        public const string FK_ACT_CLIENTS_ACT_PROFESIONS = "FK_act_clients_act_profesions";
        public const string FK_ACT_CLIENTS_MD_CULTURES = "FK_act_clients_md_cultures";
        public const string FK_ACT_CLIENTS_NM_ACTIVITIES = "FK_act_clients_nm_activities";
        public const string FK_ACT_CLIENTS_NM_STATUS_CLIENTS = "FK_act_clients_nm_status_clients";
        public const string FK_ACT_CLIENTS_USR_USERS = "FK_act_clients_usr_users";

        /// <summary>
        /// One key and one FK_ value; the act_ blocks from here on mostly have one FK_ value each.
        /// </summary>
        public const string PK_ACT_CPL = "PK_act_cpl";
        public const string FK_ACT_CPL_ACT_ACTORS = "FK_act_cpl_act_actors";

        /// <summary>
        /// Two FK_ values follow, one ending in "act_fam_csp", the next block's text.
        /// </summary>
        public const string PK_ACT_CSP = "PK_act_csp";
        public const string FK_ACT_CSP_ACT_FAM_CSP = "FK_act_csp_act_fam_csp";
        public const string FK_ACT_CSP_DYN_SCENARIOS = "FK_act_csp_dyn_scenarios";

        /// <summary>
        /// A key with no FK_ values of its own.
        /// </summary>
        public const string PK_ACT_FAM_CSP = "PK_act_fam_csp";

        /// <summary>
        /// One FK_ value follows; "act_introducers" text closes FK_ values in several other blocks.
        /// </summary>
        public const string PK_ACT_INTRODUCERS = "PK_act_introducers";
        public const string FK_ACT_INTRODUCERS_ACT_ACTORS = "FK_act_introducers_act_actors";

        /// <summary>
        /// A key with no FK_ values of its own, as is the next one.
        /// </summary>
        public const string PK_ACT_LINK_TYPES = "PK_act_link_types";

        public const string PK_ACT_PROFESIONS = "PK_act_profesions";

        /// <summary>
        /// One key, one FK_ value ending in "act_actors"; the two blocks after have the same shape.
        /// </summary>
        public const string PK_ACT_RECOVERY_AGENTS = "PK_act_recovery_agents";
        public const string FK_ACT_RECOVERY_AGENTS_ACT_ACTORS = "FK_act_recovery_agents_act_actors";

        public const string PK_ACT_TAX_ENTITIES = "PK_act_tax_entities";
        public const string FK_ACT_TAX_ENTITIES_ACT_ACTORS = "FK_act_tax_entities_act_actors";

        /// <summary>
        /// The treaties block and the treaties_companies block after it both use the "act_treaties"
        /// text.
        /// </summary>
        public const string PK_ACT_TREATIES = "PK_act_treaties";
        public const string FK_ACT_TREATIES_ACT_ACTORS = "FK_act_treaties_act_actors";

        /// <summary>
        /// The block text says "companies" while its first target says "act_cies".
        /// </summary>
        public const string PK_ACT_TREATIES_COMPANIES = "PK_act_treaties_companies";
        public const string FK_ACT_TREATIES_COMPANIES_ACT_CIES = "FK_act_treaties_companies_act_cies";
        public const string FK_ACT_TREATIES_COMPANIES_ACT_TREATIES = "FK_act_treaties_companies_act_treaties";

        /// <summary>
        /// One FK_ value follows, ending in "dyn_scenarios".
        /// </summary>
        public const string PK_ACT_TYPES = "PK_act_types";
        public const string FK_ACT_TYPES_DYN_SCENARIOS = "FK_act_types_dyn_scenarios";

        /// <summary>
        /// Three FK_ values follow, each ending in nm_ text.
        /// </summary>
        public const string PK_ADR_ADDRESSES = "PK_adr_addresses";
        public const string FK_ADR_ADDRESSES_NM_COUNTRIES_DEPARTMENTS = "FK_adr_addresses_nm_countries_departments";
        public const string FK_ADR_ADDRESSES_NM_TITLES = "FK_adr_addresses_nm_titles";
        public const string FK_ADR_ADDRESSES_NM_TYPES_ADDRESSES = "FK_adr_addresses_nm_types_addresses";

        /// <summary>
        /// A key with no FK_ values.
        /// </summary>
        public const string PK_AIS_T = "PK_ais_t";

        /// <summary>
        /// Two FK_ values follow, the first ending in "ba_batches".
        /// </summary>
        public const string PK_BA_BATCHES_ACTIVITIES = "PK_ba_batches_activities";
        public const string FK_BA_BATCHES_ACTIVITIES_BA_BATCHES = "FK_ba_batches_activities_ba_batches";
        public const string FK_BA_BATCHES_ACTIVITIES_NM_BATCHES_STATUSES = "FK_ba_batches_activities_nm_batches_statuses";

        /// <summary>
        /// The key reads "bo_batches" while the FK_ value in this block starts "ba_batches"; the
        /// two prefixes differ, so a search by one does not find the other.
        /// </summary>
        public const string PK_BO_BATCHES = "PK_bo_batches";
        public const string FK_BA_BATCHES_NM_BATCHES_STATUSES = "FK_ba_batches_nm_batches_statuses";

        /// <summary>
        /// Five FK_ values follow this key.
        /// </summary>
        public const string PK_CLAIM_ACTORS = "PK_claim_actors";
        public const string FK_CLAIM_ACTORS_ACT_ACTORS = "FK_claim_actors_act_actors";
        public const string FK_CLAIM_ACTORS_ACT_CIES = "FK_claim_actors_act_cies";
        public const string FK_CLAIM_ACTORS_ACT_TYPES = "FK_claim_actors_act_types";
        public const string FK_CLAIM_ACTORS_CLAIM_CLAIMS = "FK_claim_actors_claim_claims";
        public const string FK_CLAIM_ACTORS_NM_CLAIMS_TIERS_TYPES = "FK_claim_actors_nm_claims_tiers_types";

        /// <summary>
        /// One FK_ value, back to the "claim_actors" text.
        /// </summary>
        public const string PK_CLAIM_ACTORS_CPL = "PK_claim_actors_cpl";
        public const string FK_CLAIM_ACTORS_CPL_CLAIM_ACTORS = "FK_claim_actors_cpl_claim_actors";

        /// <summary>
        /// Eleven FK_ values follow this key, in alphabetical order of their target text.
        /// </summary>
        public const string PK_CLAIM_CLAIMS = "PK_claim_claims";
        public const string FK_CLAIM_CLAIMS_ACT_BRANCHES_DEPARTMENTS = "FK_claim_claims_act_branches_departments";
        public const string FK_CLAIM_CLAIMS_CLAIM_EVENTS = "FK_claim_claims_claim_events";
        public const string FK_CLAIM_CLAIMS_CLAIM_MVTS = "FK_claim_claims_claim_mvts";
        /// <summary>
        /// "claim_mvts" and "claim_smvts" are distinct target texts; neither is a prefix of the
        /// other.
        /// </summary>
        public const string FK_CLAIM_CLAIMS_CLAIM_SMVTS = "FK_claim_claims_claim_smvts";
        public const string FK_CLAIM_CLAIMS_NM_CLAIMS_CONVENTIONS = "FK_claim_claims_nm_claims_conventions";
        public const string FK_CLAIM_CLAIMS_NM_CLAIMS_NATURES = "FK_claim_claims_nm_claims_natures";
        public const string FK_CLAIM_CLAIMS_NM_COUNTRIES_DEPARTMENTS = "FK_claim_claims_nm_countries_departments";
        public const string FK_CLAIM_CLAIMS_POL_POLICIES_SITUATIONS = "FK_claim_claims_pol_policies_situations";
        public const string FK_CLAIM_CLAIMS_RIS_RISKS_SITUATIONS = "FK_claim_claims_ris_risks_situations";
        public const string FK_CLAIM_CLAIMS_SQ_SEQUENCES = "FK_claim_claims_sq_sequences";
        public const string FK_CLAIM_CLAIMS_USR_USERS = "FK_claim_claims_usr_users";

        /// <summary>
        /// One key and one FK_ value; the next few claim_ blocks are similarly short.
        /// </summary>
        public const string PK_CLAIM_CPL = "PK_claim_cpl";
        public const string FK_CLAIM_CPL_CLAIM_CLAIMS = "FK_claim_cpl_claim_claims";

        /// <summary>
        /// Two FK_ values follow, one ending in "sq_sequences".
        /// </summary>
        public const string PK_CLAIM_EVENTS = "PK_claim_events";
        public const string FK_CLAIM_EVENTS_NM_CLAIMS_EVENTS_CATEGORIES = "FK_claim_events_nm_claims_events_categories";
        public const string FK_CLAIM_EVENTS_SQ_SEQUENCES = "FK_claim_events_sq_sequences";

        public const string PK_CLAIM_MVTS = "PK_claim_mvts";
        /// <summary>
        /// The target text ends in "nm_types_mvts_clm", while the later key reads
        /// "PK_nm_types_mvts_claim"; the two texts do not match by comparison.
        /// </summary>
        public const string FK_CLAIM_MVTS_NM_TYPES_MVTS_CLM = "FK_claim_mvts_nm_types_mvts_clm";

        /// <summary>
        /// One FK_ value, ending in "claim_mvts".
        /// </summary>
        public const string PK_CLAIM_SMVTS = "PK_claim_smvts";
        public const string FK_CLAIM_SMVTS_CLAIM_MVTS = "FK_claim_smvts_claim_mvts";

        /// <summary>
        /// Two FK_ values follow.
        /// </summary>
        public const string PK_CLAIM_VARIABLES = "PK_claim_variables";
        public const string FK_CLAIM_VARIABLES_ACT_CIES = "FK_claim_variables_act_cies";
        public const string FK_CLAIM_VARIABLES_CLAIM_CLAIMS = "FK_claim_variables_claim_claims";

        /// <summary>
        /// Four FK_ values follow this key.
        /// </summary>
        public const string PK_CLAIM_VARIABLES_ACCOUNTS = "PK_claim_variables_accounts";
        public const string FK_CLAIM_VARIABLES_ACCOUNTS_ACC_ACCOUNTS = "FK_claim_variables_accounts_acc_accounts";
        public const string FK_CLAIM_VARIABLES_ACCOUNTS_CLAIM_VARIABLES = "FK_claim_variables_accounts_claim_variables";
        public const string FK_CLAIM_VARIABLES_ACCOUNTS_NM_ACCOUNTS_OPERATIONS = "FK_claim_variables_accounts_nm_accounts_operations";
        public const string FK_CLAIM_VARIABLES_ACCOUNTS_USR_USERS = "FK_claim_variables_accounts_usr_users";

        /// <summary>
        /// The provisions and recoveries blocks share the same two-FK_ shape.
        /// </summary>
        public const string PK_CLAIM_VARIABLES_PROVISIONS = "PK_claim_variables_provisions";
        public const string FK_CLAIM_VARIABLES_PROVISIONS_CLAIM_VARIABLES = "FK_claim_variables_provisions_claim_variables";
        public const string FK_CLAIM_VARIABLES_PROVISIONS_USR_USERS = "FK_claim_variables_provisions_usr_users";

        public const string PK_CLAIM_VARIABLES_RECOVERIES = "PK_claim_variables_recoveries";
        public const string FK_CLAIM_VARIABLES_RECOVERIES_CLAIM_VARIABLES = "FK_claim_variables_recoveries_claim_variables";
        public const string FK_CLAIM_VARIABLES_RECOVERIES_USR_USERS = "FK_claim_variables_recoveries_usr_users";

        /// <summary>
        /// A key with no FK_ values of its own; FK_ values ending in "crystal_errors_codes" appear
        /// in three policies_replaced_ blocks.
        /// </summary>
        public const string PK_CRYSTAL_ERRORS_CODES = "PK_crystal_errors_codes";

        /// <summary>
        /// Thirty-two FK_ values follow in five runs: seven ending in nm_documents_output_types
        /// text, seven in nm_mails text, seven in nm_page_breaks text, four in pol_mvts text and
        /// seven in sq_sequences text.
        /// </summary>
        public const string PK_CTS_CHAINS = "PK_cts_chains";
        /// <summary>
        /// The seven output-types values carry letter suffixes (cs, ct, fn, fnr, pn, pr, ur)
        /// instead of digits; the sequences run uses the same seven suffixes in the same order.
        /// </summary>
        public const string FK_CTS_CHAINS_NM_DOCUMENTS_OUTPUT_TYPES_CS = "FK_cts_chains_nm_documents_output_types_cs";
        public const string FK_CTS_CHAINS_NM_DOCUMENTS_OUTPUT_TYPES_CT = "FK_cts_chains_nm_documents_output_types_ct";
        public const string FK_CTS_CHAINS_NM_DOCUMENTS_OUTPUT_TYPES_FN = "FK_cts_chains_nm_documents_output_types_fn";
        /// <summary>
        /// "_fn" is a prefix of "_fnr", so a prefix match on the "_fn" value also hits this one;
        /// compare whole values.
        /// </summary>
        public const string FK_CTS_CHAINS_NM_DOCUMENTS_OUTPUT_TYPES_FNR = "FK_cts_chains_nm_documents_output_types_fnr";
        public const string FK_CTS_CHAINS_NM_DOCUMENTS_OUTPUT_TYPES_PN = "FK_cts_chains_nm_documents_output_types_pn";
        public const string FK_CTS_CHAINS_NM_DOCUMENTS_OUTPUT_TYPES_PR = "FK_cts_chains_nm_documents_output_types_pr";
        public const string FK_CTS_CHAINS_NM_DOCUMENTS_OUTPUT_TYPES_UR = "FK_cts_chains_nm_documents_output_types_ur";
        /// <summary>
        /// The mails run uses an unsuffixed value and then digits 1 to 6, giving seven values.
        /// </summary>
        public const string FK_CTS_CHAINS_NM_MAILS = "FK_cts_chains_nm_mails";
        public const string FK_CTS_CHAINS_NM_MAILS1 = "FK_cts_chains_nm_mails1";
        public const string FK_CTS_CHAINS_NM_MAILS2 = "FK_cts_chains_nm_mails2";
        public const string FK_CTS_CHAINS_NM_MAILS3 = "FK_cts_chains_nm_mails3";
        public const string FK_CTS_CHAINS_NM_MAILS4 = "FK_cts_chains_nm_mails4";
        public const string FK_CTS_CHAINS_NM_MAILS5 = "FK_cts_chains_nm_mails5";
        public const string FK_CTS_CHAINS_NM_MAILS6 = "FK_cts_chains_nm_mails6";
        /// <summary>
        /// The page-breaks run uses the same unsuffixed-then-1-to-6 scheme as the mails run, seven
        /// values.
        /// </summary>
        public const string FK_CTS_CHAINS_NM_PAGE_BREAKS = "FK_cts_chains_nm_page_breaks";
        public const string FK_CTS_CHAINS_NM_PAGE_BREAKS1 = "FK_cts_chains_nm_page_breaks1";
        public const string FK_CTS_CHAINS_NM_PAGE_BREAKS2 = "FK_cts_chains_nm_page_breaks2";
        public const string FK_CTS_CHAINS_NM_PAGE_BREAKS3 = "FK_cts_chains_nm_page_breaks3";
        public const string FK_CTS_CHAINS_NM_PAGE_BREAKS4 = "FK_cts_chains_nm_page_breaks4";
        public const string FK_CTS_CHAINS_NM_PAGE_BREAKS5 = "FK_cts_chains_nm_page_breaks5";
        public const string FK_CTS_CHAINS_NM_PAGE_BREAKS6 = "FK_cts_chains_nm_page_breaks6";
        /// <summary>
        /// The pol_mvts run has four values: unsuffixed and then 1 to 3.
        /// </summary>
        public const string FK_CTS_CHAINS_POL_MVTS = "FK_cts_chains_pol_mvts";
        public const string FK_CTS_CHAINS_POL_MVTS1 = "FK_cts_chains_pol_mvts1";
        public const string FK_CTS_CHAINS_POL_MVTS2 = "FK_cts_chains_pol_mvts2";
        public const string FK_CTS_CHAINS_POL_MVTS3 = "FK_cts_chains_pol_mvts3";
        /// <summary>
        /// The letter suffixes repeat those of the output-types run, giving seven values.
        /// </summary>
        public const string FK_CTS_CHAINS_SQ_SEQUENCES_CS = "FK_cts_chains_sq_sequences_cs";
        public const string FK_CTS_CHAINS_SQ_SEQUENCES_CT = "FK_cts_chains_sq_sequences_ct";
        public const string FK_CTS_CHAINS_SQ_SEQUENCES_FN = "FK_cts_chains_sq_sequences_fn";
        public const string FK_CTS_CHAINS_SQ_SEQUENCES_FNR = "FK_cts_chains_sq_sequences_fnr";
        public const string FK_CTS_CHAINS_SQ_SEQUENCES_PN = "FK_cts_chains_sq_sequences_pn";
        public const string FK_CTS_CHAINS_SQ_SEQUENCES_PR = "FK_cts_chains_sq_sequences_pr";
        public const string FK_CTS_CHAINS_SQ_SEQUENCES_UR = "FK_cts_chains_sq_sequences_ur";

        /// <summary>
        /// A key with no FK_ values of its own.
        /// </summary>
        public const string PK_CTS_METHODS = "PK_cts_methods";

        /// <summary>
        /// Two FK_ values follow.
        /// </summary>
        public const string PK_DOC_COLLECTIONS = "PK_doc_collections";
        public const string FK_DOC_COLLECTIONS_DOC_COLLECTIONS_TYPES = "FK_doc_collections_doc_collections_types";
        public const string FK_DOC_COLLECTIONS_USR_USERS = "FK_doc_collections_usr_users";

        /// <summary>
        /// Eleven FK_ values follow this key.
        /// </summary>
        public const string PK_DOC_COLLECTIONS_DOCS = "PK_doc_collections_docs";
        public const string FK_DOC_COLLECTIONS_DOCS_ACC_ACCOUNTS = "FK_doc_collections_docs_acc_accounts";
        public const string FK_DOC_COLLECTIONS_DOCS_ACT_ACTORS = "FK_doc_collections_docs_act_actors";
        public const string FK_DOC_COLLECTIONS_DOCS_CLAIM_CLAIMS = "FK_doc_collections_docs_claim_claims";
        public const string FK_DOC_COLLECTIONS_DOCS_DOC_COLLECTIONS = "FK_doc_collections_docs_doc_collections";
        /// <summary>
        /// The target "doc_collections_docs_statuses" begins with the block's own text; its own key
        /// appears two blocks down.
        /// </summary>
        public const string FK_DOC_COLLECTIONS_DOCS_DOC_COLLECTIONS_DOCS_STATUSES = "FK_doc_collections_docs_doc_collections_docs_statuses";
        public const string FK_DOC_COLLECTIONS_DOCS_NM_DOCUMENTS_OUTPUT_TYPES = "FK_doc_collections_docs_nm_documents_output_types";
        public const string FK_DOC_COLLECTIONS_DOCS_NM_MAILS = "FK_doc_collections_docs_nm_mails";
        public const string FK_DOC_COLLECTIONS_DOCS_NM_PAGE_BREAKS = "FK_doc_collections_docs_nm_page_breaks";
        public const string FK_DOC_COLLECTIONS_DOCS_POL_POLICIES = "FK_doc_collections_docs_pol_policies";
        /// <summary>
        /// "pol_policies" is a prefix of "pol_policies_situations"; the two FK_ values here differ
        /// only by that tail.
        /// </summary>
        public const string FK_DOC_COLLECTIONS_DOCS_POL_POLICIES_SITUATIONS = "FK_doc_collections_docs_pol_policies_situations";
        public const string FK_DOC_COLLECTIONS_DOCS_SQ_SEQUENCES = "FK_doc_collections_docs_sq_sequences";

        /// <summary>
        /// Two FK_ values; the second ends in the "doc_collections_docs" text.
        /// </summary>
        public const string PK_DOC_COLLECTIONS_DOCS_ACCOUNTS = "PK_doc_collections_docs_accounts";
        public const string FK_DOC_COLLECTIONS_DOCS_ACCOUNTS_ACC_ACCOUNTS = "FK_doc_collections_docs_accounts_acc_accounts";
        public const string FK_DOC_COLLECTIONS_DOCS_ACCOUNTS_DOC_COLLECTIONS_DOCS = "FK_doc_collections_docs_accounts_doc_collections_docs";

        /// <summary>
        /// Two keys with no FK_ values follow in a row.
        /// </summary>
        public const string PK_DOC_COLLECTIONS_DOCS_STATUSES = "PK_doc_collections_docs_statuses";

        public const string PK_DOC_COLLECTIONS_TYPES = "PK_doc_collections_types";

        /// <summary>
        /// One FK_ value, ending in "dyn_types".
        /// </summary>
        public const string PK_DYN_FORMS = "PK_dyn_forms";
        public const string FK_DYN_FORMS_DYN_TYPES = "FK_dyn_forms_dyn_types";

        /// <summary>
        /// Two FK_ values follow, the second ending in "md_fields_cpl".
        /// </summary>
        public const string PK_DYN_FORMS_USED_FIELDS = "PK_dyn_forms_used_fields";
        public const string FK_DYN_FORMS_USED_FIELDS_DYN_FORMS = "FK_dyn_forms_used_fields_dyn_forms";
        public const string FK_DYN_FORMS_USED_FIELDS_MD_FIELDS_CPL = "FK_dyn_forms_used_fields_md_fields_cpl";

        /// <summary>
        /// The key reads "dyn_scen" while the FK_ values here start "dyn_scenarios"; building the
        /// key from the longer text gives "PK_dyn_scenarios", which does not equal this value.
        /// </summary>
        public const string PK_DYN_SCEN = "PK_dyn_scen";
        public const string FK_DYN_SCENARIOS_DYN_TYPES = "FK_dyn_scenarios_dyn_types";
        public const string FK_DYN_SCENARIOS_NM_POSITIONS = "FK_dyn_scenarios_nm_positions";

        /// <summary>
        /// Two FK_ values follow.
        /// </summary>
        public const string PK_DYN_SCENARIOS_FIELDS = "PK_dyn_scenarios_fields";
        public const string FK_DYN_SCENARIOS_FIELDS_DYN_SCENARIOS = "FK_dyn_scenarios_fields_dyn_scenarios";
        public const string FK_DYN_SCENARIOS_FIELDS_MD_FIELDS_CPL = "FK_dyn_scenarios_fields_md_fields_cpl";

        /// <summary>
        /// One FK_ value, ending in "dyn_scenarios_fields".
        /// </summary>
        public const string PK_DYN_SCENARIOS_FIELDS_BRANCHES = "PK_dyn_scenarios_fields_branches";
        public const string FK_DYN_SCENARIOS_FIELDS_BRANCHES_DYN_SCENARIOS_FIELDS = "FK_dyn_scenarios_fields_branches_dyn_scenarios_fields";

        /// <summary>
        /// Two FK_ values follow.
        /// </summary>
        public const string PK_DYN_SCENARIOS_FORMS = "PK_dyn_scenarios_forms";
        public const string FK_DYN_SCENARIOS_FORMS_DYN_FORMS = "FK_dyn_scenarios_forms_dyn_forms";
        public const string FK_DYN_SCENARIOS_FORMS_DYN_SCENARIOS = "FK_dyn_scenarios_forms_dyn_scenarios";

        /// <summary>
        /// A key with no FK_ values.
        /// </summary>
        public const string PK_DYN_TYPES = "PK_dyn_types";

        public const string PK_GRPCLS_CLASSES = "PK_grpcls_classes";
        /// <summary>
        /// The target ends in "grpcls_brands1" with no unsuffixed sibling in the block; the digit
        /// is part of the literal.
        /// </summary>
        public const string FK_GRPCLS_CLASSES_GRPCLS_BRANDS1 = "FK_grpcls_classes_grpcls_brands1";

        /// <summary>
        /// Two FK_ values, ending in "act_cies" and "grpcls_classes".
        /// </summary>
        public const string PK_GRPCLS_CLASSES_CIES = "PK_grpcls_classes_cies";
        public const string FK_GRPCLS_CLASSES_CIES_ACT_CIES = "FK_grpcls_classes_cies_act_cies";
        public const string FK_GRPCLS_CLASSES_CIES_GRPCLS_CLASSES = "FK_grpcls_classes_cies_grpcls_classes";

        /// <summary>
        /// A key with no FK_ values.
        /// </summary>
        public const string PK_GRPCLS_GROUPS = "PK_grpcls_groups";

        /// <summary>
        /// Two FK_ values follow.
        /// </summary>
        public const string PK_GRPCLS_GROUPS_BRANDS = "PK_grpcls_groups_brands";
        public const string FK_GRPCLS_GROUPS_BRANDS_GRPCLS_GROUPS = "FK_grpcls_groups_brands_grpcls_groups";
        public const string FK_GRPCLS_GROUPS_BRANDS_NM_BRANDS = "FK_grpcls_groups_brands_nm_brands";

        /// <summary>
        /// Two keys with no FK_ values follow.
        /// </summary>
        public const string PK_GRPUSG_BM = "PK_grpusg_bm";

        public const string PK_GRPUSG_GROUPS = "PK_grpusg_groups";

        /// <summary>
        /// Two FK_ values follow.
        /// </summary>
        public const string PK_GRPUSG_USAGES = "PK_grpusg_usages";
        public const string FK_GRPUSG_USAGES_GRPUSG_BM = "FK_grpusg_usages_grpusg_bm";
        public const string FK_GRPUSG_USAGES_GRPUSG_GROUPS = "FK_grpusg_usages_grpusg_groups";

        /// <summary>
        /// Three FK_ values follow; the third ends in the "grpusg_usages" text.
        /// </summary>
        public const string PK_GRPUSG_USAGES_BRANCHES = "PK_grpusg_usages_branches";
        public const string FK_GRPUSG_USAGES_BRANCHES_ACT_BRANCHES = "FK_grpusg_usages_branches_act_branches";
        public const string FK_GRPUSG_USAGES_BRANCHES_GRPUSG_BM = "FK_grpusg_usages_branches_grpusg_bm";
        public const string FK_GRPUSG_USAGES_BRANCHES_GRPUSG_USAGES = "FK_grpusg_usages_branches_grpusg_usages";

        /// <summary>
        /// A key with no FK_ values.
        /// </summary>
        public const string PK_GRPZON_GROUPS = "PK_grpzon_groups";

        /// <summary>
        /// Two FK_ values follow, ending in grpzon_ and nm_ text.
        /// </summary>
        public const string PK_GRPZON_ZONES = "PK_grpzon_zones";
        public const string FK_GRPZON_ZONES_GRPZON_GROUPS = "FK_grpzon_zones_grpzon_groups";
        public const string FK_GRPZON_ZONES_NM_COUNTRIES = "FK_grpzon_zones_nm_countries";

        /// <summary>
        /// Two FK_ values follow.
        /// </summary>
        public const string PK_GRPZON_ZONES_CIES = "PK_grpzon_zones_cies";
        public const string FK_GRPZON_ZONES_CIES_ACT_CIES = "FK_grpzon_zones_cies_act_cies";
        public const string FK_GRPZON_ZONES_CIES_GRPZON_ZONES = "FK_grpzon_zones_cies_grpzon_zones";

        /// <summary>
        /// The key reads "indices_values" while the FK_ value here starts "idx_indices_values"; the
        /// two prefixes differ.
        /// </summary>
        public const string PK_INDICES_VALUES = "PK_indices_values";
        public const string FK_IDX_INDICES_VALUES_NM_INDICES = "FK_idx_indices_values_nm_indices";

        /// <summary>
        /// One FK_ value follows.
        /// </summary>
        public const string PK_INPUT_DATA_DUMP_HEADER = "PK_input_data_dump_header";
        public const string FK_INPUT_DATA_DUMP_HEADER_NM_INPUT_DATA_DUMP_TYPES = "FK_input_data_dump_header_nm_input_data_dump_types";

        /// <summary>
        /// One FK_ value follows, ending in the header text of the block above.
        /// </summary>
        public const string PK_INPUT_DATA_DUMP_HISTORY = "PK_input_data_dump_history";
        public const string FK_INPUT_DATA_DUMP_HISTORY_INPUT_DATA_DUMP_HEADER = "FK_input_data_dump_history_input_data_dump_header";

        /// <summary>
        /// One FK_ value follows.
        /// </summary>
        public const string PK_INT_RETROCESSIONS = "PK_int_retrocessions";
        public const string FK_INT_RETROCESSIONS_NM_TYPES_RETRO = "FK_int_retrocessions_nm_types_retro";

        /// <summary>
        /// One FK_ value follows.
        /// </summary>
        public const string PK_INT_RETROCESSIONS_YEARS = "PK_int_retrocessions_years";
        public const string FK_INT_RETROCESSIONS_YEARS_INT_RETROCESSIONS = "FK_int_retrocessions_years_int_retrocessions";

        /// <summary>
        /// One FK_ value follows, ending in "md_languages".
        /// </summary>
        public const string PK_MD_CULTURES = "PK_md_cultures";
        public const string FK_MD_CULTURES_MD_LANGUAGES = "FK_md_cultures_md_languages";

        /// <summary>
        /// A key with no FK_ values; four md_dictionaries_ blocks follow, each with two FK_ values.
        /// </summary>
        public const string PK_MD_DICTIONARIES = "PK_md_dictionaries";

        /// <summary>
        /// "md_dictionaries_fields" is a prefix of "md_dictionaries_fields_cpl", the next block, so
        /// prefix matching catches both keys.
        /// </summary>
        public const string PK_MD_DICTIONARIES_FIELDS = "PK_md_dictionaries_fields";
        public const string FK_MD_DICTIONARIES_FIELDS_MD_DICTIONARIES = "FK_md_dictionaries_fields_md_dictionaries";
        public const string FK_MD_DICTIONARIES_FIELDS_MD_FIELDS = "FK_md_dictionaries_fields_md_fields";

        /// <summary>
        /// Two FK_ values; the second ends in "md_fields_cpl", which begins with "md_fields".
        /// </summary>
        public const string PK_MD_DICTIONARIES_FIELDS_CPL = "PK_md_dictionaries_fields_cpl";
        public const string FK_MD_DICTIONARIES_FIELDS_CPL_MD_DICTIONARIES = "FK_md_dictionaries_fields_cpl_md_dictionaries";
        public const string FK_MD_DICTIONARIES_FIELDS_CPL_MD_FIELDS_CPL = "FK_md_dictionaries_fields_cpl_md_fields_cpl";

        /// <summary>
        /// Two FK_ values follow.
        /// </summary>
        public const string PK_MD_DICTIONARIES_GRIDS = "PK_md_dictionaries_grids";
        public const string FK_MD_DICTIONARIES_GRIDS_MD_DICTIONARIES = "FK_md_dictionaries_grids_md_dictionaries";
        public const string FK_MD_DICTIONARIES_GRIDS_MD_GRIDS = "FK_md_dictionaries_grids_md_grids";

        /// <summary>
        /// Two FK_ values follow.
        /// </summary>
        public const string PK_MD_DICTIONARIES_STRINGS = "PK_md_dictionaries_strings";
        public const string FK_MD_DICTIONARIES_STRINGS_MD_DICTIONARIES = "FK_md_dictionaries_strings_md_dictionaries";
        public const string FK_MD_DICTIONARIES_STRINGS_MD_STRINGS = "FK_md_dictionaries_strings_md_strings";

        /// <summary>
        /// Two FK_ values follow.
        /// </summary>
        public const string PK_MD_DICTIONARIES_TABLES = "PK_md_dictionaries_tables";
        public const string FK_MD_DICTIONARIES_TABLES_MD_DICTIONARIES = "FK_md_dictionaries_tables_md_dictionaries";
        public const string FK_MD_DICTIONARIES_TABLES_MD_TABLES = "FK_md_dictionaries_tables_md_tables";

        /// <summary>
        /// Five FK_ values follow this key.
        /// </summary>
        public const string PK_MD_FIELDS = "PK_md_fields";
        public const string FK_MD_FIELDS_MD_GRIDS = "FK_md_fields_md_grids";
        public const string FK_MD_FIELDS_MD_LINK_TABLES = "FK_md_fields_md_link_tables";
        public const string FK_MD_FIELDS_MD_MASKS = "FK_md_fields_md_masks";
        public const string FK_MD_FIELDS_MD_TABLES = "FK_md_fields_md_tables";
        public const string FK_MD_FIELDS_MD_TYPES = "FK_md_fields_md_types";

        /// <summary>
        /// Four FK_ values follow; they mirror the md_fields block minus the grids target.
        /// </summary>
        public const string PK_MD_FIELDS_CPL = "PK_md_fields_cpl";
        public const string FK_MD_FIELDS_CPL_MD_LINK_TABLES = "FK_md_fields_cpl_md_link_tables";
        public const string FK_MD_FIELDS_CPL_MD_MASKS = "FK_md_fields_cpl_md_masks";
        public const string FK_MD_FIELDS_CPL_MD_TABLES = "FK_md_fields_cpl_md_tables";
        public const string FK_MD_FIELDS_CPL_MD_TYPES = "FK_md_fields_cpl_md_types";

        /// <summary>
        /// "FK_md_fields_regexp_md_fields" is a prefix of "FK_md_fields_regexp_md_fields_cpl", so
        /// only whole-value comparison separates them.
        /// </summary>
        public const string PK_MD_FIELDS_REGEXP = "PK_md_fields_regexp";
        public const string FK_MD_FIELDS_REGEXP_MD_FIELDS = "FK_md_fields_regexp_md_fields";
        public const string FK_MD_FIELDS_REGEXP_MD_FIELDS_CPL = "FK_md_fields_regexp_md_fields_cpl";

        /// <summary>
        /// Two FK_ values, distinguished by the word suffixes "_display" and "_value".
        /// </summary>
        public const string PK_MD_GRIDS = "PK_md_grids";
        public const string FK_MD_GRIDS_MD_FIELDS_DISPLAY = "FK_md_grids_md_fields_display";
        public const string FK_MD_GRIDS_MD_FIELDS_VALUE = "FK_md_grids_md_fields_value";

        /// <summary>
        /// Two FK_ values with word suffixes "_table_name" and "_grid_name".
        /// </summary>
        public const string PK_MD_GRIDS_FIELDS = "PK_md_grids_fields";
        public const string FK_MD_GRIDS_FIELDS_MD_FIELDS_TABLE_NAME = "FK_md_grids_fields_md_fields_table_name";
        public const string FK_MD_GRIDS_FIELDS_MD_GRIDS_GRID_NAME = "FK_md_grids_fields_md_grids_grid_name";

        /// <summary>
        /// Three FK_ values follow; two end in text whose keys appear in the next two blocks.
        /// </summary>
        public const string PK_MD_GRIDS_SUMMARIES = "PK_md_grids_summaries";
        public const string FK_MD_GRIDS_SUMMARIES_MD_GRIDS_FIELDS = "FK_md_grids_summaries_md_grids_fields";
        public const string FK_MD_GRIDS_SUMMARIES_MD_GRIDS_SUMMARIES_FUNCTIONS = "FK_md_grids_summaries_md_grids_summaries_functions";
        public const string FK_MD_GRIDS_SUMMARIES_MD_GRIDS_SUMMARIES_POSITIONS = "FK_md_grids_summaries_md_grids_summaries_positions";

        /// <summary>
        /// Two keys with no FK_ values follow.
        /// </summary>
        public const string PK_MD_GRIDS_SUMMARIES_FUNCTIONS = "PK_md_grids_summaries_functions";

        public const string PK_MD_GRIDS_SUMMARIES_POSITIONS = "PK_md_grids_summaries_positions";

        /// <summary>
        /// A run of md_ keys with at most one FK_ value each begins here.
        /// </summary>
        public const string PK_MD_LANGUAGES = "PK_md_languages";

        public const string PK_MD_LINK_TABLES = "PK_md_link_tables";

        /// <summary>
        /// One FK_ value, ending in "md_link_tables".
        /// </summary>
        public const string PK_MD_LINK_VALUES = "PK_md_link_values";
        public const string FK_MD_LINK_VALUES_MD_LINK_TABLES = "FK_md_link_values_md_link_tables";

        /// <summary>
        /// Three keys with no FK_ values follow.
        /// </summary>
        public const string PK_MD_MASKS = "PK_md_masks";

        public const string PK_MD_STRINGS = "PK_md_strings";

        public const string PK_MD_TABLES = "PK_md_tables";

        /// <summary>
        /// One FK_ value, ending in "md_tables".
        /// </summary>
        public const string PK_MD_TABLES_EXPORT = "PK_md_tables_export";
        public const string FK_MD_TABLES_EXPORT_MD_TABLES = "FK_md_tables_export_md_tables";

        /// <summary>
        /// One FK_ value, ending in "md_tables".
        /// </summary>
        public const string PK_MD_TABLES_ORM = "PK_md_tables_orm";
        public const string FK_MD_TABLES_ORM_MD_TABLES = "FK_md_tables_orm_md_tables";

        /// <summary>
        /// A key with no FK_ values.
        /// </summary>
        public const string PK_MD_TYPES = "PK_md_types";

        /// <summary>
        /// A long run of nm_ keys starts here; most have no FK_ values of their own.
        /// </summary>
        public const string PK_NM_ACCOUNTS_OPERATIONS = "PK_nm_accounts_operations";

        public const string PK_NM_ACTIONS = "PK_nm_actions";

        public const string PK_NM_ACTIVITIES = "PK_nm_activities";

        /// <summary>
        /// A key with no FK_ values; FK_ values ending in "nm_batches_statuses" sit in the
        /// ba_batches_activities and bo_batches blocks.
        /// </summary>
        public const string PK_NM_BATCHES_STATUSES = "PK_nm_batches_statuses";

        /// <summary>
        /// The key spells "compagnies", while the target text in the acc_bordereaux_companies block
        /// spells "companies".
        /// </summary>
        public const string PK_NM_BORDEREAUX_COMPAGNIES_TYPES = "PK_nm_bordereaux_compagnies_types";

        public const string PK_NM_BRANDS = "PK_nm_brands";

        public const string PK_NM_CLAIMS_CONVENTIONS = "PK_nm_claims_conventions";

        public const string PK_NM_CLAIMS_EVENTS_CATEGORIES = "PK_nm_claims_events_categories";

        /// <summary>
        /// One FK_ value follows.
        /// </summary>
        public const string PK_NM_CLAIMS_NATURES = "PK_nm_claims_natures";
        public const string FK_NM_CLAIMS_NATURES_NM_CLAIMS_CONVENTIONS = "FK_nm_claims_natures_nm_claims_conventions";

        /// <summary>
        /// One FK_ value follows.
        /// </summary>
        public const string PK_NM_CLAIMS_TIERS_TYPES = "PK_nm_claims_tiers_types";
        public const string FK_NM_CLAIMS_TIERS_TYPES_DYN_SCENARIOS = "FK_nm_claims_tiers_types_dyn_scenarios";

        public const string PK_NM_CLAIMS_VARIABLES = "PK_nm_claims_variables";

        /// <summary>
        /// A key with no FK_ values.
        /// </summary>
        public const string PK_NM_COUNTRIES = "PK_nm_countries";

        /// <summary>
        /// One FK_ value follows, ending in "nm_countries".
        /// </summary>
        public const string PK_NM_COUNTRIES_DEPARTMENTS = "PK_nm_countries_departments";
        public const string FK_NM_COUNTRIES_DEPARTMENTS_NM_COUNTRIES = "FK_nm_countries_departments_nm_countries";

        /// <summary>
        /// One FK_ value follows, ending in the nm_countries_departments text.
        /// </summary>
        public const string PK_NM_COUNTRIES_POSTCODES = "PK_nm_countries_postcodes";
        public const string FK_NM_COUNTRIES_POSTCODES_NM_COUNTRIES_DEPARTMENTS = "FK_nm_countries_postcodes_nm_countries_departments";

        /// <summary>
        /// A key with no FK_ values; many FK_ values elsewhere end in this text plus a suffix.
        /// </summary>
        public const string PK_NM_DOCUMENTS_OUTPUT_TYPES = "PK_nm_documents_output_types";

        /// <summary>
        /// One FK_ value follows, ending in "pol_acts".
        /// </summary>
        public const string PK_NM_ENDORSEMENT_PATTERNS = "PK_nm_endorsement_patterns";
        public const string FK_NM_ENDORSEMENT_PATTERNS_POL_ACTS = "FK_nm_endorsement_patterns_pol_acts";

        /// <summary>
        /// The block spells "endorsment" while its first FK_ target spells "endorsement"; the texts
        /// differ by a letter.
        /// </summary>
        public const string PK_NM_ENDORSMENT_PATTERNS_FAMILIES = "PK_nm_endorsment_patterns_families";
        public const string FK_NM_ENDORSMENT_PATTERNS_FAMILIES_NM_ENDORSEMENT_PATTERNS = "FK_nm_endorsment_patterns_families_nm_endorsement_patterns";
        public const string FK_NM_ENDORSMENT_PATTERNS_FAMILIES_POL_ACTS = "FK_nm_endorsment_patterns_families_pol_acts";
        public const string FK_NM_ENDORSMENT_PATTERNS_FAMILIES_PR_FAMILIES = "FK_nm_endorsment_patterns_families_pr_families";

        /// <summary>
        /// One FK_ value follows.
        /// </summary>
        public const string PK_NM_FORMATS = "PK_nm_formats";
        public const string FK_NM_FORMATS_NM_FORMATS_TRANSFORMATION_TYPES = "FK_nm_formats_nm_formats_transformation_types";

        /// <summary>
        /// A run of nm_ keys with no FK_ values follows.
        /// </summary>
        public const string PK_NM_FORMATS_TRANSFORMATION_TYPES = "PK_nm_formats_transformation_types";

        public const string PK_NM_INDICES = "PK_nm_indices";

        public const string PK_NM_INPUT_DATA_DUMP_TYPES = "PK_nm_input_data_dump_types";

        public const string PK_NM_INVOICES_NM_MONTHLY_PAYMENTS_STATUSES = "PK_nm_invoices_nm_monthly_payments_statuses";

        public const string PK_NM_INVOICES_OPERATIONS = "PK_nm_invoices_operations";

        /// <summary>
        /// A key with no FK_ values.
        /// </summary>
        public const string PK_NM_MAILS = "PK_nm_mails";

        public const string PK_NM_MASTERBROKER_COMM_TYPES = "PK_nm_masterbroker_comm_types";

        /// <summary>
        /// One FK_ value follows.
        /// </summary>
        public const string PK_NM_MASTERBROKER_COMM_VALUES = "PK_nm_masterbroker_comm_values";
        public const string FK_NM_MASTERBROKER_COMM_VALUES_NM_MASTERBROKER_COMM_TYPES = "FK_nm_masterbroker_comm_values_nm_masterbroker_comm_types";

        public const string PK_NM_PAGE_BREAKS = "PK_nm_page_breaks";

        /// <summary>
        /// The key spells "payement" while FK_ values in the acc_transactions and
        /// acc_trn_bordereaux blocks end in "payment"; they do not match by comparison.
        /// </summary>
        public const string PK_NM_PAYEMENT_MODES = "PK_nm_payement_modes";

        /// <summary>
        /// A key with no FK_ values.
        /// </summary>
        public const string PK_NM_POL_MONTHLY_PAYMENTS = "PK_nm_pol_monthly_payments";

        /// <summary>
        /// One FK_ value follows.
        /// </summary>
        public const string PK_NM_POL_MONTHLY_PAYMENTS_DAYS = "PK_nm_pol_monthly_payments_days";
        public const string FK_NM_POL_MONTHLY_PAYMENTS_DAYS_NM_POL_MONTHLY_PAYMENTS = "FK_nm_pol_monthly_payments_days_nm_pol_monthly_payments";

        /// <summary>
        /// One FK_ value follows.
        /// </summary>
        public const string PK_NM_POL_OPERATIONS = "PK_nm_pol_operations";
        public const string FK_NM_POL_OPERATIONS_POL_ACTS = "FK_nm_pol_operations_pol_acts";

        /// <summary>
        /// A key with no FK_ values.
        /// </summary>
        public const string PK_NM_POL_RENEW_TYPES = "PK_nm_pol_renew_types";

        /// <summary>
        /// The key ends in "_split_1" while the FK_ value begins "nm_pol_renew_types_split" without
        /// the suffix.
        /// </summary>
        public const string PK_NM_POL_RENEW_TYPES_SPLIT_1 = "PK_nm_pol_renew_types_split_1";
        public const string FK_NM_POL_RENEW_TYPES_SPLIT_NM_POL_RENEW_TYPES = "FK_nm_pol_renew_types_split_nm_pol_renew_types";

        /// <summary>
        /// A key with no FK_ values.
        /// </summary>
        public const string PK_NM_POSITIONS = "PK_nm_positions";

        /// <summary>
        /// One FK_ value follows.
        /// </summary>
        public const string PK_NM_PRODUCTS_VARIABLES = "PK_nm_products_variables";
        public const string FK_NM_PRODUCTS_VARIABLES_NM_PRODUCTS_VARIABLES_TYPES = "FK_nm_products_variables_nm_products_variables_types";

        /// <summary>
        /// A run of nm_ keys with no FK_ values follows.
        /// </summary>
        public const string PK_NM_PRODUCTS_VARIABLES_TYPES = "PK_nm_products_variables_types";

        public const string PK_NM_REFERENCE_DATABASE_OBJECTS = "PK_nm_reference_database_objects";

        public const string PK_NM_REPARTITIONS_TYPES = "PK_nm_repartitions_types";

        public const string PK_NM_RISKS_MOVEMENTS = "PK_nm_risks_movements";

        public const string PK_NM_SMTP_SERVERS = "PK_nm_smtp_servers";

        public const string PK_NM_STATUS_CLIENTS = "PK_nm_status_clients";

        /// <summary>
        /// One FK_ value follows, ending in "act_tax_entities".
        /// </summary>
        public const string PK_NM_TAXES = "PK_nm_taxes";
        public const string FK_NM_TAXES_ACT_TAX_ENTITIES = "FK_nm_taxes_act_tax_entities";

        /// <summary>
        /// A run of nm_ keys with no FK_ values follows.
        /// </summary>
        public const string PK_NM_TITLES = "PK_nm_titles";

        public const string PK_NM_TRANSACTIONS_TYPES = "PK_nm_transactions_types";

        public const string PK_NM_TYPES_ADDRESSES = "PK_nm_types_addresses";

        /// <summary>
        /// The key spells "claim" while the target in the claim_mvts block spells "clm".
        /// </summary>
        public const string PK_NM_TYPES_MVTS_CLAIM = "PK_nm_types_mvts_claim";

        public const string PK_NM_TYPES_MVTS_POL = "PK_nm_types_mvts_pol";

        public const string PK_NM_TYPES_POL = "PK_nm_types_pol";

        /// <summary>
        /// Three FK_ values follow with the same target text, told apart by unsuffixed, "1" and "2"
        /// endings.
        /// </summary>
        public const string PK_NM_TYPES_RETRO = "PK_nm_types_retro";
        public const string FK_NM_TYPES_RETRO_NM_TYPES_RETRO_BASE_AMOUNT = "FK_nm_types_retro_nm_types_retro_base_amount";
        public const string FK_NM_TYPES_RETRO_NM_TYPES_RETRO_BASE_AMOUNT1 = "FK_nm_types_retro_nm_types_retro_base_amount1";
        public const string FK_NM_TYPES_RETRO_NM_TYPES_RETRO_BASE_AMOUNT2 = "FK_nm_types_retro_nm_types_retro_base_amount2";

        /// <summary>
        /// A run of keys with no FK_ values follows.
        /// </summary>
        public const string PK_NM_TYPES_RETRO_BASE_AMOUNT = "PK_nm_types_retro_base_amount";

        public const string PK_NM_UMR = "PK_nm_umr";

        public const string PK_NM_YESNO_VALUES = "PK_nm_yesno_values";

        /// <summary>
        /// Three keys with no FK_ values follow.
        /// </summary>
        public const string PK_OBJ_OBJECTS = "PK_obj_objects";

        public const string PK_PARAMETERS_EXPORT = "PK_parameters_export";

        public const string PK_PARAMETERS_IMPORT = "PK_parameters_import";

        /// <summary>
        /// One FK_ value follows.
        /// </summary>
        public const string PK_POL_ACTS = "PK_pol_acts";
        public const string FK_POL_ACTS_POL_MVTS = "FK_pol_acts_pol_mvts";

        /// <summary>
        /// A key with no FK_ values.
        /// </summary>
        public const string PK_POL_CLASSES = "PK_pol_classes";

        /// <summary>
        /// Two FK_ values follow.
        /// </summary>
        public const string PK_POL_CPL = "PK_pol_cpl";
        public const string FK_POL_CPL_GRPUSG_USAGES = "FK_pol_cpl_grpusg_usages";
        public const string FK_POL_CPL_POL_POLICIES_SITUATIONS = "FK_pol_cpl_pol_policies_situations";

        /// <summary>
        /// One FK_ value follows.
        /// </summary>
        public const string PK_POL_MVTS = "PK_pol_mvts";
        public const string FK_POL_MVTS_NM_TYPES_MVTS_POL = "FK_pol_mvts_nm_types_mvts_pol";

        /// <summary>
        /// A key with no FK_ values.
        /// </summary>
        public const string PK_POL_PERIODS = "PK_pol_periods";

        /// <summary>
        /// Seven FK_ values follow this key.
        /// </summary>
        public const string PK_POL_POLICIES = "PK_pol_policies";
        public const string FK_POL_POLICIES_ACC_CTS_TYPES = "FK_pol_policies_acc_cts_types";
        public const string FK_POL_POLICIES_ACC_CURRENCIES = "FK_pol_policies_acc_currencies";
        public const string FK_POL_POLICIES_ACT_BRANCHES_DEPARTMENTS = "FK_pol_policies_act_branches_departments";
        public const string FK_POL_POLICIES_ACT_CIES = "FK_pol_policies_act_cies";
        public const string FK_POL_POLICIES_ACT_CLIENTS = "FK_pol_policies_act_clients";
        public const string FK_POL_POLICIES_POL_POLICIES_SITUATIONS = "FK_pol_policies_pol_policies_situations";
        public const string FK_POL_POLICIES_PR_PRODUCTS_BRANCHES = "FK_pol_policies_pr_products_branches";

        /// <summary>
        /// Three FK_ values follow.
        /// </summary>
        public const string PK_POL_POLICIES_ACCOUNTS = "PK_pol_policies_accounts";
        public const string FK_POL_POLICIES_ACCOUNTS_ACT_ACCOUNTS = "FK_pol_policies_accounts_act_accounts";
        public const string FK_POL_POLICIES_ACCOUNTS_NM_POL_MONTHLY_PAYMENTS_DAYS = "FK_pol_policies_accounts_nm_pol_monthly_payments_days";
        public const string FK_POL_POLICIES_ACCOUNTS_POL_POLICIES = "FK_pol_policies_accounts_pol_policies";

        /// <summary>
        /// Thirteen FK_ values follow this key.
        /// </summary>
        public const string PK_POL_POLICIES_SITUATIONS = "PK_pol_policies_situations";
        public const string FK_POL_POLICIES_SITUATIONS_BA_BATCHES = "FK_pol_policies_situations_ba_batches";
        public const string FK_POL_POLICIES_SITUATIONS_INPUT_DATA_DUMP_HEADER = "FK_pol_policies_situations_input_data_dump_header";
        public const string FK_POL_POLICIES_SITUATIONS_NM_ENDORSEMENT_PATTERNS = "FK_pol_policies_situations_nm_endorsement_patterns";
        public const string FK_POL_POLICIES_SITUATIONS_NM_INDICES = "FK_pol_policies_situations_nm_indices";
        public const string FK_POL_POLICIES_SITUATIONS_NM_POL_OPERATIONS = "FK_pol_policies_situations_nm_pol_operations";
        /// <summary>
        /// "nm_pol_renew_types" is a prefix of "nm_pol_renew_types_split", so the two FK_ values
        /// here differ only by that tail.
        /// </summary>
        public const string FK_POL_POLICIES_SITUATIONS_NM_POL_RENEW_TYPES = "FK_pol_policies_situations_nm_pol_renew_types";
        public const string FK_POL_POLICIES_SITUATIONS_NM_POL_RENEW_TYPES_SPLIT = "FK_pol_policies_situations_nm_pol_renew_types_split";
        public const string FK_POL_POLICIES_SITUATIONS_POL_ACTS = "FK_pol_policies_situations_pol_acts";
        public const string FK_POL_POLICIES_SITUATIONS_POL_MVTS = "FK_pol_policies_situations_pol_mvts";
        public const string FK_POL_POLICIES_SITUATIONS_POL_PERIODS = "FK_pol_policies_situations_pol_periods";
        public const string FK_POL_POLICIES_SITUATIONS_POL_POLICIES = "FK_pol_policies_situations_pol_policies";
        public const string FK_POL_POLICIES_SITUATIONS_SQ_SEQUENCES = "FK_pol_policies_situations_sq_sequences";
        public const string FK_POL_POLICIES_SITUATIONS_USR_USERS = "FK_pol_policies_situations_usr_users";

        /// <summary>
        /// Three FK_ values follow.
        /// </summary>
        public const string PK_POL_POLICIES_SITUATIONS_INTRODUCERS = "PK_pol_policies_situations_introducers";
        public const string FK_POL_POLICIES_SITUATIONS_INTRODUCERS_ACT_INTRODUCERS = "FK_pol_policies_situations_introducers_act_introducers";
        public const string FK_POL_POLICIES_SITUATIONS_INTRODUCERS_INT_RETROCESSIONS = "FK_pol_policies_situations_introducers_int_retrocessions";
        public const string FK_POL_POLICIES_SITUATIONS_INTRODUCERS_POL_POLICIES_SITUATIONS = "FK_pol_policies_situations_introducers_pol_policies_situations";

        /// <summary>
        /// The key ends in "_1" while the FK_ values start with plain
        /// "pol_policies_situations_main_invoices".
        /// </summary>
        public const string PK_POL_POLICIES_SITUATIONS_MAIN_INVOICES_1 = "PK_pol_policies_situations_main_invoices_1";
        public const string FK_POL_POLICIES_SITUATIONS_MAIN_INVOICES_ACC_INVOICES = "FK_pol_policies_situations_main_invoices_acc_invoices";
        public const string FK_POL_POLICIES_SITUATIONS_MAIN_INVOICES_POL_POLICIES_SITUATIONS = "FK_pol_policies_situations_main_invoices_pol_policies_situations";

        /// <summary>
        /// Two FK_ values follow.
        /// </summary>
        public const string PK_POL_POLICIES_SITUATIONS_REGUL_INVOICES = "PK_pol_policies_situations_regul_invoices";
        public const string FK_POL_POLICIES_SITUATIONS_REGUL_INVOICES_ACC_INVOICES = "FK_pol_policies_situations_regul_invoices_acc_invoices";
        public const string FK_POL_POLICIES_SITUATIONS_REGUL_INVOICES_POL_POLICIES_SITUATIONS = "FK_pol_policies_situations_regul_invoices_pol_policies_situations";

        /// <summary>
        /// Three FK_ values follow.
        /// </summary>
        public const string PK_POL_POLICIES_SITUATIONS_REPARTITIONS = "PK_pol_policies_situations_repartitions";
        public const string FK_POL_POLICIES_SITUATIONS_REPARTITIONS_ACT_CIES = "FK_pol_policies_situations_repartitions_act_cies";
        public const string FK_POL_POLICIES_SITUATIONS_REPARTITIONS_NM_REPARTITIONS_TYPES = "FK_pol_policies_situations_repartitions_nm_repartitions_types";
        public const string FK_POL_POLICIES_SITUATIONS_REPARTITIONS_POL_POLICIES_SITUATIONS = "FK_pol_policies_situations_repartitions_pol_policies_situations";

        /// <summary>
        /// One FK_ value follows.
        /// </summary>
        public const string PK_POL_SUBCLASSES = "PK_pol_subclasses";
        public const string FK_POL_SUBCLASSES_POL_CLASSES = "FK_pol_subclasses_pol_classes";

        /// <summary>
        /// Seven FK_ values follow: five ending in nm_formats text (unsuffixed then 1 to 4) and two
        /// more.
        /// </summary>
        public const string PK_POL_VARIABLES = "PK_pol_variables";
        public const string FK_POL_VARIABLES_NM_FORMATS = "FK_pol_variables_nm_formats";
        public const string FK_POL_VARIABLES_NM_FORMATS1 = "FK_pol_variables_nm_formats1";
        public const string FK_POL_VARIABLES_NM_FORMATS2 = "FK_pol_variables_nm_formats2";
        public const string FK_POL_VARIABLES_NM_FORMATS3 = "FK_pol_variables_nm_formats3";
        public const string FK_POL_VARIABLES_NM_FORMATS4 = "FK_pol_variables_nm_formats4";
        /// <summary>
        /// The value ends in "1" with no unsuffixed sibling in the block.
        /// </summary>
        public const string FK_POL_VARIABLES_POL_POLICIES_SITUATIONS1 = "FK_pol_variables_pol_policies_situations1";
        public const string FK_POL_VARIABLES_PR_PRODUCTS_VARIABLES = "FK_pol_variables_pr_products_variables";

        /// <summary>
        /// Two FK_ values follow.
        /// </summary>
        public const string PK_POL_VARIABLES_TAXES = "PK_pol_variables_taxes";
        public const string FK_POL_VARIABLES_TAXES_ACC_TAXES = "FK_pol_variables_taxes_acc_taxes";
        public const string FK_POL_VARIABLES_TAXES_POL_VARIABLES = "FK_pol_variables_taxes_pol_variables";

        /// <summary>
        /// Six FK_ values follow; the first four share the "acc_invoices" target text, told apart
        /// by unsuffixed and then 1 to 3.
        /// </summary>
        public const string PK_POLICIES_REPLACED_INVOICES = "PK_policies_replaced_invoices";
        public const string FK_POLICIES_REPLACED_INVOICES_ACC_INVOICES = "FK_policies_replaced_invoices_acc_invoices";
        public const string FK_POLICIES_REPLACED_INVOICES_ACC_INVOICES1 = "FK_policies_replaced_invoices_acc_invoices1";
        public const string FK_POLICIES_REPLACED_INVOICES_ACC_INVOICES2 = "FK_policies_replaced_invoices_acc_invoices2";
        public const string FK_POLICIES_REPLACED_INVOICES_ACC_INVOICES3 = "FK_policies_replaced_invoices_acc_invoices3";
        public const string FK_POLICIES_REPLACED_INVOICES_CRYSTAL_ERRORS_CODES = "FK_policies_replaced_invoices_crystal_errors_codes";
        public const string FK_POLICIES_REPLACED_INVOICES_POLICIES_REPLACED_LOTS = "FK_policies_replaced_invoices_policies_replaced_lots";

        /// <summary>
        /// Two FK_ values differ only by the trailing "1".
        /// </summary>
        public const string PK_POLICIES_REPLACED_LOTS = "PK_policies_replaced_lots";
        public const string FK_POLICIES_REPLACED_LOTS_PR_PRODUCTS = "FK_policies_replaced_lots_pr_products";
        public const string FK_POLICIES_REPLACED_LOTS_PR_PRODUCTS1 = "FK_policies_replaced_lots_pr_products1";

        /// <summary>
        /// Five FK_ values follow; three share "pol_policies_situations", told apart by unsuffixed,
        /// "1" and "2".
        /// </summary>
        public const string PK_POLICIES_REPLACED_POLICIES_SITUATIONS = "PK_policies_replaced_policies_situations";
        public const string FK_POLICIES_REPLACED_POLICIES_SITUATIONS_CRYSTAL_ERRORS_CODES = "FK_policies_replaced_policies_situations_crystal_errors_codes";
        public const string FK_POLICIES_REPLACED_POLICIES_SITUATIONS_POL_POLICIES_SITUATIONS = "FK_policies_replaced_policies_situations_pol_policies_situations";
        public const string FK_POLICIES_REPLACED_POLICIES_SITUATIONS_POL_POLICIES_SITUATIONS1 = "FK_policies_replaced_policies_situations_pol_policies_situations1";
        public const string FK_POLICIES_REPLACED_POLICIES_SITUATIONS_POL_POLICIES_SITUATIONS2 = "FK_policies_replaced_policies_situations_pol_policies_situations2";
        public const string FK_POLICIES_REPLACED_POLICIES_SITUATIONS_POLICIES_REPLACED_LOTS = "FK_policies_replaced_policies_situations_policies_replaced_lots";

        /// <summary>
        /// Five FK_ values follow; three share "ris_risks_situations", told apart by unsuffixed,
        /// "1" and "2".
        /// </summary>
        public const string PK_POLICIES_REPLACED_RISKS_SITUATIONS = "PK_policies_replaced_risks_situations";
        public const string FK_POLICIES_REPLACED_RISKS_SITUATIONS_CRYSTAL_ERRORS_CODES = "FK_policies_replaced_risks_situations_crystal_errors_codes";
        public const string FK_POLICIES_REPLACED_RISKS_SITUATIONS_POLICIES_REPLACED_LOTS = "FK_policies_replaced_risks_situations_policies_replaced_lots";
        public const string FK_POLICIES_REPLACED_RISKS_SITUATIONS_RIS_RISKS_SITUATIONS = "FK_policies_replaced_risks_situations_ris_risks_situations";
        public const string FK_POLICIES_REPLACED_RISKS_SITUATIONS_RIS_RISKS_SITUATIONS1 = "FK_policies_replaced_risks_situations_ris_risks_situations1";
        public const string FK_POLICIES_REPLACED_RISKS_SITUATIONS_RIS_RISKS_SITUATIONS2 = "FK_policies_replaced_risks_situations_ris_risks_situations2";

        /// <summary>
        /// The key spells "compagnies".
        /// </summary>
        public const string PK_PR_COMPAGNIES = "PK_pr_compagnies";

        /// <summary>
        /// Fourteen FK_ values follow: three ending in dyn_scenarios text, two in sq_sequences text
        /// and nine others.
        /// </summary>
        public const string PK_PR_FAMILIES = "PK_pr_families";
        public const string FK_PR_FAMILIES_DYN_SCENARIOS = "FK_pr_families_dyn_scenarios";
        public const string FK_PR_FAMILIES_DYN_SCENARIOS1 = "FK_pr_families_dyn_scenarios1";
        public const string FK_PR_FAMILIES_DYN_SCENARIOS2 = "FK_pr_families_dyn_scenarios2";
        public const string FK_PR_FAMILIES_GRPCLS_GROUPS = "FK_pr_families_grpcls_groups";
        public const string FK_PR_FAMILIES_GRPUSG_GROUPS = "FK_pr_families_grpusg_groups";
        public const string FK_PR_FAMILIES_GRPZON_GROUPS = "FK_pr_families_grpzon_groups";
        public const string FK_PR_FAMILIES_MD_CULTURES = "FK_pr_families_md_cultures";
        public const string FK_PR_FAMILIES_NM_INDICES = "FK_pr_families_nm_indices";
        public const string FK_PR_FAMILIES_NM_POL_RENEW_TYPES = "FK_pr_families_nm_pol_renew_types";
        public const string FK_PR_FAMILIES_NM_TYPES_POL = "FK_pr_families_nm_types_pol";
        public const string FK_PR_FAMILIES_POL_CLASSES = "FK_pr_families_pol_classes";
        public const string FK_PR_FAMILIES_POL_SUBCLASSES = "FK_pr_families_pol_subclasses";
        public const string FK_PR_FAMILIES_SQ_SEQUENCES = "FK_pr_families_sq_sequences";
        public const string FK_PR_FAMILIES_SQ_SEQUENCES1 = "FK_pr_families_sq_sequences1";

        /// <summary>
        /// Ten FK_ values follow, mirroring several targets of the pr_families block.
        /// </summary>
        public const string PK_PR_FAMILIES_BRANCHES = "PK_pr_families_branches";
        public const string FK_PR_FAMILIES_BRANCHES_ACT_BRANCHES = "FK_pr_families_branches_act_branches";
        public const string FK_PR_FAMILIES_BRANCHES_DYN_SCENARIOS = "FK_pr_families_branches_dyn_scenarios";
        public const string FK_PR_FAMILIES_BRANCHES_DYN_SCENARIOS1 = "FK_pr_families_branches_dyn_scenarios1";
        public const string FK_PR_FAMILIES_BRANCHES_DYN_SCENARIOS2 = "FK_pr_families_branches_dyn_scenarios2";
        public const string FK_PR_FAMILIES_BRANCHES_GRPCLS_GROUPS = "FK_pr_families_branches_grpcls_groups";
        public const string FK_PR_FAMILIES_BRANCHES_GRPUSG_GROUPS = "FK_pr_families_branches_grpusg_groups";
        public const string FK_PR_FAMILIES_BRANCHES_GRPZON_GROUPS = "FK_pr_families_branches_grpzon_groups";
        public const string FK_PR_FAMILIES_BRANCHES_MD_CULTURES = "FK_pr_families_branches_md_cultures";
        public const string FK_PR_FAMILIES_BRANCHES_NM_INDICES = "FK_pr_families_branches_nm_indices";
        public const string FK_PR_FAMILIES_BRANCHES_PR_FAMILIES = "FK_pr_families_branches_pr_families";

        /// <summary>
        /// Two FK_ values; the first ends in "act_cies1" with no unsuffixed sibling.
        /// </summary>
        public const string PK_PR_FAMILIES_CIES = "PK_pr_families_cies";
        public const string FK_PR_FAMILIES_CIES_ACT_CIES1 = "FK_pr_families_cies_act_cies1";
        public const string FK_PR_FAMILIES_CIES_PR_FAMILIES = "FK_pr_families_cies_pr_families";

        /// <summary>
        /// One FK_ value follows.
        /// </summary>
        public const string PK_PR_FAMILIES_FORMULAS = "PK_pr_families_formulas";
        public const string FK_PR_FAMILIES_FORMULAS_PR_FAMILIES = "FK_pr_families_formulas_pr_families";

        /// <summary>
        /// Two FK_ values follow.
        /// </summary>
        public const string PK_PR_FAMILIES_FORMULAS_VARIABLES = "PK_pr_families_formulas_variables";
        public const string FK_PR_FAMILIES_FORMULAS_VARIABLES_PR_FAMILIES_FORMULAS = "FK_pr_families_formulas_variables_pr_families_formulas";
        public const string FK_PR_FAMILIES_FORMULAS_VARIABLES_PR_FAMILIES_VARIABLES = "FK_pr_families_formulas_variables_pr_families_variables";

        /// <summary>
        /// One FK_ value follows.
        /// </summary>
        public const string PK_PR_FAMILIES_NATURES = "PK_pr_families_natures";
        public const string FK_PR_FAMILIES_NATURES_PR_FAMILIES = "FK_pr_families_natures_pr_families";

        /// <summary>
        /// Three FK_ values follow; the last contains "pr_families_variables" twice.
        /// </summary>
        public const string PK_PR_FAMILIES_VARIABLES = "PK_pr_families_variables";
        public const string FK_PR_FAMILIES_VARIABLES_NM_PRODUCTS_VARIABLES = "FK_pr_families_variables_nm_products_variables";
        public const string FK_PR_FAMILIES_VARIABLES_PR_FAMILIES = "FK_pr_families_variables_pr_families";
        public const string FK_PR_FAMILIES_VARIABLES_PR_FAMILIES_VARIABLES = "FK_pr_families_variables_pr_families_variables";

        /// <summary>
        /// Eleven FK_ values follow: four in pol_mvts text, three in sq_sequences text and four
        /// others.
        /// </summary>
        public const string PK_PR_PRODUCTS = "PK_pr_products";
        public const string FK_PR_PRODUCTS_CTS_CHAINS = "FK_pr_products_cts_chains";
        public const string FK_PR_PRODUCTS_NM_YESNO_VALUES = "FK_pr_products_nm_yesno_values";
        public const string FK_PR_PRODUCTS_POL_MVTS = "FK_pr_products_pol_mvts";
        public const string FK_PR_PRODUCTS_POL_MVTS1 = "FK_pr_products_pol_mvts1";
        public const string FK_PR_PRODUCTS_POL_MVTS2 = "FK_pr_products_pol_mvts2";
        public const string FK_PR_PRODUCTS_POL_MVTS3 = "FK_pr_products_pol_mvts3";
        public const string FK_PR_PRODUCTS_PR_FAMILIES_CIES = "FK_pr_products_pr_families_cies";
        public const string FK_PR_PRODUCTS_PR_FAMILIES_FORMULAS = "FK_pr_products_pr_families_formulas";
        public const string FK_PR_PRODUCTS_SQ_SEQUENCES = "FK_pr_products_sq_sequences";
        public const string FK_PR_PRODUCTS_SQ_SEQUENCES1 = "FK_pr_products_sq_sequences1";
        public const string FK_PR_PRODUCTS_SQ_SEQUENCES2 = "FK_pr_products_sq_sequences2";

        /// <summary>
        /// Thirty-eight FK_ values follow, including seven-value runs for output types, mails, page
        /// breaks and sequences, and a four-value pol_mvts run.
        /// </summary>
        public const string PK_PR_PRODUCTS_BRANCHES = "PK_pr_products_branches";
        public const string FK_PR_PRODUCTS_BRANCHES_ACC_CURRENCIES = "FK_pr_products_branches_acc_currencies";
        public const string FK_PR_PRODUCTS_BRANCHES_ACT_ACCOUNTS = "FK_pr_products_branches_act_accounts";
        public const string FK_PR_PRODUCTS_BRANCHES_ACT_BRANCHES = "FK_pr_products_branches_act_branches";
        public const string FK_PR_PRODUCTS_BRANCHES_ACT_CIES = "FK_pr_products_branches_act_cies";
        public const string FK_PR_PRODUCTS_BRANCHES_NM_DOCUMENTS_OUTPUT_TYPES = "FK_pr_products_branches_nm_documents_output_types";
        public const string FK_PR_PRODUCTS_BRANCHES_NM_DOCUMENTS_OUTPUT_TYPES1 = "FK_pr_products_branches_nm_documents_output_types1";
        public const string FK_PR_PRODUCTS_BRANCHES_NM_DOCUMENTS_OUTPUT_TYPES2 = "FK_pr_products_branches_nm_documents_output_types2";
        public const string FK_PR_PRODUCTS_BRANCHES_NM_DOCUMENTS_OUTPUT_TYPES3 = "FK_pr_products_branches_nm_documents_output_types3";
        public const string FK_PR_PRODUCTS_BRANCHES_NM_DOCUMENTS_OUTPUT_TYPES4 = "FK_pr_products_branches_nm_documents_output_types4";
        public const string FK_PR_PRODUCTS_BRANCHES_NM_DOCUMENTS_OUTPUT_TYPES5 = "FK_pr_products_branches_nm_documents_output_types5";
        public const string FK_PR_PRODUCTS_BRANCHES_NM_DOCUMENTS_OUTPUT_TYPES6 = "FK_pr_products_branches_nm_documents_output_types6";
        public const string FK_PR_PRODUCTS_BRANCHES_NM_MAILS = "FK_pr_products_branches_nm_mails";
        public const string FK_PR_PRODUCTS_BRANCHES_NM_MAILS1 = "FK_pr_products_branches_nm_mails1";
        public const string FK_PR_PRODUCTS_BRANCHES_NM_MAILS2 = "FK_pr_products_branches_nm_mails2";
        public const string FK_PR_PRODUCTS_BRANCHES_NM_MAILS3 = "FK_pr_products_branches_nm_mails3";
        public const string FK_PR_PRODUCTS_BRANCHES_NM_MAILS4 = "FK_pr_products_branches_nm_mails4";
        public const string FK_PR_PRODUCTS_BRANCHES_NM_MAILS5 = "FK_pr_products_branches_nm_mails5";
        public const string FK_PR_PRODUCTS_BRANCHES_NM_MAILS6 = "FK_pr_products_branches_nm_mails6";
        public const string FK_PR_PRODUCTS_BRANCHES_NM_PAGE_BREAKS = "FK_pr_products_branches_nm_page_breaks";
        public const string FK_PR_PRODUCTS_BRANCHES_NM_PAGE_BREAKS1 = "FK_pr_products_branches_nm_page_breaks1";
        public const string FK_PR_PRODUCTS_BRANCHES_NM_PAGE_BREAKS2 = "FK_pr_products_branches_nm_page_breaks2";
        public const string FK_PR_PRODUCTS_BRANCHES_NM_PAGE_BREAKS3 = "FK_pr_products_branches_nm_page_breaks3";
        public const string FK_PR_PRODUCTS_BRANCHES_NM_PAGE_BREAKS4 = "FK_pr_products_branches_nm_page_breaks4";
        public const string FK_PR_PRODUCTS_BRANCHES_NM_PAGE_BREAKS5 = "FK_pr_products_branches_nm_page_breaks5";
        public const string FK_PR_PRODUCTS_BRANCHES_NM_PAGE_BREAKS6 = "FK_pr_products_branches_nm_page_breaks6";
        public const string FK_PR_PRODUCTS_BRANCHES_NM_YESNO_VALUES = "FK_pr_products_branches_nm_yesno_values";
        public const string FK_PR_PRODUCTS_BRANCHES_POL_MVTS = "FK_pr_products_branches_pol_mvts";
        public const string FK_PR_PRODUCTS_BRANCHES_POL_MVTS1 = "FK_pr_products_branches_pol_mvts1";
        public const string FK_PR_PRODUCTS_BRANCHES_POL_MVTS2 = "FK_pr_products_branches_pol_mvts2";
        public const string FK_PR_PRODUCTS_BRANCHES_POL_MVTS3 = "FK_pr_products_branches_pol_mvts3";
        public const string FK_PR_PRODUCTS_BRANCHES_PR_PRODUCTS = "FK_pr_products_branches_pr_products";
        public const string FK_PR_PRODUCTS_BRANCHES_SQ_SEQUENCES = "FK_pr_products_branches_sq_sequences";
        public const string FK_PR_PRODUCTS_BRANCHES_SQ_SEQUENCES1 = "FK_pr_products_branches_sq_sequences1";
        public const string FK_PR_PRODUCTS_BRANCHES_SQ_SEQUENCES2 = "FK_pr_products_branches_sq_sequences2";
        public const string FK_PR_PRODUCTS_BRANCHES_SQ_SEQUENCES3 = "FK_pr_products_branches_sq_sequences3";
        public const string FK_PR_PRODUCTS_BRANCHES_SQ_SEQUENCES4 = "FK_pr_products_branches_sq_sequences4";
        public const string FK_PR_PRODUCTS_BRANCHES_SQ_SEQUENCES5 = "FK_pr_products_branches_sq_sequences5";
        public const string FK_PR_PRODUCTS_BRANCHES_SQ_SEQUENCES6 = "FK_pr_products_branches_sq_sequences6";

        /// <summary>
        /// Three FK_ values follow.
        /// </summary>
        public const string PK_PR_PRODUCTS_DOCUMENTS = "PK_pr_products_documents";
        public const string FK_PR_PRODUCTS_DOCUMENTS_NM_DOCUMENTS_OUTPUT_TYPES = "FK_pr_products_documents_nm_documents_output_types";
        public const string FK_PR_PRODUCTS_DOCUMENTS_POL_ACTS = "FK_pr_products_documents_pol_acts";
        public const string FK_PR_PRODUCTS_DOCUMENTS_PR_PRODUCTS_BRANCHES = "FK_pr_products_documents_pr_products_branches";

        /// <summary>
        /// Three FK_ values follow.
        /// </summary>
        public const string PK_PR_PRODUCTS_INTRODUCERS = "PK_pr_products_introducers";
        public const string FK_PR_PRODUCTS_INTRODUCERS_ACT_INTRODUCERS = "FK_pr_products_introducers_act_introducers";
        public const string FK_PR_PRODUCTS_INTRODUCERS_INT_RETROCESSIONS = "FK_pr_products_introducers_int_retrocessions";
        public const string FK_PR_PRODUCTS_INTRODUCERS_PR_PRODUCTS_BRANCHES = "FK_pr_products_introducers_pr_products_branches";

        /// <summary>
        /// One FK_ value follows.
        /// </summary>
        public const string PK_PR_PRODUCTS_INTRODUCERS_COMMISSION_SHARINGS = "PK_pr_products_introducers_commission_sharings";
        public const string FK_PR_PRODUCTS_INTRODUCERS_COMMISSION_SHARINGS_PR_PRODUCTS_INTRODUCERS = "FK_pr_products_introducers_commission_sharings_pr_products_introducers";

        /// <summary>
        /// Twelve FK_ values follow, including five in nm_formats text (unsuffixed then 1 to 4).
        /// </summary>
        public const string PK_PR_PRODUCTS_VARIABLES = "PK_pr_products_variables";
        public const string FK_PR_PRODUCTS_VARIABLES_ACT_TREATIES = "FK_pr_products_variables_act_treaties";
        public const string FK_PR_PRODUCTS_VARIABLES_CTS_METHODS = "FK_pr_products_variables_cts_methods";
        public const string FK_PR_PRODUCTS_VARIABLES_NM_FORMATS = "FK_pr_products_variables_nm_formats";
        public const string FK_PR_PRODUCTS_VARIABLES_NM_FORMATS1 = "FK_pr_products_variables_nm_formats1";
        public const string FK_PR_PRODUCTS_VARIABLES_NM_FORMATS2 = "FK_pr_products_variables_nm_formats2";
        public const string FK_PR_PRODUCTS_VARIABLES_NM_FORMATS3 = "FK_pr_products_variables_nm_formats3";
        public const string FK_PR_PRODUCTS_VARIABLES_NM_FORMATS4 = "FK_pr_products_variables_nm_formats4";
        public const string FK_PR_PRODUCTS_VARIABLES_NM_MASTERBROKER_COMM_TYPES = "FK_pr_products_variables_nm_masterbroker_comm_types";
        /// <summary>
        /// The value ends in "1" with no unsuffixed sibling.
        /// </summary>
        public const string FK_PR_PRODUCTS_VARIABLES_NM_UMR1 = "FK_pr_products_variables_nm_umr1";
        public const string FK_PR_PRODUCTS_VARIABLES_PR_FAMILIES_CIES = "FK_pr_products_variables_pr_families_cies";
        public const string FK_PR_PRODUCTS_VARIABLES_PR_FAMILIES_VARIABLES = "FK_pr_products_variables_pr_families_variables";
        public const string FK_PR_PRODUCTS_VARIABLES_PR_PRODUCTS = "FK_pr_products_variables_pr_products";

        /// <summary>
        /// Seven FK_ values follow.
        /// </summary>
        public const string PK_PR_PRODUCTS_VARIABLES_BRANCHES = "PK_pr_products_variables_branches";
        public const string FK_PR_PRODUCTS_VARIABLES_BRANCHES_NM_FORMATS = "FK_pr_products_variables_branches_nm_formats";
        public const string FK_PR_PRODUCTS_VARIABLES_BRANCHES_NM_FORMATS1 = "FK_pr_products_variables_branches_nm_formats1";
        public const string FK_PR_PRODUCTS_VARIABLES_BRANCHES_NM_FORMATS2 = "FK_pr_products_variables_branches_nm_formats2";
        public const string FK_PR_PRODUCTS_VARIABLES_BRANCHES_NM_FORMATS3 = "FK_pr_products_variables_branches_nm_formats3";
        public const string FK_PR_PRODUCTS_VARIABLES_BRANCHES_NM_FORMATS4 = "FK_pr_products_variables_branches_nm_formats4";
        public const string FK_PR_PRODUCTS_VARIABLES_BRANCHES_NM_MASTERBROKER_COMM_TYPES = "FK_pr_products_variables_branches_nm_masterbroker_comm_types";
        public const string FK_PR_PRODUCTS_VARIABLES_BRANCHES_PR_PRODUCTS_VARIABLES = "FK_pr_products_variables_branches_pr_products_variables";

        /// <summary>
        /// Two FK_ values follow.
        /// </summary>
        public const string PK_PR_PRODUCTS_VARIABLES_BRANCHES_REPARTITIONS = "PK_pr_products_variables_branches_repartitions";
        public const string FK_PR_PRODUCTS_VARIABLES_BRANCHES_REPARTITIONS_ACT_CIES_REPARTITIONS = "FK_pr_products_variables_branches_repartitions_act_cies_repartitions";
        public const string FK_PR_PRODUCTS_VARIABLES_BRANCHES_REPARTITIONS_PR_PRODUCTS_VARIABLES_BRANCHES = "FK_pr_products_variables_branches_repartitions_pr_products_variables_branches";

        /// <summary>
        /// Three FK_ values follow.
        /// </summary>
        public const string PK_PR_PRODUCTS_VARIABLES_COMMISSION_TAXES = "PK_pr_products_variables_commission_taxes";
        public const string FK_PR_PRODUCTS_VARIABLES_COMMISSION_TAXES_ACT_BRANCHES = "FK_pr_products_variables_commission_taxes_act_branches";
        public const string FK_PR_PRODUCTS_VARIABLES_COMMISSION_TAXES_NM_TAXES = "FK_pr_products_variables_commission_taxes_nm_taxes";
        public const string FK_PR_PRODUCTS_VARIABLES_COMMISSION_TAXES_PR_PRODUCTS_VARIABLES = "FK_pr_products_variables_commission_taxes_pr_products_variables";

        /// <summary>
        /// The first FK_ value starts "pr_products_variables_int" rather than the block's
        /// "pr_products_variables_introducers" text.
        /// </summary>
        public const string PK_PR_PRODUCTS_VARIABLES_INTRODUCERS = "PK_pr_products_variables_introducers";
        public const string FK_PR_PRODUCTS_VARIABLES_INT_INT_RETROCESSIONS = "FK_pr_products_variables_int_int_retrocessions";
        public const string FK_PR_PRODUCTS_VARIABLES_INTRODUCERS_PR_PRODUCTS_INTRODUCERS = "FK_pr_products_variables_introducers_pr_products_introducers";
        public const string FK_PR_PRODUCTS_VARIABLES_INTRODUCERS_PR_PRODUCTS_VARIABLES = "FK_pr_products_variables_introducers_pr_products_variables";

        /// <summary>
        /// Three FK_ values follow.
        /// </summary>
        public const string PK_PR_PRODUCTS_VARIABLES_TAXES = "PK_pr_products_variables_taxes";
        public const string FK_PR_PRODUCTS_VARIABLES_TAXES_ACT_BRANCHES = "FK_pr_products_variables_taxes_act_branches";
        public const string FK_PR_PRODUCTS_VARIABLES_TAXES_NM_TAXES = "FK_pr_products_variables_taxes_nm_taxes";
        public const string FK_PR_PRODUCTS_VARIABLES_TAXES_PR_PRODUCTS_VARIABLES = "FK_pr_products_variables_taxes_pr_products_variables";

        /// <summary>
        /// Two FK_ values follow.
        /// </summary>
        public const string PK_PR_PRODUCTS_VARIABLES_TAXES_CIES = "PK_pr_products_variables_taxes_cies";
        public const string FK_PR_PRODUCTS_VARIABLES_TAXES_CIES_ACT_CIES = "FK_pr_products_variables_taxes_cies_act_cies";
        public const string FK_PR_PRODUCTS_VARIABLES_TAXES_CIES_PR_PRODUCTS_VARIABLES_TAXES = "FK_pr_products_variables_taxes_cies_pr_products_variables_taxes";

        /// <summary>
        /// Four FK_ values follow.
        /// </summary>
        public const string PK_RIS_CPL = "PK_ris_cpl";
        public const string FK_RIS_CPL_GRPCLS_CLASSES = "FK_ris_cpl_grpcls_classes";
        public const string FK_RIS_CPL_GRPUSG_USAGES = "FK_ris_cpl_grpusg_usages";
        public const string FK_RIS_CPL_GRPZON_ZONES = "FK_ris_cpl_grpzon_zones";
        public const string FK_RIS_CPL_RIS_RISKS_SITUATIONS = "FK_ris_cpl_ris_risks_situations";

        /// <summary>
        /// One FK_ value follows.
        /// </summary>
        public const string PK_RIS_RISKS = "PK_ris_risks";
        public const string FK_RIS_RISKS_POL_POLICIES = "FK_ris_risks_pol_policies";

        /// <summary>
        /// Four FK_ values follow.
        /// </summary>
        public const string PK_RIS_RISKS_SITUATIONS = "PK_ris_risks_situations";
        public const string FK_RIS_RISKS_SITUATIONS_NM_COUNTRIES_DEPARTMENTS = "FK_ris_risks_situations_nm_countries_departments";
        public const string FK_RIS_RISKS_SITUATIONS_NM_RISKS_MOVEMENTS = "FK_ris_risks_situations_nm_risks_movements";
        public const string FK_RIS_RISKS_SITUATIONS_POL_POLICIES_SITUATIONS = "FK_ris_risks_situations_pol_policies_situations";
        public const string FK_RIS_RISKS_SITUATIONS_RIS_RISKS = "FK_ris_risks_situations_ris_risks";

        /// <summary>
        /// Three FK_ values follow.
        /// </summary>
        public const string PK_RIS_RISKS_SITUATIONS_MAIN_INVOICES_1 = "PK_ris_risks_situations_main_invoices_1";
        public const string FK_RIS_RISKS_SITUATIONS_MAIN_INVOICES_ACC_INVOICES = "FK_ris_risks_situations_main_invoices_acc_invoices";
        public const string FK_RIS_RISKS_SITUATIONS_MAIN_INVOICES_ACC_INVOICES_RISKS_SITUATIONS = "FK_ris_risks_situations_main_invoices_acc_invoices_risks_situations";
        public const string FK_RIS_RISKS_SITUATIONS_MAIN_INVOICES_RIS_RISKS_SITUATIONS = "FK_ris_risks_situations_main_invoices_ris_risks_situations";

        /// <summary>
        /// The key ends in "_1"; six FK_ values follow.
        /// </summary>
        public const string PK_RIS_VARIABLES_1 = "PK_ris_variables_1";
        public const string FK_RIS_VARIABLES_NM_FORMATS = "FK_ris_variables_nm_formats";
        public const string FK_RIS_VARIABLES_NM_FORMATS1 = "FK_ris_variables_nm_formats1";
        public const string FK_RIS_VARIABLES_NM_FORMATS2 = "FK_ris_variables_nm_formats2";
        public const string FK_RIS_VARIABLES_NM_FORMATS3 = "FK_ris_variables_nm_formats3";
        public const string FK_RIS_VARIABLES_NM_FORMATS4 = "FK_ris_variables_nm_formats4";
        public const string FK_RIS_VARIABLES_RIS_RISKS_SITUATIONS = "FK_ris_variables_ris_risks_situations";

        /// <summary>
        /// The key ends in "_1"; two FK_ values follow.
        /// </summary>
        public const string PK_RIS_VARIABLES_TAXES_1 = "PK_ris_variables_taxes_1";
        public const string FK_RIS_VARIABLES_TAXES_ACC_TAXES = "FK_ris_variables_taxes_acc_taxes";
        public const string FK_RIS_VARIABLES_TAXES_RIS_VARIABLES1 = "FK_ris_variables_taxes_ris_variables1";

        /// <summary>
        /// One FK_ value follows.
        /// </summary>
        public const string PK_SQ_SEQUENCES = "PK_sq_sequences";
        public const string FK_SQ_SEQUENCES_SQ_TYPES = "FK_sq_sequences_sq_types";

        /// <summary>
        /// One FK_ value follows.
        /// </summary>
        public const string PK_SQ_SEQUENCES_COUNTERS = "PK_sq_sequences_counters";
        public const string FK_SQ_SEQUENCES_COUNTERS_SQ_SEQUENCES = "FK_sq_sequences_counters_sq_sequences";

        /// <summary>
        /// One FK_ value follows.
        /// </summary>
        public const string PK_SQ_SEQUENCES_USAGE = "PK_sq_sequences_usage";
        public const string FK_SQ_SEQUENCES_USAGE_SQ_SEQUENCES = "FK_sq_sequences_usage_sq_sequences";

        /// <summary>
        /// A key with no FK_ values.
        /// </summary>
        public const string PK_SQ_TYPES = "PK_sq_types";

        /// <summary>
        /// One FK_ value, ending in "nm_umr1".
        /// </summary>
        public const string PK_UMR_VALUES = "PK_umr_values";
        public const string FK_UMR_VALUES_NM_UMR1 = "FK_umr_values_nm_umr1";

        /// <summary>
        /// A key with no FK_ values.
        /// </summary>
        public const string PK_USR_PROFILS = "PK_usr_profils";

        /// <summary>
        /// Eight FK_ values follow, four in nm_actions text.
        /// </summary>
        public const string PK_USR_USERS = "PK_usr_users";
        public const string FK_USR_USERS_ACT_INTRODUCERS = "FK_usr_users_act_introducers";
        public const string FK_USR_USERS_MD_CULTURES = "FK_usr_users_md_cultures";
        public const string FK_USR_USERS_MD_DICTIONARIES = "FK_usr_users_md_dictionaries";
        public const string FK_USR_USERS_NM_ACTIONS = "FK_usr_users_nm_actions";
        public const string FK_USR_USERS_NM_ACTIONS1 = "FK_usr_users_nm_actions1";
        public const string FK_USR_USERS_NM_ACTIONS2 = "FK_usr_users_nm_actions2";
        public const string FK_USR_USERS_NM_ACTIONS3 = "FK_usr_users_nm_actions3";
        public const string FK_USR_USERS_USR_PROFILS = "FK_usr_users_usr_profils";

        /// <summary>
        /// Two FK_ values follow.
        /// </summary>
        public const string PK_USR_USERS_BRANCHES_DEPARTMENTS = "PK_usr_users_branches_departments";
        public const string FK_USR_USERS_BRANCHES_DEPARTMENTS_ACT_BRANCHES_DEPARTMENTS = "FK_usr_users_branches_departments_act_branches_departments";
        public const string FK_USR_USERS_BRANCHES_DEPARTMENTS_USR_USERS = "FK_usr_users_branches_departments_usr_users";

        /// <summary>
        /// One FK_ value follows.
        /// </summary>
        public const string PK_USR_USERS_OPTIONS = "PK_usr_users_options";
        public const string FK_USR_USERS_OPTIONS_USR_USERS = "FK_usr_users_options_usr_users";

        /// <summary>
        /// Two FK_ values follow.
        /// </summary>
        public const string PK_USR_USERS_PRODUCTS = "PK_usr_users_products";
        public const string FK_USR_USERS_PRODUCTS_PR_PRODUCTS = "FK_usr_users_products_pr_products";
        public const string FK_USR_USERS_PRODUCTS_USR_USERS = "FK_usr_users_products_usr_users";

        /// <summary>
        /// Starts out null; it holds data only after code assigns it.
        /// </summary>
        public static Dictionary<string, TableKeys> TablesKeys;
    }
}
