/*
 * Builds a buffer graph for a text buffer by passing the call to the graph factory that the
 * production site supplies, reading Instance on each call. The buffer goes through unchanged and
 * the graph is returned as received.
 */
using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Projection;

namespace Microsoft.VisualStudio.Text.Projection
{
  internal sealed class BufferGraphFactoryProxy : IBufferGraphFactory, IProduction
  {
    private IProductionSite<IBufferGraphFactory> _site;

    public BufferGraphFactoryProxy(IProductionSite<IBufferGraphFactory> _site)
    {
      this._site = _site;
    }

    public IProductionSite Site { get { return _site; } }

    public IBufferGraph CreateBufferGraph(ITextBuffer textBuffer)
    {
      return _site.Instance.CreateBufferGraph(textBuffer);
    }
  }
}
