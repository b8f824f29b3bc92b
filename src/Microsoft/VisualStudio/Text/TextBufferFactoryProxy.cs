/*
 * Creates text buffers by passing each call to the buffer factory that the production site's
 * Instance property returns. A buffer can be created empty, from a string, or from a TextReader.
 */
using System.IO;
using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;
using Microsoft.VisualStudio.Utilities;
using Microsoft.VisualStudio.Text;

namespace Microsoft.VisualStudio.Text
{
  internal sealed class TextBufferFactoryProxy : ITextBufferFactory, IProduction
  {
    private IProductionSite<ITextBufferFactory> _site;
    
    public TextBufferFactoryProxy(IProductionSite<ITextBufferFactory> _site)
    {
      this._site = _site;
    }

    public IProductionSite Site { get { return _site; } }
    
    public ITextBuffer CreateTextBuffer()
    {
      return _site.Instance.CreateTextBuffer();
    }
    
    public ITextBuffer CreateTextBuffer(string text, IContentType contentType)
    {
      return _site.Instance.CreateTextBuffer(text, contentType);
    }
    
    /// <summary>
    /// The reader is handed on as it is. This class neither reads from it nor disposes it.
    /// </summary>
    public ITextBuffer CreateTextBuffer(TextReader reader, IContentType contentType)
    {
      return _site.Instance.CreateTextBuffer(reader, contentType);
    }
  }
}
