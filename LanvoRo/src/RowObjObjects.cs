using System;
using System.Data;


namespace LanvoRo
{
    /// <summary>
    /// gestion complète des lignes d'une table DataTable concernant la table "obj_objects"
    /// </summary>
    public class RowObjObjects
    {

        #region "constructeurs"

        /// <summary>
        /// constructeur standard
        /// </summary>
        /// <param name="row">ligne</param>
        public RowObjObjects(DataRow row)
        {
            Row = row;
        }

        /// <summary>
        /// constructeur standard
        /// </summary>
        public RowObjObjects()
        {
        }

        #endregion

        #region "propriétés"

        private System.Data.DataRow _Row;

        /// <summary>
        /// donnée de la ligne
        /// </summary>
        public virtual System.Data.DataRow Row
        {
            get
            {
                return _Row;
            }
            set
            {
                _Row = value;
            }
        }

        /// <summary>
        /// ObjObjectId
        /// </summary>
        public virtual int ObjObjectId
        {
            get
            {
                return Row.ValueInt("obj_object_id");
            }
            set
            {
                Row["obj_object_id"] = value;
            }
        }

        /// <summary>
        /// ObjIsCompressed
        /// </summary>
        public virtual bool ObjIsCompressed
        {
            get
            {
                return Row.ValueBool("obj_is_compressed");
            }
            set
            {
                Row["obj_is_compressed"] = value;
            }
        }

        /// <summary>
        /// ObjCompressionType
        /// </summary>
        public virtual string ObjCompressionType
        {
            get
            {
                return Row.ValueString("obj_compression_type");
            }
            set
            {
                Row["obj_compression_type"] = value;
            }
        }

        /// <summary>
        /// ObjCompressionType nullable
        /// </summary>
        public virtual string ObjCompressionTypeAsNullable
        {
            get
            {
                return Row.AsNullableString("obj_compression_type");
            }
            set
            {
                if (value is null)
                    Row["obj_compression_type"] = DBNull.Value;
                else
                    Row["obj_compression_type"] = value;
            }
        }

        /// <summary>
        /// ObjBinary nullable
        /// </summary>
        public byte[] ObjBinaryAsNullable
        {
            get
            {
                if (Row.IsNull("obj_binary"))
                    return null;
                // Only reached when the column holds a value, since Field<byte[]> is called after
                // the IsNull check.
                return Row.Field<byte[]>("obj_binary");
            }
            set
            {
                if (value is null)
                    Row["obj_binary"] = DBNull.Value;
                else
                    Row["obj_binary"] = value;
            }
        }




        /// <summary>
        /// ObjBinary décompréssé
        /// </summary>
        public byte[] ObjBinaryDecompressed
        {
            get
            {
                // Returns the bytes exactly as stored, so a null column stays null and is never
                // decompressed.
                byte[] decBin = ObjBinaryAsNullable;
                // The obj_is_compressed flag alone decides whether decompression runs, and the
                // obj_compression_type text is not checked.
                if (decBin is null || ObjIsCompressed == false)
                {
                    return decBin;
                }
                else
                {
                    // LZMA decompression, which expects bytes produced by SevenZipHelper.Compress.
                    return SevenZip.Compression.LZMA.SevenZipHelper.Decompress(decBin);
                }
            }
        }

        /// <summary>
        /// set value for ObjBinary
        /// </summary>
        /// <param name="content">file content</param>
        /// <param name="compress">do compression ?</param>
        public void ObjBinarySetValue(byte[] content, bool compress)
        {
            // The flag is set first, so it is updated even when content is null and the binary is
            // cleared.
            ObjIsCompressed = compress;
            // With null content the compression type column is left as it was, while the binary is
            // set to DBNull.
            if (content is null)
            {
                Row["obj_binary"] = DBNull.Value;
            }
            else
            {
                if (compress)
                {
                    // The "7zip" type marker always comes together with LZMA-compressed bytes in
                    // this method.
                    ObjCompressionType = "7zip";
                    Row["obj_binary"] = SevenZip.Compression.LZMA.SevenZipHelper.Compress(content);
                }
                else
                {
                    // Uncompressed content clears the compression type to DBNull, so the type
                    // column and the flag stay consistent.
                    ObjCompressionTypeAsNullable = null;
                    Row["obj_binary"] = content;
                }

            }
        }

        #endregion



    }



    /// <summary>
    /// gestion complète des lignes d'une table DataTable concernant la table "obj_objects"
    /// </summary>
    public class TableObjObjects
    {

        #region "constructeurs"

        /// <summary>
        /// constructeur standard
        /// </summary> 
        /// <param name="table">table</param>
        public TableObjObjects(DataTable table)
        {
            // A null table is replaced by a new instance of the obj_objects type.
            if (table is null)
                table = DBC.GetTableTypeInstance("obj_objects");

            // The name must be exactly obj_objects, otherwise a technical exception is thrown.
            if (table.TableName.Equals("obj_objects") == false)
                throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Empty, string.Format("Wrong table parameter : {0} !", "obj_objects"));

            Table = table;
        }

        /// <summary>
        /// constructeur standard
        /// </summary>
        public TableObjObjects()
        {
        }

        #endregion

        #region "méthodes"

        /// <summary>
        /// ajoute une nouvelle ligne à la table puis retourne un objet enveloppé pour simplifier l'accès aux données
        /// </summary>
        /// <param name="objObjectId">ObjObjectId</param>
        /// <param name="objIsCompressed">ObjIsCompressed</param>
        /// <param name="objCompressionType">ObjCompressionType</param>
        public LanvoRo.RowObjObjects Add(int objObjectId, bool objIsCompressed, string objCompressionType)
        {
            var row = Table.NewRow();
            // A null compression type is stored as DBNull, and the binary column is not set at
            // this point.
            var rw = new RowObjObjects(row) { ObjObjectId = objObjectId, ObjIsCompressed = objIsCompressed, ObjCompressionTypeAsNullable = objCompressionType };
            // Defaults are filled in before the binary is written, so obj_binary gets whatever
            // default applies to it here.
            DataRowExtensionMethods.SetPridalinDefaultValuesIfNull(row);
            Table.Rows.Add(row);
            return rw;
        }

        /// <summary>
        /// ajoute une nouvelle ligne à la table puis retourne un objet enveloppé pour simplifier l'accès aux données
        /// </summary>
        /// <param name="objectId">object id</param>
        /// <param name="fileContent">file content</param>
        /// <param name="zip">do compression ?</param>
        public LanvoRo.RowObjObjects Add(int objectId, byte[] fileContent, bool zip)
        {
            // This row is already added to the table before its binary is set, so the content is
            // written into a row that is attached to the table.
            var row = Add(objectId, zip, null);
            // This call sets the flag, the compression type and the bytes together, overriding
            // what was passed to the first Add.
            row.ObjBinarySetValue(fileContent, zip);
            return row;
        }

        #endregion

        #region "propriétés"

        private System.Data.DataTable _Table;

        /// <summary>
        /// donnée de la table
        /// </summary>
        public System.Data.DataTable Table
        {
            get
            {
                return _Table;
            }
            set
            {
                _Table = value;
            }
        }

        #endregion



    }

}
