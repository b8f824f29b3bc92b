/*
 * Gets the brace marker provider for a text view by passing the call to the factory that the
 * production site's Instance property returns, reading that property on every call.
 */
using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;

namespace Microsoft.VisualStudio.Text.Adornments
{

  internal sealed class BraceMarkerProviderFactory : IBraceMarkerProviderFactory, IProduction
  {
    private IProductionSite<IBraceMarkerProviderFactory> _site;
    
    public BraceMarkerProviderFactory(IProductionSite<IBraceMarkerProviderFactory> _site)
    {
      this._site = _site;
    }

    public IProductionSite Site { get { return _site; } }
    
    /// <summary>
    /// The view is passed on unchanged and the provider is returned as received. Nothing is cached
    /// per view.
    /// </summary>
    public IBraceMarkerProvider GetBraceMarkerProvider(Microsoft.VisualStudio.Text.Editor.ITextView textView)
    {
      return _site.Instance.GetBraceMarkerProvider(textView);
    }
  }
}
