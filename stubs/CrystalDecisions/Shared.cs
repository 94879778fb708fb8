// Stand-in for SAP Crystal Reports' CrystalDecisions.Shared (a report renderer, not rebuilt here):
// only the types the project names, as plain types.
namespace CrystalDecisions.Shared
{
    /// <summary>A report parameter: its name and the value set with SetParameterValue.</summary>
    public interface IParameterField
    {
        string Name { get; }
        object CurrentValue { get; }
    }

    /// <summary>Named by the typed reports' toolbox attribute only; there is no export here.</summary>
    public class ExportOptions
    {
    }

    /// <summary>The request handed to a cached report's cache key; carries nothing here.</summary>
    public class RequestContext
    {
    }
}
