/*
 * Runs cmd.extra as SQL text. The parameters come from the first command item's fields: each
 * field's f is a name and its v_object_db is the value. The resulting table is the only table of a
 * new DataSet.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using LanvoRo;

namespace QuateNo.Stat
{
    public class BOStat : IAisBusinessObject
    {
        AisBOResult IAisBusinessObject.Execute(LanvoRo_Cmd cmd, AisCustomData customData)
        {
            DataSet dataSet;
            

            using (DBDatabase Database = new DBDatabase(customData.DefaultDatabaseConfig))
            {
                dataSet = new DataSet();
                // Names and values are built from the same field list in the same order, so they
                // pair by index. The cast needs items to be a List at run time, otherwise it
                // throws InvalidCastException.
                dataSet.Tables.Add(Database.ExecuteDataTable(cmd.extra,
                    ((List<LanvoRo_CmdItem>)cmd.items)[0].fields.Select<LanvoRo_Field, string>(field => field.f).ToArray(),
                     ((List<LanvoRo_CmdItem>)cmd.items)[0].fields.Select<LanvoRo_Field, object>(field => field.v_object_db).ToArray(), 
                     CommandType.Text)); 
            }
            return new AisBOResult(dataSet);
        }

        void IAisBusinessObject.VerifyInputAndConfiguration(LanvoRo_Cmd cmd)
        {
            
        }
    }
}
