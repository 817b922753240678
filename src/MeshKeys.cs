// The mesh data's own keys and records: the pair-of-ints hash and equality, exact point equality,
// the records' copy and move constructors, and the mesh class's runtime-class record.
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    private static CRuntimeClass* meshRuntimeClass;

    /// <summary>The hash of a pair of ints: FNV-1a over the bytes of the first int, then the second.</summary>
    internal static ulong HashPairInt(PairIntHasher* hasher, PairInt* _Keyval)
    {
        byte* bytes = (byte*)_Keyval;
        ulong hash = 14695981039346656037ul;
        for (int i = 0; i < 8; i++)
        {
            hash = (hash ^ bytes[i]) * 1099511628211ul;
        }
        return hash;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool PairIntEquals(PairInt* _Left, PairInt* _Right)
    {
        return ((int*)_Left)[0] == ((int*)_Right)[0] && ((int*)_Left)[1] == ((int*)_Right)[1];
    }

    /// <summary>Exact equality of x and y.</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDPointEqual(DPoint* _Left, DPoint* _Right)
    {
        return ((double*)_Left)[0] == ((double*)_Right)[0] && ((double*)_Left)[1] == ((double*)_Right)[1];
    }

    /// <summary>TPoint copy constructor (792 bytes, copied as they are).</summary>
    internal static void CopyConstructTPoint(TPoint* _Ptr, TPoint* source)
    {
        memmove(_Ptr, source, 792);
    }

    /// <summary>CORR_STATS_VAR move constructor (72 bytes).</summary>
    internal static void MoveConstructCorrStatsVar(CORR_STATS_VAR* _Ptr, CORR_STATS_VAR* source)
    {
        memmove(_Ptr, source, 72);
    }

    /// <summary>SL_GenAnisoJoint move constructor (72 bytes).</summary>
    internal static void MoveConstructGenAnisoJoint(SL_GenAnisoJoint* _Ptr, SL_GenAnisoJoint* source)
    {
        memmove(_Ptr, source, 72);
    }

    /// <summary>SL_SEARCHFOCUS move constructor (56 bytes).</summary>
    internal static void MoveConstructSearchFocus(SL_SEARCHFOCUS* _Ptr, SL_SEARCHFOCUS* source)
    {
        memmove(_Ptr, source, 56);
    }

    /// <summary>SL_SEARCHFOCUS destructor: the record is moved bitwise, so nothing is released here.</summary>
    internal static void DestructSearchFocus(SL_SEARCHFOCUS* _Ptr)
    {
    }

    /// <summary>The mesh class's static runtime-class record.</summary>
    internal static CRuntimeClass* GetBCMeshRuntimeClass()
    {
        if (meshRuntimeClass == null)
        {
            meshRuntimeClass = NewRuntimeClass("BCMesh", 0, 0xFFFFu);
        }
        return meshRuntimeClass;
    }
}
