/*
 * Pairs a statement completion style from the production site with the content types it is meant
 * for. Activation state and resources come from the site, and the content types from an internal
 * setter.
 */
namespace Microsoft.VisualStudio.Language.Intellisense
{
    using System.Collections.Generic;
    using Microsoft.VisualStudio.AssetSystem;
    using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;

    internal sealed class StatementCompletionStyleProviderProduction : IStatementCompletionStyleProvider, IProduction
    {
        /// <summary>
        /// The site yields an IStatementCompletionStyle, which Instance returns unchanged on every
        /// read.
        /// </summary>
        private IProductionSite<IStatementCompletionStyle> _site;
        private IEnumerable<string> contentTypes;

        public StatementCompletionStyleProviderProduction(IProductionSite<IStatementCompletionStyle> _site)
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

        public IStatementCompletionStyle Instance
        {
            get { return this._site.Instance; }
        }

        /// <summary>
        /// Null until set and stored without a copy, so a backing collection changed later shows
        /// through here.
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
