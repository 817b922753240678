/*
 * Builds correlation matrices in unmanaged memory and checks the native routines that query,
 * validate and prepare them, along with the vector and red-black tree containers they are built
 * from. A matrix holds a material tree at its start, a list of variables keyed by material and
 * property, and a list of entries that each link two variables with a coefficient.
 * PrepareCorrelationMatrix turns these into an Order by Order coefficient table. The later tests
 * drive the containers directly and walk tree nodes to check ordering and red-black balance.
 */
using System.Runtime.InteropServices;
using Xunit;

public unsafe class CorrelationTests
{
    private static CorrelationMatrix* NewMatrix()
    {
        CorrelationMatrix* matrix = (CorrelationMatrix*)NativeMemory.AllocZeroed(80);
        // The tree head must be set up before any insert; the matrix is cast to a node container
        // because its material tree sits at the start.
        Module1.InitHeadNode((std.NodeContainer*)matrix);
        return matrix;
    }

    private static void AddVariable(CorrelationMatrix* matrix, int material, int property)
    {
        CORR_STATS_VAR variable = default;
        variable.Material = material;
        variable.Property = property;
        Module1.PushBackCorrStatsVar(&matrix->Variables, &variable);
    }

    private static void AddEntry(CorrelationMatrix* matrix, int m1, int p1, int m2, int p2, double coefficient)
    {
        CORRELATION_ENTRY entry = new CORRELATION_ENTRY { Material1 = m1, Property1 = p1, Material2 = m2, Property2 = p2, Coefficient = coefficient };
        Module1.PushEntry(&matrix->Entries, &entry);
    }

    /// <summary>Two materials, three variables, two entries (the second with a zero coefficient).</summary>
    private static CorrelationMatrix* TwoMaterials()
    {
        CorrelationMatrix* matrix = NewMatrix();
        // Variables get indexes 0, 1 and 2 in the order they are pushed.
        AddVariable(matrix, 1, 0);
        AddVariable(matrix, 1, 1);
        AddVariable(matrix, 2, 0);
        AddEntry(matrix, 1, 0, 2, 0, 0.5);
        AddEntry(matrix, 2, 0, 1, 1, 0.0);
        return matrix;
    }

    [Fact]
    public void AreCorrelatedAnswersByMaterialAndProperty()
    {
        CorrelationMatrix* matrix = TwoMaterials();
        Assert.True(Module1.AreCorrelated(matrix, 1, 0, 2, 0));
        // Lookup works with the two variables in either order.
        Assert.True(Module1.AreCorrelated(matrix, 2, 0, 1, 0));
        // Same material with different properties, but no entry joins them.
        Assert.False(Module1.AreCorrelated(matrix, 1, 0, 1, 1));
        Assert.False(Module1.AreCorrelated(matrix, 1, 0, 3, 0));
    }

    [Fact]
    public void AnEntryWithAZeroCoefficientDoesNotCorrelate()
    {
        CorrelationMatrix* matrix = TwoMaterials();
        // An entry exists for this pair, yet its zero coefficient counts as no correlation.
        Assert.False(Module1.AreCorrelated(matrix, 1, 1, 2, 0));
        Assert.False(Module1.AreCorrelated(matrix, 2, 0, 1, 1));
    }

    [Fact]
    public void FindVariableIndexGivesThePositionOrMinusOne()
    {
        CorrelationMatrix* matrix = TwoMaterials();
        // Variable (2, 0) was the third one pushed, hence index 2; (2, 1) was never added.
        Assert.Equal(2, Module1.FindVariableIndex(matrix, 2, 0));
        Assert.Equal(-1, Module1.FindVariableIndex(matrix, 2, 1));
    }

