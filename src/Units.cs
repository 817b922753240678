internal unsafe partial class Module1
{
    /// <summary>
    /// Converts a metric base value with one factor: the imperial unit systems (3 to 7) multiply by
    /// it and the metric ones keep the value; either way it is rounded with TrimDecimals.
    /// </summary>
    internal static double ConvertWithFactor(RFC_Units* a, double metric_MPA_value, int num_decimal_places, double factor)
    {
        int unit_system = a->unit_system;
        double value = (unit_system >= 3 && unit_system <= 7) ? metric_MPA_value * factor : metric_MPA_value;
        return TrimDecimals(a, value, num_decimal_places);
    }

    /// <summary>
    /// Converts a metric base value (MPa for stresses) into the object's unit system with the
    /// factor of that system, the same one ConvertToUnitSystem divides by, and rounds it.
    /// </summary>
    internal static double ConvertWithFactors(RFC_Units* a, double metric_MPA_value, int num_decimal_places, double f1, double f2, double f3, double f4, double f5, double f6, double f7)
    {
        double value;
        switch (a->unit_system)
        {
            case 1: value = metric_MPA_value * f2; break;
            case 3: value = metric_MPA_value * f3; break;
            case 4: value = metric_MPA_value * f4; break;
            case 5: value = metric_MPA_value * f5; break;
            case 6: value = metric_MPA_value * f6; break;
            case 7: value = metric_MPA_value * f7; break;
            case 8: value = metric_MPA_value * f1; break;
            default: value = metric_MPA_value; break;
        }
        return TrimDecimals(a, value, num_decimal_places);
    }
}
