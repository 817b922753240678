// Stand-in for the C++ standard library's container internals that the Module1 files call for
// their records: vector push-back, clear, tidy, element moves and destroys (through the generic
// helpers of StdVector.cs), and the red-black-tree set/map of edges: node left 0, parent 8,
// right 16, colour 24, isnil 25, value 28; a set or map is its head node and a count.
internal unsafe partial class Module1
{
    // The records are destroyed without releasing anything: no owned resource of theirs is known.
    internal static void DestroyAnchorMatElements(SL_ANCHORMAT* first, SL_ANCHORMAT* last, std.AnchorMatAllocator* al) { }
    internal static void DestroyMatPropElements(SL_MATPROP* first, SL_MATPROP* last, std.MatPropAllocator* al) { }
    internal static void DestroyJointElements(SL_GenAnisoJoint* first, SL_GenAnisoJoint* last, AllocatorArg* al) { }

    /// <summary>Each element is itself an int vector (24 bytes): each is freed.</summary>
    internal static void DestroyIntVectorElements(PointerTarget* first, PointerTarget* last, std.IntVectorAllocator* al)
        => DestroyPointVectorRange((std.IntPointAllocator*)first, (std.IntPointAllocator*)last, null);

    internal static void MoveAnchorMatElements(SL_ANCHORMAT* first, SL_ANCHORMAT* last, SL_ANCHORMAT* dest, std.AnchorMatAllocator* al)
    {
        CopyRange(first, last, dest);
    }

    internal static void MoveMatPropElements(SL_MATPROP* first, SL_MATPROP* last, SL_MATPROP* dest, std.MatPropAllocator* al)
    {
        CopyRange(first, last, dest);
    }

    internal static MultiDocModel** MoveModelsUnchecked(MultiDocModel** first, MultiDocModel** last, MultiDocModel** dest, std.ModelAllocator* al)
    {
        return (MultiDocModel**)CopyRange(first, last, dest);
    }

    internal static MultiDocScenario** MoveScenariosUnchecked(MultiDocScenario** first, MultiDocScenario** last, MultiDocScenario** dest, std.ScenarioAllocator* al)
    {
        return (MultiDocScenario**)CopyRange(first, last, dest);
    }

    // Its callers fill a vector's new storage, so dest holds no strings to free.
    internal static ElementBase* MoveElementsUnchecked(ElementBase* first, ElementBase* last, ElementBase* dest, std.ElementAllocator* al)
    {
        return UninitializedMoveElements(first, last, dest, al);
    }

    // Strings (8 bytes each) are copied, as CString has no move: the source range stays valid.
    internal static ElementBase* UninitializedMoveElements(ElementBase* first, ElementBase* last, ElementBase* dest, std.ElementAllocator* al)
    {
        for (byte* p = (byte*)first, d = (byte*)dest; p < (byte*)last; p += 8, d += 8)
        {
            ConstructElementString((ElementBase*)d, (ElementBase*)p);
        }
        return (ElementBase*)((byte*)dest + ((byte*)last - (byte*)first));
    }

    internal static void DestroyElementRangeCore(ElementBase* first, ElementBase* last, std.ElementAllocator* al)
    {
        for (byte* p = (byte*)first; p < (byte*)last; p += 8)
        {
            DestroyElementString((ElementBase*)p);
        }
    }

    /// <summary>A vector of strings: its strings and storage are freed.</summary>
    internal static void DestroyElementList(ElementList* list)
    {
        DestroyElementRangeCore(*(ElementBase**)list, ((ElementBase**)list)[1], null);
        VectorTidy(list, 8);
    }

    /// <summary>Assignment of a vector of strings: the target ends with copies of the source's strings.</summary>
    internal static void CopyElementList(ElementList* target, ElementList* source)
    {
        if (target == source)
        {
            return;
        }
        DestroyElementRangeCore(*(ElementBase**)target, ((ElementBase**)target)[1], null);
        VectorClear(target);
        for (byte* p = *(byte**)source; p < ((byte**)source)[1]; p += 8)
        {
            ConstructElementString((ElementBase*)VectorPushBack(target, null, 8), (ElementBase*)p);
        }
    }