    [Fact]
    public void ValidateAcceptsAValidMatrixAndRejectsBadOnes()
    {
        CorrelationMatrix* valid = TwoMaterials();
        Assert.True(Module1.ValidateCorrelationMatrix(valid));

        CorrelationMatrix* outOfRange = TwoMaterials();
        AddEntry(outOfRange, 1, 0, 1, 1, 1.5);
        // A coefficient of 1.5 lies outside −1..1.
        Assert.False(Module1.ValidateCorrelationMatrix(outOfRange));

        CorrelationMatrix* indefinite = NewMatrix();
        AddVariable(indefinite, 1, 0);
        AddVariable(indefinite, 2, 0);
        AddVariable(indefinite, 3, 0);
        AddEntry(indefinite, 1, 0, 2, 0, 0.9);
        AddEntry(indefinite, 2, 0, 3, 0, 0.9);
        AddEntry(indefinite, 1, 0, 3, 0, -0.9);
        // Each pair is allowed on its own, but the determinant 1 + 2(0.9)(0.9)(−0.9) − 3(0.81) =
        // −2.888 is negative, so no valid correlation matrix has these entries.
        Assert.False(Module1.ValidateCorrelationMatrix(indefinite));
    }

    [Fact]
    public void PreparedTableIsSymmetricWithOnesOnTheDiagonalAndSkipsUnknownVariables()
    {
        CorrelationMatrix* matrix = TwoMaterials();
        // Variable (9, 9) does not exist, so this entry adds nothing to the table.
        AddEntry(matrix, 1, 0, 9, 9, 0.7);
        Module1.PrepareCorrelationMatrix(matrix);
        double* c = matrix->Coefficients;
        Assert.Equal(3, matrix->Order);
        // The 0.5 entry between variables 0 and 2 fills row 0 column 2 and row 2 column 0, while
        // the zero entry leaves the other cells at 0.
        Assert.Equal(new[] { 1.0, 0.0, 0.5, 0.0, 1.0, 0.0, 0.5, 0.0, 1.0 }, new System.Span<double>(c, 9).ToArray());
        // A second preparation rebuilds the table from the entries as they are now.
        Module1.ClearEntries(&matrix->Entries);
        Module1.PrepareCorrelationMatrix(matrix);
        // With no entries left, the rebuilt table has 0 where 0.5 was.
        Assert.Equal(0.0, matrix->Coefficients[2]);
    }

    [Fact]
    public void EntryListGrowsAssignsAndClears()
    {
        CorrelationMatrix* matrix = NewMatrix();
        for (int i = 0; i < 300; i++)
        {
            // Entry i holds Material1 i and coefficient i / 1000, so entry 100 has 0.1.
            AddEntry(matrix, i, 0, i + 1, 0, i / 1000.0);
        }
        Assert.Equal(299, Module1.EntryAt(&matrix->Entries, 299)->Material1);
        Assert.Equal(0.1, Module1.EntryAt(&matrix->Entries, 100)->Coefficient);

        // Assigning a part of the list to itself keeps that part.
        CORRELATION_ENTRY* first = Module1.EntryAt(&matrix->Entries, 10);
        // Entries 10 to 14 replace the whole list, which shrinks to 5, so entry 4 is the old entry
        // 14.
        Module1.AssignEntryRange(&matrix->Entries, first, first + 5);
        Assert.Equal(5ul, Module1.VectorCount(&matrix->Entries, 24));
        Assert.Equal(14, Module1.EntryAt(&matrix->Entries, 4)->Material1);

        Module1.ClearEntries(&matrix->Entries);
        Assert.Equal(0ul, Module1.VectorCount(&matrix->Entries, 24));
    }

    [Fact]
    public void VariableListAssignsAndMovesRanges()
    {
        CORR_STATS_VAR* source = stackalloc CORR_STATS_VAR[3];
        for (int i = 0; i < 3; i++)
        {
            source[i].Material = 10 + i;
            source[i].Property = i;
        }
        CorrelationMatrix* matrix = NewMatrix();
        Module1.AssignStatsRange(&matrix->Variables, source, source + 3);
        Assert.Equal(1, Module1.FindVariableIndex(matrix, 11, 1));

        CORR_STATS_VAR* moved = stackalloc CORR_STATS_VAR[3];
        // The call returns the end of the moved range in the destination, three records past
        // moved.
        CORR_STATS_VAR* end = Module1.MoveStatsRange(&matrix->Variables, source, source + 3, moved);
        Assert.True(end == moved + 3);
        Assert.Equal(12, moved[2].Material);
    }

