// Model and scenario lookup: the manager holds its models, and each model its scenarios, as a
// vector of pointers.
internal partial struct MultiDocManager
{
    internal std.ModelVector Models;
}

internal partial struct MultiDocModel
{
    internal std.ScenarioVector Scenarios;
}

internal unsafe partial class Module1
{
    /// <summary>Model <paramref name="index"/> of the manager's list; the index is not checked.</summary>
    internal static MultiDocModel* GetModel(MultiDocManager* manager, int index)
    {
        return (*(MultiDocModel***)&manager->Models)[index];
    }

    /// <summary>Scenario <paramref name="index"/> of the model's list; the index is not checked.</summary>
    internal static MultiDocScenario* GetScenario(MultiDocModel* model, int index)
    {
        return (*(MultiDocScenario***)&model->Scenarios)[index];
    }
}
