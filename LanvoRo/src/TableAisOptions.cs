/*
 * Holds a DataTable that must be named ais_options, and appends typed rows to it. A null
 * constructor argument is replaced through DBC.GetTableTypeInstance, and any table with another
 * name raises PridalinException. Add sets seed, version and flag on a detached row, calls
 * SetPridalinDefaultValuesIfNull and adds the row to Rows.
 */
namespace LanvoRo
{
    using System;
    using System.Data;
    
    
    /// <summary>
    ///Represents the strongly named DataTable class 'ais_options'.
    ///</summary>
    public class TableAisOptions
    {
        private DataTable dataTable;
        public DataTable Table
        {
            get { return dataTable; }
            set { dataTable = value; }
        }
        
        /// <summary>
        ///Constructor.
        ///</summary>
        public TableAisOptions(DataTable table)
        {
            // A null argument is replaced by DBC.GetTableTypeInstance, whose table must still pass
            // the name check.
            if (table == null)
            {
                table = DBC.GetTableTypeInstance( "ais_options");
            }
            // Ordinal, case-sensitive match; the message reports the expected name.
            if (!table.TableName.Equals("ais_options"))
			{
				throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty,
				                       string.Format("Wrong table parameter : {0} !", "ais_options"));
			}
			Table = table;
        }

        /// <summary>
        /// Table stays null, so Add throws NullReferenceException until Table is assigned.
        /// </summary>
        public TableAisOptions()
        {  }
        
        /// <summary>
        ///Row: added a typed row with specified initial field values.
        ///</summary>
		public RowAisOptions Add(int optSeed, String optDbVersion, bool optAllowUpdateVariables)
		{
			DataRow rowEntry = Table.NewRow();
            RowAisOptions returnValue = new RowAisOptions(rowEntry);
            returnValue.OptSeed = optSeed;
            returnValue.OptDbVersion = optDbVersion;
            returnValue.OptAllowUpdateVariables = optAllowUpdateVariables;
            // Runs after the three fields are set and before Rows.Add, which throws if the row
            // breaks the table's constraints.
            rowEntry.SetPridalinDefaultValuesIfNull();
            Table.Rows.Add(rowEntry);
            return returnValue;
        }
    }
}
