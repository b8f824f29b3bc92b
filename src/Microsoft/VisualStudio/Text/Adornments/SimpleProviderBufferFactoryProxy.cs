/*
 * Gets the simple provider for a text view through the ISimpleProviderBufferFactory that the
 * production site supplies. It reads Instance again on each call and passes the view and the
 * result through unchanged.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;
using Microsoft.VisualStudio.Text.Adornments;
using Microsoft.VisualStudio.Text.Editor;

namespace Microsoft.VisualStudio.Text.Adornments
{

  internal sealed class SimpleProviderBufferFactoryProxy : ISimpleProviderBufferFactory, IProduction
  {
    private IProductionSite<ISimpleProviderBufferFactory> _site;
    
    public SimpleProviderBufferFactoryProxy(IProductionSite<ISimpleProviderBufferFactory> _site)
    {
      this._site = _site;
    }

    public IProductionSite Site { get { return _site; } }
    
    public ISimpleProvider GetSimpleProvider(ITextView textView)
    {
      return _site.Instance.GetSimpleProvider(textView);
    }
  }
}
