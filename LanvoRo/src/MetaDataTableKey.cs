namespace LanvoRo
{
    /// <summary>
    /// Por el momento solo almaceno la clave Primaria. Esta no me vale para mucho la verdad, ya que siempre
    /// se puede acceder a ella mediante METADATA.Keys["PrimaryKey"]
    /// </summary>
    public class MetaDataTableKey
    {
        //Declaracion de getter y setter
        public string TABLE_NAME { get; set; }
        /// <summary>
        /// Holds a primary key column together with its table.
        /// </summary>
        public string COLUMN_NAME { get; set; }
    }
}
