namespace FastSerializer
{
    /// <summary>
    /// Type tag written before each value by SerializationWriter.WriteObject and read by
    /// SerializationReader.ReadObject.
    /// </summary>
    public enum ObjType : byte
    {
        /// <summary>
        /// null: no value follows (SerializationReader gives null for any tag it does not know).
        /// </summary>
        nullType,
        boolType,
        byteType,
        uint16Type,
        uint32Type,
        uint64Type,
        sbyteType,
        int16Type,
        int32Type,
        int64Type,
        charType,
        stringType,
        singleType,
        doubleType,
        decimalType,
        dateTimeType,
        byteArrayType,
        charArrayType,
        stringArrayType,
        objectArrayType,
        /// <summary>
        /// Any other type, written with a BinaryFormatter.
        /// </summary>
        otherType,
        guidType
    }
}
