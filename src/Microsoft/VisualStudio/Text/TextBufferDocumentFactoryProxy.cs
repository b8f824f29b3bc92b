/*
 * Builds text buffer documents, either by loading one from a file path with a content type or by
 * wrapping an existing buffer. It also relays the created and disposed events. All of this goes
 * through the factory that the production site's Instance property returns.
 */
using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;
using Microsoft.VisualStudio.Utilities;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Document;
using Microsoft.VisualStudio.Text.Editor;
using System;

namespace Microsoft.VisualStudio.Text
{

  internal sealed class TextBufferDocumentFactoryProxy : ITextBufferDocumentFactory, IProduction
  {
    private IProductionSite<ITextBufferDocumentFactory> _site;
    
    public TextBufferDocumentFactoryProxy(IProductionSite<ITextBufferDocumentFactory> _site)
    {
      this._site = _site;
    }

    public IProductionSite Site { get { return _site; } }
    
    public ITextBufferDocument CreateAndLoadTextBufferDocument(string filePath, IContentType contentType)
    {
      return _site.Instance.CreateAndLoadTextBufferDocument(filePath, contentType);
    }
    
    public ITextBufferDocument CreateTextBufferDocument(ITextBuffer textBuffer, string filePath)
    {
      return _site.Instance.CreateTextBufferDocument(textBuffer, filePath);
    }
    
    /// <summary>
    /// Each add and remove is passed to the instance that is current at that moment, so the handler
    /// is stored on the underlying factory. A remove reaches the same subscription only while
    /// Instance still returns that same object.
    /// </summary>
    public event EventHandler<TextBufferDocumentEventArgs> TextBufferDocumentCreated
    {
      add { _site.Instance.TextBufferDocumentCreated += value; }
      remove { _site.Instance.TextBufferDocumentCreated -= value; }
    }
    
    public event EventHandler<TextBufferDocumentEventArgs> TextBufferDocumentDisposed
    {
      add { _site.Instance.TextBufferDocumentDisposed += value; }
      remove { _site.Instance.TextBufferDocumentDisposed -= value; }
    }
  }
}
