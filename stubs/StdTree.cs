// Stand-in for the C++ standard library's red-black tree internals (std::set of int keys, as
// the correlation matrix's material map): head node and size at 0 and 8; 40-byte nodes with
// left, parent, right at 0, 8, 16, colour byte at 24 (0 red, 1 black), isnil byte at 25 and
// the value (int key first, 12 bytes) at 28. The head node is the nil leaf of every branch.
namespace std
{
    internal unsafe partial struct TreeBase
    {
        internal TreeNode* Head;
        internal ulong Size;
    }

    internal unsafe partial struct TreeNode
    {
        internal TreeNode* Left;
        internal TreeNode* Parent;
        internal TreeNode* Right;
        internal byte Color;
        internal byte IsNil;
        internal int Key;
    }
}

internal unsafe partial class Module1
{
    private const byte RedNode = 0;
    private const byte BlackNode = 1;

    /// <summary>Allocates the head node: nil, black, linked to itself.</summary>
    internal static std.TreeNode* CreateHeadNode(std.NodeContainer* container)
    {
        std.TreeNode* head = AllocateNodes((std.NodeAllocator*)container, 1);
        head->Left = head->Parent = head->Right = head;
        head->Color = BlackNode;
        head->IsNil = 1;
        return head;
    }

    /// <summary>Allocates a red node holding a copy of the value, its links pointing at the head.</summary>
    internal static std.TreeNode* CopyNode(std.NodeContainer* container, std.ValueNode* _Val)
    {
        std.TreeNode* head = ((std.TreeBase*)container)->Head;
        std.TreeNode* node = AllocateNodes((std.NodeAllocator*)container, 1);
        node->Left = node->Parent = node->Right = head;
        node->Color = RedNode;
        node->IsNil = 0;
        memmove(&node->Key, _Val, 12);
        return node;
    }

    /// <summary>Frees every node but the head and leaves the tree empty.</summary>
    internal static void ClearTree(std.TreeBase* tree)
    {
        std.TreeNode* head = tree->Head;
        EraseSubtree(tree, head->Parent);
        head->Left = head->Parent = head->Right = head;
        tree->Size = 0;
    }

    private static void EraseSubtree(std.TreeBase* tree, std.TreeNode* node)
    {
        while (node->IsNil == 0)
        {
            EraseSubtree(tree, node->Right);
            std.TreeNode* left = node->Left;
            DeallocateNode((std.NodeAllocator*)tree, node);
            node = left;
        }
    }

    /// <summary>Copies the other tree's nodes, shape and colours under the (empty) target's head.</summary>
    internal static void CopyTree(std.TreeBase* target, std.TreeBase* _Right, std.TreeBase._Copy_tag tag)
    {
        std.TreeNode* head = target->Head;
        head->Parent = CopySubtree(target, _Right->Head->Parent, head);
        target->Size = _Right->Size;
        if (head->Parent->IsNil == 0)
        {
            std.TreeNode* node = head->Parent;
            while (node->Left->IsNil == 0)
            {
                node = node->Left;
            }
            head->Left = node;
            node = head->Parent;
            while (node->Right->IsNil == 0)
            {
                node = node->Right;
            }
            head->Right = node;
        }
        else
        {
            head->Left = head->Right = head;
        }
    }

    private static std.TreeNode* CopySubtree(std.TreeBase* target, std.TreeNode* source, std.TreeNode* parent)
    {
        if (source->IsNil != 0)
        {
            return target->Head;
        }
        std.TreeNode* node = CopyNode((std.NodeContainer*)target, (std.ValueNode*)&source->Key);
        node->Parent = parent;
        node->Color = source->Color;
        node->Left = CopySubtree(target, source->Left, node);
        node->Right = CopySubtree(target, source->Right, node);
        return node;
    }

    /// <summary>The first node whose key is not less than the key, or the head when there is none.</summary>
    internal static std.TreeNode* FindLowerBound(std.TreeBase* tree, int* _Keyval)
    {
        std.TreeNode* result = tree->Head;
        std.TreeNode* node = result->Parent;
        while (node->IsNil == 0)
        {
            if (node->Key < *_Keyval)
            {
                node = node->Right;
            }
            else
            {
                result = node;
                node = node->Left;
            }
        }
        return result;
    }

