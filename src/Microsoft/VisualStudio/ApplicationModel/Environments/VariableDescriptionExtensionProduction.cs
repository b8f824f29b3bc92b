/*
 * Describes an environment variable by name and type identifier and exposes the
 * VariableDescription that the production site yields. The descriptive values come from internal
 * setters and are independent of the instance, so reading Name or Type never resolves the site's
 * instance.
 */
namespace Microsoft.VisualStudio.ApplicationModel.Environments
{
    using Microsoft.VisualStudio.AssetSystem;
    using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;
    
    internal sealed class VariableDescriptionExtensionProduction : IVariableDescriptionExtension, IProduction
    {
        /// <summary>
        /// Typed to VariableDescription so Instance can return the site's value without a cast.
        /// </summary>
        private IProductionSite<VariableDescription> _site;
        private string name;
        private TypeIdentifier type;

        public VariableDescriptionExtensionProduction(IProductionSite<VariableDescription> _site)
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
        /// Reads the site's instance on every access; no copy is kept here.
        /// </summary>
        public VariableDescription Instance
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
 
        public TypeIdentifier Type
        {
            get
            { 
                return this.type; 
            }
        
            internal set
            {
                this.type = value; 
            }
        }
     }
}