    internal static void AnchorMatEmplaceBack(std.AnchorMatVector* v, SL_ANCHORMAT* val) => VectorPushBack(v, val, 936);
    internal static void AnchorMatTidy(std.AnchorMatVector* v) => VectorTidy(v, 936);
    internal static void MatPropEmplaceBack(std.MatPropVector* v, SL_MATPROP* val) => VectorPushBack(v, val, 1216);
    internal static void MatPropTidy(std.MatPropVector* v) => VectorTidy(v, 1216);
    internal static void FactorTidy(FactorRange* v) => VectorTidy(v, 16);
    internal static void JointTidy(JointRange* v) => VectorTidy(v, 72);
    internal static void IntTidy(PointerTarget* v) => VectorTidy(v, 4);
    internal static void DoubleTidy(DoubleCursor* v) => VectorTidy(v, 8);
    internal static void PointEmplaceBack(ContainerBase* v, DPoint* val) => VectorPushBack(v, val, 16);
    internal static void PointEmplaceBackMove(ContainerBase* v, DPoint* val) => VectorPushBack(v, val, 16);
    internal static void PointTidy(ContainerBase* v) => VectorTidy(v, 16);
    internal static void PushBackAnisoStrengthCore(std.AnisoStrengthVector* v, SL_GenAnisoStrength* val) => VectorPushBack(v, val, 64);
    internal static void ClearAnisoStrengthsCore(std.AnisoStrengthVector* v) => VectorClear(v);
    internal static void PushBackShansepFactorCore(std.ShansepFactorVector* v, SL_SHANSEPfactors* val) => VectorPushBack(v, val, 16);
    internal static void PushBackAnisoJointCore(std.AnisoJointVector* v, SL_GenAnisoJoint* val) => VectorPushBack(v, val, 72);
    internal static void ClearSearchFocusesCore(std.SearchFocusVector* v) => VectorClear(v);
    internal static void PushBackCorrStatsVarCore(std.StatsVector* v, CORR_STATS_VAR* val) => VectorPushBack(v, val, 72);
    internal static void ClearCorrStatsVarsCore(std.StatsVector* v) => VectorClear(v);
    internal static void PushBackIntCore(PointerTarget* v, int* val) => VectorPushBack(v, val, 4);
    internal static void PushBackIntAltCore(PointerTarget* v, int* val) => VectorPushBack(v, val, 4);
    internal static void PushBackDoubleCore(DoubleCursor* v, double* val) => VectorPushBack(v, val, 8);

    /// <summary>Appends a copy of an int vector (the copy gets its own storage).</summary>
    internal static void PushBackVuCore(TripleWordBlock* block, PointerTarget* val)
    {
        void** copy = stackalloc void*[3];
        CopyVector(copy, val);
        VectorPushBack(block, copy, 24);
    }

    /// <summary>A vector of int vectors: the inner vectors are freed, then the outer storage.</summary>
    internal static void TripleWordTidy(TripleWordBlock* block) => ClearPointVectors((std.IntPointVectorBase2*)block);

    internal static void TidyTripleWordCell(std.TripleWordCell* cell) => TripleWordTidy((TripleWordBlock*)cell);

