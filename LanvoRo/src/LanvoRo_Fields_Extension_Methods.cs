using System;

namespace LanvoRo {
    /// <summary>
    /// Liste des méthodes d'extension pour LanvoRo_Fields;
    /// </summary>
    public static class LanvoRo_Fields_Extension_Methods {
        /// <summary>
        /// Ajoute une liste de champs à puis une liste de noms de champs 
        /// </summary>
        public static void AddFields(this LanvoRo_Fields fs, string[] fieldsNames) {
            // A null array adds nothing, and null or empty names are skipped; each added field
            // gets an empty value.
            if (fieldsNames == null) return;
            foreach (string f in fieldsNames) if (!string.IsNullOrEmpty(f)) fs.Add(new LanvoRo_Field(f, ""));
        }
        public static string JoinFieldsNames(this LanvoRo_Fields fs, string delimiter, string fieldPrefix, string fieldSuffix, bool includeNullOrEmpty) {
            string r = "";
            bool isFirst = true;
            foreach (var f in fs) {
                // This writes back into the field, so after a join no field in the list has a null
                // name.
                if (f.f == null) f.f = "";
                if (includeNullOrEmpty || (f.f.Length > 0)) {
                    // With names "a", "" and "b", delimiter ",", prefix "[" and suffix "]", this
                    // gives "[a],[b]", or "[a],[],[b]" when includeNullOrEmpty is true.
                    r = r + (!isFirst ? delimiter : "") + fieldPrefix + f.f + fieldSuffix;
                    isFirst = false;
                }
            }
            return r;
        }
        /// <summary>
        /// convert fields to datastorage
        /// </summary>
        public static DataStorage ToDataStorage(this LanvoRo_Fields fs) {
            DataStorage r = new DataStorage();
            // Fields without a name are dropped.
            foreach (var f in fs) if (!string.IsNullOrEmpty(f.f)) r.Add(f.f, f.v);
            return r;
        }
        /// <summary>
        /// Return the field by name, otherwise null
        /// </summary>
        public static LanvoRo_Field GetFieldByName(this LanvoRo_Fields fs, string fieldName) {
            // The match ignores case, and the first field with that name wins.
            foreach (var f in fs) if (!string.IsNullOrEmpty(f.f) && f.f.Equals(fieldName, StringComparison.OrdinalIgnoreCase)) return f;
            return null;
        }
        /// <summary>
        /// Return the field value by name, otherwise default value
        /// </summary>
        public static object GetFieldValue(this LanvoRo_Fields fs, string fieldName, object defaultValue) {
            var f = fs.GetFieldByName(fieldName);
            // A null result fails this test, so the default is returned.
            if (f is LanvoRo_Field) {
                return f.v_object;
            }
            else {
                return defaultValue;
            }
        }
    }
}