    private static int[] Keys(std.TreeBase* tree)
    {
        var keys = new System.Collections.Generic.List<int>();
        Walk(tree->Head->Parent, keys);
        return keys.ToArray();
    }

    /// <summary>
    /// The walk visits nodes in order, so the keys come out sorted when the tree is a valid search
    /// tree.
    /// </summary>
    private static int Walk(std.TreeNode* node, System.Collections.Generic.List<int> keys)
    {
        // Returns the black height and checks that no red node has a red child.
        if (node->IsNil != 0)
        {
            // A nil leaf counts as one black node.
            return 1;
        }
        int left = Walk(node->Left, keys);
        keys.Add(node->Key);
        int right = Walk(node->Right, keys);
        Assert.Equal(left, right);
        // Color 0 is red here: both its children must be black (1), and the height adds only black
        // nodes.
        if (node->Color == 0)
        {
            Assert.Equal(1, node->Left->Color);
            Assert.Equal(1, node->Right->Color);
        }
        return left + node->Color;
    }

    [Fact]
    public void MaterialMapKeepsSortedUniqueKeysAndCopies()
    {
        std.MaterialSet* source = (std.MaterialSet*)NativeMemory.AllocZeroed(16);
        Module1.InitHeadNode((std.NodeContainer*)source);
        byte* result = stackalloc byte[16];
        for (int i = 0; i < 200; i++)
        {
            // 37 and 200 share no factor, so (i * 37) % 200 visits each of 0..199 exactly once and
            // every insert adds a new key; byte 8 of the result is the inserted flag.
            int key = (i * 37) % 200;
            Module1.InsertKeyValue(source, (std.InsertResult*)result, &key);
            Assert.Equal(1, result[8]);
        }
        int again = 74;
        Module1.InsertKeyValue(source, (std.InsertResult*)result, &again);
        // A repeated key is not inserted, and the result points at the existing node.
        Assert.Equal(0, result[8]);
        Assert.Equal(74, (*(std.TreeNode**)result)->Key);

        CorrelationMatrix* matrix = NewMatrix();
        int old = 999;
        // This key must be replaced by the copy, not kept.
        Module1.InsertKeyValue(&matrix->Materials, (std.InsertResult*)result, &old);
        Module1.AssignMaterials(matrix, source);
        std.TreeBase* tree = (std.TreeBase*)matrix;
        Assert.Equal(200ul, tree->Size);
        Assert.Equal(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Range(0, 200)), Keys(tree));
        // The head's left and right links point at the smallest and largest keys.
        Assert.Equal(0, tree->Head->Left->Key);
        Assert.Equal(199, tree->Head->Right->Key);

        // Self-assignment keeps the map.
        Module1.AssignMaterialsFrom(&matrix->Materials, &matrix->Materials);
        Assert.Equal(200, Keys(tree).Length);
    }

    [Fact]
    public void LowerBoundFindsTheFirstKeyNotBelow()
    {
        std.MaterialSet* set = (std.MaterialSet*)NativeMemory.AllocZeroed(16);
        Module1.InitHeadNode((std.NodeContainer*)set);
        byte* result = stackalloc byte[16];
        foreach (int k in new[] { 30, 10, 20 })
        {
            int key = k;
            Module1.InsertKeyValue(set, (std.InsertResult*)result, &key);
        }
        std.TreeNode* found;
        int probe = 15;
        // This finds the first key not below 15, which is 20.
        Module1.AssignTreeFromKey((std.TreeBase*)set, (std.NodeHandle*)&found, &probe);
        Assert.Equal(20, found->Key);
        probe = 31;
        Module1.AssignTreeFromKey((std.TreeBase*)set, (std.NodeHandle*)&found, &probe);
        // No key is at least 31, so the result is the head, which marks the end.
        Assert.True(found == ((std.TreeBase*)set)->Head);
    }
}
