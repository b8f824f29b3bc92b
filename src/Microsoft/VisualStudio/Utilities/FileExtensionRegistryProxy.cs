/*
 * Maps file extensions to content types and back by passing each call, with its arguments
 * unchanged, to the extension registry that the production site's Instance property returns. The
 * class holds only the site and reads Instance on every call.
 */
using System.Collections.Generic;
using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;
using Microsoft.VisualStudio.Utilities;

namespace Microsoft.VisualStudio.Utilities
{

  internal sealed class FileExtensionRegistryProxy : IFileExtensionRegistry, IProduction
  {
    private IProductionSite<IFileExtensionRegistry> _site;
    
    public FileExtensionRegistryProxy(IProductionSite<IFileExtensionRegistry> _site)
    {
      this._site = _site;
    }

    public IProductionSite Site { get { return _site; } }
    
    /// <summary>
    /// The extension string is passed along exactly as given. It is not trimmed and its case is not
    /// changed here.
    /// </summary>
    public IContentType GetContentTypeForExtension(string extension)
    {
      return _site.Instance.GetContentTypeForExtension(extension);
    }
    
    public IEnumerable<string> GetExtensionsForContentType(IContentType contentType)
    {
      return _site.Instance.GetExtensionsForContentType(contentType);
    }
    
    public void AddFileExtension(string extension, IContentType contentType)
    {
      _site.Instance.AddFileExtension(extension, contentType);
    }
    
    public void RemoveFileExtension(string extension)
    {
      _site.Instance.RemoveFileExtension(extension);
    }
  }
}
