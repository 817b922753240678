// The quad tree: 144-byte cells, each split into four quadrants until no wider than the target width.
/// <summary>Cell bounds, the target width and the four quadrant children (null in a leaf).</summary>
internal unsafe partial struct QuadNode
{
    internal double xMin, yMin, xMax, yMax;
    internal double targetWidth;
    internal QuadNode* child0, child1, child2, child3;
}

internal unsafe partial class Module1
{
    internal static void ReleaseQuadNode(QuadNode* node)
    {
        ClearNode(node);
    }

    /// <summary>Frees the node's subdivisions, leaving it a single leaf cell.</summary>
    internal static void ClearNode(QuadNode* node)
    {
        if (node == null)
        {
            return;
        }
        QuadNode** children = &node->child0;
        for (int i = 0; i < 4; i++)
        {
            if (children[i] != null)
            {
                DestroyQuadNode(children[i], 1);
                children[i] = null;
            }
        }
    }

    internal static void SetNodeTargetWidth(QuadNode* node, double target_width)
    {
        if (node == null)
        {
            return;
        }
        node->targetWidth = target_width;
        QuadNode** children = &node->child0;
        for (int i = 0; i < 4; i++)
        {
            SetNodeTargetWidth(children[i], target_width);
        }
    }

    /// <summary>Subdivides afresh until every cell is no wider than the target width (none when it is not positive).</summary>
    internal static void RebuildNode(QuadNode* node)
    {
        if (node == null)
        {
            return;
        }
        ClearNode(node);
        if (!(node->targetWidth > 0.0) || node->xMax - node->xMin <= node->targetWidth)
        {
            return;
        }
        double xMid = (node->xMin + node->xMax) * 0.5;
        double yMid = (node->yMin + node->yMax) * 0.5;
        QuadNode** children = &node->child0;
        for (int i = 0; i < 4; i++)
        {
            QuadNode* child = (QuadNode*)@new(144);
            memset(child, 0, 144);
            child->xMin = (i & 1) == 0 ? node->xMin : xMid;
            child->xMax = (i & 1) == 0 ? xMid : node->xMax;
            child->yMin = (i & 2) == 0 ? node->yMin : yMid;
            child->yMax = (i & 2) == 0 ? yMid : node->yMax;
            child->targetWidth = node->targetWidth;
            children[i] = child;
            RebuildNode(child);
        }
    }
}
