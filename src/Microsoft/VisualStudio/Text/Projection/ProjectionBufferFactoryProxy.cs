/*
 * Creates projection buffers from an edit resolver and a list of tracking source spans, with or
 * without an explicit content type, by passing each call to the factory that the production site
 * supplies.
 */
using System.Collections.Generic;
using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Text.Projection;
using Microsoft.VisualStudio.Utilities;

namespace Microsoft.VisualStudio.Text.Projection
{

  internal sealed class ProjectionBufferFactoryProxy : IProjectionBufferFactory, IProduction
  {
    private IProductionSite<IProjectionBufferFactory> _site;

    public ProjectionBufferFactoryProxy(IProductionSite<IProjectionBufferFactory> _site)
    {
      this._site = _site;
    }

    public IProductionSite Site { get { return _site; } }

    public IProjectionBuffer CreateProjectionBuffer(IProjectionEditResolver projectionEditResolver, IContentType contentType, IList<ITrackingSpan> sourceSpans)
    {
      return _site.Instance.CreateProjectionBuffer(projectionEditResolver, contentType, sourceSpans);
    }

    /// <summary>
    /// This overload takes no content type and goes to the inner two-argument overload. This class
    /// picks no content type itself.
    /// </summary>
    public IProjectionBuffer CreateProjectionBuffer(IProjectionEditResolver projectionEditResolver, IList<ITrackingSpan> sourceSpans)
    {
      return _site.Instance.CreateProjectionBuffer(projectionEditResolver, sourceSpans);
    }
  }
}
