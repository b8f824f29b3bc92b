/*
 * Gets the text marker provider for a text view by passing the call to the factory that the
 * production site's Instance property returns, on every call.
 */
using System.Diagnostics.CodeAnalysis;
using System.Collections.ObjectModel;
using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;
using Microsoft.VisualStudio.Text.Adornments;

namespace Microsoft.VisualStudio.Text.Adornments
{

  internal sealed class TextMarkerAdornmentProviderFactoryProxy : ITextMarkerAdornmentProviderFactory, IProduction
  {
    private IProductionSite<ITextMarkerAdornmentProviderFactory> _site;
    
    public TextMarkerAdornmentProviderFactoryProxy(
      IProductionSite<ITextMarkerAdornmentProviderFactory> _site)
    {
      this._site = _site;
    }

    public IProductionSite Site { get { return _site; } }
    
    /// <summary>
    /// The fully qualified ITextView matches the interface's parameter type. The view is passed on
    /// unchanged and the provider is returned as received.
    /// </summary>
    public ITextMarkerProvider GetTextMarkerProvider(Microsoft.VisualStudio.Text.Editor.ITextView textView)
    {
      return _site.Instance.GetTextMarkerProvider(textView);
    }
  }
}
