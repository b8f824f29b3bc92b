/*
 * Gets the adornment provider for a text view in a given environment by passing both to the cache
 * that the production site supplies. This class holds only the site and stores no providers
 * itself.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;
using Microsoft.VisualStudio.Text.Adornments;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.ApplicationModel.Environments;

namespace Microsoft.VisualStudio.Text.AdornmentSystem
{
  internal sealed class AdornmentAggregatorCacheProxy : IAdornmentAggregatorCache, IProduction
  {
    private IProductionSite<IAdornmentAggregatorCache> _site;
    
    public AdornmentAggregatorCacheProxy(IProductionSite<IAdornmentAggregatorCache> _site)
    {
      this._site = _site;
    }

    public IProductionSite Site { get { return _site; } }
    
    public IAdornmentProvider GetAdornmentProvider(ITextView textView, IEnvironment context)
    {
      return _site.Instance.GetAdornmentProvider(textView, context);
    }
  }
}
