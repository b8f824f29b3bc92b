/*
 * Gets the tooltip provider for a text view by passing the call to the factory that the production
 * site's Instance property returns, reading that property on every call.
 */
using System.Diagnostics.CodeAnalysis;
using System.Collections.ObjectModel;
using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;
using Microsoft.VisualStudio.Text.Adornments;

namespace Microsoft.VisualStudio.Text.Adornments
{

  internal sealed class ToolTipProviderFactoryProxy : IToolTipProviderFactory, IProduction
  {
    private IProductionSite<IToolTipProviderFactory> _site;
    
    public ToolTipProviderFactoryProxy(IProductionSite<IToolTipProviderFactory> _site)
    {
      this._site = _site;
    }

    public IProductionSite Site { get { return _site; } }
    
    /// <summary>
    /// The view is passed on unchanged and the provider is returned as received. Nothing is cached
    /// per view.
    /// </summary>
    public IToolTipProvider GetToolTipProvider(Microsoft.VisualStudio.Text.Editor.ITextView textView)
    {
      return _site.Instance.GetToolTipProvider(textView);
    }
  }
}
