/*
 * Gives the partial class DBC_PK_FK a public parameterless constructor that runs no code.
 */
using System.Data.SqlClient;
using System.Xml.Serialization;

using NLog;



namespace LanvoRo
{
    public partial class DBC_PK_FK
    {
        public DBC_PK_FK() { }
    }
}
