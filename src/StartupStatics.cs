// The program's start-up and clean-up statics: the exit callback and the optimisation settings' defaults.
internal unsafe partial class Module1
{
    /// <summary>The function RegisterExitCleanup hands to _atexit_m.</summary>
    internal static void ExitCleanupCallback()
    {
        RunCleanup();
    }

    /// <summary>No default value appears in the code: the settings take the record's zeroed state.</summary>
    internal static void SetDefaultOptimizationSettings(OptimizationSettings* settings)
    {
        *settings = default(OptimizationSettings);
    }
}
