/*
 * Loads the two assemblies whose parts the bindings describe: the script editor application
 * (PowerShell_SE) and the editor platform (Microsoft.PowerShell.Editor). Each loader is also held,
 * wrapped in the runtime's AssemblyActivator delegate, in a static field: PowerShellSe for the
 * application and Editor for the editor. The sites keep the delegate and call it before they
 * produce.
 */
using System.Reflection;

/// <summary>
/// The bare name AssemblyActivator means this class throughout the global namespace, so the
/// runtime's delegate type is always written out in full here and where the fields are read.
/// </summary>
internal static class AssemblyActivator
{
    public static readonly Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator PowerShellSe = new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(GetPowerShellSeAssembly);

    public static readonly Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator Editor = new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(GetEditorAssembly);

    /// <summary>
    /// Loads the application by its simple name, so the runtime's probing decides which file that is.
    /// </summary>
    public static Assembly GetPowerShellSeAssembly()
    {
        return Assembly.Load("PowerShell_SE");
    }

    public static Assembly GetEditorAssembly()
    {
        return Assembly.Load("Microsoft.PowerShell.Editor");
    }
}
