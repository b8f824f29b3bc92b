/*
 * Looks up classification types by name and creates transient ones from base types, passing each
 * call to the registry that the production site supplies.
 */
using System.Collections.Generic;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Classification;
using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;

namespace Microsoft.VisualStudio.Text.Classification
{
  internal sealed class ClassificationTypeRegistryProxy : IClassificationTypeRegistry, IProduction
  {
    private IProductionSite<IClassificationTypeRegistry> _site;
    
    public ClassificationTypeRegistryProxy(IProductionSite<IClassificationTypeRegistry> _site)
    {
      this._site = _site;
    }

    public IProductionSite Site { get { return _site; } }
    
    public IClassificationType GetClassificationType(string type)
    {
      return _site.Instance.GetClassificationType(type);
    }
    
    public IClassificationType CreateTransientClassificationType(IEnumerable<IClassificationType> baseTypes)
    {
      return _site.Instance.CreateTransientClassificationType(baseTypes);
    }
    
    /// <summary>
    /// An array argument selects this overload rather than the IEnumerable one. Passing an
    /// IClassificationType[] to the inner registry selects its array overload as well. For example,
    /// a call with new[] { a, b } reaches the array version at both levels.
    /// </summary>
    public IClassificationType CreateTransientClassificationType(IClassificationType[] baseTypes)
    {
      return _site.Instance.CreateTransientClassificationType(baseTypes);
    }
  }
}
