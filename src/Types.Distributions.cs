// Type layouts read by Module1.9-10. Sizes are bytes of the native x64 layout.
using System.Runtime.InteropServices;

internal partial struct CStatsDistribution { }
namespace std
{
    internal partial struct Record16Slot039 { }
}
