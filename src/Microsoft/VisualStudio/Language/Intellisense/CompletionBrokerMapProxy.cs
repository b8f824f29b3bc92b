/*
 * Returns the completion broker for a text view by passing the view to the broker map that the
 * production site supplies, reading Instance on each call. Nothing is kept per view here.
 */
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;
using Microsoft.VisualStudio.Language.Intellisense;

namespace Microsoft.VisualStudio.Language.Intellisense
{
  internal sealed class CompletionBrokerMapProxy : ICompletionBrokerMap, IProduction
  {
    private IProductionSite<ICompletionBrokerMap> _site;
    
    public CompletionBrokerMapProxy(IProductionSite<ICompletionBrokerMap> _site)
    {
      this._site = _site;
    }

    public IProductionSite Site { get { return _site; } }
    
    public ICompletionBroker GetBrokerForTextView(ITextView textView)
    {
      return _site.Instance.GetBrokerForTextView(textView);
    }
  }
}
