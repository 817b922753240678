/*
 * Tests for entity ordering, polyline flag bits, finding a scenario by its identifier across
 * models, point and colour arithmetic, and small lookup values. Entities and vectors are built by
 * hand in native memory with the same pointer layout the native code reads.
 */
using System.Runtime.InteropServices;
using Xunit;

public unsafe class EntityTests
{
    private static CEntity* Entity(int layer, int zOrder)
    {
        var e = (CEntity*)NativeMemory.AllocZeroed((nuint)sizeof(CEntity));
        e->layer = layer;
        e->zOrder = zOrder;
        return e;
    }

    [Fact]
    public void LayerDecidesFirstThenZOrder()
    {
        // Layer decides first: layer 1 lies below layer 2 even with z-order 9 against 0. Within
        // one layer the z-order comparison is strict, so equal entities are not below each other.
        Assert.True(Module1.IsEntityBelow(Entity(1, 9), Entity(2, 0)));
        Assert.False(Module1.IsEntityBelow(Entity(2, 0), Entity(1, 9)));
        Assert.True(Module1.IsEntityBelow(Entity(1, 3), Entity(1, 4)));
        Assert.False(Module1.IsEntityBelow(Entity(1, 4), Entity(1, 4)));
    }

    [Fact]
    public void PolylineFlagsReadTheirOwnBits()
    {
        // With bits 62 and 60 of the second word set, filled and smooth report true and open
        // reports false.
        ulong* line = stackalloc ulong[2] { 0, 1ul << 62 | 1ul << 60 };
        Assert.True(Module1.IsFilledPolyLine((CPolyLine*)line));
        Assert.True(Module1.IsPolyLineSmooth((CPolyLine*)line));
        Assert.False(Module1.IsPolyLineOpen((CPolyLine*)line));
    }

    private static void** PointerVector(params void*[] items)
    {
        // The data block gets 8 spare bytes, so an empty vector still owns an allocation.
        void** data = (void**)NativeMemory.Alloc((nuint)(items.Length * 8 + 8));
        for (int i = 0; i < items.Length; i++) data[i] = items[i];
        void** v = (void**)NativeMemory.AllocZeroed(24);
        v[0] = data;
        // The three slots are begin, end and capacity end; capacity equals size.
        v[1] = v[2] = data + items.Length;
        return v;
    }

    [Fact]
    public void ScenarioFoundByGuiIdAcrossModels()
    {
        void* a = FileSectionValueTests.Str("{A}"), b = FileSectionValueTests.Str("{B}"), c = FileSectionValueTests.Str("{C}");
        // The manager is a vector of model vectors, one of them empty, so the search must cross
        // models and skip empty ones.
        void* manager = PointerVector(PointerVector(a), PointerVector(), PointerVector(b, c));
        Assert.True(Module1.FindScenarioByGuiId((SlideMultiDocManager*)manager, FileSectionValueTests.Str("{C}")) == c);
        Assert.True(Module1.FindScenarioByGuiId((SlideMultiDocManager*)manager, FileSectionValueTests.Str("{A}")) == a);
        Assert.True(Module1.FindScenarioByGuiId((SlideMultiDocManager*)manager, FileSectionValueTests.Str("{D}")) == null);
        // "{C" is only a prefix of "{C}" and finds nothing.
        Assert.True(Module1.FindScenarioByGuiId((SlideMultiDocManager*)manager, FileSectionValueTests.Str("{C")) == null);
    }

    [Fact]
    public void PointGeometry()
    {
        double* p = stackalloc double[4] { 1, 2, 1, 2 };
        Assert.False(Module1.IsDPointNotEqual((DPoint*)p, (DPoint*)(p + 2)));
        // A difference of 1e-7 in y is enough for the points to count as not equal.
        p[3] = 2.0000001;
        Assert.True(Module1.IsDPointNotEqual((DPoint*)p, (DPoint*)(p + 2)));
        double x = 2, y = 1;
        // Rotating (2, 1) by 90 degrees about (1, 1) gives (1, 2).
        Module1.RotatePoint(null, 1, 1, 90, &x, &y);
        Assert.Equal(1.0, x, 12);
        Assert.Equal(2.0, y, 12);
        x = 3; y = 1;
        // x = 1 + 2·(3 − 1) = 5, while the y factor of 1 leaves y at 1.
        Module1.ScalePoint(null, 1, 1, 2, 1, &x, &y);
        Assert.Equal((5.0, 1.0), (x, y));
        double cx, cy, cz;
        // (2, 0, 0) × (0, 1, 0) = (0, 0, 2), with magnitude 2.
        Assert.Equal(2.0, Module1.CrossProductMagnitude(2, 0, 0, 0, 1, 0, &cx, &cy, &cz));
        Assert.Equal((0.0, 0.0, 2.0), (cx, cy, cz));
    }

    [Fact]
    public void SelectionScopeAndAppLookup()
    {
        Assert.Equal(1, Module1.MapSelectionScope(25));
        Assert.Equal(-5, Module1.MapSelectionScope(5));
        Module1.SetAppLookup(3, 7);
        Assert.Equal((3, 7), (Module1.GetAppLookup(), Module1.GetSubAppLookup()));
    }

    [Fact]
    public void ColoursFadeBlendAndConvert()
    {
        // Each channel moves halfway to 255 and is truncated: 0x80 becomes 191 (0xBF) and 0
        // becomes 127 (0x7F). Red sits in the low byte.
        Assert.Equal(0x7F7FBFu, Module1.FadeColor(0x000080, 0.5));
        Assert.Equal(0x123456u, Module1.FadeColor(0x123456, 0));
        Assert.Equal(0xFFFFFFu, Module1.FadeColor(0x123456, 1));
        // 0.299·255 ≈ 76 = 0x4C, copied into all three channels.
        Assert.Equal(0x4C4C4Cu, Module1.ToGrayscaleColor(0x0000FF));
        Assert.Equal(0x000064u, Module1.FadeColorBetween(0, 200, 50));
        double h = -1, s, l;
        Module1.ColorToHsl(0x0000FF, &h, &s, &l);
        // Pure red maps to hue 0, saturation 1 and lightness 0.5, and converts back unchanged.
        Assert.Equal((0.0, 1.0, 0.5), (h, s, l));
        Assert.Equal(0x0000FFu, Module1.HslToColor(h, s, l));
    }
}
