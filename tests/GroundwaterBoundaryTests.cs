/*
 * Checks that the boundary setters find the mesh element holding a query point and write to
 * exactly one side record of that element, and checks the edge-direction and condition-type
 * helpers they depend on. Each mesh test builds native memory with MakeMesh over the shared six
 * nodes, calls the setters, inspects the flat sides array and releases everything with FreeMesh.
 * Sides are indexed element * 4 + side, so side 0 of element 1 is sides[4]. The last setter
 * argument is a direction, not a side index: it picks the side whose edge, from its node to the
 * next, GetEdgeDirection numbers the same.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class GroundwaterBoundaryTests
{
    // Nodes of two unit squares side by side: 0 (0,0) 1 (1,0) 2 (2,0) 3 (0,1) 4 (1,1) 5 (2,1).
    private static readonly double[] SquareNodes = { 0, 0, 1, 0, 2, 0, 0, 1, 1, 1, 2, 1 };

    /// <summary>
    /// Elements are rows of four node indices, so elementCount is elements.Length / 4, and a
    /// triangle marks its fourth corner with -1. Nodes are stored as interleaved x,y doubles.
    /// </summary>
    private static BCMesh* MakeMesh(int[] elements)
    {
        BCMesh* mesh = (BCMesh*)NativeMemory.AllocZeroed((nuint)sizeof(BCMesh));
        mesh->nodeCount = SquareNodes.Length / 2;
        mesh->nodeXY = (double*)NativeMemory.Alloc((nuint)(SquareNodes.Length * 8));
        for (int i = 0; i < SquareNodes.Length; i++)
        {
            mesh->nodeXY[i] = SquareNodes[i];
        }
        mesh->elementCount = elements.Length / 4;
        mesh->elementNodes = (int*)NativeMemory.Alloc((nuint)(elements.Length * 4));
        for (int i = 0; i < elements.Length; i++)
        {
            mesh->elementNodes[i] = elements[i];
        }
        // One zeroed side record per element slot gives four per element, so every isFixed and
        // hasCondition flag starts at 0.
        mesh->sides = (BCMeshSide*)NativeMemory.AllocZeroed((nuint)(elements.Length * sizeof(BCMeshSide)));
        return mesh;
    }

    private static void FreeMesh(BCMesh* mesh)
    {
        NativeMemory.Free(mesh->nodeXY);
        NativeMemory.Free(mesh->elementNodes);
        NativeMemory.Free(mesh->sides);
        NativeMemory.Free(mesh);
    }

    [Fact]
    public void FixityAndBoundaryTypeLandOnTheElementThatHoldsThePoint()
    {
        BCMesh* mesh = MakeMesh(new[] { 0, 1, 4, 3, 1, 2, 5, 4 });

        // (1.5, 0.5) lies only in the right square. Its side 0 runs from node 1 to node 2 along
        // +x, which is direction 0, so the write lands in sides[4].
        Assert.True(Module1.TrySetBoundary(mesh, 1.5, 0.5, 1.0, 0.0, 0));
        Assert.Equal(1, mesh->sides[4].isFixed);
        Assert.Equal(1.0, mesh->sides[4].fixRx);
        Assert.Equal(0, mesh->sides[0].isFixed);

        // In the left square 0-1-4-3, side 2 runs from (1,1) to (0,1) along -x, which is direction
        // 2, so the condition is written to sides[2].
        Assert.True(Module1.TrySetBoundaryType(mesh, 0.5, 0.5, (int)eBCMESH_GWBC.GWBC_SEEP, 2.0, 3.0, 45.0, 2));
        CBCmeshGroundwaterBC* bc = &mesh->sides[2].condition;
        Assert.Equal(1, mesh->sides[2].hasCondition);
        Assert.True(Module1.IsActiveGroundwaterBC(bc));
        Assert.True(Module1.IsConstantHeadBC(bc));
        Assert.Equal(45.0, bc->angle);

        // Points outside every element return false. The loop below confirms that they change no
        // flag.
        Assert.False(Module1.TrySetBoundary(mesh, 5.0, 5.0, 1.0, 1.0, 0));
        Assert.False(Module1.TrySetBoundaryType(mesh, -0.5, 0.5, (int)eBCMESH_GWBC.GWBC_INFLOW, 1.0, 1.0, 0.0, 0));
        for (int i = 0; i < 8; i++)
        {
            Assert.Equal(i == 4 ? 1 : 0, mesh->sides[i].isFixed);
            Assert.Equal(i == 2 ? 1 : 0, mesh->sides[i].hasCondition);
        }
        FreeMesh(mesh);
    }

    [Fact]
    public void TrianglesAndClockwiseElementsAreSearchedByTheirOwnOutline()
    {
        // A clockwise triangle 0-3-1 (its fourth corner -1) and the right square listed clockwise.
        BCMesh* mesh = MakeMesh(new[] { 0, 3, 1, -1, 1, 4, 5, 2 });

        // (0.8, 0.8) lies inside the triangle's bounding box but above its sloped side x + y = 1,
        // so containment follows the outline, not the box.
        Assert.False(Module1.TrySetBoundary(mesh, 0.8, 0.8, 1.0, 1.0, 0));
        // The triangle's sides are 0→3 (+y, direction 1), 3→1 (slope, direction 3) and 1→0 (-x,
        // direction 2). Side 2 wraps to the first node, not to the -1 slot.
        Assert.True(Module1.TrySetBoundary(mesh, 0.2, 0.2, 1.0, 1.0, 2));
        Assert.Equal(1, mesh->sides[2].isFixed);
        // The clockwise square's side 0 runs from node 1 to node 4 along +y, so direction 1
        // selects sides[4].
        Assert.True(Module1.TrySetBoundary(mesh, 1.9, 0.1, 1.0, 1.0, 1));
        Assert.Equal(1, mesh->sides[4].isFixed);
        // A point on the sloped side, which rounding puts a hair outside it.
        Assert.True(Module1.TrySetBoundary(mesh, 0.1, 0.9, 1.0, 1.0, 3));
        Assert.Equal(1, mesh->sides[1].isFixed);
        // This triangle has no side along +x.
        Assert.False(Module1.TrySetBoundaryType(mesh, 0.2, 0.2, (int)eBCMESH_GWBC.GWBC_SEEP, 0.0, 0.0, 0.0, 0));
        Assert.Equal(0, mesh->sides[0].hasCondition);
        FreeMesh(mesh);
    }

    [Fact]
    public void ConditionsLandOnTheSideTheirDirectionNames()
    {
        // A counterclockwise triangle 0-1-3 and the right square listed counterclockwise from its top-right corner.
        BCMesh* mesh = MakeMesh(new[] { 0, 1, 3, -1, 5, 4, 1, 2 });

        // Listed from node 5, the square's side 2 runs from node 1 to node 2 along +x, so
        // direction 0 writes sides[6].
        Assert.True(Module1.TrySetBoundaryType(mesh, 1.5, 0.5, (int)eBCMESH_GWBC.GWBC_SEEP, 0.0, 0.0, 0.0, 0));
        // In triangle 0-1-3, side 2 runs from (0,1) to (0,0) along -y, so direction 3 writes
        // sides[2].
        Assert.True(Module1.TrySetBoundaryType(mesh, 0.2, 0.2, (int)eBCMESH_GWBC.GWBC_SEEP, 0.0, 0.0, 0.0, 3));
        for (int i = 0; i < 8; i++)
        {
            Assert.Equal(i == 6 || i == 2 ? 1 : 0, mesh->sides[i].hasCondition);
        }
        FreeMesh(mesh);
    }

    [Fact]
    public void EdgeDirectionNumbersTheSidesOfACounterclockwiseSquare()
    {
        // The corners of a counterclockwise unit square give directions 0 (+x), 1 (+y), 2 (-x) and
        // 3 (-y) for sides k = 0..3.
        double[] x = { 0, 1, 1, 0 };
        double[] y = { 0, 0, 1, 1 };
        for (int k = 0; k < 4; k++)
        {
            Assert.Equal(k, (int)Module1.GetEdgeDirection(null, x[k], y[k], x[(k + 1) % 4], y[(k + 1) % 4]));
        }
        // Equal extents take the vertical branch.
        Assert.Equal(1, (int)Module1.GetEdgeDirection(null, 0, 0, 1, 1));
    }

    [Fact]
    public void NamedConditionTypesAgreeWithTheCodeChecks()
    {
        // Every named type counts as active and is either specified-head or flux. Among them, only
        // SEEP counts as constant head.
        foreach (eBCMESH_GWBC type in Enum.GetValues<eBCMESH_GWBC>())
        {
            CBCmeshGroundwaterBC bc = new CBCmeshGroundwaterBC { type = (int)type };
            Assert.True(Module1.IsActiveGroundwaterBC(&bc));
            Assert.True(Module1.IsSpecifiedHeadType(type) || Module1.IsFluxBoundaryType(type));
            Assert.Equal(type == eBCMESH_GWBC.GWBC_SEEP, Module1.IsConstantHeadBC(&bc));
        }
        // The unnamed code 7 is not active, yet IsConstantHeadBC still returns true for it.
        CBCmeshGroundwaterBC head = new CBCmeshGroundwaterBC { type = 7 };
        Assert.False(Module1.IsActiveGroundwaterBC(&head));
        Assert.True(Module1.IsConstantHeadBC(&head));
    }

    [Fact]
    public void ConditionsAreTheSameOnlyWhenTypeAndValuesMatch()
    {
        // Equality needs type, rx, ry and angle to match. A one-degree angle change or a different
        // type breaks it.
        CBCmeshGroundwaterBC a = new CBCmeshGroundwaterBC { type = 9, rx = 1, ry = 2, angle = 30 };
        CBCmeshGroundwaterBC b = a;
        Assert.True(Module1.AreSameGroundwaterBC(&a, &b));
        b.angle = 31;
        Assert.False(Module1.AreSameGroundwaterBC(&a, &b));
        b = a;
        b.type = 10;
        Assert.False(Module1.AreSameGroundwaterBC(&a, &b));
    }
}
