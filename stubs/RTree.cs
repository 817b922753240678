// Stand-in for the R-tree template behind SpatialIndex (2 dimensions, double coordinates, float
// volumes, 8 branches a 328-byte node): vtable pointer 0, root node 8, unit-sphere volume (float)
// 16. A Rect is min x, min y, max x, max y.
internal unsafe partial class Module1
{
    /// <summary>The rectangle's spherical volume: the square of its half diagonal times the unit-sphere volume.</summary>
    internal static float RectSphericalVolume(SpatialIndex* index, SpatialIndex.Rect* a_rect)
    {
        double* rect = (double*)a_rect;
        float sumOfSquares = 0f;
        for (int i = 0; i < 2; i++)
        {
            float halfExtent = ((float)rect[2 + i] - (float)rect[i]) * 0.5f;
            sumOfSquares += halfExtent * halfExtent;
        }
        float radius = (float)System.Math.Sqrt(sumOfSquares);
        return radius * radius * *(float*)((byte*)index + 16);
    }
}
