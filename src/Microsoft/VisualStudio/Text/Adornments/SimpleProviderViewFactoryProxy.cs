/*
 * Gets the simple provider for a text view through the ISimpleProviderViewFactory that the
 * production site supplies. Its shape matches SimpleProviderBufferFactoryProxy, but it forwards to
 * its own separately sited instance.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;
using Microsoft.VisualStudio.Text.Adornments;
using Microsoft.VisualStudio.Text.Editor;

namespace Microsoft.VisualStudio.Text.Adornments
{

  internal sealed class SimpleProviderViewFactoryProxy : ISimpleProviderViewFactory, IProduction
  {
    private IProductionSite<ISimpleProviderViewFactory> _site;
    
    public SimpleProviderViewFactoryProxy(IProductionSite<ISimpleProviderViewFactory> _site)
    {
      this._site = _site;
    }

    public IProductionSite Site { get { return _site; } }
    
    public ISimpleProvider GetSimpleProvider(Microsoft.VisualStudio.Text.Editor.ITextView textView)
    {
      return _site.Instance.GetSimpleProvider(textView);
    }
  }
}
