// Replacement for the maker's struct <-> byte serialiser (Serializer.ObjToBytes / BytesToObj; library not available), written from its callers.
using System;
using System.Runtime.InteropServices;

public static class Serializer
{
    public static byte[] ObjToBytes(object obj)
    {
        int size = Marshal.SizeOf(obj);
        byte[] bytes = new byte[size];
        IntPtr ptr = Marshal.AllocHGlobal(size);
        try
        {
            Marshal.StructureToPtr(obj, ptr, false);
            Marshal.Copy(ptr, bytes, 0, size);
        }
        finally
        {
            Marshal.FreeHGlobal(ptr);
        }
        return bytes;
    }

    // The bytes may be shorter or longer than the record (DeviceSetupForm copies one model's record into another's): copy what fits, zero the rest.
    public static object BytesToObj(byte[] bytes, Type type)
    {
        byte[] buffer = new byte[Marshal.SizeOf(type)];
        Array.Copy(bytes, buffer, Math.Min(bytes.Length, buffer.Length));
        GCHandle handle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
        try
        {
            return Marshal.PtrToStructure(handle.AddrOfPinnedObject(), type);
        }
        finally
        {
            handle.Free();
        }
    }
}
