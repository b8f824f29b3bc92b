/*
 * Creates a scroll map for a text view by passing the call to the factory that the production site
 * supplies, reading Instance on each call.
 */
using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;

namespace Microsoft.VisualStudio.Text.Editor
{

  internal sealed class ScrollMapFactoryProxy : IScrollMapFactory, IProduction
  {
    private IProductionSite<IScrollMapFactory> _site;

    public ScrollMapFactoryProxy(IProductionSite<IScrollMapFactory> _site)
    {
      this._site = _site;
    }

    public IProductionSite Site { get { return _site; } }

    public IScrollMap Create(ITextView textView)
    {
      return _site.Instance.Create(textView);
    }
  }
}
