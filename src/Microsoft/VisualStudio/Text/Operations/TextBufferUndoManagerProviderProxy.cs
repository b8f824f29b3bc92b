/*
 * Gets the undo manager for a text buffer by passing the call to the provider that the production
 * site supplies, on each call. No manager is kept per buffer here, so repeated calls return
 * whatever the provider returns.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Operations;

namespace Microsoft.VisualStudio.Text.Operations
{

  internal sealed class TextBufferUndoManagerProviderProxy : ITextBufferUndoManagerProvider, IProduction
  {
    private IProductionSite<ITextBufferUndoManagerProvider> _site;
    
    public TextBufferUndoManagerProviderProxy(IProductionSite<ITextBufferUndoManagerProvider> _site)
    {
      this._site = _site;
    }

    public IProductionSite Site { get { return _site; } }
    
    public ITextBufferUndoManager GetTextBufferUndoManager(ITextBuffer textBuffer)
    {
      return _site.Instance.GetTextBufferUndoManager(textBuffer);
    }
  }
}
