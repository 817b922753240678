// Stand-in for the C++ standard library's vector iterator arithmetic: the iterator holds the
// element pointer at 0, and its elements here are 16-byte records.
internal unsafe partial class Module1
{
    /// <summary>Iterator operator+=: moves the element pointer by _Off elements of 16 bytes.</summary>
    internal static std.Record16Slot039* AdvanceRecord16Iterator(std.Record16Slot039* iterator, long _Off)
    {
        *(byte**)iterator += _Off * 16;
        return iterator;
    }
}
