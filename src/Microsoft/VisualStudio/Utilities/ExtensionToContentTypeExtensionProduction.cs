/*
 * Carries one mapping from a file extension to a content type name, plus the production site that
 * supplies activation state and resources. Both strings are assigned through internal setters and
 * are null until set. Nothing here checks that the named content type exists.
 */
namespace Microsoft.VisualStudio.Utilities
{
    using Microsoft.VisualStudio.AssetSystem;
    using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;
    
    internal sealed class ExtensionToContentTypeExtensionProduction : IExtensionToContentTypeExtension, IProduction
    {
        private IProductionSite _site;
        private string extension;
        private string contentType;

        public ExtensionToContentTypeExtensionProduction(IProductionSite _site)
        {
            this._site = _site;
        }

        public IProductionSite Site
        {
            get { return this._site; }
        }

        public ActivationState ActivationState
        {
            get { return this._site.ActivationState; }
        }

        /// <summary>
        /// Resources is the site object itself, not a separate store.
        /// </summary>
        public IResources Resources
        {
            get { return this._site; }
        }

        public string Extension
        {
            get
            { 
                return this.extension; 
            }
        
            internal set
            {
                this.extension = value; 
            }
        }
 
        public string ContentType
        {
            get
            { 
                return this.contentType; 
            }
        
            internal set
            {
                this.contentType = value; 
            }
        }
     }
}
