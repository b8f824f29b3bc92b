/*
 * Gets the editor operations for a text view by passing the view to the provider that the
 * production site's Instance property returns, on every call. The class holds only the site.
 */
using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Text.Operations;

namespace Microsoft.VisualStudio.Text.Operations
{

  internal sealed class EditorOperationsProviderProxy : IEditorOperationsProvider, IProduction
  {
    private IProductionSite<IEditorOperationsProvider> _site;

    public EditorOperationsProviderProxy(IProductionSite<IEditorOperationsProvider> _site)
    {
      this._site = _site;
    }

    public IProductionSite Site { get { return _site; } }

    public IEditorOperations GetEditorOperations(ITextView textView)
    {
      return _site.Instance.GetEditorOperations(textView);
    }
  }
}
