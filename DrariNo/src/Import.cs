/*
 * Builds an import plan from an exported data set and applies it to a destination database.
 * PrepareData must run first. It loads the destination schema, prunes from the export every row
 * the destination branch does not need, and pairs each table present on both sides with an
 * ImportTable that works out rows to add, edit or delete. It also picks the changed Excel and
 * report files and builds per-table complement field sets. SaveModifications, WriteExcelFiles and
 * WriteReportFiles then act on that prepared state, so calling them before PrepareData leaves
 * their inputs null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using LanvoRo;

namespace DrariNo
{
	public class Import
	{
		
		/// <summary>
		/// One ImportTable per table name present in both the export and the destination, keyed
		/// case-insensitively; filled by PrepareTables and read by the save and complement steps.
		/// </summary>
		private LanvoRo.CaseInsenzitiveStringDictionary<ImportTable> _importTables = new LanvoRo.CaseInsenzitiveStringDictionary<ImportTable>();
		public LanvoRo.CaseInsenzitiveStringDictionary<ImportTable> ImportTables { get {return _importTables;}}
		/// <summary>
		/// Holds the add/edit tables created in PrepareTables, each a schema-only clone of the
		/// matching destination table.
		/// </summary>
		public System.Data.DataSet ImportAddEditDataSet { get; private set; }
		/// <summary>
		/// Holds the delete tables created in PrepareTables, also cloned from the destination
		/// schema so deletes match destination columns.
		/// </summary>
		public System.Data.DataSet ImportDeleteDataSet { get; private set; }
		public System.Data.DataSet DestinationDataSet { get; private set; }
		public System.Data.DataSet ExportDataSet { get; private set; }
		/// <summary>
		/// Table names sorted by tble_insert_order from md_tables_export; SaveModifications writes
		/// add/edit tables in this order.
		/// </summary>
		public List<string> TablesNamesInInsertOrder { get; private set; }
		/// <summary>
		/// Table names sorted by tble_delete_order; SaveModifications runs deletions in this order,
		/// before any insert.
		/// </summary>
		public List<string> TablesNamesInDeleteOrder { get; private set; }
		/// <summary>
		/// Five md_fields_cpl-shaped tables, one per complement table, built at the end of
		/// PrepareData and passed to AlterComplements on save.
		/// </summary>
		public List<System.Data.DataTable> ComplementsTables { get; private set; } 
		public string ExcelFilesBasePath { get; private set; }
		public string ReportFilesBasePath { get; set; }
		/// <summary>
		/// Set by PrepareData from the pruned export; WriteExcelFiles writes only these.
		/// </summary>
		public List<string> ModifiedOrNewExcelFiles { get; private set; }
		public List<string> ModifiedOrNewReportFiels { get; set; }

		/// <summary>
		/// Runs the whole preparation in a fixed order. Foreign keys are set on the export so row
		/// relations can be followed. Primary keys are set on the destination so rows can be
		/// matched. Pruning runs before the file lists and the row comparison, so dropped rows
		/// never count as imports. Columns are cleaned up only after each table has found its rows.
		/// </summary>
		public void PrepareData(LanvoRo.DBDatabase Database, System.Data.DataSet exportDataSet, int branchID, string excelFilesBasePath, string reportFilesBasePath, bool showDebugInfo = false)
		{
			ExportDataSet = exportDataSet;
			ExcelFilesBasePath = excelFilesBasePath;
			ReportFilesBasePath = reportFilesBasePath;

			ImportAddEditDataSet = new System.Data.DataSet();
			ImportDeleteDataSet = new System.Data.DataSet();

			// The relations created here are what GetNameRelation, GetParentRow and GetChildRows
			// use in all the delete methods below.
			ExportDataSet.SetTablesForeignKeys();
			// The destination data comes from reading the database's parameter tables, so it has
			// the same table names the export uses.
			DestinationDataSet = new Export().ReadParamsToDataSet(Database);
			DestinationDataSet.SetTablesPrimaryKeys();

			if (!VerifyOptions()) return;

			// Both orders come from the same md_tables_export rows. A table missing there is
			// neither deleted nor inserted by SaveModifications, even if it has an ImportTable.
			TablesNamesInInsertOrder = ExportDataSet.Tables["md_tables_export"].AsEnumerable().OrderBy(dr => dr.AsInt("tble_insert_order")).Select(dr => dr.AsString("tble_table_name")).ToList();
			TablesNamesInDeleteOrder = ExportDataSet.Tables["md_tables_export"].AsEnumerable().OrderBy(dr => dr.AsInt("tble_delete_order")).Select(dr => dr.AsString("tble_table_name")).ToList();
			PrepareTables();

			// Pruning edits ExportDataSet in place and accepts the changes, so the removed rows
			// are gone for good from the caller's data set too.
			DeleteData(ExportDataSet, branchID, showDebugInfo);
			ModifiedOrNewExcelFiles = ExcelFiles.GetModifiedOrNewExcelFiles(ExportDataSet, ExcelFilesBasePath);
			ModifiedOrNewReportFiels = ReportFiles.GetModifiedOrNewReportFiles(ExportDataSet, ReportFilesBasePath);
			FindRowsToImport();
			foreach (var tbl in _importTables.Values)
			{
				tbl.ImportAddEditDataTable.CleanUpUnwantedColumns(Database);
			}
			// Must follow FindRowsToImport, because the complement tables are filtered copies of
			// md_fields_cpl's add/edit and delete results.
			ComplementsTables = PrepareComplementsTables();
		}

		/// <summary>
		/// Uses the file list from PrepareData; it is null if PrepareData has not run.
		/// </summary>
		public void WriteExcelFiles()
		{
			ExcelFiles.PutImportExcelFiles(ExportDataSet, ModifiedOrNewExcelFiles, ExcelFilesBasePath);
		}

		public void WriteReportFiles()
		{
			ReportFiles.PutImportReportFiles(ExportDataSet, ModifiedOrNewReportFiels, ReportFilesBasePath);
		}

		/// <summary>
		/// Passes straight through to Routines.SaveFromDataSet; it uses no state of this instance.
		/// </summary>
		public void SaveRoutines(LanvoRo.DBDatabase db, System.Data.DataSet ds)
		{
			Routines.SaveFromDataSet(db, ds);
		}

		

		/// <summary>
		/// Lets each ImportTable compare its export rows with its destination rows and fill its
		/// add/edit and delete tables.
		/// </summary>
		private void FindRowsToImport()
		{
			foreach (var tbl in _importTables.Values)
			{
				tbl.FindRowsToImport();
			}
		}

		/// <summary>
		/// The order matters because each step reads tables the earlier steps have already pruned.
		/// Families to keep are worked out from kept products before any deletion. Scenarios use
		/// those families. Taxes, companies and introducers are kept only if rows still left in the
		/// product tables point at them.
		/// </summary>
		private void DeleteData(System.Data.DataSet exportDataSet, int destinationBranchID, bool showDebugInfo)
		{
			LanvoRo.CaseInsenzitiveStringHashSet productsToKeep = GetProductsToKeep(exportDataSet, destinationBranchID);
			LanvoRo.CaseInsenzitiveStringHashSet productsFamiliesToKeep = GetProductsFamiliesToKeep(exportDataSet, productsToKeep);
			DeleteProducts(exportDataSet, productsToKeep, showDebugInfo);
			DeleteProductsFamilies(exportDataSet, productsFamiliesToKeep, showDebugInfo); 
			DeleteOthersBranchesData(exportDataSet, destinationBranchID, showDebugInfo);
			DeleteScenarios(exportDataSet, productsFamiliesToKeep, destinationBranchID, showDebugInfo);
			DeleteUsers(exportDataSet, destinationBranchID, showDebugInfo);
			DeleteCompanies(exportDataSet, showDebugInfo);
			DeleteIntroducers(exportDataSet, showDebugInfo);
			DeleteTaxes(exportDataSet, showDebugInfo);
			DeleteLocalActors(exportDataSet, showDebugInfo);
			
		}

		/// <summary>
		/// Removes every branch whose br_actor_id is not the destination branch, together with its
		/// actor, the actor's addresses and all their child rows. One stack is shared by the whole
		/// loop and emptied in a single DeleteRows call.
		/// </summary>
		private void DeleteOthersBranchesData(System.Data.DataSet exportDataSet, int destinationBranchID, bool showDebugInfo)
		{ 
			var actorBranchRelation = ExportDataSet.Relations[ExportDataSet.GetNameRelation("act_actors", "act_branches")];
			var actorActorAdressesRelation = ExportDataSet.Relations[ExportDataSet.GetNameRelation("act_actors", "act_actors_addresses")];
			var adressActorAdressesRelation = ExportDataSet.Relations[ExportDataSet.GetNameRelation("adr_addresses", "act_actors_addresses")];

			System.Collections.Generic.Stack<System.Data.DataRow> rowsToDelete = new System.Collections.Generic.Stack<System.Data.DataRow>();
			foreach (System.Data.DataRow branchRow in exportDataSet.Tables["act_branches"].Rows)
			{
				var destinationBranchIDInExport = branchRow.AsInt("br_actor_id");
				if (destinationBranchID != destinationBranchIDInExport)
				{
					var actorRow = branchRow.GetParentRow(actorBranchRelation);
					// Address rows go on the stack before the actor rows. The stack is popped in
					// reverse, so the actor and its children are deleted before the addresses they
					// used.
					DeleteActorAdresses(actorRow, actorActorAdressesRelation, adressActorAdressesRelation, rowsToDelete);
					RecursivelyAddToDeleteChildren(actorRow, rowsToDelete);
					RecursivelyAddToDeleteChildren(branchRow, rowsToDelete);
				}
			}

			DeleteRows(exportDataSet, rowsToDelete, showDebugInfo);
		}

		/// <summary>
		/// Keeps only companies whose actor id appears in pr_products_variables.prdv_company_id or
		/// pr_families_cies.prfc_company_id; every other act_cies row is removed with its actor and
		/// addresses.
		/// </summary>
		private void DeleteCompanies(System.Data.DataSet exportDataSet, bool showDebugInfo)
		{
			var actorCompanyRelation = ExportDataSet.Relations[ExportDataSet.GetNameRelation("act_actors", "act_cies")];
			var actorActorAdressesRelation = ExportDataSet.Relations[ExportDataSet.GetNameRelation("act_actors", "act_actors_addresses")];
			var adressActorAdressesRelation = ExportDataSet.Relations[ExportDataSet.GetNameRelation("adr_addresses", "act_actors_addresses")];

			System.Collections.Generic.Stack<System.Data.DataRow> rowsToDelete = new System.Collections.Generic.Stack<System.Data.DataRow>();

			// Null ids are filtered out here, so the 0 default of ValueInt should not turn up.
			// Each list is de-duplicated before the union.
			var employeeEnumerable = from dr in exportDataSet.Tables["pr_products_variables"].AsEnumerable()
									 where !dr.IsNull("prdv_company_id")
									 select dr.ValueInt("prdv_company_id", 0);
			var employeeList = employeeEnumerable.ToList().Distinct().ToList();
			var companyUsedEnumerable = from dr in exportDataSet.Tables["pr_families_cies"].AsEnumerable()
										where !dr.IsNull("prfc_company_id")
										select dr.ValueInt("prfc_company_id", 0);
			var companyUsedList = companyUsedEnumerable.ToList().Distinct().ToList();

			// Example: variables give {5, 7} and family links give {7, 9}, so the kept set is {5,
			// 7, 9}. A company with actor id 3 is deleted.
			var companiesToKeepList = employeeList.Union(companyUsedList).ToList();

			foreach (System.Data.DataRow companyRow in exportDataSet.Tables["act_cies"].Rows)
			{
				var cieActorId = companyRow.AsInt("cie_actor_id");
				if (!companiesToKeepList.Contains(cieActorId))
				{
					var actorRow = companyRow.GetParentRow(actorCompanyRelation);
					DeleteActorAdresses(actorRow, actorActorAdressesRelation, adressActorAdressesRelation, rowsToDelete);
					RecursivelyAddToDeleteChildren(actorRow, rowsToDelete);
					RecursivelyAddToDeleteChildren(companyRow, rowsToDelete);
				}
			}

			DeleteRows(exportDataSet, rowsToDelete, showDebugInfo);
		}

		/// <summary>
		/// Pushes, for each actor-address link row, the address row and its descendants. The
		/// first-level children in act_actors and act_actors_addresses are skipped, so other actors
		/// that share the address are not pulled in. Then it pushes the link rows themselves,
		/// skipping their act_actors children. The actor itself is not pushed here; callers push it
		/// afterwards.
		/// </summary>
		private void DeleteActorAdresses(System.Data.DataRow actorRow, System.Data.DataRelation actorActorAdressesRelation, System.Data.DataRelation adressActorAdressesRelation, System.Collections.Generic.Stack<System.Data.DataRow> rowsToDelete)
		{
			System.Collections.Generic.List<System.Data.DataRow> rowsToDeleteyLaterBecauseOfErrorsAtForeignKeyDeletion = new System.Collections.Generic.List<System.Data.DataRow>();
			foreach (System.Data.DataRow childRow in actorRow.GetChildRows(actorActorAdressesRelation))
			{
				System.Data.DataRow roleActorAdresses = childRow;
				System.Data.DataRow addressRow = roleActorAdresses.GetParentRow(adressActorAdressesRelation);
				RecursivelyAddToDeleteChildren(addressRow, rowsToDelete, new System.Collections.Generic.List<string> { "act_actors", "act_actors_addresses" });
				rowsToDeleteyLaterBecauseOfErrorsAtForeignKeyDeletion.Add(roleActorAdresses);
			}
			// The link rows are pushed only after every address has been pushed, which puts them
			// above the addresses on the stack, so they are popped and deleted first.
			foreach (var rowToDelete in rowsToDeleteyLaterBecauseOfErrorsAtForeignKeyDeletion)
			{
				System.Data.DataRow roleActorAdresses = rowToDelete;
				RecursivelyAddToDeleteChildren(roleActorAdresses, rowsToDelete, new System.Collections.Generic.List<string> { "act_actors" });
			}
		}

		/// <summary>
		/// An introducer is kept if it is linked to any product in pr_products_introducers or named
		/// in usr_users.usr_introducer_id. Users were already pruned by DeleteUsers, so only
		/// remaining users count.
		/// </summary>
		private void DeleteIntroducers(System.Data.DataSet exportDataSet, bool showDebugInfo)
		{
			var actorIntroducerRelation = ExportDataSet.Relations[ExportDataSet.GetNameRelation("act_actors", "act_introducers")];
			var actorActorAdressesRelation = ExportDataSet.Relations[ExportDataSet.GetNameRelation("act_actors", "act_actors_addresses")];
			var adressActorAdressesRelation = ExportDataSet.Relations[ExportDataSet.GetNameRelation("adr_addresses", "act_actors_addresses")];

			System.Collections.Generic.Stack<System.Data.DataRow> rowsToDelete = new System.Collections.Generic.Stack<System.Data.DataRow>();

			var introducerEnumerable = from dr in exportDataSet.Tables["pr_products_introducers"].AsEnumerable()
									   select dr.AsInt("prdint_introducer_id");
			var introducerList = introducerEnumerable.ToList().Distinct().ToList();
			var introducerUsedEnumerable = from dr in exportDataSet.Tables["usr_users"].AsEnumerable()
										   where !dr.IsNull("usr_introducer_id")
										   select dr.AsInt("usr_introducer_id");
			var introducerUsedList = introducerUsedEnumerable.ToList().Distinct().ToList();

			// Merges the two id lists without duplicates. Example: products give [4, 6] and users
			// give [6, 8], so the kept list is [4, 6, 8].
			foreach (var introducerUsedId in introducerUsedList)
			{
				var introducersIdElement = introducerUsedId;
				if (!introducerList.Contains(introducersIdElement))
				{
					introducerList.Add(introducersIdElement);
				}
			}

			foreach (System.Data.DataRow introducerRow in exportDataSet.Tables["act_introducers"].Rows)
			{
				var introIdInt = introducerRow.AsInt("int_actor_id");
				if (!introducerList.Contains(introIdInt))
				{
					var actorRow = introducerRow.GetParentRow(actorIntroducerRelation);
					DeleteActorAdresses(actorRow, actorActorAdressesRelation, adressActorAdressesRelation, rowsToDelete);
					RecursivelyAddToDeleteChildren(actorRow, rowsToDelete);
					RecursivelyAddToDeleteChildren(introducerRow, rowsToDelete);
				}
			}

			DeleteRows(exportDataSet, rowsToDelete, showDebugInfo);
		}

		/// <summary>
		/// A tax code is kept only if a remaining product-variable tax or commission tax row uses
		/// it. Codes are compared without regard to case, so "vat" in a product row keeps "VAT" in
		/// nm_taxes.
		/// </summary>
		private void DeleteTaxes(System.Data.DataSet exportDataSet, bool showDebugInfo)
		{ 
			var taxProductVariableCommissionTaxesCodes = exportDataSet.Tables["pr_products_variables_commission_taxes"].AsEnumerable().Select(dr => dr.AsString("prdvct_tax_code")).ToList().Distinct(StringComparer.InvariantCultureIgnoreCase).ToCaseInsenzitiveStringHashSet(true);
			var taxProductVariableTaxesCodes = exportDataSet.Tables["pr_products_variables_taxes"].AsEnumerable().Select(dr => dr.AsString("prdvt_tax_code")).ToList().Distinct(StringComparer.InvariantCultureIgnoreCase).ToCaseInsenzitiveStringHashSet(true);

			var taxesCodesToKeep = new LanvoRo.CaseInsenzitiveStringHashSet(taxProductVariableCommissionTaxesCodes.Union(taxProductVariableTaxesCodes));

			var taxesEnumerable = from dr in exportDataSet.Tables["nm_taxes"].AsEnumerable()
			                      where !taxesCodesToKeep.Contains(dr.AsString("nmtax_tax_code"))
			                      select dr;

			// The query is lazy and is read inside DeleteRowsRecursively, before any row is
			// deleted, because rows are only collected there.
			DeleteRowsRecursively(exportDataSet, taxesEnumerable, showDebugInfo);
		}

		/// <summary>
		/// Deletes every actor whose act_type_code is a non-system type (at_sys false in
		/// act_types), with its addresses and children. This runs last, after companies and
		/// introducers have been decided.
		/// </summary>
		private void DeleteLocalActors(System.Data.DataSet exportDataSet, bool showDebugInfo)
		{
			var actorActorAdressesRelation = ExportDataSet.Relations[ExportDataSet.GetNameRelation("act_actors", "act_actors_addresses")];
			var adressActorAdressesRelation = ExportDataSet.Relations[ExportDataSet.GetNameRelation("adr_addresses", "act_actors_addresses")];

			System.Collections.Generic.Stack<System.Data.DataRow> rowsToDelete = new System.Collections.Generic.Stack<System.Data.DataRow>();

			LanvoRo.CaseInsenzitiveStringHashSet actorsTypes = new LanvoRo.CaseInsenzitiveStringHashSet(from r in exportDataSet.Tables["act_types"].AsEnumerable() where !r.AsBool("at_sys") select r.AsString("at_type_code"));

			// The list is built up front, so the row collection is not enumerated while rows are
			// collected for deletion.
			var actorsRow = exportDataSet.Tables["act_actors"].AsEnumerable().Where(r => actorsTypes.Contains(r.AsString("act_type_code"))).ToList();
			actorsRow.ForEach(r =>
			{
				DeleteActorAdresses(r, actorActorAdressesRelation, adressActorAdressesRelation, rowsToDelete);
				RecursivelyAddToDeleteChildren(r, rowsToDelete);
			});
			DeleteRows(exportDataSet, rowsToDelete, showDebugInfo);
		}

		/// <summary>
		/// Returns the product codes linked to the destination branch in pr_products_branches. If
		/// the branch has no rows, the set is empty and DeleteProducts then removes every product.
		/// </summary>
		private LanvoRo.CaseInsenzitiveStringHashSet GetProductsToKeep(System.Data.DataSet exportDataSet, int destinationBranchID)
		{
			LanvoRo.CaseInsenzitiveStringHashSet productsCodesToKeep = new LanvoRo.CaseInsenzitiveStringHashSet();

			// The result is keyed by prdb_branch_id; each inner dictionary maps a product code to
			// itself, so its Values are the branch's product codes.
			System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<string, string>> productsBranches = exportDataSet.Tables["pr_products_branches"].ToDictionary<int, string, string>("prdb_branch_id", "prdb_product_code", "prdb_product_code");
			System.Collections.Generic.Dictionary<string, string> productsCodesForDestinationBranch = new System.Collections.Generic.Dictionary<string, string>();

			if (productsBranches.ContainsKey(destinationBranchID))
			{
				productsCodesForDestinationBranch = productsBranches[destinationBranchID];
				foreach (var prodCode in productsCodesForDestinationBranch.Values)
				{
					if (!productsCodesToKeep.Contains(prodCode)) productsCodesToKeep.Add(prodCode);
				}
			}

			return productsCodesToKeep;
		}

		/// <summary>
		/// Takes the family code of each kept product, from pr_products read before DeleteProducts
		/// runs. A family is kept if at least one of its kept products points at it.
		/// </summary>
		private LanvoRo.CaseInsenzitiveStringHashSet GetProductsFamiliesToKeep(System.Data.DataSet exportDataSet, LanvoRo.CaseInsenzitiveStringHashSet productsToKeep)
		{
			LanvoRo.CaseInsenzitiveStringHashSet productsFamiliesCodesToKeep = (from r in exportDataSet.Tables["pr_products"].AsEnumerable().Where(dr => productsToKeep.Contains(dr.AsString("prd_product_code"))) select r.AsString("prd_family_code")).Distinct(StringComparer.InvariantCultureIgnoreCase).ToCaseInsenzitiveStringHashSet(true);
			return productsFamiliesCodesToKeep;
		}

		/// <summary>
		/// Works out which dynamic scenarios are still needed and deletes the rest. It then
		/// cascades the same pruning to forms, complement fields and link tables in that order,
		/// each later step reading what the earlier one left.
		/// </summary>
		private void DeleteScenarios(System.Data.DataSet exportDataSet, LanvoRo.CaseInsenzitiveStringHashSet productsFamiliesToKeep, int destinationBranchID, bool showDebugInfo)
		{
			System.Collections.Generic.Stack<System.Data.DataRow> rowsToDelete = new System.Collections.Generic.Stack<System.Data.DataRow>();
			// Keys have the form ";code;type;" and each value holds the code and type pair.
			// Example: policy scenario "AUTO" becomes ";AUTO;POLICY;".
			LanvoRo.CaseInsenzitiveStringDictionary<KeyValuePair<string, string>> scenariosToKeep = new LanvoRo.CaseInsenzitiveStringDictionary<KeyValuePair<string, string>>();

			foreach (System.Data.DataRow productFamilyRow in exportDataSet.Tables["pr_families"].Rows)
			{
				string famCode = productFamilyRow.AsString("pf_family_code");
				if (productsFamiliesToKeep.Contains(famCode))
				{
					AddScenarioToKeep(scenariosToKeep, productFamilyRow.ValueString("pf_policy_scen_code", ""), DynTypes.POLICY.ToString());
					AddScenarioToKeep(scenariosToKeep, productFamilyRow.ValueString("pf_risk_scen_code", ""), DynTypes.RISK.ToString());
					AddScenarioToKeep(scenariosToKeep, productFamilyRow.ValueString("pf_claim_scen_code", ""), DynTypes.CLAIM.ToString());
				}
			}
			// Branch-level family rows can name their own scenarios, so those are kept as well as
			// the family defaults above.
			foreach (System.Data.DataRow productFamilyRow in exportDataSet.Tables["pr_families_branches"].Rows)
			{
				string famCode = productFamilyRow.AsString("pfb_family_code");
				if (productsFamiliesToKeep.Contains(famCode))
				{
					AddScenarioToKeep(scenariosToKeep, productFamilyRow.ValueString("pfb_policy_scen_code", ""), DynTypes.POLICY.ToString());
					AddScenarioToKeep(scenariosToKeep, productFamilyRow.ValueString("pfb_risk_scen_code", ""), DynTypes.RISK.ToString());
					AddScenarioToKeep(scenariosToKeep, productFamilyRow.ValueString("pfb_claim_scen_code", ""), DynTypes.CLAIM.ToString());
				}
			}
			// Every WIDGET scenario is kept whatever the families, because none of them comes from
			// a family row.
			var widgetsCodesToKeepEnumerable = from dr in exportDataSet.Tables["dyn_scenarios"].AsEnumerable()
				where dr.AsString("sc_type_code").Equals(DynTypes.WIDGET.ToString(), StringComparison.InvariantCultureIgnoreCase)
				select dr.AsString("sc_scen_code");
			var widgetsCodesToKeepList = widgetsCodesToKeepEnumerable.ToList().Distinct(StringComparer.InvariantCultureIgnoreCase).ToCaseInsenzitiveStringHashSet(true);
			foreach (var widgetCode in widgetsCodesToKeepList)
			{
				var widgetCodeInQuestion = widgetCode;
				AddScenarioToKeep(scenariosToKeep, widgetCodeInQuestion, DynTypes.WIDGET.ToString());
			}

			// Every TASK scenario is kept in the same way.
			var tasksCodesToKeepEnumerable = from dr in exportDataSet.Tables["dyn_scenarios"].AsEnumerable()
				where dr.AsString("sc_type_code").Equals(DynTypes.TASK.ToString(), StringComparison.InvariantCultureIgnoreCase)
				select dr.AsString("sc_scen_code");
			var tasksCodesToKeepList = tasksCodesToKeepEnumerable.ToList().Distinct(StringComparer.InvariantCultureIgnoreCase).ToCaseInsenzitiveStringHashSet(true);
			foreach (var taskCode in tasksCodesToKeepList)
			{
				var taskCodeInQuestion = taskCode;
				AddScenarioToKeep(scenariosToKeep, taskCodeInQuestion, DynTypes.TASK.ToString());
			}

			// The match uses both code and type. A scenario whose code is kept under another type
			// is still deleted.
			var scensToDeleteEnumerable = from dr in exportDataSet.Tables["dyn_scenarios"].AsEnumerable()
				where !scenariosToKeep.ContainsKey(string.Format(";{0};{1};", dr.AsString("sc_scen_code"), dr.AsString("sc_type_code")))
				select dr;
			DeleteRowsRecursively(exportDataSet, scensToDeleteEnumerable, showDebugInfo);

			// fields
			var scenarioCodesToKeep = new LanvoRo.CaseInsenzitiveStringHashSet();
			foreach (var item in scenariosToKeep.Values)
				if (!scenarioCodesToKeep.Contains(item.Key)) scenarioCodesToKeep.Add(item.Key);

			// A form survives if any kept scenario code links to it through dyn_scenarios_forms.
			var formsToKeep = (from r in exportDataSet.Tables["dyn_scenarios_forms"].AsEnumerable().Where(dr => scenarioCodesToKeep.Contains(dr.AsString("sf_scen_code"))) select r.AsString("sf_form_code")).ToList().Distinct(StringComparer.InvariantCultureIgnoreCase).ToCaseInsenzitiveStringHashSet(true);

			var formsToDeleteEnumerable = from dr in exportDataSet.Tables["dyn_forms"].AsEnumerable()
				where !formsToKeep.Contains(dr.AsString("frm_form_code"))
				select dr;

			DeleteRowsRecursively(exportDataSet, formsToDeleteEnumerable, showDebugInfo);

			// delete links
			var formFields = (from r in exportDataSet.Tables["dyn_scenarios_fields"].AsEnumerable().Where(dr => scenarioCodesToKeep.Contains(dr.AsString("scf_scen_code"))) select string.Format(";{0};{1};", r.AsString("scf_table_name"), r.AsString("scf_field_name"))).ToList().Distinct(StringComparer.InvariantCultureIgnoreCase).ToCaseInsenzitiveStringHashSet(true);
			// Reads dyn_forms_used_fields after the form deletion above, so it sees only the rows
			// still in the table.
			var formUsedFields = (from r in exportDataSet.Tables["dyn_forms_used_fields"].AsEnumerable() select string.Format(";{0};{1};", r.AsString("frmuf_table_name"), r.AsString("frmuf_field_name"))).ToList().Distinct(StringComparer.InvariantCultureIgnoreCase).ToCaseInsenzitiveStringHashSet(true);
			// ComplementsFields.FixedFields is added to the kept set, so those fields stay even
			// when no scenario or form uses them.
			var fieldsToKeep = new LanvoRo.CaseInsenzitiveStringHashSet(formFields.Union(formUsedFields).Union(ComplementsFields.FixedFields));

			var fieldsToDeleteEnumerable = from dr in exportDataSet.Tables["md_fields_cpl"].AsEnumerable()
				where !fieldsToKeep.Contains(string.Format(";{0};{1};", dr.AsString("fld_table_name"), dr.AsString("fld_field_name")))
				select dr;
			DeleteRowsRecursively(exportDataSet, fieldsToDeleteEnumerable, showDebugInfo);

			// Link tables are kept only if a remaining md_fields_cpl row points to them. This has
			// to run after the field deletion.
			var linkedTablesNamesToKeep = (from r in exportDataSet.Tables["md_fields_cpl"].AsEnumerable().Where(dr => !dr.IsNull("fld_link_table_name")) select r.AsString("fld_link_table_name")).ToList().Distinct(StringComparer.InvariantCultureIgnoreCase).ToCaseInsenzitiveStringHashSet(true);
			var linkedTablesToDeleteEnumerable = from dr in exportDataSet.Tables["md_link_tables"].AsEnumerable()
				where !linkedTablesNamesToKeep.Contains(dr.AsString("ltbl_link_table_name"))
				select dr;
			DeleteRowsRecursively(exportDataSet, linkedTablesToDeleteEnumerable, showDebugInfo);
		}

		/// <summary>
		/// Adds a scenario only once, and ignores empty or null codes, which stand for a family
		/// slot with no scenario.
		/// </summary>
		private void AddScenarioToKeep(LanvoRo.CaseInsenzitiveStringDictionary<KeyValuePair<string, string>> scenariosToKeep, string scenCode, string scenType)
		{
			if (!string.IsNullOrEmpty(scenCode))
			{
				var scenKey = string.Format(";{0};{1};", scenCode, scenType);
				if (!scenariosToKeep.ContainsKey(scenKey))
				{
					scenariosToKeep.Add(scenKey, new KeyValuePair<string, string>(scenCode, scenType));
				}
			}
		}

		/// <summary>
		/// Removes every pr_products row not in the kept set, with all its descendant rows, in one
		/// DeleteRows pass.
		/// </summary>
		private void DeleteProducts(System.Data.DataSet exportDataSet, LanvoRo.CaseInsenzitiveStringHashSet productsToKeep, bool showDebugInfo)
		{
			System.Collections.Generic.Stack<System.Data.DataRow> rowsToDelete = new System.Collections.Generic.Stack<System.Data.DataRow>();

			foreach (System.Data.DataRow productRow in exportDataSet.Tables["pr_products"].Rows)
			{
				string prodCode = productRow.AsString("prd_product_code");
				if (!productsToKeep.Contains(prodCode))
				{
					RecursivelyAddToDeleteChildren(productRow, rowsToDelete);
				}
			}

			DeleteRows(exportDataSet, rowsToDelete, showDebugInfo);
		}

		/// <summary>
		/// Same as DeleteProducts but for pr_families, using the families derived from the kept
		/// products.
		/// </summary>
		private void DeleteProductsFamilies(System.Data.DataSet exportDataSet, LanvoRo.CaseInsenzitiveStringHashSet familiesToKeep, bool showDebugInfo)
		{
			System.Collections.Generic.Stack<System.Data.DataRow> rowsToDelete = new System.Collections.Generic.Stack<System.Data.DataRow>();

			foreach (System.Data.DataRow prodFamRow in exportDataSet.Tables["pr_families"].Rows)
			{
				string famCode = prodFamRow.AsString("pf_family_code");
				if (!familiesToKeep.Contains(famCode))
				{
					RecursivelyAddToDeleteChildren(prodFamRow, rowsToDelete);
				}
			}

			DeleteRows(exportDataSet, rowsToDelete, showDebugInfo);
		}

		/// <summary>
		/// A user is kept if any of their branch-department rows is for the destination branch. A
		/// profile is kept if it is "admin" or a remaining user has it.
		/// </summary>
		private void DeleteUsers(System.Data.DataSet exportDataSet, int destinationBranchID, bool showDebugInfo)
		{
			LanvoRo.CaseInsenzitiveStringHashSet usersCodesToKeep = (from r in exportDataSet.Tables["usr_users_branches_departments"].AsEnumerable().Where(dr => dr.AsInt("usrbdep_branch_id").Equals(destinationBranchID)) select r.AsString("usrbdep_user_code")).Distinct(StringComparer.InvariantCultureIgnoreCase).ToList().ToCaseInsenzitiveStringHashSet(true);

			var usersToDeleteEnumerable = from dr in exportDataSet.Tables["usr_users"].AsEnumerable()
				where !usersCodesToKeep.Contains(dr.AsString("usr_user_code"))
				select dr;
			DeleteRowsRecursively(exportDataSet, usersToDeleteEnumerable, showDebugInfo);

			// Profiles are read after the users are deleted, so a profile used only by removed
			// users is deleted too.
			LanvoRo.CaseInsenzitiveStringHashSet profilesCodesToToKeep = (from r in exportDataSet.Tables["usr_users"].AsEnumerable() select r.AsString("usr_profil_code")).Distinct(StringComparer.InvariantCultureIgnoreCase).ToList().ToCaseInsenzitiveStringHashSet(true);

			var profilsToDeleteEnumerable = from dr in exportDataSet.Tables["usr_profils"].AsEnumerable()
				where !dr.AsString("pr_profil_code").Equals("admin", StringComparison.InvariantCultureIgnoreCase) && !profilesCodesToToKeep.Contains(dr.AsString("pr_profil_code"))
				select dr;
			DeleteRowsRecursively(exportDataSet, profilsToDeleteEnumerable, showDebugInfo);
		}

		/// <summary>
		/// Pushes each target row and its descendants onto one stack before any deletion, then
		/// deletes them all. The collection is therefore fully read before the table changes.
		/// </summary>
		private void DeleteRowsRecursively(System.Data.DataSet rowsDataSet, System.Data.EnumerableRowCollection rowsToDeleteCollection, bool showDebugInfo)
		{
			System.Collections.Generic.Stack<System.Data.DataRow> rowsToDelete = new System.Collections.Generic.Stack<System.Data.DataRow>();
			foreach (System.Data.DataRow rowToDelete in rowsToDeleteCollection)
			{
				RecursivelyAddToDeleteChildren(rowToDelete, rowsToDelete);
			}
			DeleteRows(rowsDataSet, rowsToDelete, showDebugInfo);
		}

		/// <summary>
		/// Pops rows until the stack is empty. Children were pushed after their parents, so they
		/// come off first and are deleted before them. The same row can be on the stack more than
		/// once, so rows already marked Deleted are skipped.
		/// </summary>
		private void DeleteRows(System.Data.DataSet rowsDataSet, System.Collections.Generic.Stack<System.Data.DataRow> rowsToDelete, bool showDebugInfo)
		{
			while (rowsToDelete.Count > 0)
			{
				System.Data.DataRow rowToDelete = rowsToDelete.Pop();
				if (rowToDelete.RowState != System.Data.DataRowState.Deleted)
				{
					// An Added row would be removed outright by Delete. Accepting it first makes
					// Delete only mark it Deleted, so a later duplicate pop sees Deleted and skips
					// it.
					if (rowToDelete.RowState != System.Data.DataRowState.Unchanged) rowToDelete.AcceptChanges();
					if (showDebugInfo)
					{
						System.Data.DataTable tableInQuestion = rowToDelete.Table;
						if (tableInQuestion.PrimaryKey != null && tableInQuestion.PrimaryKey.Length > 0)
						{
							string debugInfo = tableInQuestion.TableName;
							foreach (System.Data.DataColumn primaryCol in tableInQuestion.PrimaryKey)
							{
								debugInfo += ", " + primaryCol.ColumnName + "=" + rowToDelete[primaryCol].ToString();
							}
							Console.WriteLine(debugInfo);
						}
						else Console.WriteLine("{0}, no primary key", tableInQuestion.TableName);
					}
					rowToDelete.Delete();
				}
			}
			// Commits every Deleted row so it leaves the tables. Later steps and FindRowsToImport
			// then no longer see it.
			rowsDataSet.AcceptChanges();
		}

		/// <summary>
		/// Pushes baseRow, then walks every child relation of its table depth first, pushing each
		/// child and recursing into it. Each child is pushed twice, once here and once by the
		/// nested call; DeleteRows skips the second one. The ignore list applies only to baseRow's
		/// own relations, because nested calls pass none.
		/// </summary>
		private void RecursivelyAddToDeleteChildren(System.Data.DataRow baseRow, System.Collections.Generic.Stack<System.Data.DataRow> rowsToDelete, System.Collections.Generic.List<string> childrenTablesToIgnore = null)
		{
			if (childrenTablesToIgnore == null) childrenTablesToIgnore = new System.Collections.Generic.List<string>();
			rowsToDelete.Push(baseRow);
			foreach (System.Data.DataRelation childRelation in baseRow.Table.ChildRelations) 
			{
				if (!childrenTablesToIgnore.Contains(childRelation.ChildTable.TableName))
				{
					foreach (System.Data.DataRow childRow in baseRow.GetChildRows(childRelation))
					{
						rowsToDelete.Push(childRow);
						RecursivelyAddToDeleteChildren(childRow, rowsToDelete);
					}
				}
			}
		}


		/// <summary>
		/// Deletes first, one row at a time in TablesNamesInDeleteOrder, ignoring any row that
		/// fails. Then it writes each add/edit table in TablesNamesInInsertOrder; the first failure
		/// there is rethrown and stops the rest. Complements are altered last.
		/// </summary>
		public void SaveModifications(LanvoRo.DBDatabase Database)
		{
			try
			{
				foreach (var tableName in TablesNamesInDeleteOrder)
				{
					if (_importTables.ContainsKey(tableName))
					{
						var tableImport = _importTables[tableName];

						foreach (System.Data.DataRow rowToDelete in tableImport.ImportDeleteDataTable.Rows)
						{
							try
							{
								// Each delete goes through its own one-row clone, so one failing
								// row does not stop the others in the same table.
								System.Data.DataTable rowToDeleteTable = tableImport.ImportDeleteDataTable.Clone();
								rowToDeleteTable.ImportRow(rowToDelete);
								// Accepting before Delete makes the single row show as Deleted,
								// not as a removed Added row.
								rowToDeleteTable.AcceptChanges();
								rowToDeleteTable.Rows[0].Delete();
								rowToDeleteTable.UpdateToServer(Database, false, false, false, false);
							}
							catch (Exception)
							{
								// continue with the next row
							}
						}
					}
				}

				foreach (var tableName in TablesNamesInInsertOrder)
				{
					if (_importTables.ContainsKey(tableName))
					{
						var tableImport = _importTables[tableName];

						try
						{
							tableImport.ImportAddEditDataTable.UpdateToServer(Database, false, false, false, false);
						}
						catch (Exception)
						{
							throw;
						}
					}
				}

				AlterComplements(Database, ComplementsTables);

			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Skips empty complement tables. For each other table, a new ComplementsUpdate runs on its
		/// md_fields_cpl rows.
		/// </summary>
		private void AlterComplements(LanvoRo.DBDatabase Database, List<System.Data.DataTable> complementsTables)
		{
			foreach (var cplTable in complementsTables)
			{
				if (cplTable.Rows.Count > 0)
				{
					ComplementsUpdate cplUpdate = new ComplementsUpdate();
					cplUpdate.Execute(cplTable, Database, false);
				}
			}
		}

		/// <summary>
		/// Builds one field table for each of the five complement tables named below, in this fixed
		/// order.
		/// </summary>
		private List<System.Data.DataTable> PrepareComplementsTables()
		{
			return new List<System.Data.DataTable> {
				PrepareComplementTable("act_cpl"),
				PrepareComplementTable("pol_cpl"),
				PrepareComplementTable("ris_cpl"),
				PrepareComplementTable("claim_cpl"),
				PrepareComplementTable("claim_actors_cpl")
			};
		}

		/// <summary>
		/// Returns a copy of md_fields_cpl's import rows for the given complement table. Add/edit
		/// rows are copied as they are. Rows to delete are rebuilt from the shared columns,
		/// accepted, then marked Deleted, so the table holds both kinds with the right row states.
		/// </summary>
		private System.Data.DataTable PrepareComplementTable(string cplTableName)
		{
			ImportTable cplFieldsImport = _importTables["md_fields_cpl"];
			var complAddEdit = from dr in cplFieldsImport.ImportAddEditDataTable.AsEnumerable()
				where dr.AsString("fld_table_name").Equals(cplTableName, StringComparison.InvariantCultureIgnoreCase)
				select dr;
			// A schema-only clone keeps the source table unchanged while this copy gets its own
			// rows.
			System.Data.DataTable complFields = cplFieldsImport.ImportAddEditDataTable.Clone();
			foreach (System.Data.DataRow complRow in complAddEdit)
			{
				System.Data.DataRow complRowToBecomeEmpty = complRow;
				complFields.ImportRow(complRowToBecomeEmpty);
			}
			var complDelete = from dr in cplFieldsImport.ImportDeleteDataTable.AsEnumerable()
				where dr.AsString("fld_table_name").Equals(cplTableName, StringComparison.InvariantCultureIgnoreCase)
				select dr;
			foreach (System.Data.DataRow complRow in complDelete)
			{
				System.Data.DataRow complRowToBecomeEmpty = complRow;
				var empty = complFields.NewRow();
				// Only the columns shared by the export and the destination are copied into the
				// rebuilt delete row.
				foreach (string colName in cplFieldsImport.ExportDestinationCommonColumns) empty[colName] = complRowToBecomeEmpty[colName];
				complFields.Rows.Add(empty);
				empty.AcceptChanges();
				empty.Delete();
			}
			// The name is set to md_fields_cpl whatever the complement table, so each of the five
			// tables reads as field metadata.
			complFields.TableName = "md_fields_cpl";
			return complFields;
		}

		private bool VerifyOptions()
		{
			return true;
		}

		/// <summary>
		/// Makes an ImportTable for each export table that also exists in the destination, except
		/// ais_options. Its add/edit and delete tables are schema clones of the destination table
		/// and are also registered in the two import data sets.
		/// </summary>
		private void PrepareTables()
		{
			foreach (System.Data.DataTable exportDataTable in ExportDataSet.Tables)
			{
				switch (exportDataTable.TableName)
				{
					case "ais_options":
						continue;
				}

				// Export tables with no destination counterpart are left out, so nothing is
				// imported for them.
				if (DestinationDataSet.Tables.Contains(exportDataTable.TableName))
				{
					System.Data.DataTable destinationDataTable = DestinationDataSet.Tables[exportDataTable.TableName];
					System.Data.DataTable importAddEditDataTable = destinationDataTable.Clone();
					ImportAddEditDataSet.Tables.Add(importAddEditDataTable);

					System.Data.DataTable importDeleteDataTable = destinationDataTable.Clone();
					ImportDeleteDataSet.Tables.Add(importDeleteDataTable);

					ImportTable importTable = new ImportTable(exportDataTable, destinationDataTable, importAddEditDataTable, importDeleteDataTable);
					_importTables.Add(exportDataTable.TableName, importTable);
				}
			}
		}


	}
}
