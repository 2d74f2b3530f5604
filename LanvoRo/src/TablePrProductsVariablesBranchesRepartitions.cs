/*
 * Wraps a DataTable that must be named "pr_products_variables_branches_repartitions" and appends
 * typed rows to it. The constructor takes a table from DBC.GetTableTypeInstance when given null
 * and rejects any table with another name. Add creates a row, fills it through the
 * RowPrProductsVariablesBranchesRepartitions wrapper, applies defaults and attaches it.
 */
using System;
using System.Data;
using NLog;

namespace LanvoRo
{
     public class TablePrProductsVariablesBranchesRepartitions
     {
         DataTable gt;
         public DataTable Table { get { return gt; } set { gt = value; } }

         public TablePrProductsVariablesBranchesRepartitions(DataTable  table)
        {       

            if(table==null)
            table = DBC.GetTableTypeInstance("pr_products_variables_branches_repartitions");
            
            // The name check is exact and case-sensitive, so a table with any other name throws a
            // technical PridalinException.
            if(!table.TableName.Equals("pr_products_variables_branches_repartitions")) throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL,String.Empty,
                String.Format("Wrong table parameter : {0} !","pr_products_variables_branches_repartitions")); 

            this.Table = table;
        }
        /// <summary>
        /// This constructor leaves Table null, so Table must be set before Add is called.
        /// </summary>
        public TablePrProductsVariablesBranchesRepartitions() { }

/// <summary>
        /// Add a new row
        /// </summary>
        /// <param name="prdvbrVariableId"></param>
        /// <param name="prdvbrBranchId"></param>
        /// <param name="prdvbrCompanyId"></param>
        /// <param name="prdvbrCompanyId2"></param>
        /// <param name="prdvbrCommissionValue"></param>
        /// <returns></returns>
         public RowPrProductsVariablesBranchesRepartitions Add (Int32 prdvbrVariableId, Int32 prdvbrBranchId, Int32 prdvbrCompanyId, Int32 prdvbrCompanyId2, Decimal? prdvbrCommissionValue)
	{
		 DataRow row = this.Table.NewRow();
 
	        RowPrProductsVariablesBranchesRepartitions rowPrProductsVariablesBranchesRepartitions =     
                new RowPrProductsVariablesBranchesRepartitions(row);

                                rowPrProductsVariablesBranchesRepartitions.PrdvbrVariableId = prdvbrVariableId;
                rowPrProductsVariablesBranchesRepartitions.PrdvbrBranchId = prdvbrBranchId;
                rowPrProductsVariablesBranchesRepartitions.PrdvbrCompanyId = prdvbrCompanyId;
                rowPrProductsVariablesBranchesRepartitions.PrdvbrCompanyId2 = prdvbrCompanyId2;
                // A null commission value is passed on through the nullable setter.
                rowPrProductsVariablesBranchesRepartitions.PrdvbrCommissionValueAsNullable = prdvbrCommissionValue;
                   
                // Runs after all five columns are set and before the row joins the table.
                row.SetPridalinDefaultValuesIfNull();
       		this.Table.Rows.Add(row);
         return rowPrProductsVariablesBranchesRepartitions;
	}

    }
}