    internal static void TidyNativeResourceBase01(NativeResourceBase01* v) => VectorTidy(v, 1);
    internal static void TidyNativeResourceBase02(NativeResourceBase02* v) => VectorTidy(v, 1);
    internal static void TidyNativeResourceBase03(NativeResourceBase03* v) => VectorTidy(v, 1);
    internal static void TidyNativeResourceBase04(NativeResourceBase04* v) => VectorTidy(v, 1);
    internal static void TidyNativeResourceBase05(NativeResourceBase05* v) => VectorTidy(v, 1);
    internal static void TidyNativeResourceBase06(NativeResourceBase06* v) => VectorTidy(v, 1);
    internal static void TidyNativeResourceBase07(NativeResourceBase07* v) => VectorTidy(v, 1);
    internal static void TidyNativeResourceBase08(NativeResourceBase08* v) => VectorTidy(v, 1);
    internal static void TidyNativeResourceBase09(NativeResourceBase09* v) => VectorTidy(v, 1);
    internal static void TidyNativeResourceBase10(NativeResourceBase10* v) => VectorTidy(v, 1);
    internal static void TidyNativeResourceBase11(NativeResourceBase11* v) => VectorTidy(v, 1);
    internal static void TidyNativeResourceBase12(NativeResourceBase12* v) => VectorTidy(v, 1);
    internal static void TidyNativeResourceBase13(NativeResourceBase13* v) => VectorTidy(v, 1);
    internal static void TidyNativeResourceBase14(NativeResourceBase14* v) => VectorTidy(v, 1);
    internal static void TidyNativeResourceBase15(NativeResourceBase15* v) => VectorTidy(v, 1);
    internal static void TidyNativeResourceBase16(NativeResourceBase16* v) => VectorTidy(v, 1);
    internal static void TidyNativeResourceBase17(NativeResourceBase17* v) => VectorTidy(v, 1);
    internal static void TidyNativeResourceBase18(NativeResourceBase18* v) => VectorTidy(v, 1);
    internal static void TidyNativeResourceBase19(NativeResourceBase19* v) => VectorTidy(v, 1);
    internal static void TidyNativeResourceBase20(NativeResourceBase20* v) => VectorTidy(v, 1);
    internal static void TidyNativeResourceBase21(NativeResourceBase21* v) => VectorTidy(v, 1);
    internal static void TidyNativeResourceBase22(NativeResourceBase22* v) => VectorTidy(v, 1);
    internal static void TidyNativeResourceBase23(NativeResourceBase23* v) => VectorTidy(v, 1);
    internal static void TidyNativeResourceBase24(NativeResourceBase24* v) => VectorTidy(v, 1);
    internal static void TidyNativeResourceBase25(NativeResourceBase25* v) => VectorTidy(v, 1);
    internal static void TidyNativeResourceBase26(NativeResourceBase26* v) => VectorTidy(v, 1);
    internal static void TidyNativeResourceBase27(NativeResourceBase27* v) => VectorTidy(v, 1);
    internal static void TidyNativeResourceBase28(NativeResourceBase28* v) => VectorTidy(v, 1);
    internal static void TidyNativeResourceBase29(NativeResourceBase29* v) => VectorTidy(v, 1);
    internal static void TidyNativeResourceBase30(NativeResourceBase30* v) => VectorTidy(v, 1);
    internal static void TidyNativeResourceBase31(NativeResourceBase31* v) => VectorTidy(v, 1);
    internal static void TidyNativeResourceBase32(NativeResourceBase32* v) => VectorTidy(v, 1);

    /// <summary>Frees every node and the head of a map, leaving it with neither.</summary>
    internal static void TidyReleasableMap(std.ReleasableMap* map)
    {
        byte* head = *(byte**)map;
        if (head != null)
        {
            EraseSubtree((std.TreeBase*)map, *(std.TreeNode**)(head + 8));
            delete(head);
        }
        *(byte**)map = null;
        ((ulong*)map)[1] = 0;
    }

    /// <summary>Orders edges by their first node index, then their second.</summary>
    private static int CompareEdges(int* a, int* b)
    {
        return a[0] != b[0] ? a[0].CompareTo(b[0]) : a[1].CompareTo(b[1]);
    }

    /// <summary>
    /// set::insert of an 8-byte edge: the result is the node holding the key and whether it was
    /// added. New nodes are linked and rebalanced as the tree of StdTree.cs does it.
    /// </summary>
    internal static void InsertEdgeCore(std.EdgeSet* set, std.EdgeSetPosition* result, DEdge2D* keyval)
    {
        byte* head = *(byte**)set;
        byte* parent = head;
        byte* node = *(byte**)(head + 8);
        int order = -1;
        while (node[25] == 0)
        {
            parent = node;
            order = CompareEdges((int*)keyval, (int*)(node + 28));
            if (order == 0)
            {
                *(byte**)result = node;
                ((byte*)result)[8] = 0;
                return;
            }
            node = *(byte**)(node + (order < 0 ? 0 : 16));
        }
        byte* added = (byte*)@new(36);
        *(byte**)added = *(byte**)(added + 16) = head;
        *(byte**)(added + 8) = parent;
        added[24] = RedNode;
        added[25] = 0;
        *(long*)(added + 28) = *(long*)keyval;
        LinkNode((std.TreeBase*)set, (std.TreeNode*)parent, order < 0, (std.TreeNode*)added);
        *(byte**)result = added;
        ((byte*)result)[8] = 1;
    }
}
