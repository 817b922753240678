// Constructors, destructors and comparisons of the program's own records that Module1.3/1.4
// hand to the standard containers: plain-value records move bitwise, vectors hand over storage.
internal unsafe partial class Module1
{
    /// <summary>PairIntHasher: the library's FNV-1a hash over the bytes of both ints.</summary>
    internal static ulong HashPairInt(PairIntHasher* hasher, PairInt* key)
    {
        ulong hash = 14695981039346656037ul;
        byte* bytes = (byte*)key;
        for (int i = 0; i < 8; i++)
        {
            hash ^= bytes[i];
            hash *= 1099511628211ul;
        }
        return hash;
    }

    internal static bool PairIntEquals(PairInt* left, PairInt* right)
    {
        return ((int*)left)[0] == ((int*)right)[0] && ((int*)left)[1] == ((int*)right)[1];
    }

    /// <summary>SL_SEARCHFOCUS holds plain values: its destructor has nothing to release.</summary>
    internal static void aedu(SL_SEARCHFOCUS* focus)
    {
    }

    internal static void aedu(SL_SEARCHFOCUS* target, SL_SEARCHFOCUS* source)
    {
        memmove(target, source, 56);
    }

    internal static void aede(CORR_STATS_VAR* target, CORR_STATS_VAR* source)
    {
        memmove(target, source, 72);
    }

    internal static void ayyi(SL_GenAnisoJoint* target, SL_GenAnisoJoint* source)
    {
        memmove(target, source, 72);
    }

    /// <summary>The vector<int> move constructor.</summary>
    internal static void ayvl(PointerTarget* target, PointerTarget* source)
    {
        VectorMoveConstruct(target, source);
    }

    /// <summary>The vector<double> move constructor.</summary>
    internal static void ayyn(DoubleCursor* target, DoubleCursor* source)
    {
        VectorMoveConstruct(target, source);
    }

    /// <summary>The vector<int> destructor.</summary>
    internal static void acse(PointerTarget* vector)
    {
        DestroyIntVector(vector);
    }

    /// <summary>The vector<double> destructor.</summary>
    internal static void acsh(DoubleCursor* vector)
    {
        DestroyDoubleVector(vector);
    }

    /// <summary>The data array's destructor: it empties the array and frees its storage.</summary>
    internal static void alcw(UvData* array)
    {
        Clear(array);
    }
}
