/*
 * Pairs a completion provider factory, obtained from the production site, with the metadata
 * describing it: a name, before and after strings, and the content types it serves. The metadata
 * is filled in through internal setters. It can be read without touching the factory, since only
 * Instance resolves the site's instance.
 */
namespace Microsoft.VisualStudio.Language.Intellisense
{
    using System.Collections.Generic;

    using Microsoft.VisualStudio.AssetSystem;
    using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;

    internal sealed class CompletionProviderFactoryExtensionProduction : ICompletionProviderFactoryExtension, IProduction
    {
        /// <summary>
        /// Typed to CompletionProviderFactory so Instance returns the factory without a cast.
        /// </summary>
        private IProductionSite<CompletionProviderFactory> _site;
        private string name;
        private string before;
        private string after;
        private IEnumerable<string> contentTypes;

        public CompletionProviderFactoryExtensionProduction(IProductionSite<CompletionProviderFactory> _site)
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

        public CompletionProviderFactory Instance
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
        /// Before and After are kept as plain strings; nothing here checks that they name other
        /// providers or that the two agree.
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
        /// Stored as given with no copy; a null value stays null for readers.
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
