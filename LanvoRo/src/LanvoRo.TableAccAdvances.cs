using System;
using System.Data;

namespace LanvoRo
{
    /// <summary>
    /// Encapsulate a DataTable for the (table) "acc_advances" 
    /// </summary>
    public class TableAccAdvances
    {
        #region Accessors

        /// <summary>
        /// The DataTable linked
        /// </summary>
        public DataTable Table { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor with table as parameter
        /// </summary>
        /// <param name="table">Can be null, if null a valide table will be created</param>
        public TableAccAdvances(DataTable table)
        {
            if (table == null)
                table = DBC.GetTableTypeInstance("acc_advances");

            // The name check is ordinal and case-sensitive. It applies both to a passed table and
            // to the instance returned by GetTableTypeInstance.
            if (!table.TableName.Equals("acc_advances"))
                throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, String.Empty, String.Format("Wrong table parameter : {0} !", "acc_advances"));

            Table = table;
        }

        /// <summary>
        /// Constructor with no parameter
        /// </summary>
        public TableAccAdvances()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Add a row in the table... not commited : see TableAdapter's UpdateTable.
        /// </summary>
        /// <param name="advAdvanceId"></param>
        /// <param name="advPolicyId"></param>
        /// <param name="advObs"></param>
        /// <param name="advLettering"></param>
        /// <param name="advTaken"></param>
        /// <returns></returns>
        public RowAccAdvances Add(int advAdvanceId, int? advPolicyId, string advObs, int advLettering, bool advTaken)
        {
            DataRow dr = Table.NewRow();

            // advPolicyId and advObs go through the nullable setters, so null for either is stored
            // as DBNull.Value. advLettering and advTaken are always written as values, 0 and false
            // included.
            RowAccAdvances row = new RowAccAdvances(dr)
            {
                AdvAdvanceId = advAdvanceId
                ,
                AdvPolicyIdAsNullable = advPolicyId
                ,
                AdvObsAsNullable = advObs
                ,
                AdvLettering = advLettering
                ,
                AdvTaken = advTaken
            };

            //set all default values
            dr.SetPridalinDefaultValuesIfNull();

            // Rows.Add checks the table's constraints, so defaults are filled on the detached row
            // before it.
            Table.Rows.Add(dr);

            return row;
        }

        #endregion
    } // Class
} // Namespace
