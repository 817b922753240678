/*
 * Tests the typed vector routines for model data, which push, index, count, clear and destroy
 * elements. Every vector starts as a zeroed begin/end/capacity header from NewVector. Records are
 * filled with distinct bytes or values so that reading the first and last byte proves the whole
 * record was copied. Other tests cover the 32-byte-aligned allocation used for large blocks, a
 * keyed edge set that keeps duplicates out, and model and scenario lookup through nested vectors.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class ModelDataTests
{
    /// <summary>
    /// A zeroed 24-byte header holds begin, end and capacity, all null, which is an empty vector.
    /// </summary>
    private static void** NewVector() => (void**)NativeMemory.AllocZeroed(24);

    [Fact]
    public void AnchorMatsPushBackPastCapacityAndReadBack()
    {
        var v = (std.AnchorMatVector*)NewVector();
        byte* record = stackalloc byte[936];
        // Seven pushes of 936-byte records force at least one reallocation, and each record is
        // filled with its own index.
        for (int i = 0; i < 7; i++)
        {
            new Span<byte>(record, 936).Fill((byte)i);
            Module1.AnchorMatPushBack(v, (SL_ANCHORMAT*)record);
        }
        for (int i = 0; i < 7; i++)
        {
            byte* at = (byte*)Module1.AnchorMatAt(v, (ulong)i);
            Assert.Equal(i, at[0]);
            Assert.Equal(i, at[935]);
        }
        Module1.DestroyAnchorMatVector(v);
        Assert.True(((void**)v)[0] == null);
    }

    [Fact]
    public void MatPropsPushBackAcrossTheAlignedPath()
    {
        var v = (std.MatPropVector*)NewVector();
        byte* record = stackalloc byte[1216];
        // Six 1216-byte records need 7296 bytes, past the 4096-byte point where the aligned
        // allocation is used. Filling with i + 1 keeps every record nonzero.
        for (int i = 0; i < 6; i++)
        {
            new Span<byte>(record, 1216).Fill((byte)(i + 1));
            Module1.MatPropPushBack(v, (SL_MATPROP*)record);
        }
        Assert.Equal(6, ((byte*)Module1.MatPropAt(v, 5))[1215]);
        Assert.Equal(1, *(byte*)Module1.MatPropAt(v, 0));
        Module1.DestroyMatPropVector(v);
    }

    [Fact]
    public void RecordListsPushClearAndIndex()
    {
        var stats = (std.StatsVector*)NewVector();
        long* record = stackalloc long[9];
        for (long i = 0; i < 20; i++)
        {
            record[0] = i;
            record[8] = -i;
            Module1.PushBackCorrStatsVar(stats, (CORR_STATS_VAR*)record);
        }
        Assert.Equal(-19, ((long*)Module1.GetCorrStatsVarAt(stats, 19))[8]);
        Assert.Equal(7, *(long*)Module1.GetCorrStatsVarAt(stats, 7));
        // Clearing sets end back to begin but keeps the storage.
        Module1.ClearCorrStatsVars(stats);
        Assert.True(((void**)stats)[0] == ((void**)stats)[1]);

        var joints = (std.AnisoJointVector*)NewVector();
        var strengths = (std.AnisoStrengthVector*)NewVector();
        var factors = (std.ShansepFactorVector*)NewVector();
        for (long i = 0; i < 5; i++)
        {
            record[0] = i;
            Module1.PushBackAnisoJoint(joints, (SL_GenAnisoJoint*)record);
            Module1.PushBackAnisoStrength(strengths, (SL_GenAnisoStrength*)record);
            Module1.PushBackShansepFactor(factors, (SL_SHANSEPfactors*)record);
        }
        Assert.Equal(4, *(long*)Module1.JointAt((JointRange*)joints, 4));
        Assert.Equal(3, *(long*)Module1.StrengthAt((StrengthRange*)strengths, 3));
        Assert.Equal(2, *(long*)Module1.FactorAt((FactorRange*)factors, 2));
        var jointIterator = *(SL_GenAnisoJoint**)joints;
        // Advancing the begin pointer by 4 must land on the same element that JointAt returns for
        // index 4.
        Module1.AdvanceJointIterator(&jointIterator, 4);
        Assert.True(jointIterator == Module1.JointAt((JointRange*)joints, 4));
        Assert.Equal(5, Module1.CountGenAnisoStrengths((SL_GenAnisoStrength**)strengths, (SL_GenAnisoStrength**)strengths + 1));
        // The record buffer is reused as raw pointers 48 bytes apart. Both counts give 2, so each
        // counted element spans 24 bytes.
        var vectors = (byte*)record;
        std.PointerTarget* firstInts = (std.PointerTarget*)vectors, lastInts = (std.PointerTarget*)(vectors + 48);
        std.DoubleCursor* firstDoubles = (std.DoubleCursor*)vectors, lastDoubles = (std.DoubleCursor*)(vectors + 48);
        Assert.Equal(2, Module1.CountVuElements(&firstInts, &lastInts));
        Assert.Equal(2, Module1.CountWfElements(&firstDoubles, &lastDoubles));
        Module1.ClearAnisoStrengths(strengths);
        Assert.True(((void**)strengths)[0] == ((void**)strengths)[1]);
        Module1.DestroyJointVector((JointRange*)joints);
        Module1.DestroyFactorVector((FactorRange*)factors);
        Assert.True(((void**)joints)[0] == null && ((void**)factors)[0] == null);
    }

    [Fact]
    public void NumberAndPointListsKeepEveryElement()
    {
        var ints = (std.PointerTarget*)NewVector();
        var doubles = (std.DoubleCursor*)NewVector();
        var points = (std.ContainerBase*)NewVector();
        double* p = stackalloc double[2];
        for (int i = 0; i < 1500; i++)
        {
            double d = i * 0.5;
            p[0] = i;
            p[1] = -i;
            // Alternating the two push variants checks that either one appends in order.
            if (i % 2 == 0) Module1.PushBackInt(ints, &i); else Module1.PushBackIntAlt(ints, &i);
            Module1.PushBackDouble(doubles, &d);
            if (i % 2 == 0) Module1.PointPushBack(points, (DPoint*)p); else Module1.PointPushBackMove(points, (DPoint*)p);
        }
        Assert.Equal(1499, *Module1.IntAt(ints, 1499));
        Assert.Equal(3, *Module1.GetVuElementAt(ints, 3));
        Assert.Equal(749.5, *Module1.GetDoubleAt(doubles, 1499));
        Assert.Equal(-1000.0, ((double*)Module1.PointAt(points, 1000))[1]);
        Module1.DestroyIntVector(ints);
        Module1.DestroyDoubleVector(doubles);
        Module1.DestroyPointVector(points);
        // Destroying nulls begin, and the vector can be pushed to again afterwards.
        Assert.True(((void**)points)[0] == null);
        Module1.PointPushBack(points, (DPoint*)p);
        // The pushed value points into the vector's own storage. The check that follows confirms
        // the copied value is still correct if the push grows the storage.
        Module1.PointPushBack(points, Module1.PointAt(points, 0));
        Assert.Equal(p[1], ((double*)Module1.PointAt(points, 1))[1]);
        Module1.DestroyPointVector(points);
    }

    [Fact]
    public void VectorsOfIntVectorsCopyWhatIsPushed()
    {
        var block = (std.TripleWordBlock*)NewVector();
        var inner = (std.PointerTarget*)NewVector();
        for (int i = 0; i < 3; i++)
        {
            Module1.PushBackInt(inner, &i);
            // Each push copies inner's current contents, so element 1 holds {0,1} and element 2
            // holds {0,1,2}, and these survive destroying inner.
            Module1.PushBackVu(block, inner);
        }
        Module1.DestroyIntVector(inner);
        Assert.Equal(1, *Module1.IntAt(Module1.TripleWordAt(block, 1), 1));
        Assert.Equal(2, *Module1.IntAt(Module1.TripleWordAt(block, 2), 2));
        Module1.DestroyTripleWordBlock(block);
        Assert.True(((void**)block)[0] == null);
    }

    [Fact]
    public void AllocationsSwitchToTheAlignedPathAt4096Bytes()
    {
        // A count of 0 returns null. Five anchor mats take 4680 bytes, at least 4096, so the block
        // is 32-byte aligned.
        Assert.True(Module1.AllocateAnchorMats(null, 0) == null);
        Assert.Equal(0ul, (ulong)Module1.AllocateAnchorMats(null, 5) % 32);
        Assert.Equal(0ul, (ulong)Module1.AllocateModelArray(null, 512) % 32);
        Assert.True(Module1.AllocateScenarioArray(null, 0) == null);
    }

    [Fact]
    public void EdgeSetInsertsEachEdgeOnce()
    {
        byte* head = (byte*)NativeMemory.AllocZeroed(36);
        *(byte**)head = *(byte**)(head + 8) = *(byte**)(head + 16) = head;
        head[24] = 1;
        head[25] = 1;
        void** set = stackalloc void*[2] { head, null };
        byte* result = stackalloc byte[16];
        int* edges = stackalloc int[8] { 2, 1, 1, 5, 3, 0, 2, 1 };
        byte** nodes = stackalloc byte*[4];
        for (int i = 0; i < 4; i++)
        {
            // The result receives the node pointer and, at byte 8, whether the edge was inserted.
            // The repeated edge (2,1) returns the first edge's node with flag 0.
            Module1.InsertEdgeKeyed((std.EdgeSet*)set, (std.EdgeSetPosition*)result, (DEdge2D*)(edges + 2 * i));
            nodes[i] = *(byte**)result;
            Assert.Equal(i < 3 ? 1 : 0, result[8]);
        }
        Assert.True(nodes[3] == nodes[0]);
        Assert.Equal(3ul, (ulong)set[1]);
        // The leftmost link is (1,5) and the rightmost is (3,0), which fits ordering by the first
        // int.
        Assert.True(*(byte**)head == nodes[1]);
        Assert.True(*(byte**)(head + 16) == nodes[2]);
        Assert.Equal(5, *(int*)(nodes[1] + 32));
    }

    [Fact]
    public void ModelAndScenarioLookupsReturnTheIndexedEntries()
    {
        var manager = (MultiDocManager*)NativeMemory.AllocZeroed((nuint)sizeof(MultiDocManager));
        var models = (MultiDocModel*)NativeMemory.AllocZeroed(24 * 2);
        var scenarios = stackalloc SlideMultiDocScenario*[3];
        for (int i = 0; i < 3; i++)
        {
            scenarios[i] = (SlideMultiDocScenario*)NativeMemory.Alloc(8);
        }
        for (int i = 0; i < 2; i++)
        {
            // The pointer value is pushed and then advanced one MultiDocModel, so after the loop
            // models - 1 is the second model.
            Module1.VectorPushBack(&manager->Models, &models, 8);
            models++;
        }
        MultiDocModel* model1 = models - 1;
        for (int i = 0; i < 3; i++)
        {
            Module1.VectorPushBack(&model1->Scenarios, &scenarios[i], 8);
        }
        // Index 1 returns the second model pointer, and scenario index 2 returns the third pushed
        // pointer.
        var slideModel = Module1.GetSlideModel((SlideMultiDocManager*)manager, 1);
        Assert.True(slideModel == (SlideMultiDocModel*)model1);
        Assert.True(Module1.GetSlideScenario(slideModel, 2) == scenarios[2]);
    }
}
