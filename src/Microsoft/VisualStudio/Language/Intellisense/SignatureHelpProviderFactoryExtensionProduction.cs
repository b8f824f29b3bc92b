/*
 * Pairs a signature help provider factory from the production site with descriptive metadata: a
 * name, before and after strings, and the content types it serves. The metadata comes from
 * internal setters and is held in this class. The factory is fetched from the site only when
 * Instance is read.
 */
namespace Microsoft.VisualStudio.Language.Intellisense
{
    using System.Collections.Generic;
    using Microsoft.VisualStudio.AssetSystem;
    using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;

    internal sealed class SignatureHelpProviderFactoryExtensionProduction : ISignatureHelpProviderFactoryExtension, IProduction
    {
        /// <summary>
        /// Typed to SignatureHelpProviderFactory so Instance needs no cast.
        /// </summary>
        private IProductionSite<SignatureHelpProviderFactory> _site;
        private string name;
        private string before;
        private string after;
        private IEnumerable<string> contentTypes;

        public SignatureHelpProviderFactoryExtensionProduction(IProductionSite<SignatureHelpProviderFactory> _site)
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

        public IResources Resources
        {
            get { return this._site; }
        }

        /// <summary>
        /// Each read returns the site's current instance.
        /// </summary>
        public SignatureHelpProviderFactory Instance
        {
            get { return this._site.Instance; }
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
 
        /// <summary>
        /// Before and After are stored as plain strings; this class neither validates them nor
        /// checks them against Name.
        /// </summary>
        public string Before
        {
            get
            { 
                return this.before; 
            }
        
            internal set
            {
                this.before = value; 
            }
        }
 
        public string After
        {
            get
            { 
                return this.after; 
            }
        
            internal set
            {
                this.after = value; 
            }
        }
 
        /// <summary>
        /// Stored by reference with no copy; null until set.
        /// </summary>
        public IEnumerable<string> ContentTypes
        {
            get
            { 
                return this.contentTypes; 
            }
        
            internal set
            {
                this.contentTypes = value; 
            }
        }
     }
}
