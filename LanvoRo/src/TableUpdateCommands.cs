/*
 * Holds what a table update needs: four SqlCommand slots for select, insert, update and delete,
 * and table metadata whose identity, timestamp and primary key columns are worked out whenever the
 * field list is set. CacheSql fills the command slots with copies that carry no connection or
 * transaction, and it builds TableInfo from metadata rows keyed by column name.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace LanvoRo
{
    //--------------------------------------------------------------------
    /// <summary>
    /// Sql commands for making a data table update on the server
    /// </summary>
    //--------------------------------------------------------------------
    public class TableUpdateCommands
    {
        public TableUpdateCommands()
        {

        }
        public SqlCommand SelectCommand { get; set; }
        public SqlCommand InsertCommand { get; set; }
        public SqlCommand UpdateCommand { get; set; }
        public SqlCommand DeleteCommand { get; set; }
    }

    //--------------------------------------------------------------------
    public class TableInfo
    {
        public string IdentityField
        {
            get;
            private set;
        }

        public string TimestampField
        {
            get;
            private set;
        }

        public List<string> PrimaryKey
        {
            get;
            private set;
        }

        private DataStorage _fields = null;

        public DataStorage Fields
        {
            get
            {
                return _fields;
            }
            set
            {
                _fields = value;
                // Set internal properties
                IdentityField = "";
                TimestampField = "";
                PrimaryKey = new List<string>();

                // Each set of Fields recomputes all three derived values from scratch, so the
                // value must not be null. With several identity or timestamp rows the last one
                // wins, and primary key columns keep the order in which Values yields them.
                foreach(DataStorage item in _fields.Values)
                {
                    if(item.AsBoolean("IS_IDENTITY"))
                        IdentityField = item.AsString("COLUMN_NAME");

                    if(item.AsBoolean("COMPOSE_PRIMARY_KEY"))
                    {
                        PrimaryKey.Add(item.AsString("COLUMN_NAME"));
                    }

                    if(item.AsString("DATA_TYPE").Equals("timestamp", StringComparison.InvariantCultureIgnoreCase))
                        TimestampField = item.AsString("COLUMN_NAME");
                }
            }
        }
    }
}
