/*
 * Forwards the program entry call to the entry point the production site supplies, passing the
 * argument array through and returning the instance's exit value unchanged.
 */
namespace Microsoft.VisualStudio.AssetSystem
{
    using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;

    internal sealed class EntryPointProduction : IEntryPoint, IProduction
    {
        private IProductionSite<IEntryPoint> _site;

        public EntryPointProduction(IProductionSite<IEntryPoint> _site)
        {
            this._site = _site;
        }

        public IProductionSite Site
        {
            get { return this._site; }
        }

        public int Run(string[] args)
        {
            return this._site.Instance.Run(args);
        }
    }
}
