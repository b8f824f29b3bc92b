/*
 * Groups a set of classification type definitions under one production site, which also supplies
 * activation state and serves as the resources. The definitions are assigned through an internal
 * setter in the same assembly.
 */
namespace Microsoft.VisualStudio.Text.Classification
{
    using System.Collections.Generic;

    using Microsoft.VisualStudio.AssetSystem;
    using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;

    internal sealed class ClassificationTypeExtensionProduction : IClassificationTypeExtension, IProduction
    {
        private IProductionSite _site;
        private IEnumerable<IClassificationTypeDefinition> classificationTypes;

        public ClassificationTypeExtensionProduction(IProductionSite _site)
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
        /// Stored as the enumerable given; it is null until set, and the entries are not checked
        /// here for duplicate names.
        /// </summary>
        public IEnumerable<IClassificationTypeDefinition> ClassificationTypes
        {
            get { return this.classificationTypes; }
            internal set { this.classificationTypes = value; }
        }
    }
}
