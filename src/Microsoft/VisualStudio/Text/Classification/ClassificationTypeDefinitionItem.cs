/*
 * Holds one classification type definition: its name and the name it derives from, both strings
 * set through internal setters and null until set. It has no site and no other behaviour.
 */
namespace Microsoft.VisualStudio.Text.Classification
{
    using Microsoft.VisualStudio.AssetSystem;
    using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;

    internal sealed class ClassificationTypeDefinitionItem : IClassificationTypeDefinition
    {
        private string name;
        private string derivesFrom;

        public string Name
        {
            get { return this.name; }
            internal set { this.name = value; }
        }
 
        public string DerivesFrom
        {
            get { return this.derivesFrom; }
            internal set { this.derivesFrom = value; }
        }
    }
}
