// The boundary-condition mesh: its nodes, its elements and the fixities and groundwater
// conditions applied to the elements' sides, with the lookups that the Module1 functions call.
using System;
using System.Runtime.InteropServices;

/// <summary>
/// A mesh of triangles and quadrilaterals. Each element lists four node indices, counterclockwise;
/// a triangle ends with -1. Side k of an element runs from its corner k to the next corner, the
/// numbering GetEdgeDirection gives (0 along +x, 1 along +y, 2 along -x, 3 along -y).
/// </summary>
internal unsafe partial struct BCMesh
{
    internal double* nodeXY;
    internal int nodeCount;
    internal int elementCount;
    internal int* elementNodes;
    internal BCMeshSide* sides;
}

/// <summary>The conditions applied to one side of an element.</summary>
internal struct BCMeshSide
{
    internal byte isFixed;
    internal double fixRx;
    internal double fixRy;
    internal byte hasCondition;
    internal byte tied;
    internal CBCmeshGroundwaterBC condition;
}

/// <summary>A groundwater boundary condition: its type code first, then its values.</summary>
internal partial struct CBCmeshGroundwaterBC
{
    internal int type;
    internal double rx;
    internal double ry;
    internal double angle;
}

internal unsafe partial class Module1
{
    /// <summary>Two conditions are the same when their type and all their values match.</summary>
    internal static bool GroundwaterBCEquals(CBCmeshGroundwaterBC* bc, CBCmeshGroundwaterBC* other)
    {
        return bc->type == other->type && bc->rx == other->rx && bc->ry == other->ry && bc->angle == other->angle;
    }

    /// <summary>
    /// The index of the first element that contains (x, y), or -1 when none does. Up to
    /// <paramref name="maxCorners"/> corners of each element are taken; a point within
    /// <paramref name="tolerance"/> outside an element's sides still counts (negative: the
    /// side's ComputeEpsilon, so a point on a side is not lost to rounding).
    /// </summary>
    internal static int FindElementContainingPoint(BCMesh* mesh, double x, double y, int maxCorners, double tolerance)
    {
        for (int e = 0; e < mesh->elementCount; e++)
        {
            int* nodes = mesh->elementNodes + e * 4;
            int corners = 0;
            while (corners < maxCorners && corners < 4 && nodes[corners] >= 0)
            {
                corners++;
            }
            if (corners < 3)
            {
                continue;
            }
            double area = 0.0;
            for (int k = 0; k < corners; k++)
            {
                double* a = mesh->nodeXY + nodes[k] * 2;
                double* b = mesh->nodeXY + nodes[(k + 1) % corners] * 2;
                area += a[0] * b[1] - b[0] * a[1];
            }
            if (area == 0.0)
            {
                continue;
            }
            double sign = area > 0.0 ? 1.0 : -1.0;
            bool inside = true;
            for (int k = 0; k < corners && inside; k++)
            {
                double* a = mesh->nodeXY + nodes[k] * 2;
                double* b = mesh->nodeXY + nodes[(k + 1) % corners] * 2;
                double ex = b[0] - a[0], ey = b[1] - a[1];
                double cross = ex * (y - a[1]) - ey * (x - a[0]);
                double tol = tolerance >= 0.0 ? tolerance : ComputeEpsilon(&a[0], &a[1], &b[0], &b[1]);
                inside = sign * cross >= -tol * Math.Sqrt(ex * ex + ey * ey);
            }
            if (inside)
            {
                return e;
            }
        }
        return -1;
    }

    /// <summary>The side of the element whose edge, from its corner k to the next, has that GetEdgeDirection; null for none.</summary>
    private static BCMeshSide* GetElementSide(BCMesh* mesh, int element, byte side)
    {
        if (element < 0 || element >= mesh->elementCount)
        {
            return null;
        }
        int* nodes = mesh->elementNodes + element * 4;
        int corners = nodes[3] < 0 ? 3 : 4;
        for (int k = 0; k < corners; k++)
        {
            double* a = mesh->nodeXY + nodes[k] * 2;
            double* b = mesh->nodeXY + nodes[(k + 1) % corners] * 2;
            if (GetEdgeDirection(mesh, a[0], a[1], b[0], b[1]) == side)
            {
                return mesh->sides + element * 4 + k;
            }
        }
        return null;
    }

    /// <summary>Fixes the side of the element with restraints rx and ry; false for no such side.</summary>
    internal static bool SetElementSideFixity(BCMesh* mesh, int element, double rx, double ry, byte side)
    {
        BCMeshSide* s = GetElementSide(mesh, element, side);
        if (s == null)
        {
            return false;
        }
        s->isFixed = 1;
        s->fixRx = rx;
        s->fixRy = ry;
        return true;
    }

    /// <summary>Applies a boundary condition of that type to the side of the element; false for no such side.</summary>
    internal static bool SetElementSideCondition(BCMesh* mesh, int element, int type, double rx, double ry, double angle, byte side, bool tied)
    {
        BCMeshSide* s = GetElementSide(mesh, element, side);
        if (s == null)
        {
            return false;
        }
        s->condition.type = type;
        s->condition.rx = rx;
        s->condition.ry = ry;
        s->condition.angle = angle;
        s->hasCondition = 1;
        s->tied = tied ? (byte)1 : (byte)0;
        return true;
    }

    /// <summary>The cosine of the corner angle at b between the sides to a and to c.</summary>
    internal static double CornerAngleCosine(DPoint a, DPoint b, DPoint c)
    {
        double* pa = (double*)&a, pb = (double*)&b, pc = (double*)&c;
        double ux = pa[0] - pb[0], uy = pa[1] - pb[1];
        double vx = pc[0] - pb[0], vy = pc[1] - pb[1];
        return (ux * vx + uy * vy) / (Math.Sqrt(ux * ux + uy * uy) * Math.Sqrt(vx * vx + vy * vy));
    }

}
