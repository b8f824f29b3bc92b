/*
 * Looks up the IntelliSense session stack for a text view by asking the map that the production
 * site's Instance property returns, on every call. No per-view lookup or caching happens in this
 * class.
 */
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;
using Microsoft.VisualStudio.Language.Intellisense;

namespace Microsoft.VisualStudio.Language.Intellisense
{
  internal sealed class IntellisenseSessionStackMapProxy : IIntellisenseSessionStackMap, IProduction
  {
    private IProductionSite<IIntellisenseSessionStackMap> _site;
    
    public IntellisenseSessionStackMapProxy(IProductionSite<IIntellisenseSessionStackMap> _site)
    {
      this._site = _site;
    }

    public IProductionSite Site { get { return _site; } }
    
    public IIntellisenseSessionStack GetStackForTextView(ITextView textView)
    {
      return _site.Instance.GetStackForTextView(textView);
    }
  }
}
