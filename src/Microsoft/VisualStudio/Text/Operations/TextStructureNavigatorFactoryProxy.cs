/*
 * Creates text structure navigators for a buffer and an environment, optionally with an explicit
 * content type, by passing each call to the factory that the production site supplies.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Operations;
using Microsoft.VisualStudio.Utilities;
using Microsoft.VisualStudio.ApplicationModel.Environments;

namespace Microsoft.VisualStudio.Text.Operations
{

  internal sealed class TextStructureNavigatorFactoryProxy : ITextStructureNavigatorFactory, IProduction
  {
    private IProductionSite<ITextStructureNavigatorFactory> _site;
    
    public TextStructureNavigatorFactoryProxy(IProductionSite<ITextStructureNavigatorFactory> _site)
    {
      this._site = _site;
    }

    public IProductionSite Site { get { return _site; } }
    
    /// <summary>
    /// The two-argument overload passes no content type, so this class leaves that choice to the
    /// inner overload. The three-argument overload passes the given content type along unchanged.
    /// </summary>
    public ITextStructureNavigator CreateTextStructureNavigator(ITextBuffer textBuffer, IEnvironment context)
    {
      return _site.Instance.CreateTextStructureNavigator(textBuffer, context);
    }
    
    public ITextStructureNavigator CreateTextStructureNavigator(ITextBuffer textBuffer, IEnvironment context, IContentType contentType)
    {
      return _site.Instance.CreateTextStructureNavigator(textBuffer, context, contentType);
    }
  }
}
