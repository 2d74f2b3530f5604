using System.Collections.Generic;

namespace LanvoRo
{
    /// <summary>
    /// Metadatos de una tabla: columnas (por nombre en minusculas), campo identity y clave primaria.
    /// </summary>
    public class MetadataTable
    {
        //Declaracion de getter y setter
        public string IdentityField { get; set; }
        public Dictionary<string, MetaDataTableColumn> Columns { get; set; }
        public string PrimaryKeyConstraintName { get; set; }
        /// <summary>
        /// Primary key columns, lower-cased, in the order the catalogue returns them.
        /// </summary>
        public List<string> PrimaryKeys { get; set; }

        public MetadataTable()
        {
            Columns = new Dictionary<string, MetaDataTableColumn>();
            PrimaryKeys = new List<string>();
        }
    }
}
