/*
 * Wraps a string-keyed dictionary of objects so that lookups and writes ignore key case, each
 * entry can carry an error message, and typed getters convert stored values through
 * System.Convert. Most members lower-case the key before touching the base dictionary, and the
 * write paths keep the parallel Errors collection in step under the same lowered key. Setting
 * LockedForWrite makes the class's own write members return without doing anything. Contents go to
 * bytes through FastSerializer with ToBinary and come back with FromBinary, or travel through the
 * ISerializable pair.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Runtime.Serialization;
using FastSerializer;

namespace LanvoRo
{
    #region Helper object to safely access tuple values with type conversion

    /// <summary>
    /// A Dictionary wrapper to safely access tuple values stored as name and object type pairs.
    /// </summary>
    [Serializable]
    public class DataStorage : Dictionary<string, object>, ISerializable
    {
        /// <summary>
        /// When true, Add, AddOrSet, Remove, Clear, SetValue, SetValueKeepError and the indexer
        /// setter return silently instead of changing anything, and no exception tells the caller
        /// that the write was dropped.
        /// </summary>
        public bool LockedForWrite { get; set; }

        private NameValueCollection _Errors;
        public NameValueCollection Errors
        {
            // Created on first read, so the getter never returns null; if a caller assigns null,
            // the next read builds a fresh empty collection.
            get { if (_Errors == null) _Errors = new NameValueCollection(); return _Errors; }
            set { _Errors = value; }
        }

        #region Initializer methods

        /// <summary>
        /// Class constructor
        /// </summary>
        public DataStorage()
        {

        }

        /// <summary>
        /// Class constructor for string arrays.
        /// Takes a string array and loads the indexes with key values 0,1,2...
        /// </summary>
        /// <param name="arrString">An array of string objects loaded into indexes 0,1,2..</param>
        public DataStorage(string[] arrString)
        {
            // A null array yields an empty instance. Keys come from the running Count, so an array
            // of "a" and "b" stores "0" for "a" and "1" for "b". No error entries are made.
            if (arrString != null)
            {
                foreach (string s in arrString)
                {
                    base.Add(Count.ToString(), s);
                }
            }
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="RowSrc">The DataStorage object to create a copy of</param>
        public DataStorage(DataStorage RowSrc)
        {
            // Keys are copied as they are stored in the source and go straight to base.Add, so no
            // lower-casing or error entries happen here, and the source's Errors are not carried
            // over.
            foreach (string key in RowSrc.Keys)
            {
                base.Add(key, RowSrc[key]);
            }
        }

        #endregion

        public void Add(string key, object Value)
        {
            if (LockedForWrite)
                return;

            // Dictionary.Add throws on a key that is already present after lower-casing, so
            // AddError is reached only when the value was stored. Add("Name", x) followed by
            // Add("NAME", y) throws on the second call.
            base.Add(key.ToLower(), Value);
            AddError(key, "");
        }

        public void Add(string key, object Value, string Error)
        {
            if (LockedForWrite)
                return;

            base.Add(key.ToLower(), Value);
            AddError(key, Error);
        }

        public void AddOrSet(string key, object Value)
        {
            AddOrSet(key, Value, "");
        }

        public void AddOrSet(string key, object Value, string Error)
        {
            // ContainsKey lower-cases too, so "Id" updates an existing "id". The found branch goes
            // through SetValue, which overwrites the error with the one given.
            if (ContainsKey(key))
                SetValue(key, Value, Error);
            else
                Add(key, Value, Error);
        }

        private void AddError(string key, string Error)
        {
            // NameValueCollection.Add appends rather than replaces, so a second error for the same
            // key would be joined to the first; SetValue uses the indexer instead, which
            // overwrites.
            Errors.Add(key.ToLower(), Error);
        }

        public new void Remove(string key)
        {
            if (LockedForWrite)
                return;

            base.Remove(key.ToLower());
            Errors.Remove(key.ToLower());
        }

        public new void Clear()
        {
            if (LockedForWrite)
                return;

            base.Clear();
            Errors.Clear();
        }

        public bool IsNull(string key)
        {
            // AsObject uses the base indexer, so a missing key throws KeyNotFoundException rather
            // than counting as null. Only a stored null or DBNull.Value returns true.
            object o = AsObject(key);

            if (o == null || o == DBNull.Value)
                return true;
            else
                return false;
        }

        public new object this[string key]
        {
            get
            {
                return base[key.ToLower()];
            }
            set
            {
                if (LockedForWrite)
                    return;

                // Only the value changes here; unlike SetValue, this leaves the entry's error text
                // as it was.
                base[key.ToLower()] = value;
            }
        }

        public string Error(string key)
        {
            // Returns null when the key has no error entry, and HasError treats that the same as
            // an empty message.
            return Errors[key.ToLower()];
        }

        public bool HasError(string key)
        {
            if (!string.IsNullOrEmpty(Error(key)))
                return true;
            else
                return false;
        }

        public new bool ContainsKey(string key)
        {
            return base.ContainsKey(key.ToLower());
        }

        public new bool TryGetValue(string key, out object value)
        {
            return base.TryGetValue(key.ToLower(), out value);
        }

        public string AsString(string key)
        {
            return Convert.ToString(base[key.ToLower()]);
        }

        public bool AsBooleanFromString(string key)
        {
            string val = Convert.ToString(base[key.ToLower()]);

            // Convert.ToString turns null or DBNull into an empty string, so those give false. "
            // TRUE " trims and lowers to "true" and gives true, while "yes" or "0" give false. A
            // missing key still throws from the indexer.
            if (val.Trim() == "1" || val.Trim().ToLower() == "true")
                return true;
            else
                return false;
        }

        public int AsInteger(string key)
        {
            // Convert.ToInt32 returns 0 for a stored null, throws InvalidCastException for DBNull,
            // parses strings, and rounds doubles to even, so 2.5 becomes 2 and 3.5 becomes 4.
            // AsBigInteger, AsShort and AsTinyInt follow the same rules with their own ranges and
            // throw OverflowException past them, for example 300 as a byte.
            return Convert.ToInt32(base[key.ToLower()]);
        }


        public long AsBigInteger(string key)
        {
            return Convert.ToInt64(base[key.ToLower()]);
        }

        public short AsShort(string key)
        {
            return Convert.ToInt16(base[key.ToLower()]);
        }

        public byte AsTinyInt(string key)
        {
            return Convert.ToByte(base[key.ToLower()]);
        }

        public DateTime AsDateTime(string key)
        {
            return Convert.ToDateTime(base[key.ToLower()]);
        }

        public bool AsBoolean(string key)
        {
            return Convert.ToBoolean(base[key.ToLower()]);
        }

        public double AsDouble(string key)
        {
            return Convert.ToDouble(base[key.ToLower()]);
        }

        public decimal AsDecimal(string key)
        {
            return Convert.ToDecimal(base[key.ToLower()]);
        }

        public void SetValue(string key, object Value)
        {
            if (LockedForWrite)
                return;

            base[key.ToLower()] = Value;
            // The indexer assignment replaces every earlier error text for the key, clearing any
            // message left by a previous Add or SetValue.
            Errors[key.ToLower()] = "";
        }

        public void SetValueKeepError(string key, object Value)
        {
            if (LockedForWrite)
                return;

            // Leaves the error entry untouched, so a validation message survives the value change.
            base[key.ToLower()] = Value;
        }

        public void SetValue(string key, object Value, string Error)
        {
            if (LockedForWrite)
                return;

            base[key.ToLower()] = Value;
            Errors[key.ToLower()] = Error;
        }

        public object AsObject(string key)
        {
            return base[key.ToLower()];
        }

        public object[] AsObjectArray(string key)
        {
            // This is a plain cast: a stored null comes back as null, any other type throws
            // InvalidCastException, and nothing is converted.
            return (object[])base[key.ToLower()];
        }

        public string[] AsStringArray(string key)
        {
            return (string[])base[key.ToLower()];
        }

        public object AsObject(string key, object DefaultValue)
        {
            // The default is used only when the key is absent; a key that holds null returns null.
            return base.ContainsKey(key.ToLower()) ? AsObject(key) : DefaultValue;
        }

        public byte[] AsByteArray(string key)
        {
            return (byte[])AsObject(key);
        }


        public DataStorage AsDataStorage(string key)
        {
            return (DataStorage)AsObject(key);
        }


        public string FirstKey()
        {
            string strKey = "";

            // Returns the key that the enumeration yields first, or an empty string when nothing
            // is stored.
            foreach (string k in this.Keys)
            {
                strKey = k;
                break;
            }

            return strKey;
        }



        public Byte[] Serialize(NLog.Logger AppLogger)
        {
            return HelperSerialize.SerializeDataStorage(this, AppLogger);
        }

        public void SerializeToXmlFile(string filePath, NLog.Logger AppLogger)
        {
            HelperSerialize.DictionaryXMLSerializerToFile(this, filePath, AppLogger);
        }

        #region ISerializable Members

        public override void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            // Writes the dictionary pairs with FastSerializer and stores the result in info; the
            // constructor below reads them back into the same instance.
            SerializationWriter s = SerializationWriter.GetWriter();
            s.Write<string, object>(this);
            s.AddToInfo(info);
        }

        public DataStorage(SerializationInfo info, StreamingContext ctxt)
        {
            SerializationReader s = SerializationReader.GetReader(info);
            s.ReadDictionaryToInstance<string, object>(this);
        }

        #endregion

        #region Binary Serialization

        private DataStorage(byte[] buffer)
        {
            SerializationReader reader = SerializationReader.GetReader(buffer);
            Dictionary<string, object> d =
                (Dictionary<string, object>) reader.ReadDictionary<string, object>();

            // Goes through this class's Add, so keys are lower-cased and each gets an empty error
            // entry. LockedForWrite is still false at this point, so nothing is dropped, but two
            // stored keys that differ only by case throw ArgumentException.
            foreach (var key in d.Keys) Add(key, d[key]);
        }

        public byte[] ToBinary()
        {
            SerializationWriter writer = SerializationWriter.GetWriter();
            writer.Write<string, object>(this);
            return writer.ToBinary();
        }

        //Create a Dictionary from a binary buffer
        public static DataStorage FromBinary(byte[] buffer)
        {
            // Rebuilds an instance from bytes produced by ToBinary, through the private
            // constructor above, so the keys come back lower-cased.
            DataStorage d = new DataStorage(buffer);
            return d;
        }
        #endregion
    }



    #endregion

}
