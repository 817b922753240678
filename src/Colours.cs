internal unsafe partial class Module1
{
    /// <summary>Step i of num_contours from `from` to `to`; reversed goes from `to` back to `from`.</summary>
    internal static uint InterpolateColorWithDirection(uint from, uint to, int i, int num_contours, bool reversed)
    {
        return reversed ? InterpolateColor(to, from, i, num_contours) : InterpolateColor(from, to, i, num_contours);
    }
}
