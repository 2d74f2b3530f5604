/*
 * Converts a value to and from its unmanaged memory layout. Each direction measures the size with
 * Marshal.SizeOf, copies through a temporary unmanaged buffer, and frees that buffer before
 * returning.
 */
using System;
using System.Runtime.InteropServices;

namespace LanvoRo
{
    public static class HelperRawSerialize
    {
        public static byte[] RawSerialize(object anything)
        {
            int rawsize = Marshal.SizeOf(anything);

            IntPtr buffer = Marshal.AllocHGlobal(rawsize);

            Marshal.StructureToPtr(anything, buffer, false);

            byte[] rawdatas = new byte[rawsize];
            Marshal.Copy(buffer, rawdatas, 0, rawsize);
            Marshal.FreeHGlobal(buffer);

            return rawdatas;
        }


        public static object RawDeserialize(byte[] rawdatas, Type anytype)
        {
            int rawsize = Marshal.SizeOf(anytype);

            // Input shorter than the type's unmanaged size yields null. Longer input is accepted
            // and bytes past that size are ignored; for example, 10 bytes for an 8-byte struct
            // reads the first 8.
            if (rawsize > rawdatas.Length)
                return null;

            IntPtr buffer = Marshal.AllocHGlobal(rawsize);

            Marshal.Copy(rawdatas, 0, buffer, rawsize);

            object retobj = Marshal.PtrToStructure(buffer, anytype);

            Marshal.FreeHGlobal(buffer);

            return retobj;
        }
    }
}
