// Stand-in for MFC's CObject runtime class (CObject::classCObject) and the CArray clear of the
// wide text buffers.
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    private static CRuntimeClass* objectRuntimeClass;

    /// <summary>
    /// CObject::GetRuntimeClass: the one CRuntimeClass of CObject (x64 layout: class name at 0,
    /// object size at 8, schema at 12, create function 16, base class 24, next class 32, class
    /// init 40). CObject has no base class and cannot be created dynamically.
    /// </summary>
    internal static CRuntimeClass* GetBaseRuntimeClass()
    {
        if (objectRuntimeClass == null)
        {
            byte* block = (byte*)NativeMemory.AllocZeroed(48 + 8);
            byte* name = block + 48;
            name[0] = (byte)'C';
            name[1] = (byte)'O';
            name[2] = (byte)'b';
            name[3] = (byte)'j';
            name[4] = (byte)'e';
            name[5] = (byte)'c';
            name[6] = (byte)'t';
            *(byte**)block = name;
            *(int*)(block + 8) = 8;
            *(uint*)(block + 12) = 0xFFFFu;
            objectRuntimeClass = (CRuntimeClass*)block;
        }
        return objectRuntimeClass;
    }

    /// <summary>CArray::SetSize for the wide text buffer, the same storage as EraseText's.</summary>
    internal static void EraseWideText(WideTextBuffer* self, long nNewSize, long nGrowBy)
    {
        EraseRange(self, nNewSize, nGrowBy);
    }
}
