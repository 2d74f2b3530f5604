using System;
using System.Data;

namespace LanvoRo
{
    /// <summary>
    /// Reads the columns of an IDataReader by name, giving null for DBNull. Values are converted,
    /// so an int column can be read as a short and a tinyint as an int.
    /// </summary>
    public class NullableDataReader : IDisposable
    {
        private IDataReader _reader;
        private bool _disposeReader;

        /// <param name="reader">The reader to read from.</param>
        /// <param name="disposeReader">true to dispose the reader together with this object.</param>
        public NullableDataReader(IDataReader reader, bool disposeReader)
        {
            _reader = reader;
            _disposeReader = disposeReader;
        }

        public bool Read()
        {
            return _reader.Read();
        }

        public int? GetNullableInt32(string name)
        {
            object value = _reader[name];
            return value == DBNull.Value ? (int?)null : Convert.ToInt32(value);
        }

        public short? GetNullableInt16(string name)
        {
            object value = _reader[name];
            return value == DBNull.Value ? (short?)null : Convert.ToInt16(value);
        }

        public byte? GetNullableByte(string name)
        {
            object value = _reader[name];
            return value == DBNull.Value ? (byte?)null : Convert.ToByte(value);
        }

        public string GetString(string name)
        {
            object value = _reader[name];
            return value == DBNull.Value ? null : Convert.ToString(value);
        }

        public bool GetBoolean(string name)
        {
            return Convert.ToBoolean(_reader[name]);
        }

        public short GetInt16(string name)
        {
            return Convert.ToInt16(_reader[name]);
        }

        public void Dispose()
        {
            if (_disposeReader && _reader != null)
            {
                _reader.Dispose();
            }
            _reader = null;
        }
    }
}
