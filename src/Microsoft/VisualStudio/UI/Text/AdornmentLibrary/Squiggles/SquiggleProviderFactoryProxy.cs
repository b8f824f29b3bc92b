/*
 * Gets the squiggle provider for a text view by passing the call to the factory that the
 * production site's Instance property returns. The view goes through unchanged and the provider is
 * returned as received. The class holds only the site.
 */
using System.Diagnostics.CodeAnalysis;

using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;
using Microsoft.VisualStudio.UI.Text.AdornmentLibrary.Squiggles;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Language.Intellisense;

namespace Microsoft.VisualStudio.UI.Text.AdornmentLibrary.Squiggles
{
  internal sealed class SquiggleProviderFactoryProxy : ISquiggleProviderFactory, IProduction
  {
    private IProductionSite<ISquiggleProviderFactory> _site;
    
    public SquiggleProviderFactoryProxy(IProductionSite<ISquiggleProviderFactory> _site)
    {
      this._site = _site;
    }

    public IProductionSite Site { get { return _site; } }
    
    public ISquiggleProvider GetSquiggleProvider(ITextView textView)
    {
      return _site.Instance.GetSquiggleProvider(textView);
    }
  }
}
