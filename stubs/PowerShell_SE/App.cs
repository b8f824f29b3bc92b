/*
 * Stand-in for the script editor application. The real application opens an editor window (WPF,
 * not rebuilt here); this one names each file it would open, one line each, and exits with 0.
 */
using System;
using Microsoft.VisualStudio.AssetSystem;

namespace PowerShellSE
{
    public sealed class App : IEntryPoint
    {
        public int Run(string[] args)
        {
            foreach (string path in args)
            {
                Console.WriteLine("Opening {0}", path);
            }
            return 0;
        }
    }
}
