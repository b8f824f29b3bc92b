/*
 * Answers content type lookups, additions and removals by passing each one to the registry that
 * the production site's Instance property returns. The class keeps no state except the site, and
 * it reads Instance again on every member access, so each call reaches whatever object that
 * property yields at that moment.
 */
using System.Collections.Generic;
using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;
using Microsoft.VisualStudio.Utilities;

namespace Microsoft.VisualStudio.Utilities
{

  internal sealed class ContentTypeRegistryProxy : IContentTypeRegistry, IProduction
  {
    private IProductionSite<IContentTypeRegistry> _site;
    
    /// <summary>
    /// The site is stored as given and is not checked for null. A null site therefore shows up only
    /// as a NullReferenceException when a member is first used.
    /// </summary>
    public ContentTypeRegistryProxy(IProductionSite<IContentTypeRegistry> _site)
    {
      this._site = _site;
    }

    public IProductionSite Site { get { return _site; } }
    
    public IContentType GetContentType(string typeName)
    {
      return _site.Instance.GetContentType(typeName);
    }
    
    public IContentType AddContentType(string typeName, string displayName, IEnumerable<string> baseTypeNames)
    {
      return _site.Instance.AddContentType(typeName, displayName, baseTypeNames);
    }
    
    public void RemoveContentType(string typeName)
    {
      _site.Instance.RemoveContentType(typeName);
    }
    
    /// <summary>
    /// Neither property caches its value. Each get asks the current instance again.
    /// </summary>
    public IContentType UnknownContentType { get { return _site.Instance.UnknownContentType; } }
    
    public IEnumerable<IContentType> ContentTypes { get { return _site.Instance.ContentTypes; } }
  }
}
