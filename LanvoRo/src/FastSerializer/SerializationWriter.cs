using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace FastSerializer
{
    /// <summary>
    /// Serializer derived from BinaryWriter, the counterpart of SerializationReader: each Write
    /// here is read back by the Read method of the same name.
    /// </summary>
    public class SerializationWriter : BinaryWriter
    {
        private SerializationWriter(Stream s) : base(s)
        {

        }

        /// <summary>
        /// Gets a writer over a new memory stream.
        /// </summary>
        public static SerializationWriter GetWriter()
        {
            return new SerializationWriter(new MemoryStream());
        }

        /// <summary>
        /// Adds the written bytes to the info under "X" (SerializationReader.GetReader(info)).
        /// </summary>
        /// <param name="info">The info.</param>
        public void AddToInfo(SerializationInfo info)
        {
            info.AddValue("X", ToBinary(), typeof(byte[]));
        }

        /// <summary>
        /// The bytes written so far.
        /// </summary>
        public byte[] ToBinary()
        {
            Flush();
            return ((MemoryStream)BaseStream).ToArray();
        }

        /// <summary>
        /// Writes the string with its type tag, so null is kept (SerializationReader.ReadString).
        /// </summary>
        public override void Write(string value)
        {
            if (value == null)
                Write((byte)ObjType.nullType);
            else
            {
                Write((byte)ObjType.stringType);
                base.Write(value);
            }
        }

        /// <summary>
        /// Writes the length (-1 for null), then the bytes (SerializationReader.ReadByteArray).
        /// </summary>
        public override void Write(byte[] value)
        {
            if (value == null)
                Write(-1);
            else
            {
                Write(value.Length);
                if (value.Length > 0)
                    base.Write(value);
            }
        }

        /// <summary>
        /// Writes the length (-1 for null), then the characters (SerializationReader.ReadCharArray).
        /// </summary>
        public override void Write(char[] value)
        {
            if (value == null)
                Write(-1);
            else
            {
                Write(value.Length);
                if (value.Length > 0)
                    base.Write(value);
            }
        }

        /// <summary>
        /// Writes the length (-1 for null), then each string as UTF-8 bytes
        /// (SerializationReader.ReadStringArray).
        /// </summary>
        public void Write(string[] value)
        {
            if (value == null)
                Write(-1);
            else
            {
                Write(value.Length);
                foreach (string s in value)
                {
                    if (s == null)
                        Write((byte[])null);
                    else
                        Write(System.Text.Encoding.UTF8.GetBytes(s));
                }
            }
        }

        /// <summary>
        /// Writes the length (-1 for null), then each object (SerializationReader.ReadObjectArray).
        /// </summary>
        public void Write(object[] value)
        {
            if (value == null)
                Write(-1);
            else
            {
                Write(value.Length);
                foreach (object o in value)
                    WriteObject(o);
            }
        }

        /// <summary>
        /// Writes the ticks (SerializationReader.ReadDateTime; the Kind is not kept).
        /// </summary>
        public void Write(DateTime value)
        {
            Write(value.Ticks);
        }

        /// <summary>
        /// Writes the 16 bytes as a byte array (SerializationReader.ReadGuid).
        /// </summary>
        public void Write(Guid value)
        {
            Write(value.ToByteArray());
        }

        /// <summary>
        /// Writes the count (-1 for null), then each key and value
        /// (SerializationReader.ReadDictionary, ReadDictionaryToInstance).
        /// </summary>
        public void Write<T, U>(IDictionary<T, U> d)
        {
            if (d == null)
            {
                Write(-1);
                return;
            }

            Write(d.Count);
            foreach (KeyValuePair<T, U> kvp in d)
            {
                WriteObject(kvp.Key);
                WriteObject(kvp.Value);
            }
        }

        /// <summary>
        /// Writes the type tag, then the value (SerializationReader.ReadObject). Types without a
        /// tag of their own (enums, DBNull, ...) go through a BinaryFormatter.
        /// </summary>
        public void WriteObject(object obj)
        {
            if (obj == null)
            {
                Write((byte)ObjType.nullType);
                return;
            }

            if (obj is bool)
            {
                Write((byte)ObjType.boolType);
                Write((bool)obj);
            }
            else if (obj is byte)
            {
                Write((byte)ObjType.byteType);
                Write((byte)obj);
            }
            else if (obj is ushort)
            {
                Write((byte)ObjType.uint16Type);
                Write((ushort)obj);
            }
            else if (obj is uint)
            {
                Write((byte)ObjType.uint32Type);
                Write((uint)obj);
            }
            else if (obj is ulong)
            {
                Write((byte)ObjType.uint64Type);
                Write((ulong)obj);
            }
            else if (obj is sbyte)
            {
                Write((byte)ObjType.sbyteType);
                Write((sbyte)obj);
            }
            else if (obj is short)
            {
                Write((byte)ObjType.int16Type);
                Write((short)obj);
            }
            else if (obj is int)
            {
                Write((byte)ObjType.int32Type);
                Write((int)obj);
            }
            else if (obj is long)
            {
                Write((byte)ObjType.int64Type);
                Write((long)obj);
            }
            else if (obj is char)
            {
                Write((byte)ObjType.charType);
                Write((char)obj);
            }
            else if (obj is string)
            {
                Write((byte)ObjType.stringType);
                base.Write((string)obj);
            }
            else if (obj is float)
            {
                Write((byte)ObjType.singleType);
                Write((float)obj);
            }
            else if (obj is double)
            {
                Write((byte)ObjType.doubleType);
                Write((double)obj);
            }
            else if (obj is decimal)
            {
                Write((byte)ObjType.decimalType);
                Write((decimal)obj);
            }
            else if (obj is DateTime)
            {
                Write((byte)ObjType.dateTimeType);
                Write((DateTime)obj);
            }
            else if (obj is byte[])
            {
                Write((byte)ObjType.byteArrayType);
                Write((byte[])obj);
            }
            else if (obj is char[])
            {
                Write((byte)ObjType.charArrayType);
                Write((char[])obj);
            }
            else if (obj is string[])
            {
                Write((byte)ObjType.stringArrayType);
                Write((string[])obj);
            }
            else if (obj is object[])
            {
                Write((byte)ObjType.objectArrayType);
                Write((object[])obj);
            }
            else if (obj is Guid)
            {
                Write((byte)ObjType.guidType);
                Write((Guid)obj);
            }
            else
            {
                Write((byte)ObjType.otherType);
                Flush();
                new BinaryFormatter().Serialize(BaseStream, obj);
            }
        }
    }
}
