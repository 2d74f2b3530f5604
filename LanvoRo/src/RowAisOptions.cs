/*
 * Wraps one DataRow of the ais_options table, exposing an int seed, a string version value and a
 * bool flag. Getters use the ValueInt, ValueString and ValueBool helpers, and setters write
 * through the DataRow indexer by column name.
 */
namespace LanvoRo
{
    using System;
    using System.Data;
    
    
    /// <summary>
    ///Represents a typed row of the 'ais_options' table.
    ///</summary>
    public class RowAisOptions
    {
        /// <summary>
        /// Holds only a reference, so writes here change the row held by its DataTable.
        /// </summary>
        private DataRow dataRow;
        
        public virtual DataRow Row
        {
            get { return dataRow; }
            set { dataRow = value; }
        }
        
        /// <summary>
        ///Constructor.
        ///</summary>
        public RowAisOptions(DataRow row)
        {
            Row = row;
        }
        
        /// <summary>
        /// Leaves Row null; setters throw NullReferenceException until it is assigned.
        /// </summary>
        public RowAisOptions() 
        {  }
        
        public virtual int OptSeed
        {
            get
            {
                return Row.ValueInt("opt_seed", 0);
            }
            set
            {
                Row["opt_seed"] = value;
            }
        }

        public virtual String OptDbVersion
        {
            get
            {
                return Row.ValueString("opt_db_version", "");
            }
            set
            {
                Row["opt_db_version"] = value;
            }
        }

        public virtual bool OptAllowUpdateVariables
        {
            get
            {
                // Read through ValueBool with false as the second argument; the column has no
                // AsNullable view.
                return Row.ValueBool("opt_allow_update_variables", false);
            }
            set
            {
                Row["opt_allow_update_variables"] = value;
            }
        }
        
    }
}
