// Stand-in for MFC's CObject runtime class (CObject::classCObject) and the CArray clear of the
// wide text buffers.
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    private static CRuntimeClass* objectRuntimeClass;

    /// <summary>
    /// A static CRuntimeClass record (x64 layout: class name at 0, object size at 8, schema at 12,
    /// create function 16, base class 24, next class 32, class init 40), left without creator or
    /// base class.
    /// </summary>
    internal static CRuntimeClass* NewRuntimeClass(string className, int objectSize, uint schema)
    {
        byte* record = (byte*)NativeMemory.AllocZeroed(48);
        *(nint*)record = Marshal.StringToHGlobalAnsi(className);
        *(int*)(record + 8) = objectSize;
        *(uint*)(record + 12) = schema;
        return (CRuntimeClass*)record;
    }

    /// <summary>
    /// CObject::GetRuntimeClass: the one CRuntimeClass of CObject. CObject has no base class and
    /// cannot be created dynamically.
    /// </summary>
    internal static CRuntimeClass* GetBaseRuntimeClass()
    {
        if (objectRuntimeClass == null)
        {
            objectRuntimeClass = NewRuntimeClass("CObject", 8, 0xFFFFu);
        }
        return objectRuntimeClass;
    }

    /// <summary>CArray::SetSize for the wide text buffer, the same storage as EraseText's.</summary>
    internal static void EraseWideText(WideTextBuffer* self, long nNewSize, long nGrowBy)
    {
        EraseRange(self, nNewSize, nGrowBy);
    }
}
