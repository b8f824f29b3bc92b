/*
 * Pairs a presenter factory extension from the production site with its name and its before and
 * after strings. Those strings are set through internal setters in the same assembly and stay null
 * until then. Activation state and resources come from the site.
 */
namespace Microsoft.VisualStudio.Language.Intellisense
{
    using Microsoft.VisualStudio.AssetSystem;
    using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;

    internal sealed class IntellisensePresenterFactoryExtensionProduction : IIntellisensePresenterFactoryExtension, IProduction
    {
        /// <summary>
        /// The site is typed to IntellisensePresenterFactoryExtension, so Instance returns that
        /// type directly rather than a factory interface.
        /// </summary>
        private IProductionSite<IntellisensePresenterFactoryExtension> _site;
        private string name;
        private string before;
        private string after;

        public IntellisensePresenterFactoryExtensionProduction(IProductionSite<IntellisensePresenterFactoryExtension> _site)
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
        /// Reads the site's instance on each access.
        /// </summary>
        public IntellisensePresenterFactoryExtension Instance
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
        /// Before and After are plain strings stored as given; no check is made that they name
        /// existing presenters.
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
     }
}
