/*
 * Creates a text document model for a buffer and an environment through the factory that the
 * production site supplies. It reads Instance on every call and returns the model as received.
 */
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Document;
using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;
using Microsoft.VisualStudio.ApplicationModel.Environments;

namespace Microsoft.VisualStudio.Text.Document
{
  internal sealed class TextDocumentModelFactoryProxy : ITextDocumentModelFactory, IProduction
  {
    private IProductionSite<ITextDocumentModelFactory> _site;
    
    public TextDocumentModelFactoryProxy(IProductionSite<ITextDocumentModelFactory> _site)
    {
      this._site = _site;
    }

    public IProductionSite Site { get { return _site; } }
    
    public ITextDocumentModel CreateTextDocumentModel(ITextBuffer textBuffer, IEnvironment context)
    {
      return _site.Instance.CreateTextDocumentModel(textBuffer, context);
    }
  }
}
