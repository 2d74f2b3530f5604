/*
 * Reads back byte streams written by SerializationWriter, in the same order they were written.
 * Each value starts with a one-byte ObjType tag, arrays and collections start with an Int32 length
 * where -1 means null, and strings use BinaryReader's length-prefixed format. A reader wraps a
 * MemoryStream built from a raw buffer or from the "X" entry of a SerializationInfo. ReadObject
 * switches on the tag to the typed Read methods, and the array, list and dictionary readers call
 * ReadObject again for each element. Values with no tag of their own go to a BinaryFormatter
 * limited by KnownTypesBinder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Runtime.Serialization;

namespace FastSerializer
{
    /// <summary>
    /// Deserializer derived from BinaryReader
    /// </summary>
    public class SerializationReader : BinaryReader
    {
        /// <summary>
        /// Private, so readers come only from GetReader; the reader owns the stream, and disposing
        /// the reader disposes the stream.
        /// </summary>
        private SerializationReader(Stream s) : base(s)
        {

        }

        /// <summary>
        /// Gets the reader.
        /// </summary>
        /// <param name="info">The info.</param>
        public static SerializationReader GetReader(SerializationInfo info)
        {
            // The "X" key matches SerializationWriter.AddToInfo; if the entry is missing, GetValue
            // throws a SerializationException.
            byte[] buffer = (byte[])info.GetValue("X", typeof(byte[]));
            return GetReader(buffer);
        }

        /// <summary>
        /// Gets the reader.
        /// </summary>
        /// <param name="buffer">The buffer.</param>
        public static SerializationReader GetReader(byte[] buffer)
        {
            // Reading starts at position 0 of the buffer; a null buffer makes the MemoryStream
            // constructor throw ArgumentNullException.
            return new SerializationReader(new MemoryStream(buffer));
        }

        /// <summary>
        /// Read a 7-bit encoded integer from the stream.
        /// This is exposed for derived classes.
        /// </summary>
        public new int Read7BitEncodedInt()
        {
            // Hides the base member so outside callers can read lengths in BinaryReader's
            // variable-length format; for example, the bytes 0xAC 0x02 give 44 + 2*128 = 300.
            return base.Read7BitEncodedInt();
        }

 
        /// <summary>
        /// Reads the string.
        /// </summary>
        public override string ReadString()
        {
            // Consumes the tag byte that SerializationWriter.Write(string) puts first; nullType,
            // or any other tag, gives null and reads nothing more.
            ObjType t = (ObjType)ReadByte();
            if (t == ObjType.stringType)
                return base.ReadString();
            else
                return null;
        }

        /// <summary>
        /// Reads the byte array.
        /// </summary>
        public byte[] ReadByteArray()
        {
            // -1 is the writer's null marker, and 0 gives a new empty array without reading any
            // further bytes.
            int length = ReadInt32();
            if (length > 0)
                return ReadBytes(length);
            else if(length < 0)
                return null;
            else
                return new byte[0];
        }
        /// <summary>
        /// Reads the character array.
        /// </summary>
        public char[] ReadCharArray()
        {
            // ReadChars counts characters in the reader's encoding (UTF-8 by default), not bytes,
            // which matches BinaryWriter.Write(char[]).
            int length = ReadInt32();
            if(length > 0)
                return ReadChars(length);
            else if(length < 0)
                return null;
            else
                return new char[0];
        }
        /// <summary>
        /// Reads the string array.
        /// </summary>
        public string[] ReadStringArray()
        {
            int length = ReadInt32();
            if (length > 0)
            {
                string[] a = new string[length];
                for (int i = 0; i < length; i++)
                {
                    // Each element is its own length-prefixed UTF-8 byte array, so null (-1) and
                    // "" (0) come back as different values.
                    byte[] buffer = ReadByteArray();
                    if (buffer == null)
                        a[i] = null;
                    else
                    {
                        if (buffer.Length == 0)
                            a[i] = "";
                        else
                            a[i] = System.Text.Encoding.UTF8.GetString(buffer);
                    }
                }
                return a;
            }
            else if(length < 0)
                return null;
            else
                return new string[0];
        }

        /// <summary>
        /// Reads the object array.
        /// </summary>
        public object[] ReadObjectArray()
        {
            // Each element carries its own tag, so the array can mix types, and nested arrays are
            // read through ReadObject.
            int length = ReadInt32();
            if (length > 0)
            {
                object[] a = new object[length];
                for (int i = 0; i < length; i++)
                {
                    a[i] = ReadObject();
                }
                return a;
            }
            else if(length < 0)
                return null;
            else
                return new string[0];
        }

        /// <summary>
        /// Reads the date time.
        /// </summary>
        public DateTime ReadDateTime()
        {
            // Only the ticks are stored, so Kind comes back as Unspecified.
            return new DateTime(ReadInt64());
        }

        /// <summary>
        /// Reads the list.
        /// </summary>
        public IList<T> ReadList<T>()
        {
            int length = ReadInt32();
            if (length < 0)
                return null;

            // Each element is cast to T; a stored value of another type, such as a boxed int read
            // as IList<long>, throws InvalidCastException.
            IList<T> list = new List<T>();
            for (int i = 0; i < length; i++)
                list.Add((T)ReadObject());

            return list;
        }

        /// <summary>
        /// Reads the dictionary.
        /// </summary>
        public IDictionary<T, U> ReadDictionary<T, U>()
        {
            int length = ReadInt32();
            if (length < 0)
                return null;

            // Keys and values are read in turn, key first, as Write<T,U> writes them; because the
            // indexer is used, a repeated key overwrites the earlier value instead of throwing.
            IDictionary<T, U> d = new Dictionary<T, U>(length);
            for (int i = 0; i < length; i++)
                d[(T)ReadObject()] = (U)ReadObject();

            return d;

        }

        /// <summary>
        /// Reads the dictionary to instance.
        /// </summary>
        /// <param name="dict">The dict.</param>
        public void ReadDictionaryToInstance<T, U>(Dictionary<T, U> dict)
        {
            // Entries are added to the caller's dictionary, overwriting existing keys; a count of
            // -1 leaves the dictionary unchanged.
            int length = ReadInt32();
            if (length < 0)
                return;

            for (int i = 0; i < length; i++)
                dict[(T)ReadObject()] = (U)ReadObject();

        }

        /// <summary>
        /// Reads the object.
        /// </summary>
        public object ReadObject()
        {
            // The tag decides how many bytes follow; for example, int32Type reads 4 more bytes and
            // dateTimeType reads 8 bytes of ticks.
            ObjType type = (ObjType)ReadByte();

            switch (type)
            {
                case ObjType.boolType:
                    return ReadBoolean();

                case ObjType.byteType:
                    return ReadByte();

                case ObjType.uint16Type:
                    return ReadUInt16();

                case ObjType.uint32Type:
                    return ReadUInt32();

                case ObjType.uint64Type:
                    return ReadUInt64();

                case ObjType.sbyteType:
                    return ReadSByte();

                case ObjType.int16Type:
                    return ReadInt16();

                case ObjType.int32Type:
                    return ReadInt32();

                case ObjType.int64Type:
                    return ReadInt64();

                case ObjType.charType:
                    return ReadChar();

                // base.ReadString is called because the overridden ReadString would read a second
                // tag byte.
                case ObjType.stringType:
                    return base.ReadString();

                case ObjType.singleType:
                    return ReadSingle();

                case ObjType.doubleType:
                    return ReadDouble();
                
                case ObjType.decimalType:
                    return ReadDecimal();

                case ObjType.dateTimeType:
                    return ReadDateTime();

                case ObjType.byteArrayType:
                    return ReadByteArray();

                case ObjType.charArrayType:
                    return ReadCharArray();

                case ObjType.stringArrayType:
                    return ReadStringArray();

                case ObjType.objectArrayType:
                    return ReadObjectArray();

                case ObjType.otherType:
                    // The formatter reads from the underlying stream at its current position,
                    // where SerializationWriter flushed before writing; the binder throws
                    // SerializationException for types outside its list.
                    return new BinaryFormatter { Binder = new KnownTypesBinder() }.Deserialize(BaseStream);

                case ObjType.guidType:
                    return ReadGuid();

                default:
                    return null;
            }
        }

        /// <summary>
        /// Deserialize Guid
        /// </summary>
        public Guid ReadGuid()
        {
            // The Guid constructor needs exactly 16 bytes, so a null or wrong-length array here
            // throws.
            return new Guid(
                        ReadByteArray()
                        );
        }

    }
}
