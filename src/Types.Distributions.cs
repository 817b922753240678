// Type layouts read by the geometry, distribution and sampling functions. Sizes are bytes of the native x64 layout.
using System.Runtime.InteropServices;

internal partial struct CStatsDistribution { }
namespace std
{
    internal partial struct Record16Slot039 { }
}
