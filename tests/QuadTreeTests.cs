/*
 * Builds a quad tree by hand: a zeroed 144-byte root covering 0..size on both axes, held by an
 * 8-byte tree record that points to it. The tests check that RebuildQuadTree splits nodes until
 * every leaf is no wider than the width given to SetTargetWidth, that a later rebuild with a
 * larger width gives fewer leaves, and that ClearQuadTree removes the children.
 */
using System.Runtime.InteropServices;
using Xunit;

public unsafe class QuadTreeTests
{
    /// <summary>
    /// Treats a node with a null first child as a leaf, asserts the leaf's x extent is within the
    /// width, and sums the leaves of all four children.
    /// </summary>
    private static int Leaves(QuadNode* node, double width)
    {
        if (node->child0 == null)
        {
            Assert.True(node->xMax - node->xMin <= width);
            return 1;
        }
        return Leaves(node->child0, width) + Leaves(node->child1, width) + Leaves(node->child2, width) + Leaves(node->child3, width);
    }

    private static QuadTree* Tree(double size)
    {
        QuadNode* root = (QuadNode*)Module1.@new(144);
        NativeMemory.Clear(root, 144);
        root->xMax = root->yMax = size;
        QuadTree* tree = (QuadTree*)NativeMemory.AllocZeroed(8);
        *(QuadNode**)tree = root;
        return tree;
    }

    [Fact]
    public void RebuildSubdividesToTheTargetWidthAndClearUndoesIt()
    {
        QuadTree* tree = Tree(8);
        QuadNode* root = *(QuadNode**)tree;
        Module1.SetTargetWidth(tree, 2);
        Module1.RebuildQuadTree(tree);
        // An 8-wide root split down to width 2 takes two levels of splits, giving 4 x 4 = 16
        // leaves. The fourth child of the fourth child covers x 6..8, and its y extent reaches 8.
        Assert.Equal(16, Leaves(root, 2));
        Assert.Equal(2.0, root->child3->child3->targetWidth);
        Assert.Equal((6.0, 8.0), (root->child3->child3->xMin, root->child3->child3->yMax));
        Module1.SetTargetWidth(tree, 4);
        Module1.RebuildQuadTree(tree);
        Assert.Equal(4, Leaves(root, 4));
        Module1.ClearQuadTree(tree);
        Assert.True(root->child0 == null && root->child3 == null);
        Module1.DestroyQuadTree(tree);
    }

    [Fact]
    public void NoSplitWithoutAPositiveTargetOrInAnEmptyTree()
    {
        QuadTree* tree = Tree(8);
        // With no target width set, the value stays zero and the root is not split. A tree record
        // with no root still goes through set, rebuild and destroy.
        Module1.RebuildQuadTree(tree);
        Assert.True((*(QuadNode**)tree)->child0 == null);
        Module1.DestroyQuadTree(tree);
        QuadTree* empty = (QuadTree*)NativeMemory.AllocZeroed(8);
        Module1.SetTargetWidth(empty, 1);
        Module1.RebuildQuadTree(empty);
        Module1.DestroyQuadTree(empty);
    }
}
