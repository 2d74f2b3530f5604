using System;
using System.Data;
using System.Runtime.Serialization;

namespace FastSerializer
{
    /// <summary>
    /// Lets a BinaryFormatter build only the types that SerializationWriter and AdoNetHelper write:
    /// DataSets and DataTables (with the Version written beside them), DataStorage, enums, DBNull
    /// (as mscorlib's UnitySerializationHolder) and the value types of mscorlib. Any other type in
    /// the bytes read is refused with a SerializationException.
    /// </summary>
    public sealed class KnownTypesBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = Type.GetType(typeName + ", " + assemblyName, true);
            if (type == typeof(DataSet) || type == typeof(DataTable) || type == typeof(LanvoRo.DataStorage) || type.FullName == "System.UnitySerializationHolder"
                || type == typeof(Version) || type.IsEnum || (type.IsValueType && type.Assembly == typeof(object).Assembly))
                return type;
            throw new SerializationException("Type not allowed in serialized data: " + type.FullName);
        }
    }
}
