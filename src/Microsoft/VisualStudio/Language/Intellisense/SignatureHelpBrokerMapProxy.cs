/*
 * Gets the signature help broker for a text view from the map that the production site supplies,
 * reading Instance on each call. The class itself therefore holds no per-view state, and it
 * returns the broker as received.
 */
using Microsoft.VisualStudio.Utilities;
using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Language.Intellisense;

namespace Microsoft.VisualStudio.Language.Intellisense
{
  internal sealed class SignatureHelpBrokerMapProxy : ISignatureHelpBrokerMap, IProduction
  {
    private IProductionSite<ISignatureHelpBrokerMap> _site;
    
    public SignatureHelpBrokerMapProxy(IProductionSite<ISignatureHelpBrokerMap> _site)
    {
      this._site = _site;
    }

    public IProductionSite Site { get { return _site; } }
    
    public ISignatureHelpBroker GetBrokerForTextView(ITextView textView)
    {
      return _site.Instance.GetBrokerForTextView(textView);
    }
  }
}
