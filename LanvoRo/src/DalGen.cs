/*
 * Gives typed property access to the columns of ADO.NET DataRows, and a checked way to create rows
 * in their DataTables, for the ris_variables, ris_variables_taxes, usr_profils and usr_users
 * column sets. Each Row class holds one DataRow and maps every property to a fixed column name. It
 * reads through row helper methods and writes straight into the row indexer, so it keeps no state
 * of its own. Each Table class holds one DataTable whose TableName its one-argument constructor
 * checks. Its Add method creates a row with NewRow, fills the columns through a Row wrapper, calls
 * SetPridalinDefaultValuesIfNull and only then attaches the row with Rows.Add. The wrapper that
 * Add returns shares the row now stored in the table.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization.Formatters.Binary;


namespace LanvoRo
{
	// -------- ---------- RowRisVariables ----------- ------ 
	public class RowRisVariables
	{
		#region DeclareRows
		/// <summary>
		/// Backing field for Row. It stays null when the parameterless constructor is used, and
		/// every column property dereferences Row, so a row must be assigned before any field is
		/// read or written.
		/// </summary>
		private System.Data.DataRow _DataRow = null;

		/// <summary>
		/// Virtual, like every column property, so a subclass can supply another row. Replacing Row
		/// later makes every property read and write the new row, because no property caches a
		/// value.
		/// </summary>
		public virtual System.Data.DataRow Row 
		{ 
			get{ return _DataRow; }
			set{ _DataRow = value; }
		}

		#endregion
		
        #region Constructors

        /// <summary>
        /// Wraps the given row without copying or checking it. The row's table must contain the
        /// ris_variables column names used below; otherwise the setters throw, because the DataRow
        /// indexer rejects unknown column names.
        /// </summary>
        public RowRisVariables(System.Data.DataRow row)
        {
			Row = row;
        }
        #endregion

        /// <summary>
        /// Leaves Row null, so Row must be assigned (or overridden by a subclass) before any column
        /// property is used.
        /// </summary>
        public RowRisVariables()
        {

        }

        #region Fields

		/// <summary>
		/// The plain getters pass a default (0 here) to the row helper as its second argument. The
		/// setter stores the value through the DataRow indexer, which converts it to the column's
		/// DataType or throws if it cannot.
		/// </summary>
		public virtual int RisvRiskSituationId
		{
			get{ return Row.ValueInt("risv_risk_situation_id",0); }
			set{ Row["risv_risk_situation_id"]=value; }
		}

		public virtual int RisvVariableId
		{
			get{ return Row.ValueInt("risv_variable_id",0); }
			set{ Row["risv_variable_id"]=value; }
		}

		/// <summary>
		/// Each decimal column has a plain pair, whose getter passes 0 to ValueDecimal, and an
		/// AsNullable pair that reads through AsNullableDecimal. Only the AsNullable setter can
		/// store DBNull.
		/// </summary>
		public virtual decimal RisvPremium
		{
			get{ return Row.ValueDecimal("risv_premium",0); }
			set{ Row["risv_premium"]=value; }
		}
		
		public virtual decimal? RisvPremiumAsNullable
		{
			get{
					return Row.AsNullableDecimal("risv_premium");
				}
			set{
					// A null argument is written as DBNull.Value, which is how a DataRow holds a
					// missing value. Any other value is unwrapped into the column, so 12.5m stores
					// 12.5.
					if( value == null){
						Row["risv_premium"] = DBNull.Value;
					}
					else {
						Row["risv_premium"] = value;
						}
				}
		}

		/// <summary>
		/// Same plain/nullable pattern as RisvPremium, bound to risv_premium_splited. Only the
		/// column name string differs, so a renamed column needs both accessors and the matching
		/// line in TableRisVariables.Add changed together.
		/// </summary>
		public virtual decimal RisvPremiumSplited
		{
			get{ return Row.ValueDecimal("risv_premium_splited",0); }
			set{ Row["risv_premium_splited"]=value; }
		}
		
		public virtual decimal? RisvPremiumSplitedAsNullable
		{
			get{
					return Row.AsNullableDecimal("risv_premium_splited");
				}
			set{
					if( value == null){
						Row["risv_premium_splited"] = DBNull.Value;
					}
					else {
						Row["risv_premium_splited"] = value;
						}
				}
		}

		/// <summary>
		/// The indexed variants follow the same pattern. The plain and nullable accessors of one
		/// column must name the same string, or they silently read and write different columns.
		/// </summary>
		public virtual decimal RisvPremiumIndexed
		{
			get{ return Row.ValueDecimal("risv_premium_indexed",0); }
			set{ Row["risv_premium_indexed"]=value; }
		}
		
		public virtual decimal? RisvPremiumIndexedAsNullable
		{
			get{
					return Row.AsNullableDecimal("risv_premium_indexed");
				}
			set{
					if( value == null){
						Row["risv_premium_indexed"] = DBNull.Value;
					}
					else {
						Row["risv_premium_indexed"] = value;
						}
				}
		}

		public virtual decimal RisvPremiumSplitedIndexed
		{
			get{ return Row.ValueDecimal("risv_premium_splited_indexed",0); }
			set{ Row["risv_premium_splited_indexed"]=value; }
		}
		
		public virtual decimal? RisvPremiumSplitedIndexedAsNullable
		{
			get{
					return Row.AsNullableDecimal("risv_premium_splited_indexed");
				}
			set{
					if( value == null){
						Row["risv_premium_splited_indexed"] = DBNull.Value;
					}
					else {
						Row["risv_premium_splited_indexed"] = value;
						}
				}
		}

		/// <summary>
		/// RisvTf, RisvTaxes and RisvTi follow the decimal pattern. TableRisVariables.Add calls
		/// their AsNullable setters, so a null passed to Add reaches the row as DBNull.
		/// </summary>
		public virtual decimal RisvTf
		{
			get{ return Row.ValueDecimal("risv_tf",0); }
			set{ Row["risv_tf"]=value; }
		}
		
		public virtual decimal? RisvTfAsNullable
		{
			get{
					return Row.AsNullableDecimal("risv_tf");
				}
			set{
					if( value == null){
						Row["risv_tf"] = DBNull.Value;
					}
					else {
						Row["risv_tf"] = value;
						}
				}
		}

		public virtual decimal RisvTaxes
		{
			get{ return Row.ValueDecimal("risv_taxes",0); }
			set{ Row["risv_taxes"]=value; }
		}
		
		public virtual decimal? RisvTaxesAsNullable
		{
			get{
					return Row.AsNullableDecimal("risv_taxes");
				}
			set{
					if( value == null){
						Row["risv_taxes"] = DBNull.Value;
					}
					else {
						Row["risv_taxes"] = value;
						}
				}
		}

		public virtual decimal RisvTi
		{
			get{ return Row.ValueDecimal("risv_ti",0); }
			set{ Row["risv_ti"]=value; }
		}
		
		public virtual decimal? RisvTiAsNullable
		{
			get{
					return Row.AsNullableDecimal("risv_ti");
				}
			set{
					if( value == null){
						Row["risv_ti"] = DBNull.Value;
					}
					else {
						Row["risv_ti"] = value;
						}
				}
		}

		/// <summary>
		/// String columns use the same split: the plain getter passes an empty string to
		/// ValueString, while only the AsNullable setter turns a null argument into DBNull.Value.
		/// </summary>
		public virtual string RisvFmtCodePremium
		{
			// The column name contains a double underscore (risv_fmt_code__premium), and the
			// DataRow indexer matches it exactly, so it must be kept as written.
			get{ return Row.ValueString("risv_fmt_code__premium",""); }
			set{ Row["risv_fmt_code__premium"]=value; }
		}
		
		public virtual string RisvFmtCodePremiumAsNullable
		{
			get{
					return Row.AsNullableString("risv_fmt_code__premium");
				}
			set{
					if( value == null){
						Row["risv_fmt_code__premium"] = DBNull.Value;
					}
					else {
						Row["risv_fmt_code__premium"] = value;
						}
				}
		}

		/// <summary>
		/// Each franchise amount (mini, maxi and plain) sits next to its own RisvFmtCode string
		/// column. The two are set independently, and nothing in this class keeps them consistent
		/// with each other.
		/// </summary>
		public virtual decimal RisvFranchiseMini
		{
			get{ return Row.ValueDecimal("risv_franchise_mini",0); }
			set{ Row["risv_franchise_mini"]=value; }
		}
		
		public virtual decimal? RisvFranchiseMiniAsNullable
		{
			get{
					return Row.AsNullableDecimal("risv_franchise_mini");
				}
			set{
					if( value == null){
						Row["risv_franchise_mini"] = DBNull.Value;
					}
					else {
						Row["risv_franchise_mini"] = value;
						}
				}
		}

		public virtual string RisvFmtCodeFranchiseMini
		{
			get{ return Row.ValueString("risv_fmt_code__franchise_mini",""); }
			set{ Row["risv_fmt_code__franchise_mini"]=value; }
		}
		
		public virtual string RisvFmtCodeFranchiseMiniAsNullable
		{
			get{
					return Row.AsNullableString("risv_fmt_code__franchise_mini");
				}
			set{
					if( value == null){
						Row["risv_fmt_code__franchise_mini"] = DBNull.Value;
					}
					else {
						Row["risv_fmt_code__franchise_mini"] = value;
						}
				}
		}

		public virtual decimal RisvFranchiseMaxi
		{
			get{ return Row.ValueDecimal("risv_franchise_maxi",0); }
			set{ Row["risv_franchise_maxi"]=value; }
		}
		
		public virtual decimal? RisvFranchiseMaxiAsNullable
		{
			get{
					return Row.AsNullableDecimal("risv_franchise_maxi");
				}
			set{
					if( value == null){
						Row["risv_franchise_maxi"] = DBNull.Value;
					}
					else {
						Row["risv_franchise_maxi"] = value;
						}
				}
		}

		public virtual string RisvFmtCodeFranchiseMaxi
		{
			get{ return Row.ValueString("risv_fmt_code__franchise_maxi",""); }
			set{ Row["risv_fmt_code__franchise_maxi"]=value; }
		}
		
		public virtual string RisvFmtCodeFranchiseMaxiAsNullable
		{
			get{
					return Row.AsNullableString("risv_fmt_code__franchise_maxi");
				}
			set{
					if( value == null){
						Row["risv_fmt_code__franchise_maxi"] = DBNull.Value;
					}
					else {
						Row["risv_fmt_code__franchise_maxi"] = value;
						}
				}
		}

		public virtual decimal RisvFranchise
		{
			get{ return Row.ValueDecimal("risv_franchise",0); }
			set{ Row["risv_franchise"]=value; }
		}
		
		public virtual decimal? RisvFranchiseAsNullable
		{
			get{
					return Row.AsNullableDecimal("risv_franchise");
				}
			set{
					if( value == null){
						Row["risv_franchise"] = DBNull.Value;
					}
					else {
						Row["risv_franchise"] = value;
						}
				}
		}

		public virtual string RisvFmtCodeFranchise
		{
			get{ return Row.ValueString("risv_fmt_code__franchise",""); }
			set{ Row["risv_fmt_code__franchise"]=value; }
		}
		
		public virtual string RisvFmtCodeFranchiseAsNullable
		{
			get{
					return Row.AsNullableString("risv_fmt_code__franchise");
				}
			set{
					if( value == null){
						Row["risv_fmt_code__franchise"] = DBNull.Value;
					}
					else {
						Row["risv_fmt_code__franchise"] = value;
						}
				}
		}

		/// <summary>
		/// Capital follows the same amount-plus-code layout, with risv_capital and
		/// risv_fmt_code__capital written by separate properties.
		/// </summary>
		public virtual decimal RisvCapital
		{
			get{ return Row.ValueDecimal("risv_capital",0); }
			set{ Row["risv_capital"]=value; }
		}
		
		public virtual decimal? RisvCapitalAsNullable
		{
			get{
					return Row.AsNullableDecimal("risv_capital");
				}
			set{
					if( value == null){
						Row["risv_capital"] = DBNull.Value;
					}
					else {
						Row["risv_capital"] = value;
						}
				}
		}

		public virtual string RisvFmtCodeCapital
		{
			get{ return Row.ValueString("risv_fmt_code__capital",""); }
			set{ Row["risv_fmt_code__capital"]=value; }
		}
		
		public virtual string RisvFmtCodeCapitalAsNullable
		{
			get{
					return Row.AsNullableString("risv_fmt_code__capital");
				}
			set{
					if( value == null){
						Row["risv_fmt_code__capital"] = DBNull.Value;
					}
					else {
						Row["risv_fmt_code__capital"] = value;
						}
				}
		}

		public virtual decimal RisvCoef
		{
			get{ return Row.ValueDecimal("risv_coef",0); }
			set{ Row["risv_coef"]=value; }
		}
		
		public virtual decimal? RisvCoefAsNullable
		{
			get{
					return Row.AsNullableDecimal("risv_coef");
				}
			set{
					if( value == null){
						Row["risv_coef"] = DBNull.Value;
					}
					else {
						Row["risv_coef"] = value;
						}
				}
		}

		public virtual string RisvUmrValue
		{
			get{ return Row.ValueString("risv_umr_value",""); }
			set{ Row["risv_umr_value"]=value; }
		}
		
		public virtual string RisvUmrValueAsNullable
		{
			get{
					return Row.AsNullableString("risv_umr_value");
				}
			set{
					if( value == null){
						Row["risv_umr_value"] = DBNull.Value;
					}
					else {
						Row["risv_umr_value"] = value;
						}
				}
		}

		/// <summary>
		/// Bool columns have no AsNullable pair, so through this class they can only be set to true
		/// or false. Add likewise takes a plain bool for risv_not_aquired.
		/// </summary>
		public virtual bool RisvNotAquired
		{
			get{ return Row.ValueBool("risv_not_aquired",false); }
			set{ Row["risv_not_aquired"]=value; }
		}

		/// <summary>
		/// Last decimal pair of the row. Add writes it through the nullable setter, like every
		/// other decimal argument.
		/// </summary>
		public virtual decimal RisvMbcommValue
		{
			get{ return Row.ValueDecimal("risv_mbcomm_value",0); }
			set{ Row["risv_mbcomm_value"]=value; }
		}
		
		public virtual decimal? RisvMbcommValueAsNullable
		{
			get{
					return Row.AsNullableDecimal("risv_mbcomm_value");
				}
			set{
					if( value == null){
						Row["risv_mbcomm_value"] = DBNull.Value;
					}
					else {
						Row["risv_mbcomm_value"] = value;
						}
				}
		}

        #endregion
    }

	// ---------------------- TableRisVariables ----------------------
	public class TableRisVariables 
	{
		#region DeclareTable

		/// <summary>
		/// Holds the wrapped table. It is null after the parameterless constructor, and Add calls
		/// Table.NewRow, so Table must be assigned first.
		/// </summary>
		private System.Data.DataTable _DataTable = null;

		/// <summary>
		/// Assigning Table directly skips the name check done by the one-argument constructor.
		/// </summary>
		public System.Data.DataTable Table 
		{ 
			get{ return _DataTable; }
			set{ _DataTable = value; }
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Accepts an existing table or, on null, asks DBC.GetTableTypeInstance for one by name.
		/// The name check below runs in both cases, so a table of another schema fails here rather
		/// than on the first column write.
		/// </summary>
		public TableRisVariables(System.Data.DataTable table)
		{
			if( table == null){
				table = DBC.GetTableTypeInstance("ris_variables");
			}
			// string.Equals compares ordinally and is case-sensitive, so a table named
			// "RIS_VARIABLES" or "ris_variables " is rejected. The rejection is a TECHNICAL
			// PridalinException whose message names the expected table.
			if( !table.TableName.Equals("ris_variables") ){
				throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, String.Empty, string.Format("Wrong table parameter : {0} !", "ris_variables"));
			}

			Table= table;
		}


		public TableRisVariables()
		{

		}


		#endregion
	

		#region Insert methods

				
		/// <summary>
		/// Builds and attaches one ris_variables row from 22 arguments. Decimal and string
		/// arguments go through the AsNullable setters, so null becomes DBNull.Value. The two ints
		/// and the bool use plain setters and are always written.
		/// </summary>
		public RowRisVariables Add(  
			int risvRiskSituationId
			, int risvVariableId
			, decimal? risvPremium
			, decimal? risvPremiumSplited
			, decimal? risvPremiumIndexed
			, decimal? risvPremiumSplitedIndexed
			, decimal? risvTf
			, decimal? risvTaxes
			, decimal? risvTi
			, string risvFmtCodePremium
			, decimal? risvFranchiseMini
			, string risvFmtCodeFranchiseMini
			, decimal? risvFranchiseMaxi
			, string risvFmtCodeFranchiseMaxi
			, decimal? risvFranchise
			, string risvFmtCodeFranchise
			, decimal? risvCapital
			, string risvFmtCodeCapital
			, decimal? risvCoef
			, string risvUmrValue
			, bool risvNotAquired
			, decimal? risvMbcommValue
			)
		{
			// NewRow returns a detached row carrying the table's columns. It is not part of
			// Table.Rows until the Add call below, so an exception in one of the writes leaves the
			// table unchanged.
			System.Data.DataRow row = Table.NewRow();
            RowRisVariables rowEx = new RowRisVariables(row);

			rowEx.RisvRiskSituationId = risvRiskSituationId;
			rowEx.RisvVariableId = risvVariableId;
			rowEx.RisvPremiumAsNullable = risvPremium;
			rowEx.RisvPremiumSplitedAsNullable = risvPremiumSplited;
			rowEx.RisvPremiumIndexedAsNullable = risvPremiumIndexed;
			rowEx.RisvPremiumSplitedIndexedAsNullable = risvPremiumSplitedIndexed;
			rowEx.RisvTfAsNullable = risvTf;
			rowEx.RisvTaxesAsNullable = risvTaxes;
			rowEx.RisvTiAsNullable = risvTi;
			rowEx.RisvFmtCodePremiumAsNullable = risvFmtCodePremium;
			rowEx.RisvFranchiseMiniAsNullable = risvFranchiseMini;
			rowEx.RisvFmtCodeFranchiseMiniAsNullable = risvFmtCodeFranchiseMini;
			rowEx.RisvFranchiseMaxiAsNullable = risvFranchiseMaxi;
			rowEx.RisvFmtCodeFranchiseMaxiAsNullable = risvFmtCodeFranchiseMaxi;
			rowEx.RisvFranchiseAsNullable = risvFranchise;
			rowEx.RisvFmtCodeFranchiseAsNullable = risvFmtCodeFranchise;
			rowEx.RisvCapitalAsNullable = risvCapital;
			rowEx.RisvFmtCodeCapitalAsNullable = risvFmtCodeCapital;
			rowEx.RisvCoefAsNullable = risvCoef;
			rowEx.RisvUmrValueAsNullable = risvUmrValue;
			rowEx.RisvNotAquired = risvNotAquired;
			rowEx.RisvMbcommValueAsNullable = risvMbcommValue;

			// Runs after every column is written and before the row is attached. It therefore sees
			// the caller's values, including the DBNull ones, before any table constraint is
			// checked.
			row.SetPridalinDefaultValuesIfNull();
            // Rows.Add attaches the row in the Added state. If the table defines constraints, a
            // duplicate primary key throws ConstraintException, and a null in a column with
            // AllowDBNull false throws NoNullAllowedException. In either case the row stays out of
            // the table.
            Table.Rows.Add(row);

            // The returned wrapper shares the stored row, so later property sets on it change the
            // table's data directly.
            return rowEx;
		}

		
		#endregion
	}

	// -------- ---------- RowRisVariablesTaxes ----------- ------ 
	public class RowRisVariablesTaxes
	{
		#region DeclareRows
		private System.Data.DataRow _DataRow = null;

		public virtual System.Data.DataRow Row 
		{ 
			get{ return _DataRow; }
			set{ _DataRow = value; }
		}

		#endregion
		
        #region Constructors

        /// <summary>
        /// Same wrapper shape as RowRisVariables, but for the risvt_ column names. Wrapping a
        /// ris_variables row here makes the setters throw on unknown columns.
        /// </summary>
        public RowRisVariablesTaxes(System.Data.DataRow row)
        {
			Row = row;
        }
        #endregion

        public RowRisVariablesTaxes()
        {

        }

        #region Fields

		/// <summary>
		/// The three int id columns have only plain accessors, so through this class they cannot be
		/// cleared to DBNull.
		/// </summary>
		public virtual int RisvtRiskSituationId
		{
			get{ return Row.ValueInt("risvt_risk_situation_id",0); }
			set{ Row["risvt_risk_situation_id"]=value; }
		}

		public virtual int RisvtVariableId
		{
			get{ return Row.ValueInt("risvt_variable_id",0); }
			set{ Row["risvt_variable_id"]=value; }
		}

		public virtual int RisvtTaxId
		{
			get{ return Row.ValueInt("risvt_tax_id",0); }
			set{ Row["risvt_tax_id"]=value; }
		}

		/// <summary>
		/// Tax value and tax percent are separate columns, and nothing here derives one from the
		/// other. Either can be left null through its AsNullable setter, for instance percent 20
		/// with value null.
		/// </summary>
		public virtual decimal RisvtTaxValue
		{
			get{ return Row.ValueDecimal("risvt_tax_value",0); }
			set{ Row["risvt_tax_value"]=value; }
		}
		
		public virtual decimal? RisvtTaxValueAsNullable
		{
			get{
					return Row.AsNullableDecimal("risvt_tax_value");
				}
			set{
					if( value == null){
						Row["risvt_tax_value"] = DBNull.Value;
					}
					else {
						Row["risvt_tax_value"] = value;
						}
				}
		}

		public virtual decimal RisvtTaxPercent
		{
			get{ return Row.ValueDecimal("risvt_tax_percent",0); }
			set{ Row["risvt_tax_percent"]=value; }
		}
		
		public virtual decimal? RisvtTaxPercentAsNullable
		{
			get{
					return Row.AsNullableDecimal("risvt_tax_percent");
				}
			set{
					if( value == null){
						Row["risvt_tax_percent"] = DBNull.Value;
					}
					else {
						Row["risvt_tax_percent"] = value;
						}
				}
		}

		/// <summary>
		/// Two bool flags with plain accessors only. Add writes both flags unconditionally.
		/// </summary>
		public virtual bool RisvtTaxNetIncluded
		{
			get{ return Row.ValueBool("risvt_tax_net_included",false); }
			set{ Row["risvt_tax_net_included"]=value; }
		}

		public virtual bool RisvtTaxCalculatedInExcel
		{
			get{ return Row.ValueBool("risvt_tax_calculated_in_excel",false); }
			set{ Row["risvt_tax_calculated_in_excel"]=value; }
		}

        #endregion
    }

	// ---------------------- TableRisVariablesTaxes ----------------------
	public class TableRisVariablesTaxes 
	{
		#region DeclareTable

		private System.Data.DataTable _DataTable = null;

		public System.Data.DataTable Table 
		{ 
			get{ return _DataTable; }
			set{ _DataTable = value; }
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Same construction rule as TableRisVariables, checked against ris_variables_taxes. A
		/// ris_variables table passed by mistake throws here.
		/// </summary>
		public TableRisVariablesTaxes(System.Data.DataTable table)
		{
			if( table == null){
				table = DBC.GetTableTypeInstance("ris_variables_taxes");
			}
			if( !table.TableName.Equals("ris_variables_taxes") ){
				throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, String.Empty, string.Format("Wrong table parameter : {0} !", "ris_variables_taxes"));
			}

			Table= table;
		}


		public TableRisVariablesTaxes()
		{

		}


		#endregion
	

		#region Insert methods

				
		/// <summary>
		/// Creates one ris_variables_taxes row from seven arguments. The three ids and two bools
		/// are always written, and value and percent are written as DBNull when null. The same
		/// fill-defaults-then-attach order as TableRisVariables.Add applies.
		/// </summary>
		public RowRisVariablesTaxes Add(  
			int risvtRiskSituationId
			, int risvtVariableId
			, int risvtTaxId
			, decimal? risvtTaxValue
			, decimal? risvtTaxPercent
			, bool risvtTaxNetIncluded
			, bool risvtTaxCalculatedInExcel
			)
		{
			System.Data.DataRow row = Table.NewRow();
            RowRisVariablesTaxes rowEx = new RowRisVariablesTaxes(row);

			rowEx.RisvtRiskSituationId = risvtRiskSituationId;
			rowEx.RisvtVariableId = risvtVariableId;
			rowEx.RisvtTaxId = risvtTaxId;
			rowEx.RisvtTaxValueAsNullable = risvtTaxValue;
			rowEx.RisvtTaxPercentAsNullable = risvtTaxPercent;
			rowEx.RisvtTaxNetIncluded = risvtTaxNetIncluded;
			rowEx.RisvtTaxCalculatedInExcel = risvtTaxCalculatedInExcel;

			row.SetPridalinDefaultValuesIfNull();
            Table.Rows.Add(row);

            return rowEx;
		}

		
		#endregion
	}

	// -------- ---------- RowUsrProfils ----------- ------ 
	public class RowUsrProfils
	{
		#region DeclareRows
		private System.Data.DataRow _DataRow = null;

		public virtual System.Data.DataRow Row 
		{ 
			get{ return _DataRow; }
			set{ _DataRow = value; }
		}

		#endregion
		
        #region Constructors

        /// <summary>
        /// Wraps a usr_profils row. PrProfilCode, PrL1 and PrLx have no AsNullable form, while
        /// PrL2, PrL3 and PrShortCode do.
        /// </summary>
        public RowUsrProfils(System.Data.DataRow row)
        {
			Row = row;
        }
        #endregion

        public RowUsrProfils()
        {

        }

        #region Fields

		public virtual string PrProfilCode
		{
			get{ return Row.ValueString("pr_profil_code",""); }
			set{ Row["pr_profil_code"]=value; }
		}

		public virtual string PrL1
		{
			get{ return Row.ValueString("pr_l1",""); }
			set{ Row["pr_l1"]=value; }
		}

		/// <summary>
		/// pr_lx is not among the arguments of TableUsrProfils.Add. Rows created there hold
		/// whatever the table default or SetPridalinDefaultValuesIfNull leaves in it, until PrLx is
		/// set on the returned wrapper.
		/// </summary>
		public virtual string PrLx
		{
			get{ return Row.ValueString("pr_lx",""); }
			set{ Row["pr_lx"]=value; }
		}

		public virtual string PrL2
		{
			get{ return Row.ValueString("pr_l2",""); }
			set{ Row["pr_l2"]=value; }
		}
		
		public virtual string PrL2AsNullable
		{
			get{
					return Row.AsNullableString("pr_l2");
				}
			set{
					if( value == null){
						Row["pr_l2"] = DBNull.Value;
					}
					else {
						Row["pr_l2"] = value;
						}
				}
		}

		public virtual string PrL3
		{
			get{ return Row.ValueString("pr_l3",""); }
			set{ Row["pr_l3"]=value; }
		}
		
		public virtual string PrL3AsNullable
		{
			get{
					return Row.AsNullableString("pr_l3");
				}
			set{
					if( value == null){
						Row["pr_l3"] = DBNull.Value;
					}
					else {
						Row["pr_l3"] = value;
						}
				}
		}

		/// <summary>
		/// Five bool flags, each with only a plain accessor; Add sets all five from its arguments.
		/// </summary>
		public virtual bool PrSys
		{
			get{ return Row.ValueBool("pr_sys",false); }
			set{ Row["pr_sys"]=value; }
		}

		public virtual bool PrFreezeAllowed
		{
			get{ return Row.ValueBool("pr_freeze_allowed",false); }
			set{ Row["pr_freeze_allowed"]=value; }
		}

		public virtual bool PrFreeze
		{
			get{ return Row.ValueBool("pr_freeze",false); }
			set{ Row["pr_freeze"]=value; }
		}

		public virtual bool PrAdmin
		{
			get{ return Row.ValueBool("pr_admin",false); }
			set{ Row["pr_admin"]=value; }
		}

		public virtual bool PrAllowSaveGridsLayout
		{
			get{ return Row.ValueBool("pr_allow_save_grids_layout",false); }
			set{ Row["pr_allow_save_grids_layout"]=value; }
		}

		public virtual string PrShortCode
		{
			get{ return Row.ValueString("pr_short_code",""); }
			set{ Row["pr_short_code"]=value; }
		}
		
		public virtual string PrShortCodeAsNullable
		{
			get{
					return Row.AsNullableString("pr_short_code");
				}
			set{
					if( value == null){
						Row["pr_short_code"] = DBNull.Value;
					}
					else {
						Row["pr_short_code"] = value;
						}
				}
		}

        #endregion
    }

	// ---------------------- TableUsrProfils ----------------------
	public class TableUsrProfils 
	{
		#region DeclareTable

		private System.Data.DataTable _DataTable = null;

		public System.Data.DataTable Table 
		{ 
			get{ return _DataTable; }
			set{ _DataTable = value; }
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Same name check as the other table wrappers, against usr_profils, with DBC supplying the
		/// table when null is passed.
		/// </summary>
		public TableUsrProfils(System.Data.DataTable table)
		{
			if( table == null){
				table = DBC.GetTableTypeInstance("usr_profils");
			}
			if( !table.TableName.Equals("usr_profils") ){
				throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, String.Empty, string.Format("Wrong table parameter : {0} !", "usr_profils"));
			}

			Table= table;
		}


		public TableUsrProfils()
		{

		}


		#endregion
	

		#region Insert methods

				
		/// <summary>
		/// Takes ten arguments. prProfilCode and prL1 go through plain setters, so a null string
		/// there reaches the DataRow indexer unchanged. prL2, prL3 and prShortCode become
		/// DBNull.Value when null.
		/// </summary>
		public RowUsrProfils Add(  
			string prProfilCode
			, string prL1
			, string prL2
			, string prL3
			, bool prSys
			, bool prFreezeAllowed
			, bool prFreeze
			, bool prAdmin
			, bool prAllowSaveGridsLayout
			, string prShortCode
			)
		{
			System.Data.DataRow row = Table.NewRow();
            RowUsrProfils rowEx = new RowUsrProfils(row);

			rowEx.PrProfilCode = prProfilCode;
			rowEx.PrL1 = prL1;
			rowEx.PrL2AsNullable = prL2;
			rowEx.PrL3AsNullable = prL3;
			rowEx.PrSys = prSys;
			rowEx.PrFreezeAllowed = prFreezeAllowed;
			rowEx.PrFreeze = prFreeze;
			rowEx.PrAdmin = prAdmin;
			rowEx.PrAllowSaveGridsLayout = prAllowSaveGridsLayout;
			rowEx.PrShortCodeAsNullable = prShortCode;

			row.SetPridalinDefaultValuesIfNull();
            Table.Rows.Add(row);

            return rowEx;
		}

		
		#endregion
	}

	// -------- ---------- RowUsrUsers ----------- ------ 
	public class RowUsrUsers
	{
		#region DeclareRows
		private System.Data.DataRow _DataRow = null;

		public virtual System.Data.DataRow Row 
		{ 
			get{ return _DataRow; }
			set{ _DataRow = value; }
		}

		#endregion
		
        #region Constructors

        /// <summary>
        /// Wraps a usr_users row and, like the other wrappers, acts only as a view: every write
        /// goes straight into the row.
        /// </summary>
        public RowUsrUsers(System.Data.DataRow row)
        {
			Row = row;
        }
        #endregion

        public RowUsrUsers()
        {

        }

        #region Fields

		public virtual string UsrUserCode
		{
			get{ return Row.ValueString("usr_user_code",""); }
			set{ Row["usr_user_code"]=value; }
		}

		public virtual string UsrProfilCode
		{
			get{ return Row.ValueString("usr_profil_code",""); }
			set{ Row["usr_profil_code"]=value; }
		}

		public virtual string UsrName
		{
			get{ return Row.ValueString("usr_name",""); }
			set{ Row["usr_name"]=value; }
		}

		public virtual string UsrPwd
		{
			get{ return Row.ValueString("usr_pwd",""); }
			set{ Row["usr_pwd"]=value; }
		}
		
		/// <summary>
		/// The nullable pair is the only way through this class to clear usr_pwd to DBNull; the
		/// plain setter stores whatever string it receives.
		/// </summary>
		public virtual string UsrPwdAsNullable
		{
			get{
					return Row.AsNullableString("usr_pwd");
				}
			set{
					if( value == null){
						Row["usr_pwd"] = DBNull.Value;
					}
					else {
						Row["usr_pwd"] = value;
						}
				}
		}

		public virtual string UsrMail
		{
			get{ return Row.ValueString("usr_mail",""); }
			set{ Row["usr_mail"]=value; }
		}
		
		public virtual string UsrMailAsNullable
		{
			get{
					return Row.AsNullableString("usr_mail");
				}
			set{
					if( value == null){
						Row["usr_mail"] = DBNull.Value;
					}
					else {
						Row["usr_mail"] = value;
						}
				}
		}

		public virtual string UsrCultureCode
		{
			get{ return Row.ValueString("usr_culture_code",""); }
			set{ Row["usr_culture_code"]=value; }
		}

		/// <summary>
		/// usr_idle is a short, so the setter stores a value in the range -32768 to 32767; the
		/// nullable form reads through AsNullableShort and clears the column with DBNull.
		/// </summary>
		public virtual short UsrIdle
		{
			get{ return Row.ValueShort("usr_idle",0); }
			set{ Row["usr_idle"]=value; }
		}
		
		public virtual short? UsrIdleAsNullable
		{
			get{
					return Row.AsNullableShort("usr_idle");
				}
			set{
					if( value == null){
						Row["usr_idle"] = DBNull.Value;
					}
					else {
						Row["usr_idle"] = value;
						}
				}
		}

		public virtual bool UsrFreeze
		{
			get{ return Row.ValueBool("usr_freeze",false); }
			set{ Row["usr_freeze"]=value; }
		}

		public virtual bool UsrSys
		{
			get{ return Row.ValueBool("usr_sys",false); }
			set{ Row["usr_sys"]=value; }
		}

		/// <summary>
		/// The only DateTime column. It has no AsNullable form, so this class cannot clear
		/// usr_date_setup.
		/// </summary>
		public virtual System.DateTime UsrDateSetup
		{
			get{ return Row.ValueDateTime("usr_date_setup",null); }
			set{ Row["usr_date_setup"]=value; }
		}

		/// <summary>
		/// Four action-code string columns, each stored under a usr_action_code__ name with a
		/// double underscore and each with only plain accessors.
		/// </summary>
		public virtual string UsrActionCodeFn
		{
			get{ return Row.ValueString("usr_action_code__fn",""); }
			set{ Row["usr_action_code__fn"]=value; }
		}

		public virtual string UsrActionCodeFnr
		{
			get{ return Row.ValueString("usr_action_code__fnr",""); }
			set{ Row["usr_action_code__fnr"]=value; }
		}

		public virtual string UsrActionCodeCs
		{
			get{ return Row.ValueString("usr_action_code__cs",""); }
			set{ Row["usr_action_code__cs"]=value; }
		}

		public virtual string UsrActionCodeCt
		{
			get{ return Row.ValueString("usr_action_code__ct",""); }
			set{ Row["usr_action_code__ct"]=value; }
		}

		public virtual string UsrDictionaryCode
		{
			get{ return Row.ValueString("usr_dictionary_code",""); }
			set{ Row["usr_dictionary_code"]=value; }
		}
		
		public virtual string UsrDictionaryCodeAsNullable
		{
			get{
					return Row.AsNullableString("usr_dictionary_code");
				}
			set{
					if( value == null){
						Row["usr_dictionary_code"] = DBNull.Value;
					}
					else {
						Row["usr_dictionary_code"] = value;
						}
				}
		}

		/// <summary>
		/// usr_introducer_id has both forms. Assigning null to UsrIntroducerIdAsNullable stores
		/// DBNull, while the plain setter can only store an int such as 0.
		/// </summary>
		public virtual int UsrIntroducerId
		{
			get{ return Row.ValueInt("usr_introducer_id",0); }
			set{ Row["usr_introducer_id"]=value; }
		}
		
		public virtual int? UsrIntroducerIdAsNullable
		{
			get{
					return Row.AsNullableInt("usr_introducer_id");
				}
			set{
					if( value == null){
						Row["usr_introducer_id"] = DBNull.Value;
					}
					else {
						Row["usr_introducer_id"] = value;
						}
				}
		}

		/// <summary>
		/// Three bool columns with plain accessors only, so through this class each holds true or
		/// false and is never cleared.
		/// </summary>
		public virtual bool UsrModifyProtectedFields
		{
			get{ return Row.ValueBool("usr_modify_protected_fields",false); }
			set{ Row["usr_modify_protected_fields"]=value; }
		}

		public virtual bool UsrAllowPartialPayment
		{
			get{ return Row.ValueBool("usr_allow_partial_payment",false); }
			set{ Row["usr_allow_partial_payment"]=value; }
		}

		public virtual bool UsrDelegationAllowInvoiceUnitRate
		{
			get{ return Row.ValueBool("usr_delegation_allow_invoice_unit_rate",false); }
			set{ Row["usr_delegation_allow_invoice_unit_rate"]=value; }
		}

        #endregion
    }
}
