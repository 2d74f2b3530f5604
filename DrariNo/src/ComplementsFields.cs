/*
 * Holds the ris_cpl and pol_cpl fields that the schema update must not add as columns, each stored
 * as a delimited table-and-field key. The property builds a fresh set on every read.
 */
using LanvoRo;

namespace DrariNo
{
    internal static class ComplementsFields
    {
        public static CaseInsenzitiveStringHashSet FixedFields
        {
            get
            {
                CaseInsenzitiveStringHashSet  result= new CaseInsenzitiveStringHashSet ();
                result.Add(Key ( "ris_cpl", "class_id" ));
                result.Add(Key ( "ris_cpl", "zone_id" ));
                result.Add(Key ( "ris_cpl", "usage_id" ));

                result.Add(Key ( "pol_cpl", "class_id" ));
                result.Add(Key ( "pol_cpl", "zone_id" ));
                result.Add(Key ( "pol_cpl", "usage_id" ));

                return result;
            }
        }

        public static string Key(string tableName, string fieldName)
        {
            // For example ("ris_cpl", "zone_id") gives ";ris_cpl;zone_id;".
            return string.Format (";{0};{1};",tableName,fieldName);
        }
    }
}