    /// <summary>
    /// set::insert: writes the node holding the key and whether it was inserted (pointer at 0,
    /// bool at 8). An existing key is left as it is.
    /// </summary>
    internal static void InsertUniqueKey(std.MaterialSet* materials, std.InsertResult* result, int* _Keyval)
    {
        std.TreeBase* tree = (std.TreeBase*)materials;
        std.TreeNode* head = tree->Head;
        std.TreeNode* bound = FindLowerBound(tree, _Keyval);
        if (bound->IsNil == 0 && !(*_Keyval < bound->Key))
        {
            *(std.TreeNode**)result = bound;
            *((byte*)result + 8) = 0;
            return;
        }
        std.TreeNode* parent = head;
        bool addLeft = true;
        for (std.TreeNode* node = head->Parent; node->IsNil == 0; node = addLeft ? node->Left : node->Right)
        {
            parent = node;
            addLeft = *_Keyval < node->Key;
        }
        byte* buffer = stackalloc byte[12];
        memset(buffer, 0, 12);
        *(int*)buffer = *_Keyval;
        std.TreeNode* added = CopyNode((std.NodeContainer*)tree, (std.ValueNode*)buffer);
        LinkNode(tree, parent, addLeft, added);
        *(std.TreeNode**)result = added;
        *((byte*)result + 8) = 1;
    }

    /// <summary>Links a new red node below the parent and restores the red-black balance.</summary>
    private static void LinkNode(std.TreeBase* tree, std.TreeNode* parent, bool addLeft, std.TreeNode* node)
    {
        std.TreeNode* head = tree->Head;
        node->Parent = parent;
        tree->Size++;
        if (parent == head)
        {
            head->Parent = head->Left = head->Right = node;
        }
        else if (addLeft)
        {
            parent->Left = node;
            if (parent == head->Left)
            {
                head->Left = node;
            }
        }
        else
        {
            parent->Right = node;
            if (parent == head->Right)
            {
                head->Right = node;
            }
        }
        std.TreeNode* p = node;
        while (p->Parent->Color == RedNode)
        {
            std.TreeNode* grand = p->Parent->Parent;
            bool parentIsLeft = p->Parent == grand->Left;
            std.TreeNode* uncle = parentIsLeft ? grand->Right : grand->Left;
            if (uncle->Color == RedNode)
            {
                p->Parent->Color = BlackNode;
                uncle->Color = BlackNode;
                grand->Color = RedNode;
                p = grand;
                continue;
            }
            if (p == (parentIsLeft ? p->Parent->Right : p->Parent->Left))
            {
                p = p->Parent;
                Rotate(tree, p, parentIsLeft);
            }
            p->Parent->Color = BlackNode;
            p->Parent->Parent->Color = RedNode;
            Rotate(tree, p->Parent->Parent, !parentIsLeft);
        }
        head->Parent->Color = BlackNode;
    }

    /// <summary>Rotates the node's right child (left rotation) or left child up into its place.</summary>
    private static void Rotate(std.TreeBase* tree, std.TreeNode* where, bool left)
    {
        std.TreeNode* head = tree->Head;
        std.TreeNode* child = left ? where->Right : where->Left;
        std.TreeNode* inner = left ? child->Left : child->Right;
        if (left)
        {
            where->Right = inner;
        }
        else
        {
            where->Left = inner;
        }
        if (inner->IsNil == 0)
        {
            inner->Parent = where;
        }
        child->Parent = where->Parent;
        if (where == head->Parent)
        {
            head->Parent = child;
        }
        else if (where == where->Parent->Left)
        {
            where->Parent->Left = child;
        }
        else
        {
            where->Parent->Right = child;
        }
        if (left)
        {
            child->Left = where;
        }
        else
        {
            child->Right = where;
        }
        where->Parent = child;
    }

    internal static std.NodeIteratorBase* ResetIteratorNode(std.NodeIteratorBase* iterator)
    {
        return ResetNodeIterator(iterator);
    }

    internal static std.NodeIteratorBase* ReleaseIteratorNode(std.NodeIteratorBase* iterator)
    {
        return ResetNodeIterator(iterator);
    }
}
