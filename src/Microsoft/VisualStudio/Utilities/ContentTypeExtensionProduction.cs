/*
 * Holds content type metadata (a name, a display name and base type names) alongside the
 * production site that owns it. The values are set through internal setters by code in the same
 * assembly and stay null until then. Activation state and resources both come from the site.
 */
namespace Microsoft.VisualStudio.Utilities
{
    using System.Collections.Generic;

    using Microsoft.VisualStudio.AssetSystem;
    using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;
    
    internal sealed class ContentTypeExtensionProduction : IContentTypeExtension, IProduction
    {
        private IProductionSite _site;
        private string name;
        private string displayName;
        private IEnumerable<string> baseTypes;

        public ContentTypeExtensionProduction(IProductionSite _site)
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
        /// The site object itself serves as the resources, so no separate resources instance
        /// exists.
        /// </summary>
        public IResources Resources
        {
            get { return this._site; }
        }

        public string Name
        {
            get
            { 
                return this.name; 
            }
        
            internal set
            {
                this.name = value; 
            }
        }
 
        public string DisplayName
        {
            get
            { 
                return this.displayName; 
            }
        
            internal set
            {
                this.displayName = value; 
            }
        }
 
        /// <summary>
        /// Base types are stored as the enumerable given, with no copy, so later changes to a
        /// backing collection show through.
        /// </summary>
        public IEnumerable<string> BaseTypes
        {
            get
            { 
                return this.baseTypes; 
            }
        
            internal set
            {
                this.baseTypes = value; 
            }
        }
     }
}
