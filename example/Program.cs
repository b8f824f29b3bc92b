/*
 * Starts the script editor by doing the composition runtime's part and no more. It builds the
 * runtime over the Bindings assembly, asks it for the entry point and returns what the entry
 * point's Run returns.
 */
using System.Reflection;
using Microsoft.VisualStudio.AssetSystem;
using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;

internal static class Program
{
    private static int Main(string[] args)
    {
        Composition composition = new Composition(Assembly.Load("Bindings"));
        return composition.GetService<IEntryPoint>().Run(args);
    }
}
