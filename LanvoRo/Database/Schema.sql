-- LanvoRo database schema (SQL Server DDL). Tables with their SQL Server types, keys and defaults;
-- constraint names as DBC_PK_FK.cs spells them. The SQL Server stand-in (stubs/SqlServer) builds
-- its SQLite file from this file, Procedures/*.sql and Data.sql.

-- ---------------------------------------------------------------- metadata

CREATE TABLE md_cultures (
    clt_culture_code nvarchar(10) NOT NULL,
    clt_l1 nvarchar(100) NOT NULL,
    clt_lx nvarchar(100) NOT NULL,
    clt_l2 nvarchar(100) NULL,
    clt_l3 nvarchar(100) NULL,
    clt_language_code nvarchar(2) NOT NULL,
    clt_decimal_separator nvarchar(1) NOT NULL,
    clt_thousands_separator nvarchar(1) NOT NULL,
    CONSTRAINT PK_md_cultures PRIMARY KEY (clt_culture_code)
)
GO

CREATE TABLE md_tables (
    tbl_table_name nvarchar(128) NOT NULL,
    tbl_l1 nvarchar(255) NOT NULL,
    tbl_lx nvarchar(255) NOT NULL,
    tbl_l2 nvarchar(255) NULL,
    tbl_l3 nvarchar(255) NULL,
    tbl_prefix nvarchar(20) NULL,
    tbl_virtual bit NOT NULL CONSTRAINT DF_md_tables_tbl_virtual DEFAULT ((0)),
    CONSTRAINT PK_md_tables PRIMARY KEY (tbl_table_name)
)
GO

CREATE TABLE md_fields (
    fld_table_name nvarchar(128) NOT NULL,
    fld_field_name nvarchar(128) NOT NULL,
    fld_l1 nvarchar(255) NOT NULL,
    fld_lx nvarchar(255) NOT NULL,
    fld_l2 nvarchar(255) NULL,
    fld_l3 nvarchar(255) NULL,
    fld_dsc_l1 nvarchar(1000) NULL,
    fld_dsc_lx nvarchar(1000) NOT NULL CONSTRAINT DF_md_fields_fld_dsc_lx DEFAULT (''),
    fld_dsc_l2 nvarchar(1000) NULL,
    fld_dsc_l3 nvarchar(1000) NULL,
    fld_type nvarchar(50) NOT NULL,
    fld_size smallint NOT NULL CONSTRAINT DF_md_fields_fld_size DEFAULT ((0)),
    fld_nullable bit NOT NULL CONSTRAINT DF_md_fields_fld_nullable DEFAULT ((1)),
    fld_read_only bit NOT NULL CONSTRAINT DF_md_fields_fld_read_only DEFAULT ((0)),
    fld_virtual bit NOT NULL CONSTRAINT DF_md_fields_fld_virtual DEFAULT ((0)),
    fld_mask_code nvarchar(20) NULL,
    fld_default nvarchar(255) NULL,
    fld_link_table_name nvarchar(128) NULL,
    fld_pk bit NOT NULL CONSTRAINT DF_md_fields_fld_pk DEFAULT ((0)),
    fld_ordinal_position int NOT NULL,
    fld_grid_name nvarchar(50) NULL,
    fld_grid_hidden bit NOT NULL CONSTRAINT DF_md_fields_fld_grid_hidden DEFAULT ((0)),
    CONSTRAINT PK_md_fields PRIMARY KEY (fld_table_name, fld_field_name),
    CONSTRAINT FK_md_fields_md_tables FOREIGN KEY (fld_table_name) REFERENCES md_tables (tbl_table_name)
)
GO

CREATE TABLE ais_options (
    opt_seed int NOT NULL,
    opt_db_version nvarchar(20) NOT NULL,
    opt_allow_update_variables bit NOT NULL CONSTRAINT DF_ais_options_opt_allow_update_variables DEFAULT ((0))
)
GO

-- ---------------------------------------------------------------- branches and users

CREATE TABLE act_branches (
    br_actor_id int NOT NULL,
    br_short_code nvarchar(20) NOT NULL,
    br_display_name nvarchar(255) NOT NULL,
    br_culture_code nvarchar(10) NOT NULL,
    br_currency_code nvarchar(3) NOT NULL,
    br_smtpserver_code nvarchar(20) NULL,
    CONSTRAINT PK_act_branches PRIMARY KEY (br_actor_id),
    CONSTRAINT FK_act_branches_md_cultures FOREIGN KEY (br_culture_code) REFERENCES md_cultures (clt_culture_code)
)
GO

CREATE TABLE act_branches_departments (
    brdep_branch_id int NOT NULL,
    brdep_department_code nvarchar(20) NOT NULL,
    brdep_l1 nvarchar(100) NOT NULL,
    brdep_lx nvarchar(100) NOT NULL,
    brdep_l2 nvarchar(100) NULL,
    brdep_l3 nvarchar(100) NULL,
    brdep_short_code nvarchar(20) NULL,
    CONSTRAINT PK_act_branches_departments PRIMARY KEY (brdep_branch_id, brdep_department_code),
    CONSTRAINT FK_act_branches_departments_act_branches FOREIGN KEY (brdep_branch_id) REFERENCES act_branches (br_actor_id)
)
GO

CREATE TABLE usr_users (
    usr_user_code nvarchar(20) NOT NULL,
    usr_profil_code nvarchar(20) NOT NULL,
    usr_name nvarchar(100) NOT NULL,
    usr_pwd nvarchar(100) NULL,
    usr_mail nvarchar(255) NULL,
    usr_culture_code nvarchar(10) NOT NULL,
    usr_idle smallint NULL,
    usr_freeze bit NOT NULL CONSTRAINT DF_usr_users_usr_freeze DEFAULT ((0)),
    usr_sys bit NOT NULL CONSTRAINT DF_usr_users_usr_sys DEFAULT ((0)),
    usr_date_setup datetime NOT NULL CONSTRAINT DF_usr_users_usr_date_setup DEFAULT (getdate()),
    usr_action_code__fn nvarchar(20) NOT NULL,
    usr_action_code__fnr nvarchar(20) NOT NULL,
    usr_action_code__cs nvarchar(20) NOT NULL,
    usr_action_code__ct nvarchar(20) NOT NULL,
    usr_dictionary_code nvarchar(20) NULL,
    usr_introducer_id int NULL,
    usr_modify_protected_fields bit NOT NULL CONSTRAINT DF_usr_users_usr_modify_protected_fields DEFAULT ((0)),
    usr_allow_partial_payment bit NOT NULL CONSTRAINT DF_usr_users_usr_allow_partial_payment DEFAULT ((0)),
    usr_delegation_allow_invoice_unit_rate bit NOT NULL CONSTRAINT DF_usr_users_usr_delegation_allow_invoice_unit_rate DEFAULT ((0)),
    CONSTRAINT PK_usr_users PRIMARY KEY (usr_user_code),
    CONSTRAINT FK_usr_users_md_cultures FOREIGN KEY (usr_culture_code) REFERENCES md_cultures (clt_culture_code)
)
GO

CREATE TABLE usr_users_branches_departments (
    usrbdep_user_code nvarchar(20) NOT NULL,
    usrbdep_branch_id int NOT NULL,
    usrbdep_department_code nvarchar(20) NOT NULL,
    CONSTRAINT PK_usr_users_branches_departments PRIMARY KEY (usrbdep_user_code, usrbdep_branch_id, usrbdep_department_code),
    CONSTRAINT FK_usr_users_branches_departments_act_branches_departments FOREIGN KEY (usrbdep_branch_id, usrbdep_department_code)
        REFERENCES act_branches_departments (brdep_branch_id, brdep_department_code),
    CONSTRAINT FK_usr_users_branches_departments_usr_users FOREIGN KEY (usrbdep_user_code) REFERENCES usr_users (usr_user_code)
)
GO

-- ---------------------------------------------------------------- accounts

CREATE TABLE acc_accounts (
    a_account_id int NOT NULL,
    a_type_code nvarchar(10) NOT NULL,
    a_branch_id int NOT NULL,
    a_amount decimal(18,2) NULL,
    a_operation_utc_date datetime NOT NULL,
    a_lettering int NULL,
    a_currency_code nvarchar(3) NOT NULL,
    a_actor_id int NOT NULL,
    CONSTRAINT PK_acc_accounts PRIMARY KEY (a_account_id),
    CONSTRAINT FK_acc_accounts_act_branches FOREIGN KEY (a_branch_id) REFERENCES act_branches (br_actor_id)
)
GO

CREATE TABLE acc_accounts_links (
    alnk_account_id__src int NOT NULL,
    alnk_account_id__dst int NOT NULL,
    CONSTRAINT PK_acc_accounts_links PRIMARY KEY (alnk_account_id__src, alnk_account_id__dst),
    CONSTRAINT FK_acc_accounts_links_acc_accounts FOREIGN KEY (alnk_account_id__src) REFERENCES acc_accounts (a_account_id),
    CONSTRAINT FK_acc_accounts_links_acc_accounts1 FOREIGN KEY (alnk_account_id__dst) REFERENCES acc_accounts (a_account_id)
)
GO

-- ---------------------------------------------------------------- table types (table-valued parameters)

CREATE TYPE type_table_id AS TABLE (id int NULL)
GO
CREATE TYPE IntTable AS TABLE (value int NULL)
GO
CREATE TYPE AisInt32Array AS TABLE (value int NULL)
GO
CREATE TYPE AisStringNvarcharArray AS TABLE (value nvarchar(4000) NULL)
GO

-- ---------------------------------------------------------------- accounting: advances, affectations, invoices

-- ADVANCES, AFFECTATIONS, INVOICES Select and Post (BOAdvance, BOAffectations, BOInvoice; InvoicesOp, Transaction)

CREATE TABLE act_actors (
    act_actor_id int NOT NULL,
    act_type_code nvarchar(10) NOT NULL,
    act_internal_reference nvarchar(50) NULL,
    act_address_id int NULL,
    CONSTRAINT PK_act_actors PRIMARY KEY (act_actor_id)
)
GO

CREATE TABLE act_introducers (
    int_actor_id int NOT NULL,
    CONSTRAINT PK_act_introducers PRIMARY KEY (int_actor_id),
    CONSTRAINT FK_act_introducers_act_actors FOREIGN KEY (int_actor_id) REFERENCES act_actors (act_actor_id)
)
GO

CREATE TABLE acc_transactions (
    atrn_transaction_id int NOT NULL,
    atrn_payment_code nvarchar(10) NULL,
    atrn_obs nvarchar(255) NULL,
    atrn_reference nvarchar(50) NULL,
    atrn_holder nvarchar(100) NULL,
    atrn_holder_bank nvarchar(100) NULL,
    atrn_branch_id int NOT NULL,
    atrn_account_number__branch nvarchar(50) NULL,
    atrn_actor_id int NOT NULL,
    atrn_account_number__actor nvarchar(50) NULL,
    atrn_department_code nvarchar(20) NULL,
    atrn_user_code nvarchar(20) NULL,
    atrn_check_out_of_town bit NOT NULL CONSTRAINT DF_acc_transactions_atrn_check_out_of_town DEFAULT ((0)),
    atrn_type_code nvarchar(10) NULL,
    CONSTRAINT PK_acc_transactions PRIMARY KEY (atrn_transaction_id),
    CONSTRAINT FK_acc_transactions_acc_accounts FOREIGN KEY (atrn_transaction_id) REFERENCES acc_accounts (a_account_id)
)
GO

CREATE TABLE acc_advances (
    adv_advance_id int NOT NULL,
    adv_policy_id int NULL,
    adv_obs nvarchar(255) NULL,
    adv_lettering int NOT NULL,
    adv_taken bit NOT NULL CONSTRAINT DF_acc_advances_adv_taken DEFAULT ((0)),
    CONSTRAINT PK_acc_advances PRIMARY KEY (adv_advance_id),
    CONSTRAINT FK_acc_advances_acc_accounts FOREIGN KEY (adv_advance_id) REFERENCES acc_accounts (a_account_id)
)
GO

CREATE TABLE pol_policies (
    pol_policy_id int NOT NULL,
    pol_last_policy_situation_id int NULL,
    pol_currency_code nvarchar(3) NULL,
    pol_client_id int NULL,
    pol_branch_id int NULL,
    CONSTRAINT PK_pol_policies PRIMARY KEY (pol_policy_id)
)
GO

CREATE TABLE pol_policies_situations (
    pols_policy_situation_id int NOT NULL,
    pols_policy_id int NOT NULL,
    pols_number nvarchar(50) NULL,
    pols_operation_code nvarchar(10) NULL,
    CONSTRAINT PK_pol_policies_situations PRIMARY KEY (pols_policy_situation_id),
    CONSTRAINT FK_pol_policies_situations_pol_policies FOREIGN KEY (pols_policy_id) REFERENCES pol_policies (pol_policy_id)
)
GO

CREATE TABLE acc_invoices (
    inv_invoice_id int NOT NULL,
    inv_policy_situation_id int NOT NULL,
    inv_start_date datetime NOT NULL,
    inv_end_date datetime NOT NULL,
    inv_ratio decimal(18, 6) NULL,
    inv_operation_code__last nvarchar(10) NULL,
    inv_cr_date datetime NOT NULL,
    inv_db_date datetime NULL,
    inv_an_date datetime NULL,
    inv_ec_date datetime NULL,
    inv_rmb_date datetime NULL,
    inv_lettering int NULL,
    inv_type_code__cts nvarchar(10) NULL,
    inv_cts_fee decimal(18, 2) NULL,
    inv_cts_date datetime NULL,
    inv_awr_date datetime NULL,
    inv_inf_date datetime NULL,
    inv_monthly_payment_status_code nvarchar(10) NULL,
    inv_monthly_payment_reject_count tinyint NULL,
    inv_monthly_payment_date datetime NULL,
    inv_observations nvarchar(255) NULL,
    inv_taxes_manual_input bit NOT NULL CONSTRAINT DF_acc_invoices_inv_taxes_manual_input DEFAULT ((0)),
    CONSTRAINT PK_acc_invoices PRIMARY KEY (inv_invoice_id),
    CONSTRAINT FK_acc_invoices_acc_accounts FOREIGN KEY (inv_invoice_id) REFERENCES acc_accounts (a_account_id),
    CONSTRAINT FK_acc_invoices_pol_policies_situations FOREIGN KEY (inv_policy_situation_id) REFERENCES pol_policies_situations (pols_policy_situation_id)
)
GO

CREATE TABLE acc_invoices_operations (
    invop_invoice_id int NOT NULL,
    invop_operation_utc_date datetime NOT NULL,
    invop_operation_code nvarchar(10) NOT NULL,
    invop_user_code nvarchar(20) NOT NULL,
    invop_obs nvarchar(255) NULL,
    invop_branch_id int NOT NULL,
    invop_department_code nvarchar(20) NULL,
    CONSTRAINT PK_acc_invoices_operations PRIMARY KEY (invop_invoice_id, invop_operation_utc_date, invop_operation_code),
    CONSTRAINT FK_acc_invoices_operations_acc_invoices1 FOREIGN KEY (invop_invoice_id) REFERENCES acc_invoices (inv_invoice_id)
)
GO

CREATE TABLE acc_commission_sharing_deduced (
    csd_csd_id int NOT NULL,
    csd_transaction_id int NOT NULL,
    csd_invoice_id int NOT NULL,
    CONSTRAINT PK_acc_commission_sharing_deduced PRIMARY KEY (csd_csd_id),
    CONSTRAINT FK_acc_commission_sharing_deduced_acc_accounts FOREIGN KEY (csd_csd_id) REFERENCES acc_accounts (a_account_id),
    CONSTRAINT FK_acc_commission_sharing_deduced_acc_transactions FOREIGN KEY (csd_transaction_id) REFERENCES acc_transactions (atrn_transaction_id)
)
GO


-- INVOICES Generate, PatchInvoicesMissingIntroducer, Action (BOInvoice; Invoices, IntRetrocession)

CREATE TABLE pol_policies_situations_introducers (
    polsi_policy_situation_id int NOT NULL,
    polsi_introducer_id int NOT NULL,
    polsi_commission_percent decimal(18, 4) NULL,
    polsi_fixed_value bit NOT NULL CONSTRAINT DF_pol_policies_situations_introducers_polsi_fixed_value DEFAULT ((0)),
    polsi_commission_sharing_deduced bit NOT NULL CONSTRAINT DF_pol_policies_situations_introducers_polsi_commission_sharing_deduced DEFAULT ((0)),
    CONSTRAINT PK_pol_policies_situations_introducers PRIMARY KEY (polsi_policy_situation_id, polsi_introducer_id),
    CONSTRAINT FK_pol_policies_situations_introducers_pol_policies_situations FOREIGN KEY (polsi_policy_situation_id) REFERENCES pol_policies_situations (pols_policy_situation_id),
    CONSTRAINT FK_pol_policies_situations_introducers_act_introducers FOREIGN KEY (polsi_introducer_id) REFERENCES act_introducers (int_actor_id)
)
GO

CREATE TABLE pol_policies_situations_repartitions (
    polsr_policy_situation_id int NOT NULL,
    polsr_company_id int NOT NULL,
    polsr_leader bit NOT NULL CONSTRAINT DF_pol_policies_situations_repartitions_polsr_leader DEFAULT ((0)),
    polsr_premium_part decimal(18, 6) NULL,
    polsr_commission_part decimal(18, 6) NULL,
    polsr_frt_prc decimal(18, 4) NULL,
    polsr_frt decimal(18, 2) NULL,
    polsr_reptype_code nvarchar(10) NULL,
    CONSTRAINT PK_pol_policies_situations_repartitions PRIMARY KEY (polsr_policy_situation_id, polsr_company_id),
    CONSTRAINT FK_pol_policies_situations_repartitions_pol_policies_situations FOREIGN KEY (polsr_policy_situation_id) REFERENCES pol_policies_situations (pols_policy_situation_id)
)
GO

CREATE TABLE ris_risks_situations (
    riss_risk_situation_id int NOT NULL,
    riss_risk_id int NULL,
    riss_policy_id int NULL,
    riss_policy_situation_id int NOT NULL,
    riss_number nvarchar(20) NULL,
    riss_movement_code nvarchar(20) NULL,
    riss_movement_date datetime NULL,
    riss_entrance_date datetime NULL,
    riss_modify_date datetime NULL,
    riss_retire_date datetime NULL,
    riss_formula_code nvarchar(20) NULL,
    riss_nature_code nvarchar(20) NULL,
    riss_operation_utc_date datetime NULL,
    riss_lot_acc_id int NULL,
    riss_risk_situation_id_old int NULL,
    riss_obsolete bit NOT NULL CONSTRAINT DF_ris_risks_situations_riss_obsolete DEFAULT ((0)),
    riss_bonus_value decimal(18, 4) NULL,
    riss_bonus50_years tinyint NULL,
    riss_address1__1 nvarchar(100) NULL,
    riss_address2__1 nvarchar(100) NULL,
    riss_address3__1 nvarchar(100) NULL,
    riss_country_code__1 nvarchar(20) NULL,
    riss_dpi_code__1 nvarchar(20) NULL,
    riss_postcode_code__1 nvarchar(20) NULL,
    riss_city__1 nvarchar(100) NULL,
    riss_address1__2 nvarchar(100) NULL,
    riss_address2__2 nvarchar(100) NULL,
    riss_address3__2 nvarchar(100) NULL,
    riss_country_code__2 nvarchar(20) NULL,
    riss_dpi_code__2 nvarchar(20) NULL,
    riss_postcode_code__2 nvarchar(20) NULL,
    riss_city__2 nvarchar(100) NULL,
    riss_address1__3 nvarchar(100) NULL,
    riss_address2__3 nvarchar(100) NULL,
    riss_address3__3 nvarchar(100) NULL,
    riss_country_code__3 nvarchar(20) NULL,
    riss_dpi_code__3 nvarchar(20) NULL,
    riss_postcode_code__3 nvarchar(20) NULL,
    riss_city__3 nvarchar(100) NULL,
    riss_perception_invoice_start_date datetime NULL,
    riss_perception_invoice_end_date datetime NULL,
    riss_reimboursement_invoice_start_date datetime NULL,
    riss_reimboursement_invoice_end_date datetime NULL,
    CONSTRAINT PK_ris_risks_situations PRIMARY KEY (riss_risk_situation_id),
    CONSTRAINT FK_ris_risks_situations_pol_policies_situations FOREIGN KEY (riss_policy_situation_id) REFERENCES pol_policies_situations (pols_policy_situation_id)
)
GO

CREATE TABLE acc_invoices_risks_situations (
    invris_invoice_id int NOT NULL,
    invris_risk_situation_id int NOT NULL,
    invris_start_date datetime NOT NULL,
    invris_end_date datetime NOT NULL,
    CONSTRAINT PK_acc_invoices_risk_situations PRIMARY KEY (invris_invoice_id, invris_risk_situation_id),
    CONSTRAINT FK_acc_invoices_risk_situations_acc_invoices FOREIGN KEY (invris_invoice_id) REFERENCES acc_invoices (inv_invoice_id),
    CONSTRAINT FK_acc_invoices_risks_situations_ris_risks_situations FOREIGN KEY (invris_risk_situation_id) REFERENCES ris_risks_situations (riss_risk_situation_id)
)
GO

CREATE TABLE acc_invoices_policies_variables (
    invpolv_invoice_id int NOT NULL,
    invpolv_policy_situation_id int NOT NULL,
    invpolv_variable_id int NOT NULL,
    invpolv_coef_reduction decimal(18, 4) NULL,
    invpolv_tf decimal(18, 2) NULL,
    invpolv_taxes decimal(18, 2) NULL,
    invpolv_ti decimal(18, 2) NULL,
    invpolv_commission_tf decimal(18, 2) NULL,
    invpolv_commission_taxes decimal(18, 2) NULL,
    invpolv_commission_ti decimal(18, 2) NULL,
    invpolv_commission_percent decimal(18, 4) NULL,
    CONSTRAINT PK_acc_invoices_policies_variables PRIMARY KEY (invpolv_invoice_id, invpolv_policy_situation_id, invpolv_variable_id),
    CONSTRAINT FK_acc_invoices_policies_variables_acc_invoices FOREIGN KEY (invpolv_invoice_id) REFERENCES acc_invoices (inv_invoice_id)
)
GO

CREATE TABLE acc_invoices_policies_variables_taxes (
    invpolvt_invoice_id int NOT NULL,
    invpolvt_policy_situation_id int NOT NULL,
    invpolvt_variable_id int NOT NULL,
    invpolvt_tax_id int NOT NULL,
    invpolvt_tax_value decimal(18, 2) NULL,
    CONSTRAINT PK_acc_invoices_policies_variables_taxes PRIMARY KEY (invpolvt_invoice_id, invpolvt_policy_situation_id, invpolvt_variable_id, invpolvt_tax_id),
    CONSTRAINT FK_acc_invoices_policies_variables_taxes_acc_invoices_policies_variables FOREIGN KEY (invpolvt_invoice_id, invpolvt_policy_situation_id, invpolvt_variable_id) REFERENCES acc_invoices_policies_variables (invpolv_invoice_id, invpolv_policy_situation_id, invpolv_variable_id)
)
GO

CREATE TABLE acc_invoices_policies_variables_commission_taxes (
    invpolvct_invoice_id int NOT NULL,
    invpolvct_policy_situation_id int NOT NULL,
    invpolvct_variable_id int NOT NULL,
    invpolvct_tax_id int NOT NULL,
    invpolvct_tax_value decimal(18, 2) NULL,
    CONSTRAINT PK_acc_invoices_policies_variables_commission_taxes PRIMARY KEY (invpolvct_invoice_id, invpolvct_policy_situation_id, invpolvct_variable_id, invpolvct_tax_id),
    CONSTRAINT FK_acc_invoices_policies_variables_commission_taxes_acc_invoices_policies_variables FOREIGN KEY (invpolvct_invoice_id, invpolvct_policy_situation_id, invpolvct_variable_id) REFERENCES acc_invoices_policies_variables (invpolv_invoice_id, invpolv_policy_situation_id, invpolv_variable_id)
)
GO

CREATE TABLE acc_invoices_policies_variables_introducers (
    invpolvi_invoice_id int NOT NULL,
    invpolvi_policy_situation_id int NOT NULL,
    invpolvi_variable_id int NOT NULL,
    invpolvi_introducer_id int NOT NULL,
    invpolvi_value decimal(18, 2) NULL,
    invpolvi_commission_sharing_deduced bit NOT NULL CONSTRAINT DF_acc_invoices_policies_variables_introducers_invpolvi_commission_sharing_deduced DEFAULT ((0)),
    CONSTRAINT PK_acc_invoices_policies_variables_introducers PRIMARY KEY (invpolvi_invoice_id, invpolvi_policy_situation_id, invpolvi_variable_id, invpolvi_introducer_id),
    CONSTRAINT FK_acc_invoices_policies_variables_introducers_acc_invoices_policies_variables FOREIGN KEY (invpolvi_invoice_id, invpolvi_policy_situation_id, invpolvi_variable_id) REFERENCES acc_invoices_policies_variables (invpolv_invoice_id, invpolv_policy_situation_id, invpolv_variable_id)
)
GO

CREATE TABLE acc_invoices_policies_variables_cies (
    invpolvc_invoice_id int NOT NULL,
    invpolvc_policy_situation_id int NOT NULL,
    invpolvc_variable_id int NOT NULL,
    invpolvc_company_id int NOT NULL,
    invpolvc_tf decimal(18, 2) NULL,
    invpolvc_taxes decimal(18, 2) NULL,
    invpolvc_ti decimal(18, 2) NULL,
    invpolvc_commission_tf decimal(18, 2) NULL,
    invpolvc_commission_taxes decimal(18, 2) NULL,
    invpolvc_commission_ti decimal(18, 2) NULL,
    CONSTRAINT PK_acc_invoices_policies_variables_cies PRIMARY KEY (invpolvc_invoice_id, invpolvc_policy_situation_id, invpolvc_variable_id, invpolvc_company_id),
    CONSTRAINT FK_acc_invoices_policies_variables_cies_acc_invoices_policies_variables FOREIGN KEY (invpolvc_invoice_id, invpolvc_policy_situation_id, invpolvc_variable_id) REFERENCES acc_invoices_policies_variables (invpolv_invoice_id, invpolv_policy_situation_id, invpolv_variable_id)
)
GO

CREATE TABLE acc_invoices_risks_variables (
    invrisv_invoice_id int NOT NULL,
    invrisv_risk_situation_id int NOT NULL,
    invrisv_variable_id int NOT NULL,
    invrisv_coef_reduction decimal(18, 4) NULL,
    invrisv_tf decimal(18, 2) NULL,
    invrisv_taxes decimal(18, 2) NULL,
    invrisv_ti decimal(18, 2) NULL,
    invrisv_commission_tf decimal(18, 2) NULL,
    invrisv_commission_taxes decimal(18, 2) NULL,
    invrisv_commission_ti decimal(18, 2) NULL,
    invrisv_commission_percent decimal(18, 4) NULL,
    CONSTRAINT PK_acc_invoices_risks_variables PRIMARY KEY (invrisv_invoice_id, invrisv_risk_situation_id, invrisv_variable_id),
    CONSTRAINT FK_acc_invoices_risks_variables_acc_invoices_risks_situations FOREIGN KEY (invrisv_invoice_id, invrisv_risk_situation_id) REFERENCES acc_invoices_risks_situations (invris_invoice_id, invris_risk_situation_id)
)
GO

CREATE TABLE acc_invoices_risks_variables_taxes (
    invrisvt_invoice_id int NOT NULL,
    invrisvt_risk_situation_id int NOT NULL,
    invrisvt_variable_id int NOT NULL,
    invrisvt_tax_id int NOT NULL,
    invrisvt_tax_value decimal(18, 2) NULL,
    CONSTRAINT PK_acc_invoices_risks_variables_taxes PRIMARY KEY (invrisvt_invoice_id, invrisvt_risk_situation_id, invrisvt_variable_id, invrisvt_tax_id),
    CONSTRAINT FK_acc_invoices_risks_variables_taxes_acc_invoices_risks_variables FOREIGN KEY (invrisvt_invoice_id, invrisvt_risk_situation_id, invrisvt_variable_id) REFERENCES acc_invoices_risks_variables (invrisv_invoice_id, invrisv_risk_situation_id, invrisv_variable_id)
)
GO

CREATE TABLE acc_invoices_risks_variables_commission_taxes (
    invrisvct_invoice_id int NOT NULL,
    invrisvct_risk_situation_id int NOT NULL,
    invrisvct_variable_id int NOT NULL,
    invrisvct_tax_id int NOT NULL,
    invrisvct_tax_value decimal(18, 2) NULL,
    CONSTRAINT PK_acc_invoices_risks_variables_commission_taxes PRIMARY KEY (invrisvct_invoice_id, invrisvct_risk_situation_id, invrisvct_variable_id, invrisvct_tax_id),
    CONSTRAINT FK_acc_invoices_risks_variables_commission_taxes_acc_invoices_risks_variables FOREIGN KEY (invrisvct_invoice_id, invrisvct_risk_situation_id, invrisvct_variable_id) REFERENCES acc_invoices_risks_variables (invrisv_invoice_id, invrisv_risk_situation_id, invrisv_variable_id)
)
GO

CREATE TABLE acc_invoices_risks_variables_introducers (
    invrisvi_invoice_id int NOT NULL,
    invrisvi_risk_situation_id int NOT NULL,
    invrisvi_variable_id int NOT NULL,
    invrisvi_introducer_id int NOT NULL,
    invrisvi_value decimal(18, 2) NULL,
    invrisvi_commission_sharing_deduced bit NOT NULL CONSTRAINT DF_acc_invoices_risks_variables_introducers_invrisvi_commission_sharing_deduced DEFAULT ((0)),
    CONSTRAINT PK_acc_invoices_risks_variables_introducers PRIMARY KEY (invrisvi_invoice_id, invrisvi_risk_situation_id, invrisvi_variable_id, invrisvi_introducer_id),
    CONSTRAINT FK_acc_invoices_risks_variables_introducers_acc_invoices_risks_variables FOREIGN KEY (invrisvi_invoice_id, invrisvi_risk_situation_id, invrisvi_variable_id) REFERENCES acc_invoices_risks_variables (invrisv_invoice_id, invrisv_risk_situation_id, invrisv_variable_id)
)
GO

CREATE TABLE acc_invoices_risks_variables_cies (
    invrisvc_invoice_id int NOT NULL,
    invrisvc_risk_situation_id int NOT NULL,
    invrisvc_variable_id int NOT NULL,
    invrisvc_company_id int NOT NULL,
    invrisvc_tf decimal(18, 2) NULL,
    invrisvc_taxes decimal(18, 2) NULL,
    invrisvc_ti decimal(18, 2) NULL,
    invrisvc_commission_tf decimal(18, 2) NULL,
    invrisvc_commission_taxes decimal(18, 2) NULL,
    invrisvc_commission_ti decimal(18, 2) NULL,
    CONSTRAINT PK_acc_invoices_risks_variables_cies PRIMARY KEY (invrisvc_invoice_id, invrisvc_risk_situation_id, invrisvc_variable_id, invrisvc_company_id),
    CONSTRAINT FK_acc_invoices_risks_variables_cies_acc_invoices_risks_variables FOREIGN KEY (invrisvc_invoice_id, invrisvc_risk_situation_id, invrisvc_variable_id) REFERENCES acc_invoices_risks_variables (invrisv_invoice_id, invrisv_risk_situation_id, invrisv_variable_id)
)
GO


-- ---------------------------------------------------------------- mail and document collections

-- MAIL, DOC_COLLECTIONS (BOMail, BODocCollections): SMTP servers (a branch's server in
-- act_branches.br_smtpserver_code), mail templates, addresses, document objects, collections and
-- their documents

CREATE TABLE nm_smtp_servers (
    smtp_smtpserver_code nvarchar(20) NOT NULL,
    smtp_l1 nvarchar(100) NOT NULL,
    smtp_lx nvarchar(100) NOT NULL,
    smtp_l2 nvarchar(100) NULL,
    smtp_l3 nvarchar(100) NULL,
    smtp_host nvarchar(255) NOT NULL,
    smtp_username nvarchar(255) NULL,
    smtp_password nvarchar(255) NULL,
    smtp_port int NOT NULL CONSTRAINT DF_nm_smtp_servers_smtp_port DEFAULT ((25)),
    CONSTRAINT PK_nm_smtp_servers PRIMARY KEY (smtp_smtpserver_code)
)
GO

ALTER TABLE act_branches ADD CONSTRAINT FK_act_branches_nm_smtp_servers FOREIGN KEY (br_smtpserver_code) REFERENCES nm_smtp_servers (smtp_smtpserver_code)
GO

CREATE TABLE nm_mails (
    mail_mail_code nvarchar(20) NOT NULL,
    mail_l1 nvarchar(100) NOT NULL,
    mail_lx nvarchar(100) NOT NULL,
    mail_l2 nvarchar(100) NULL,
    mail_l3 nvarchar(100) NULL,
    mail_from nvarchar(255) NOT NULL,
    mail_from_display nvarchar(255) NULL,
    mail_cc nvarchar(255) NULL,
    mail_cc_display nvarchar(255) NULL,
    mail_subject_l1 nvarchar(255) NULL,
    mail_subject_l2 nvarchar(255) NULL,
    mail_subject_l3 nvarchar(255) NULL,
    mail_body_l1 nvarchar(4000) NULL,
    mail_body_l2 nvarchar(4000) NULL,
    mail_body_l3 nvarchar(4000) NULL,
    CONSTRAINT PK_nm_mails PRIMARY KEY (mail_mail_code)
)
GO

CREATE TABLE adr_addresses (
    adr_address_id int NOT NULL,
    adr_complete_name nvarchar(255) NULL,
    adr_mail nvarchar(255) NULL,
    CONSTRAINT PK_adr_addresses PRIMARY KEY (adr_address_id)
)
GO

ALTER TABLE act_actors ADD CONSTRAINT FK_act_actors_adr_addresses FOREIGN KEY (act_address_id) REFERENCES adr_addresses (adr_address_id)
GO

CREATE TABLE obj_objects (
    obj_object_id int NOT NULL,
    obj_is_compressed bit NOT NULL CONSTRAINT DF_obj_objects_obj_is_compressed DEFAULT ((0)),
    obj_compression_type nvarchar(20) NULL,
    obj_binary varbinary(max) NULL,
    CONSTRAINT PK_obj_objects PRIMARY KEY (obj_object_id)
)
GO

CREATE TABLE doc_collections (
    dc_collection_id int IDENTITY(1,1) NOT NULL,
    dc_type_code nvarchar(10) NOT NULL,
    dc_id int NULL,
    dc_user_code nvarchar(20) NULL,
    dc_operation_utc_date datetime NOT NULL,
    dc_obs nvarchar(512) NULL,
    CONSTRAINT PK_doc_collections PRIMARY KEY (dc_collection_id)
)
GO

CREATE TABLE doc_collections_docs (
    dcd_document_id int IDENTITY(1,1) NOT NULL,
    dcd_collection_id int NOT NULL,
    dcd_status_code nvarchar(2) NOT NULL,
    dcd_document_relative_path nvarchar(255) NULL,
    dcd_pagebreak_code nvarchar(2) NULL,
    dcd_output_type_code nvarchar(10) NOT NULL,
    dcd_sequence_code nvarchar(20) NULL,
    dcd_mail_code nvarchar(20) NULL,
    dcd_number nvarchar(50) NULL,
    dcd_object_id int NULL,
    dcd_actor_id int NULL,
    dcd_policy_id int NULL,
    dcd_policy_situation_id int NULL,
    dcd_account_id int NULL,
    dcd_claim_id int NULL,
    dcd_obs nvarchar(512) NULL,
    dcd_mail_utc_date datetime NULL,
    dcd_mail_guid nvarchar(50) NULL,
    CONSTRAINT PK_doc_collections_docs PRIMARY KEY (dcd_document_id),
    CONSTRAINT FK_doc_collections_docs_doc_collections FOREIGN KEY (dcd_collection_id) REFERENCES doc_collections (dc_collection_id),
    CONSTRAINT FK_doc_collections_docs_nm_mails FOREIGN KEY (dcd_mail_code) REFERENCES nm_mails (mail_mail_code),
    CONSTRAINT FK_doc_collections_docs_act_actors FOREIGN KEY (dcd_actor_id) REFERENCES act_actors (act_actor_id)
)
GO

-- ---------------------------------------------------------------- bordereaux

-- BORDEREAUX, BORDEREAUX_CL, BORDEREAUX_TRN (BOBordereau, BOBordereauCl, BOBordereauTrn; Sequence)

-- Payment modes; the row flagged pmt_monthly_payment is the mode of the monthly payments
-- (AisCache.PaymentModeMP) and holds the SEPA creditor of their direct debits.
CREATE TABLE nm_payment_modes (
    pmt_payment_code nvarchar(10) NOT NULL,
    pmt_l1 nvarchar(100) NULL,
    pmt_lx nvarchar(100) NULL,
    pmt_l2 nvarchar(100) NULL,
    pmt_l3 nvarchar(100) NULL,
    pmt_monthly_payment bit NOT NULL DEFAULT 0,
    pmt_creditor_name nvarchar(140) NULL,
    pmt_creditor_identifier nvarchar(35) NULL,
    pmt_iban nvarchar(34) NULL,
    pmt_bic nvarchar(11) NULL,
    pmt_country_code nvarchar(2) NULL,
    pmt_file_name nvarchar(100) NULL,
    CONSTRAINT PK_nm_payment_modes PRIMARY KEY (pmt_payment_code)
)
GO

-- Sequences (Sequence.GetNextNumber): one counter per sequence and branch (-1: all branches)
CREATE TABLE sq_sequences (
    sq_sequence_code nvarchar(20) NOT NULL,
    sq_l1 nvarchar(100) NULL,
    sq_lx nvarchar(100) NULL,
    sq_l2 nvarchar(100) NULL,
    sq_l3 nvarchar(100) NULL,
    CONSTRAINT PK_sq_sequences PRIMARY KEY (sq_sequence_code)
)
GO

CREATE TABLE sq_sequences_counters (
    sqc_sequence_code nvarchar(20) NOT NULL,
    sqc_branch_id int NOT NULL,
    sqc_counter int NOT NULL,
    sqc_user_code nvarchar(20) NULL,
    sqc_operation_utc_date datetime NULL,
    CONSTRAINT PK_sq_sequences_counters PRIMARY KEY (sqc_sequence_code, sqc_branch_id),
    CONSTRAINT FK_sq_sequences_counters_sq_sequences FOREIGN KEY (sqc_sequence_code) REFERENCES sq_sequences (sq_sequence_code)
)
GO

-- Operations of the accounts of the bordereaux (AccountOperations)
CREATE TABLE nm_accounts_operations (
    nmao_operation_code nvarchar(20) NOT NULL,
    nmao_l1 nvarchar(100) NULL,
    nmao_lx nvarchar(100) NULL,
    nmao_l2 nvarchar(100) NULL,
    nmao_l3 nvarchar(100) NULL,
    CONSTRAINT PK_nm_accounts_operations PRIMARY KEY (nmao_operation_code)
)
GO

-- Bordereaux (BORDEREAUX): the bordereau is the account of its total (bdr_bordereau_id = a_account_id)
CREATE TABLE acc_bordereaux (
    bdr_bordereau_id int NOT NULL,
    bdr_user_code nvarchar(20) NOT NULL,
    bdr_tf decimal(18, 2) NOT NULL DEFAULT 0,
    bdr_taxes decimal(18, 2) NOT NULL DEFAULT 0,
    bdr_taxes_broker decimal(18, 2) NOT NULL DEFAULT 0,
    bdr_ti decimal(18, 2) NOT NULL DEFAULT 0,
    bdr_comm decimal(18, 2) NOT NULL DEFAULT 0,
    bdr_comm_taxes decimal(18, 2) NOT NULL DEFAULT 0,
    bdr_comm_taxes_broker decimal(18, 2) NOT NULL DEFAULT 0,
    bdr_operation_code nvarchar(20) NOT NULL,
    bdr_sequence_code nvarchar(20) NULL,
    bdr_reference nvarchar(50) NULL,
    CONSTRAINT PK_acc_bordereaux_1 PRIMARY KEY (bdr_bordereau_id),
    CONSTRAINT FK_acc_bordereaux_acc_accounts FOREIGN KEY (bdr_bordereau_id) REFERENCES acc_accounts (a_account_id),
    CONSTRAINT FK_acc_bordereaux_nm_accounts_operations FOREIGN KEY (bdr_operation_code) REFERENCES nm_accounts_operations (nmao_operation_code),
    CONSTRAINT FK_acc_bordereaux_sq_sequences FOREIGN KEY (bdr_sequence_code) REFERENCES sq_sequences (sq_sequence_code),
    CONSTRAINT FK_acc_bordereaux_usr_users FOREIGN KEY (bdr_user_code) REFERENCES usr_users (usr_user_code)
)
GO

-- bdrcie_type_code: P premiums, C commissions, PC both
CREATE TABLE acc_bordereaux_companies (
    bdrcie_bordereau_id int NOT NULL,
    bdrcie_type_code nvarchar(5) NOT NULL,
    CONSTRAINT PK_acc_bordereaux_compagnies PRIMARY KEY (bdrcie_bordereau_id, bdrcie_type_code),
    CONSTRAINT FK_acc_bordereaux_companies_acc_bordereaux FOREIGN KEY (bdrcie_bordereau_id) REFERENCES acc_bordereaux (bdr_bordereau_id)
)
GO

CREATE TABLE acc_bordereaux_details (
    bdrd_bordereau_id int NOT NULL,
    bdrd_invoice_id int NOT NULL,
    CONSTRAINT PK_acc_bordereaux_details PRIMARY KEY (bdrd_bordereau_id, bdrd_invoice_id),
    CONSTRAINT FK_acc_bordereaux_details_acc_bordereaux FOREIGN KEY (bdrd_bordereau_id) REFERENCES acc_bordereaux (bdr_bordereau_id),
    CONSTRAINT FK_acc_bordereaux_details_acc_invoices FOREIGN KEY (bdrd_invoice_id) REFERENCES acc_invoices (inv_invoice_id)
)
GO

CREATE TABLE acc_bordereaux_products (
    bdrp_bordereau_id int NOT NULL,
    bdrp_product_code nvarchar(20) NOT NULL,
    CONSTRAINT PK_acc_bordereaux_products PRIMARY KEY (bdrp_bordereau_id, bdrp_product_code),
    CONSTRAINT FK_acc_bordereaux_products_acc_bordereaux FOREIGN KEY (bdrp_bordereau_id) REFERENCES acc_bordereaux (bdr_bordereau_id)
)
GO

CREATE TABLE acc_bordereaux_variables (
    bdrv_bordereau_id int NOT NULL,
    bdrv_invoice_id int NOT NULL,
    bdrv_variable_id int NOT NULL,
    bdrv_tf decimal(18, 2) NULL,
    bdrv_taxes decimal(18, 2) NULL,
    bdrv_taxes_broker decimal(18, 2) NULL,
    bdrv_ti decimal(18, 2) NULL,
    bdrv_comm decimal(18, 2) NULL,
    bdrv_comm_taxes decimal(18, 2) NULL,
    bdrv_comm_taxes_broker decimal(18, 2) NULL,
    CONSTRAINT PK_acc_bordereaux_variables PRIMARY KEY (bdrv_bordereau_id, bdrv_invoice_id, bdrv_variable_id),
    CONSTRAINT FK_acc_bordereaux_variables_acc_bordereaux_details FOREIGN KEY (bdrv_bordereau_id, bdrv_invoice_id) REFERENCES acc_bordereaux_details (bdrd_bordereau_id, bdrd_invoice_id)
)
GO

CREATE TABLE acc_bordereaux_variables_taxes (
    bdrvt_bordereau_id int NOT NULL,
    bdrvt_invoice_id int NOT NULL,
    bdrvt_variable_id int NOT NULL,
    bdrvt_tax_id int NOT NULL,
    bdrvt_tax_value decimal(18, 2) NULL,
    CONSTRAINT PK_acc_bordereaux_variables_taxes PRIMARY KEY (bdrvt_bordereau_id, bdrvt_invoice_id, bdrvt_variable_id, bdrvt_tax_id),
    CONSTRAINT FK_acc_bordereaux_variables_taxes_acc_bordereaux_variables FOREIGN KEY (bdrvt_bordereau_id, bdrvt_invoice_id, bdrvt_variable_id) REFERENCES acc_bordereaux_variables (bdrv_bordereau_id, bdrv_invoice_id, bdrv_variable_id)
)
GO

CREATE TABLE acc_bordereaux_variables_commission_taxes (
    bdrvct_bordereau_id int NOT NULL,
    bdrvct_invoice_id int NOT NULL,
    bdrvct_variable_id int NOT NULL,
    bdrvct_tax_id int NOT NULL,
    bdrvct_tax_value decimal(18, 2) NULL,
    CONSTRAINT PK_acc_bordereaux_variables_commission_taxes PRIMARY KEY (bdrvct_bordereau_id, bdrvct_invoice_id, bdrvct_variable_id, bdrvct_tax_id),
    CONSTRAINT FK_acc_bordereaux_variables_commission_taxes_acc_bordereaux_variables FOREIGN KEY (bdrvct_bordereau_id, bdrvct_invoice_id, bdrvct_variable_id) REFERENCES acc_bordereaux_variables (bdrv_bordereau_id, bdrv_invoice_id, bdrv_variable_id)
)
GO

-- Sums paid beyond what was due, kept for the client (pay_payment_id = a_account_id)
CREATE TABLE acc_payments (
    pay_payment_id int NOT NULL,
    pay_lettering int NULL,
    pay_user_code nvarchar(20) NOT NULL,
    pay_branch_id int NOT NULL,
    pay_department_code nvarchar(20) NULL,
    pay_taken bit NOT NULL DEFAULT 0,
    CONSTRAINT PK_acc_payments PRIMARY KEY (pay_payment_id),
    CONSTRAINT FK_acc_payments_acc_accounts FOREIGN KEY (pay_payment_id) REFERENCES acc_accounts (a_account_id),
    CONSTRAINT FK_acc_payments_act_branches_departments FOREIGN KEY (pay_branch_id, pay_department_code) REFERENCES act_branches_departments (brdep_branch_id, brdep_department_code),
    CONSTRAINT FK_acc_payments_usr_users FOREIGN KEY (pay_user_code) REFERENCES usr_users (usr_user_code)
)
GO

-- Claims bordereaux (BORDEREAUX_CL)
CREATE TABLE acc_cl_bordereaux (
    clb_bordereau_id int NOT NULL,
    clb_branch_id int NOT NULL,
    clb_user_code nvarchar(20) NOT NULL,
    clb_operation_utc_date datetime NOT NULL,
    clb_payments bit NOT NULL DEFAULT 0,
    clb_recoveries bit NOT NULL DEFAULT 0,
    clb_reference nvarchar(50) NULL,
    clb_actor_id int NULL,
    clb_claim_id int NULL,
    clb_currency_code nvarchar(3) NOT NULL,
    clb_sequence_code nvarchar(20) NULL,
    clb_date_from datetime NULL,
    clb_date_to datetime NULL,
    CONSTRAINT PK_acc_cl_bordereaux PRIMARY KEY (clb_bordereau_id),
    CONSTRAINT FK_acc_cl_bordereaux_act_actors FOREIGN KEY (clb_actor_id) REFERENCES act_actors (act_actor_id),
    CONSTRAINT FK_acc_cl_bordereaux_act_branches FOREIGN KEY (clb_branch_id) REFERENCES act_branches (br_actor_id),
    CONSTRAINT FK_acc_cl_bordereaux_sq_sequences FOREIGN KEY (clb_sequence_code) REFERENCES sq_sequences (sq_sequence_code),
    CONSTRAINT FK_acc_cl_bordereaux_usr_users FOREIGN KEY (clb_user_code) REFERENCES usr_users (usr_user_code)
)
GO

CREATE TABLE acc_cl_bordereaux_accounts (
    clba_bordereau_id int NOT NULL,
    clba_account_id int NOT NULL,
    clba_operation_code nvarchar(20) NOT NULL,
    CONSTRAINT PK_acc_cl_bordereaux_accounts PRIMARY KEY (clba_bordereau_id, clba_account_id),
    CONSTRAINT FK_acc_cl_bordereaux_accounts_acc_cl_bordereaux FOREIGN KEY (clba_bordereau_id) REFERENCES acc_cl_bordereaux (clb_bordereau_id),
    CONSTRAINT FK_acc_cl_bordereaux_accounts_acc_accounts FOREIGN KEY (clba_account_id) REFERENCES acc_accounts (a_account_id),
    CONSTRAINT FK_acc_cl_bordereaux_accounts_nm_accounts_operations FOREIGN KEY (clba_operation_code) REFERENCES nm_accounts_operations (nmao_operation_code)
)
GO

-- clbad_account_id__payrec: the claim payment or recovery account summed into clbad_account_id
CREATE TABLE acc_cl_bordereaux_accounts_details (
    clbad_bordereau_id int NOT NULL,
    clbad_account_id int NOT NULL,
    clbad_account_id__payrec int NOT NULL,
    CONSTRAINT PK_acc_cl_bordereaux_accounts_details PRIMARY KEY (clbad_bordereau_id, clbad_account_id, clbad_account_id__payrec),
    CONSTRAINT FK_acc_cl_bordereaux_accounts_details_acc_cl_bordereaux_accounts FOREIGN KEY (clbad_bordereau_id, clbad_account_id) REFERENCES acc_cl_bordereaux_accounts (clba_bordereau_id, clba_account_id),
    CONSTRAINT FK_acc_cl_bordereaux_accounts_details_acc_accounts1 FOREIGN KEY (clbad_account_id__payrec) REFERENCES acc_accounts (a_account_id)
)
GO

CREATE TABLE acc_cl_bordereaux_companies (
    clbcie_bordereau_id int NOT NULL,
    clbcie_company_id int NOT NULL,
    CONSTRAINT PK_acc_cl_bordereaux_companies PRIMARY KEY (clbcie_bordereau_id, clbcie_company_id),
    CONSTRAINT FK_acc_cl_bordereaux_companies_acc_cl_bordereaux FOREIGN KEY (clbcie_bordereau_id) REFERENCES acc_cl_bordereaux (clb_bordereau_id)
)
GO

CREATE TABLE acc_cl_bordereaux_variables (
    clbvar_bordereau_id int NOT NULL,
    clbvar_variable_code nvarchar(20) NOT NULL,
    CONSTRAINT PK_acc_cl_bordereaux_variables PRIMARY KEY (clbvar_bordereau_id, clbvar_variable_code),
    CONSTRAINT FK_acc_cl_bordereaux_variables_acc_cl_bordereaux FOREIGN KEY (clbvar_bordereau_id) REFERENCES acc_cl_bordereaux (clb_bordereau_id)
)
GO

-- Transactions bordereaux (BORDEREAUX_TRN)
CREATE TABLE acc_trn_bordereaux (
    trnb_bordereau_id int NOT NULL,
    trnb_payment_code nvarchar(10) NULL,
    trnb_branch_id int NOT NULL,
    trnb_currency_code nvarchar(3) NOT NULL,
    trnb_date_from datetime NULL,
    trnb_date_to datetime NULL,
    trnb_user_code nvarchar(20) NOT NULL,
    trnb_operation_utc_date datetime NOT NULL,
    trnb_bank_date datetime NULL,
    trnb_obs nvarchar(500) NULL,
    trnb_tmp bit NOT NULL DEFAULT 0,
    trnb_reference nvarchar(50) NULL,
    trnb_amount_db decimal(18, 2) NULL,
    trnb_amount_cr decimal(18, 2) NULL,
    trnb_db bit NOT NULL DEFAULT 0,
    trnb_cr bit NOT NULL DEFAULT 0,
    trnb_sequence_code nvarchar(20) NULL,
    CONSTRAINT PK_acc_trn_bordereaux PRIMARY KEY (trnb_bordereau_id),
    CONSTRAINT FK_acc_trn_bordereaux_act_branches FOREIGN KEY (trnb_branch_id) REFERENCES act_branches (br_actor_id),
    CONSTRAINT FK_acc_trn_bordereaux_nm_payment_modes FOREIGN KEY (trnb_payment_code) REFERENCES nm_payment_modes (pmt_payment_code),
    CONSTRAINT FK_acc_trn_bordereaux_sq_sequences FOREIGN KEY (trnb_sequence_code) REFERENCES sq_sequences (sq_sequence_code),
    CONSTRAINT FK_acc_trn_bordereaux_usr_users FOREIGN KEY (trnb_user_code) REFERENCES usr_users (usr_user_code)
)
GO

CREATE TABLE acc_trn_bordereaux_accounts (
    trnbacc_bordereau_id int NOT NULL,
    trnbacc_branch_id int NOT NULL,
    trnbacc_account_number nvarchar(34) NOT NULL,
    CONSTRAINT PK_acc_trn_bordereaux_accounts PRIMARY KEY (trnbacc_bordereau_id, trnbacc_branch_id, trnbacc_account_number),
    CONSTRAINT FK_acc_trn_bordereaux_accounts_acc_trn_bordereaux FOREIGN KEY (trnbacc_bordereau_id) REFERENCES acc_trn_bordereaux (trnb_bordereau_id)
)
GO

CREATE TABLE acc_trn_bordereaux_companies (
    trnbcie_bordereau_id int NOT NULL,
    trnbcie_company_id int NOT NULL,
    CONSTRAINT PK_acc_trn_bordereaux_companies PRIMARY KEY (trnbcie_bordereau_id, trnbcie_company_id),
    CONSTRAINT FK_acc_trn_bordereaux_companies_acc_trn_bordereaux FOREIGN KEY (trnbcie_bordereau_id) REFERENCES acc_trn_bordereaux (trnb_bordereau_id)
)
GO

CREATE TABLE acc_trn_bordereaux_departments (
    trnbdep_bordereau_id int NOT NULL,
    trnbdep_branch_id int NOT NULL,
    trnbdep_department_code nvarchar(20) NOT NULL,
    CONSTRAINT PK_acc_trn_bordereaux_departments PRIMARY KEY (trnbdep_bordereau_id, trnbdep_branch_id, trnbdep_department_code),
    CONSTRAINT FK_acc_trn_bordereaux_departments_acc_trn_bordereaux FOREIGN KEY (trnbdep_bordereau_id) REFERENCES acc_trn_bordereaux (trnb_bordereau_id),
    CONSTRAINT FK_acc_trn_bordereaux_departments_act_branches_departments FOREIGN KEY (trnbdep_branch_id, trnbdep_department_code) REFERENCES act_branches_departments (brdep_branch_id, brdep_department_code)
)
GO

CREATE TABLE acc_trn_bordereaux_details (
    trnbd_bordereau_id int NOT NULL,
    trnbd_transaction_id int NOT NULL,
    trnbd_amount_db decimal(18, 2) NULL,
    trnbd_amount_cr decimal(18, 2) NULL,
    CONSTRAINT PK_acc_trn_bordereaux_details PRIMARY KEY (trnbd_bordereau_id, trnbd_transaction_id),
    CONSTRAINT FK_acc_trn_bordereaux_details_acc_trn_bordereaux FOREIGN KEY (trnbd_bordereau_id) REFERENCES acc_trn_bordereaux (trnb_bordereau_id),
    CONSTRAINT FK_acc_trn_bordereaux_details_acc_transactions FOREIGN KEY (trnbd_transaction_id) REFERENCES acc_transactions (atrn_transaction_id)
)
GO

CREATE TABLE acc_trn_bordereaux_introducers (
    trnbint_bordereau_id int NOT NULL,
    trnbint_introducer_id int NOT NULL,
    CONSTRAINT PK_acc_trn_bordereaux_introducers PRIMARY KEY (trnbint_bordereau_id, trnbint_introducer_id),
    CONSTRAINT FK_acc_trn_bordereaux_introducers_acc_trn_bordereaux FOREIGN KEY (trnbint_bordereau_id) REFERENCES acc_trn_bordereaux (trnb_bordereau_id),
    CONSTRAINT FK_acc_trn_bordereaux_introducers_act_introducers FOREIGN KEY (trnbint_introducer_id) REFERENCES act_introducers (int_actor_id)
)
GO

-- id and text (BORDEREAUX, BORDEREAUX_CL, BORDEREAUX_TRN and BORDEREAUX_MPAY answer the new id and reference)
CREATE TYPE type_table_id_txt AS TABLE (
    id int NULL,
    txt nvarchar(max) NULL
)
GO

-- BORDEREAUX_MPAY (BOBordereauMPay; AisCache.String and AisCache.PaymentModeMP)

-- Texts of the server by language
CREATE TABLE md_strings (
    str_string_name nvarchar(100) NOT NULL,
    str_l1 nvarchar(max) NULL,
    str_lx nvarchar(max) NULL,
    str_l2 nvarchar(max) NULL,
    str_l3 nvarchar(max) NULL,
    CONSTRAINT PK_md_strings PRIMARY KEY (str_string_name)
)
GO

-- Monthly payments statuses of the invoices (InvoiceMonthlyPaymentsStatuses)
CREATE TABLE nm_invoices_nm_monthly_payments_statuses (
    nmimps_status_code nvarchar(10) NOT NULL,
    nmimps_l1 nvarchar(100) NULL,
    nmimps_lx nvarchar(100) NULL,
    nmimps_l2 nvarchar(100) NULL,
    nmimps_l3 nvarchar(100) NULL,
    CONSTRAINT PK_nm_invoices_nm_monthly_payments_statuses PRIMARY KEY (nmimps_status_code)
)
GO

-- Statuses of the monthly payments bordereaux (MPayBordereauxStatuses)
CREATE TABLE acc_mpay_bordereaux_statuses (
    mpays_status_code nvarchar(5) NOT NULL,
    mpays_l1 nvarchar(100) NULL,
    mpays_lx nvarchar(100) NULL,
    mpays_l2 nvarchar(100) NULL,
    mpays_l3 nvarchar(100) NULL,
    CONSTRAINT PK_acc_mpay_statuses PRIMARY KEY (mpays_status_code)
)
GO

-- Monthly payments bordereaux (BORDEREAUX_MPAY): P pending, S sent, C closed, A archived, AN cancelled
CREATE TABLE acc_mpay_bordereaux (
    mpayb_bordereau_id int NOT NULL,
    mpayb_reference nvarchar(50) NULL,
    mpayb_sequence_code nvarchar(20) NULL,
    mpayb_branch_id int NOT NULL,
    mpayb_currency_code nvarchar(3) NOT NULL,
    mpayb_user_code nvarchar(20) NOT NULL,
    mpayb_cr_date datetime NOT NULL,
    mpayb_status_code nvarchar(5) NOT NULL DEFAULT 'P',
    mpayb_operation_utc_date datetime NULL,
    mpayb_an_date datetime NULL,
    mpayb_s_date datetime NULL,
    mpayb_c_date datetime NULL,
    mpayb_a_date datetime NULL,
    CONSTRAINT PK_acc_mpay_bordereaux PRIMARY KEY (mpayb_bordereau_id),
    CONSTRAINT FK_acc_mpay_bordereaux_act_branches FOREIGN KEY (mpayb_branch_id) REFERENCES act_branches (br_actor_id),
    CONSTRAINT FK_acc_mpay_bordereaux_acc_mpay_bordereaux_statuses FOREIGN KEY (mpayb_status_code) REFERENCES acc_mpay_bordereaux_statuses (mpays_status_code),
    CONSTRAINT FK_acc_mpay_bordereaux_sq_sequences FOREIGN KEY (mpayb_sequence_code) REFERENCES sq_sequences (sq_sequence_code),
    CONSTRAINT FK_acc_mpay_bordereaux_usr_users FOREIGN KEY (mpayb_user_code) REFERENCES usr_users (usr_user_code)
)
GO

-- The invoices of the bordereau; mpaybd_monthly_payment_status_code keeps the invoice's status
-- before the bordereau was sent, given back when it is cancelled.
CREATE TABLE acc_mpay_bordereaux_details (
    mpaybd_bordereau_id int NOT NULL,
    mpaybd_invoice_id int NOT NULL,
    mpaybd_monthly_payment_status_code nvarchar(10) NULL,
    CONSTRAINT PK_acc_mpay_bordereaux_details PRIMARY KEY (mpaybd_bordereau_id, mpaybd_invoice_id),
    CONSTRAINT FK_acc_mpay_bordereaux_details_acc_mpay_bordereaux FOREIGN KEY (mpaybd_bordereau_id) REFERENCES acc_mpay_bordereaux (mpayb_bordereau_id),
    CONSTRAINT FK_acc_mpay_bordereaux_details_acc_invoices FOREIGN KEY (mpaybd_invoice_id) REFERENCES acc_invoices (inv_invoice_id),
    CONSTRAINT FK_acc_mpay_bordereaux_details_nm_invoices_nm_monthly_payments_statuses FOREIGN KEY (mpaybd_monthly_payment_status_code) REFERENCES nm_invoices_nm_monthly_payments_statuses (nmimps_status_code)
)
GO

-- The debtors' banks the bordereau was drawn up for
CREATE TABLE acc_mpay_bordereaux_banks (
    mpaybb_bordereau_id int NOT NULL,
    mpaybb_bank_id int NOT NULL,
    CONSTRAINT PK_acc_mpay_bordereaux_banks PRIMARY KEY (mpaybb_bordereau_id, mpaybb_bank_id),
    CONSTRAINT FK_acc_mpay_bordereaux_banks_acc_mpay_bordereaux FOREIGN KEY (mpaybb_bordereau_id) REFERENCES acc_mpay_bordereaux (mpayb_bordereau_id)
)
GO

-- Bank accounts of the actors (the IBAN is the key), with their holder and their bank's BIC
CREATE TABLE act_accounts (
    aacc_account_number nvarchar(34) NOT NULL,
    aacc_actor_id int NOT NULL,
    aacc_holder nvarchar(140) NULL,
    aacc_bic nvarchar(11) NULL,
    CONSTRAINT PK_act_accounts PRIMARY KEY (aacc_account_number),
    CONSTRAINT FK_act_accounts_act_actors FOREIGN KEY (aacc_actor_id) REFERENCES act_actors (act_actor_id)
)
GO

-- The bank account a policy's monthly payments are drawn from, with the mandate signed for it
CREATE TABLE pol_policies_accounts (
    polacc_policy_id int NOT NULL,
    polacc_account_number nvarchar(34) NOT NULL,
    polacc_mandate_reference nvarchar(35) NULL,
    polacc_mandate_date datetime NULL,
    CONSTRAINT PK_pol_policies_accounts PRIMARY KEY (polacc_policy_id),
    CONSTRAINT FK_pol_policies_accounts_act_accounts FOREIGN KEY (polacc_account_number) REFERENCES act_accounts (aacc_account_number),
    CONSTRAINT FK_pol_policies_accounts_pol_policies FOREIGN KEY (polacc_policy_id) REFERENCES pol_policies (pol_policy_id)
)
GO


-- ---------------------------------------------------------------- input data dumps, dynamic forms, grids (INPUT_DATA_DUMP, TABLE_UPDATE(_IDENTITY), DYN, GRID)

CREATE TABLE nm_input_data_dump_types (
    iddt_type_code nvarchar(20) NOT NULL,
    iddt_l1 nvarchar(100) NULL,
    CONSTRAINT PK_nm_input_data_dump_types PRIMARY KEY (iddt_type_code)
)
GO

CREATE TABLE input_data_dump_header (
    iddh_header_id int NOT NULL,
    iddh_type_code nvarchar(20) NOT NULL,
    iddh_name nvarchar(100) NULL,
    iddh_last_update datetime NULL,
    CONSTRAINT PK_input_data_dump_header PRIMARY KEY (iddh_header_id),
    CONSTRAINT FK_input_data_dump_header_nm_input_data_dump_types FOREIGN KEY (iddh_type_code) REFERENCES nm_input_data_dump_types (iddt_type_code)
)
GO

CREATE TABLE input_data_dump_history (
    iddhh_history_id int NOT NULL,
    iddhh_header_id int NOT NULL,
    iddhh_object_id int NULL,
    iddhh_operation_utc_date datetime NULL,
    CONSTRAINT PK_input_data_dump_history PRIMARY KEY (iddhh_history_id),
    CONSTRAINT FK_input_data_dump_history_input_data_dump_header FOREIGN KEY (iddhh_header_id) REFERENCES input_data_dump_header (iddh_header_id)
)
GO

-- Inserts into obj_objects that skip the table's own triggers (BOInputDataDump saves its objects here).
CREATE VIEW vw__obj_objects_insert AS
    SELECT obj_object_id, obj_binary, obj_is_compressed, obj_compression_type FROM obj_objects
GO

CREATE TABLE dyn_forms (
    frm_form_code nvarchar(50) NOT NULL,
    frm_xml_form_definition nvarchar(max) NULL,
    CONSTRAINT PK_dyn_forms PRIMARY KEY (frm_form_code)
)
GO

CREATE TABLE dyn_forms_used_fields (
    frmuf_form_code nvarchar(50) NOT NULL,
    frmuf_table_name nvarchar(128) NOT NULL,
    frmuf_field_name nvarchar(128) NOT NULL,
    CONSTRAINT PK_dyn_forms_used_fields PRIMARY KEY (frmuf_form_code, frmuf_table_name, frmuf_field_name),
    CONSTRAINT FK_dyn_forms_used_fields_dyn_forms FOREIGN KEY (frmuf_form_code) REFERENCES dyn_forms (frm_form_code)
)
GO

CREATE TABLE md_grids (
    grd_grid_name nvarchar(100) NOT NULL,
    grd_l1 nvarchar(100) NULL,
    grd_lx nvarchar(100) NULL,
    grd_l2 nvarchar(100) NULL,
    grd_l3 nvarchar(100) NULL,
    grd_value_table_name nvarchar(128) NULL,
    grd_value_field_name nvarchar(128) NULL,
    grd_display_table_name nvarchar(128) NULL,
    grd_display_field_name nvarchar(128) NULL,
    grd_sql nvarchar(128) NULL,
    grd_columns_fill bit NOT NULL CONSTRAINT DF_md_grids_grd_columns_fill DEFAULT 0,
    grd_show_required_icon bit NOT NULL CONSTRAINT DF_md_grids_grd_show_required_icon DEFAULT 0,
    grd_display_combo_expression nvarchar(200) NULL,
    CONSTRAINT PK_md_grids PRIMARY KEY (grd_grid_name)
)
GO

-- ---------------------------------------------------------------- parameter export and import (EXPORT_IMPORT_PARAMETERS; DrariNo Export, Import, ComplementsUpdate)
-- md_tables_export lists the tables of an export; md_fields_cpl the fields of the complement
-- tables (*_cpl), whose columns ComplementsUpdate adds, changes and drops; md_types the types of
-- those fields.

CREATE TABLE md_tables_export (
    tble_table_name nvarchar(128) NOT NULL,
    tble_insert_order int NOT NULL,
    tble_delete_order int NOT NULL,
    CONSTRAINT PK_md_tables_export PRIMARY KEY (tble_table_name),
    CONSTRAINT FK_md_tables_export_md_tables FOREIGN KEY (tble_table_name) REFERENCES md_tables (tbl_table_name)
)
GO

CREATE TABLE md_types (
    typ_type_name nvarchar(50) NOT NULL,
    typ_l1 nvarchar(100) NOT NULL,
    typ_sql nvarchar(50) NOT NULL,
    typ_len smallint NOT NULL CONSTRAINT DF_md_types_typ_len DEFAULT ((0)),
    typ_numeric_precision tinyint NOT NULL CONSTRAINT DF_md_types_typ_numeric_precision DEFAULT ((0)),
    typ_numeric_scale tinyint NOT NULL CONSTRAINT DF_md_types_typ_numeric_scale DEFAULT ((0)),
    CONSTRAINT PK_md_types PRIMARY KEY (typ_type_name)
)
GO

CREATE TABLE md_link_tables (
    ltbl_link_table_name nvarchar(128) NOT NULL,
    ltbl_l1 nvarchar(255) NOT NULL,
    CONSTRAINT PK_md_link_tables PRIMARY KEY (ltbl_link_table_name)
)
GO

CREATE TABLE md_fields_cpl (
    fld_table_name nvarchar(128) NOT NULL,
    fld_field_name nvarchar(128) NOT NULL,
    fld_l1 nvarchar(255) NOT NULL,
    fld_type nvarchar(50) NOT NULL,
    fld_size smallint NOT NULL CONSTRAINT DF_md_fields_cpl_fld_size DEFAULT ((0)),
    fld_nullable bit NOT NULL CONSTRAINT DF_md_fields_cpl_fld_nullable DEFAULT ((1)),
    fld_default nvarchar(255) NULL,
    fld_link_table_name nvarchar(128) NULL,
    fld_ordinal_position int NOT NULL CONSTRAINT DF_md_fields_cpl_fld_ordinal_position DEFAULT ((0)),
    CONSTRAINT PK_md_fields_cpl PRIMARY KEY (fld_table_name, fld_field_name),
    CONSTRAINT FK_md_fields_cpl_md_tables FOREIGN KEY (fld_table_name) REFERENCES md_tables (tbl_table_name),
    CONSTRAINT FK_md_fields_cpl_md_types FOREIGN KEY (fld_type) REFERENCES md_types (typ_type_name),
    CONSTRAINT FK_md_fields_cpl_md_link_tables FOREIGN KEY (fld_link_table_name) REFERENCES md_link_tables (ltbl_link_table_name)
)
GO

CREATE TABLE act_types (
    at_type_code nvarchar(10) NOT NULL,
    at_l1 nvarchar(100) NOT NULL,
    at_sys bit NOT NULL CONSTRAINT DF_act_types_at_sys DEFAULT ((0)),
    CONSTRAINT PK_act_types PRIMARY KEY (at_type_code)
)
GO

CREATE TABLE act_actors_addresses (
    adra_actor_id int NOT NULL,
    adra_address_id int NOT NULL,
    CONSTRAINT PK_act_actors_addresses PRIMARY KEY (adra_actor_id, adra_address_id),
    CONSTRAINT FK_act_actors_addresses_act_actors FOREIGN KEY (adra_actor_id) REFERENCES act_actors (act_actor_id),
    CONSTRAINT FK_act_actors_addresses_adr_addresses FOREIGN KEY (adra_address_id) REFERENCES adr_addresses (adr_address_id)
)
GO

CREATE TABLE act_cies (
    cie_actor_id int NOT NULL,
    CONSTRAINT PK_act_cies PRIMARY KEY (cie_actor_id),
    CONSTRAINT FK_act_cies_act_actors FOREIGN KEY (cie_actor_id) REFERENCES act_actors (act_actor_id)
)
GO

CREATE TABLE act_cpl (
    acpl_actor_id int NOT NULL,
    CONSTRAINT PK_act_cpl PRIMARY KEY (acpl_actor_id),
    CONSTRAINT FK_act_cpl_act_actors FOREIGN KEY (acpl_actor_id) REFERENCES act_actors (act_actor_id)
)
GO

CREATE TABLE pol_cpl (
    pcpl_situation_id int NOT NULL,
    pcpl_class_id int NULL,
    pcpl_zone_id int NULL,
    pcpl_usage_id int NULL,
    CONSTRAINT PK_pol_cpl PRIMARY KEY (pcpl_situation_id),
    CONSTRAINT FK_pol_cpl_pol_policies_situations FOREIGN KEY (pcpl_situation_id) REFERENCES pol_policies_situations (pols_policy_situation_id)
)
GO

CREATE TABLE ris_cpl (
    rcpl_situation_id int NOT NULL,
    rcpl_class_id int NULL,
    rcpl_zone_id int NULL,
    rcpl_usage_id int NULL,
    CONSTRAINT PK_ris_cpl PRIMARY KEY (rcpl_situation_id),
    CONSTRAINT FK_ris_cpl_ris_risks_situations FOREIGN KEY (rcpl_situation_id) REFERENCES ris_risks_situations (riss_risk_situation_id)
)
GO

CREATE TABLE claim_cpl (
    ccpl_claim_id int NOT NULL,
    CONSTRAINT PK_claim_cpl PRIMARY KEY (ccpl_claim_id)
)
GO

CREATE TABLE claim_actors_cpl (
    cacpl_claim_actor_id int NOT NULL,
    CONSTRAINT PK_claim_actors_cpl PRIMARY KEY (cacpl_claim_actor_id)
)
GO

CREATE TABLE usr_profils (
    pr_profil_code nvarchar(20) NOT NULL,
    pr_l1 nvarchar(100) NOT NULL,
    CONSTRAINT PK_usr_profils PRIMARY KEY (pr_profil_code)
)
GO

CREATE TABLE nm_taxes (
    nmtax_tax_code nvarchar(20) NOT NULL,
    nmtax_l1 nvarchar(100) NOT NULL,
    nmtax_rate decimal(18,4) NOT NULL CONSTRAINT DF_nm_taxes_nmtax_rate DEFAULT ((0)),
    CONSTRAINT PK_nm_taxes PRIMARY KEY (nmtax_tax_code)
)
GO

CREATE TABLE acc_taxes (
    tax_tax_id int NOT NULL,
    tax_tax_code nvarchar(20) NOT NULL,
    CONSTRAINT PK_acc_taxes PRIMARY KEY (tax_tax_id),
    CONSTRAINT FK_acc_taxes_nm_taxes FOREIGN KEY (tax_tax_code) REFERENCES nm_taxes (nmtax_tax_code)
)
GO

CREATE TABLE dyn_scenarios (
    sc_scen_code nvarchar(20) NOT NULL,
    sc_type_code nvarchar(10) NOT NULL,
    sc_l1 nvarchar(255) NOT NULL,
    CONSTRAINT PK_dyn_scen PRIMARY KEY (sc_scen_code, sc_type_code)
)
GO

CREATE TABLE dyn_scenarios_forms (
    sf_scen_code nvarchar(20) NOT NULL,
    sf_type_code nvarchar(10) NOT NULL,
    sf_form_code nvarchar(50) NOT NULL,
    CONSTRAINT PK_dyn_scenarios_forms PRIMARY KEY (sf_scen_code, sf_type_code, sf_form_code),
    CONSTRAINT FK_dyn_scenarios_forms_dyn_scenarios FOREIGN KEY (sf_scen_code, sf_type_code) REFERENCES dyn_scenarios (sc_scen_code, sc_type_code),
    CONSTRAINT FK_dyn_scenarios_forms_dyn_forms FOREIGN KEY (sf_form_code) REFERENCES dyn_forms (frm_form_code)
)
GO

CREATE TABLE dyn_scenarios_fields (
    scf_scen_code nvarchar(20) NOT NULL,
    scf_type_code nvarchar(10) NOT NULL,
    scf_table_name nvarchar(128) NOT NULL,
    scf_field_name nvarchar(128) NOT NULL,
    CONSTRAINT PK_dyn_scenarios_fields PRIMARY KEY (scf_scen_code, scf_type_code, scf_table_name, scf_field_name),
    CONSTRAINT FK_dyn_scenarios_fields_dyn_scenarios FOREIGN KEY (scf_scen_code, scf_type_code) REFERENCES dyn_scenarios (sc_scen_code, sc_type_code),
    CONSTRAINT FK_dyn_scenarios_fields_md_fields_cpl FOREIGN KEY (scf_table_name, scf_field_name) REFERENCES md_fields_cpl (fld_table_name, fld_field_name)
)
GO

CREATE TABLE pr_families (
    pf_family_code nvarchar(20) NOT NULL,
    pf_l1 nvarchar(255) NOT NULL,
    pf_policy_scen_code nvarchar(20) NULL,
    pf_risk_scen_code nvarchar(20) NULL,
    pf_claim_scen_code nvarchar(20) NULL,
    CONSTRAINT PK_pr_families PRIMARY KEY (pf_family_code)
)
GO

CREATE TABLE pr_families_branches (
    pfb_family_code nvarchar(20) NOT NULL,
    pfb_branch_id int NOT NULL,
    pfb_policy_scen_code nvarchar(20) NULL,
    pfb_risk_scen_code nvarchar(20) NULL,
    pfb_claim_scen_code nvarchar(20) NULL,
    CONSTRAINT PK_pr_families_branches PRIMARY KEY (pfb_family_code, pfb_branch_id),
    CONSTRAINT FK_pr_families_branches_pr_families FOREIGN KEY (pfb_family_code) REFERENCES pr_families (pf_family_code),
    CONSTRAINT FK_pr_families_branches_act_branches FOREIGN KEY (pfb_branch_id) REFERENCES act_branches (br_actor_id)
)
GO

CREATE TABLE pr_families_cies (
    prfc_family_code nvarchar(20) NOT NULL,
    prfc_company_id int NOT NULL,
    CONSTRAINT PK_pr_families_cies PRIMARY KEY (prfc_family_code, prfc_company_id),
    CONSTRAINT FK_pr_families_cies_pr_families FOREIGN KEY (prfc_family_code) REFERENCES pr_families (pf_family_code),
    CONSTRAINT FK_pr_families_cies_act_cies1 FOREIGN KEY (prfc_company_id) REFERENCES act_cies (cie_actor_id)
)
GO

CREATE TABLE pr_products (
    prd_product_code nvarchar(20) NOT NULL,
    prd_family_code nvarchar(20) NOT NULL,
    prd_l1 nvarchar(255) NOT NULL,
    CONSTRAINT PK_pr_products PRIMARY KEY (prd_product_code)
)
GO

CREATE TABLE pr_products_branches (
    prdb_product_code nvarchar(20) NOT NULL,
    prdb_branch_id int NOT NULL,
    prdb_excel_file_name nvarchar(255) NULL,
    CONSTRAINT PK_pr_products_branches PRIMARY KEY (prdb_product_code, prdb_branch_id),
    CONSTRAINT FK_pr_products_branches_pr_products FOREIGN KEY (prdb_product_code) REFERENCES pr_products (prd_product_code),
    CONSTRAINT FK_pr_products_branches_act_branches FOREIGN KEY (prdb_branch_id) REFERENCES act_branches (br_actor_id)
)
GO

CREATE TABLE pr_products_variables (
    prdv_product_code nvarchar(20) NOT NULL,
    prdv_variable_code nvarchar(20) NOT NULL,
    prdv_company_id int NULL,
    prdv_default_value nvarchar(255) NULL,
    CONSTRAINT PK_pr_products_variables PRIMARY KEY (prdv_product_code, prdv_variable_code),
    CONSTRAINT FK_pr_products_variables_pr_products FOREIGN KEY (prdv_product_code) REFERENCES pr_products (prd_product_code)
)
GO

CREATE TABLE pr_products_introducers (
    prdint_product_code nvarchar(20) NOT NULL,
    prdint_branch_id int NOT NULL,
    prdint_introducer_id int NOT NULL,
    CONSTRAINT PK_pr_products_introducers PRIMARY KEY (prdint_product_code, prdint_branch_id, prdint_introducer_id),
    CONSTRAINT FK_pr_products_introducers_pr_products_branches FOREIGN KEY (prdint_product_code, prdint_branch_id) REFERENCES pr_products_branches (prdb_product_code, prdb_branch_id),
    CONSTRAINT FK_pr_products_introducers_act_introducers FOREIGN KEY (prdint_introducer_id) REFERENCES act_introducers (int_actor_id)
)
GO

CREATE TABLE pr_products_variables_taxes (
    prdvt_product_code nvarchar(20) NOT NULL,
    prdvt_variable_code nvarchar(20) NOT NULL,
    prdvt_branch_id int NOT NULL,
    prdvt_tax_code nvarchar(20) NOT NULL,
    CONSTRAINT PK_pr_products_variables_taxes PRIMARY KEY (prdvt_product_code, prdvt_variable_code, prdvt_branch_id, prdvt_tax_code),
    CONSTRAINT FK_pr_products_variables_taxes_pr_products_variables FOREIGN KEY (prdvt_product_code, prdvt_variable_code) REFERENCES pr_products_variables (prdv_product_code, prdv_variable_code),
    CONSTRAINT FK_pr_products_variables_taxes_act_branches FOREIGN KEY (prdvt_branch_id) REFERENCES act_branches (br_actor_id),
    CONSTRAINT FK_pr_products_variables_taxes_nm_taxes FOREIGN KEY (prdvt_tax_code) REFERENCES nm_taxes (nmtax_tax_code)
)
GO

CREATE TABLE pr_products_variables_commission_taxes (
    prdvct_product_code nvarchar(20) NOT NULL,
    prdvct_variable_code nvarchar(20) NOT NULL,
    prdvct_branch_id int NOT NULL,
    prdvct_tax_code nvarchar(20) NOT NULL,
    CONSTRAINT PK_pr_products_variables_commission_taxes PRIMARY KEY (prdvct_product_code, prdvct_variable_code, prdvct_branch_id, prdvct_tax_code),
    CONSTRAINT FK_pr_products_variables_commission_taxes_pr_products_variables FOREIGN KEY (prdvct_product_code, prdvct_variable_code) REFERENCES pr_products_variables (prdv_product_code, prdv_variable_code),
    CONSTRAINT FK_pr_products_variables_commission_taxes_act_branches FOREIGN KEY (prdvct_branch_id) REFERENCES act_branches (br_actor_id),
    CONSTRAINT FK_pr_products_variables_commission_taxes_nm_taxes FOREIGN KEY (prdvct_tax_code) REFERENCES nm_taxes (nmtax_tax_code)
)
GO

CREATE TABLE parameters_export (
    pare_id int NOT NULL,
    pare_database_version nvarchar(20) NULL,
    pare_file_path nvarchar(255) NOT NULL,
    pare_operation_date datetime NOT NULL,
    pare_user_code nvarchar(20) NOT NULL,
    CONSTRAINT PK_parameters_export PRIMARY KEY (pare_id)
)
GO

CREATE TABLE parameters_import (
    pari_id int NOT NULL,
    pari_export_id int NOT NULL,
    pari_file_path nvarchar(255) NOT NULL,
    pari_operation_date datetime NOT NULL,
    pari_user_code nvarchar(20) NOT NULL,
    pari_database_version nvarchar(20) NULL,
    CONSTRAINT PK_parameters_import PRIMARY KEY (pari_id)
)
GO


-- ---------------------------------------------------------------- Word fusion

-- OFFICE_WORD (BOWord; MelvoRix PridalinWordDocument): the clients that a policy query reads, the
-- fields a document can take from its input (doc_input_fields), the labels of the values of linked
-- tables (md_link_values of the md_link_tables, p_fields_linked_tables_values)

CREATE TABLE act_clients (
    cli_actor_id int NOT NULL,
    cli_culture_code nvarchar(10) NULL,
    cli_status_code nvarchar(20) NULL,
    CONSTRAINT PK_act_clients PRIMARY KEY (cli_actor_id),
    CONSTRAINT FK_act_clients_md_cultures FOREIGN KEY (cli_culture_code) REFERENCES md_cultures (clt_culture_code)
)
GO

CREATE TABLE doc_input_fields (
    dif_effect_date datetime NULL,
    dif_end_date datetime NULL,
    dif_start_date datetime NULL,
    dif_barcode nvarchar(100) NULL,
    dif_document_number nvarchar(50) NULL,
    dif_currency_code nvarchar(3) NULL,
    dif_currency_label nvarchar(100) NULL,
    dif_long_date_string nvarchar(100) NULL,
    dif_short_date_string nvarchar(50) NULL,
    dif_time nvarchar(20) NULL,
    dif_user_code nvarchar(20) NULL,
    dif_user_name nvarchar(100) NULL,
    dif_document_path nvarchar(500) NULL
)
GO

CREATE TABLE md_link_values (
    lval_link_table_name nvarchar(128) NOT NULL,
    lval_value nvarchar(50) NOT NULL,
    lval_l1 nvarchar(255) NOT NULL,
    lval_l2 nvarchar(255) NULL,
    lval_l3 nvarchar(255) NULL,
    CONSTRAINT PK_md_link_values PRIMARY KEY (lval_link_table_name, lval_value),
    CONSTRAINT FK_md_link_values_md_link_tables FOREIGN KEY (lval_link_table_name) REFERENCES md_link_tables (ltbl_link_table_name)
)
GO

CREATE TYPE type_table_name_field_name_field_value AS TABLE (table_name nvarchar(128) NULL, field_name nvarchar(128) NULL, field_value nvarchar(4000) NULL)
GO

-- ---------------------------------------------------------------- policies (POLICIES; BOPolicy, BOPolicyCalcul, BOPolicyValidate, BOPolicyRenew)
-- A policy is of a product of its branch (pol_product_code); a situation is one state of the
-- policy made by an operation, with its renewal type and split; a calculation rates each risk's
-- product variables in the product's Excel workbook (pr_products_branches.prdb_excel_file_name)
-- into ris_variables.

-- Policy operations and the act of each (DBC.PolicyOperationsDict)
CREATE TABLE nm_pol_operations (
    nmpop_operation_code nvarchar(10) NOT NULL,
    nmpop_l1 nvarchar(100) NOT NULL,
    nmpop_lx nvarchar(100) NOT NULL,
    nmpop_l2 nvarchar(100) NULL,
    nmpop_l3 nvarchar(100) NULL,
    nmpop_sys bit NOT NULL CONSTRAINT DF_nm_pol_operations_nmpop_sys DEFAULT ((0)),
    nmpop_act_code nvarchar(10) NOT NULL,
    CONSTRAINT PK_nm_pol_operations PRIMARY KEY (nmpop_operation_code)
)
GO

-- Renewal types; a tacit one renews itself, without PolicyRenew
CREATE TABLE nm_pol_renew_types (
    nmprt_renew_type_code nvarchar(10) NOT NULL,
    nmprt_tacit bit NOT NULL CONSTRAINT DF_nm_pol_renew_types_nmprt_tacit DEFAULT ((0)),
    CONSTRAINT PK_nm_pol_renew_types PRIMARY KEY (nmprt_renew_type_code)
)
GO

-- Months of a period of each renewal type and split (PolicyCommon.GetPolicyRenewSplitMonths)
CREATE TABLE nm_pol_renew_types_split (
    nmprts_renew_type_code nvarchar(10) NOT NULL,
    nmprts_renew_split_code nvarchar(10) NOT NULL,
    nmprts_months smallint NULL,
    CONSTRAINT PK_nm_pol_renew_types_split_1 PRIMARY KEY (nmprts_renew_type_code, nmprts_renew_split_code),
    CONSTRAINT FK_nm_pol_renew_types_split_nm_pol_renew_types FOREIGN KEY (nmprts_renew_type_code) REFERENCES nm_pol_renew_types (nmprt_renew_type_code)
)
GO

ALTER TABLE pol_policies ADD pol_product_code nvarchar(20) NULL
GO
ALTER TABLE pol_policies_situations ADD pols_renew_type_code nvarchar(10) NULL
GO
ALTER TABLE pol_policies_situations ADD pols_renew_split_code nvarchar(10) NULL
GO
ALTER TABLE pol_policies_situations ADD pols_incomplete_situation bit NULL CONSTRAINT DF_pol_policies_situations_pols_incomplete_situation DEFAULT ((0))
GO

-- The family's delegation (ProductRequiredFields) and the complement fields its rating requires
ALTER TABLE pr_families ADD pf_delegation bit NULL CONSTRAINT DF_pr_families_pf_delegation DEFAULT ((0))
GO
ALTER TABLE dyn_scenarios_fields ADD scf_tariff_required bit NULL CONSTRAINT DF_dyn_scenarios_fields_scf_tariff_required DEFAULT ((0))
GO

-- A product variable: its number in ris_variables (risv_variable_id), the bounds of the premium a
-- risk may get, its split (coefficients of the semi-annual, quarterly and monthly splits) and
-- whether it is prorated (RowPrProductsVariablesEx)
ALTER TABLE pr_products_variables ADD prdv_variable_id int NULL
GO
ALTER TABLE pr_products_variables ADD prdv_min_value decimal(18, 2) NULL
GO
ALTER TABLE pr_products_variables ADD prdv_max_value decimal(18, 2) NULL
GO
ALTER TABLE pr_products_variables ADD prdv_splittable bit NULL CONSTRAINT DF_pr_products_variables_prdv_splittable DEFAULT ((0))
GO
ALTER TABLE pr_products_variables ADD prdv_coef_semi_annual decimal(18, 4) NULL
GO
ALTER TABLE pr_products_variables ADD prdv_coef_quarterly decimal(18, 4) NULL
GO
ALTER TABLE pr_products_variables ADD prdv_coef_monthly decimal(18, 4) NULL
GO
ALTER TABLE pr_products_variables ADD prdv_prorated_amd bit NULL CONSTRAINT DF_pr_products_variables_prdv_prorated_amd DEFAULT ((0))
GO

-- The values of a risk situation's product variables as the calculation gives them
CREATE TABLE ris_variables (
    risv_risk_situation_id int NOT NULL,
    risv_variable_id int NOT NULL,
    risv_premium decimal(18, 2) NULL,
    risv_premium_splited decimal(18, 2) NULL,
    risv_premium_indexed decimal(18, 2) NULL,
    risv_premium_splited_indexed decimal(18, 2) NULL,
    risv_tf decimal(18, 2) NULL,
    risv_taxes decimal(18, 2) NULL,
    risv_ti decimal(18, 2) NULL,
    risv_fmt_code__premium nvarchar(10) NULL,
    risv_franchise_mini decimal(18, 2) NULL,
    risv_fmt_code__franchise_mini nvarchar(10) NULL,
    risv_franchise_maxi decimal(18, 2) NULL,
    risv_fmt_code__franchise_maxi nvarchar(10) NULL,
    risv_franchise decimal(18, 2) NULL,
    risv_fmt_code__franchise nvarchar(10) NULL,
    risv_capital decimal(18, 2) NULL,
    risv_fmt_code__capital nvarchar(10) NULL,
    risv_coef decimal(18, 4) NULL,
    risv_umr_value nvarchar(50) NULL,
    risv_not_aquired bit NOT NULL CONSTRAINT DF_ris_variables_risv_not_aquired DEFAULT ((0)),
    risv_mbcomm_value decimal(18, 2) NULL,
    CONSTRAINT PK_ris_variables_1 PRIMARY KEY (risv_risk_situation_id, risv_variable_id),
    CONSTRAINT FK_ris_variables_ris_risks_situations FOREIGN KEY (risv_risk_situation_id) REFERENCES ris_risks_situations (riss_risk_situation_id)
)
GO

CREATE TABLE ris_variables_taxes (
    risvt_risk_situation_id int NOT NULL,
    risvt_variable_id int NOT NULL,
    risvt_tax_id int NOT NULL,
    risvt_tax_value decimal(18, 2) NULL,
    risvt_tax_percent decimal(18, 4) NULL,
    risvt_tax_net_included bit NOT NULL CONSTRAINT DF_ris_variables_taxes_risvt_tax_net_included DEFAULT ((0)),
    risvt_tax_calculated_in_excel bit NOT NULL CONSTRAINT DF_ris_variables_taxes_risvt_tax_calculated_in_excel DEFAULT ((0)),
    CONSTRAINT PK_ris_variables_taxes_1 PRIMARY KEY (risvt_risk_situation_id, risvt_variable_id, risvt_tax_id),
    CONSTRAINT FK_ris_variables_taxes_acc_taxes FOREIGN KEY (risvt_tax_id) REFERENCES acc_taxes (tax_tax_id),
    CONSTRAINT FK_ris_variables_taxes_ris_variables1 FOREIGN KEY (risvt_risk_situation_id, risvt_variable_id) REFERENCES ris_variables (risv_risk_situation_id, risv_variable_id)
)
GO
