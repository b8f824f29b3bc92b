/*
 * Creates annotation sets over a text buffer by passing each call to the factory supplied by the
 * production site.
 */
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Annotation;
using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;

namespace Microsoft.VisualStudio.Text.Annotation
{
  internal sealed class AnnotationSetFactoryProxy : IAnnotationSetFactory, IProduction
  {
    private IProductionSite<IAnnotationSetFactory> _site;
    
    public AnnotationSetFactoryProxy(IProductionSite<IAnnotationSetFactory> _site)
    {
      this._site = _site;
    }

    public IProductionSite Site { get { return _site; } }
    
    /// <summary>
    /// T is passed explicitly to the inner generic method. The class constraint here has to match
    /// the interface's constraint, so annotations stay reference types. CreateManualAnnotationSet
    /// forwards the same way.
    /// </summary>
    public IAnnotationSet<T> CreateAnnotationSet<T>(ITextBuffer buffer) where T : class
    {
      return _site.Instance.CreateAnnotationSet<T>(buffer);
    }
    
    public IManualAnnotationSet<T> CreateManualAnnotationSet<T>(ITextBuffer buffer) where T : class
    {
      return _site.Instance.CreateManualAnnotationSet<T>(buffer);
    }
  }
}
