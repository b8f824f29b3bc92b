/*
 * Builds the list of classification type extensions that the editor registers, one for each colour
 * category, by pairing a named production site with a single classification type definition.
 * CreateClassificationExtensions lists the entries in groups: text output kinds, script tokens,
 * XML markup parts, and then a few general editor items. It hands each tuple of activator,
 * production name, type name and optional base type to CreateClassificationExtension, which does
 * the actual building. The factory passed in is used only to create production sites, and nothing
 * is cached, so every call returns new objects in the listed order.
 */
using Classification = Microsoft.VisualStudio.Text.Classification;
using Runtime = Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;

internal static partial class ExtensionActivator {
    /// <summary>
    /// Returns a new array on every call, with the elements in the same order as the initializer
    /// below. Each entry also gets its own new Runtime.AssemblyActivator, even where the argument
    /// passed to it is the same. So nothing is shared between elements except the factory and the
    /// production-name strings.
    /// </summary>
    public static Classification.IClassificationTypeExtension[] CreateClassificationExtensions(Runtime.IProductionSiteFactory factory) {
        // The text output kinds Output, Error, Warning and Verbose all share this production name.
        // Keeping it in one constant means that changing it renames the production site for that
        // whole group at once.
        const string textOutputClassifier = "PowerShellSE.TextOutputClassifier";
        // Every script-token type shares this production name, from Unknown through
        // TokenInBreakpoint. Editing the string moves all of those types to a different site.
        const string ps1Classifier = "PowerShellSE.Ps1Classifier";
        // All the XML markup types, such as Element, Text, Attribute, Comment and CDATA, are
        // created against this production name.
        const string xmlClassifierBase = "PowerShellSE.XmlClassifierBase";
        // Two of the general types, "(transient)" and "text", share this registry production name.
        // That is why it is kept as a constant, unlike the other two general entries, which give
        // their production names inline.
        const string registry = "Microsoft.VisualStudio.Text.Classification.Implementation.ClassificationTypeRegistryImpl";

        // Only the "currentParam" entry passes a base type, "text". Every other entry passes null,
        // so its definition gets no DerivesFrom value. The last four entries differ from the rest
        // in two ways: they pass a different field to the activator constructor, and they give
        // full type names as their production names.
        return new Classification.IClassificationTypeExtension[] {
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), textOutputClassifier, "TextOutputClassifier.Output", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), textOutputClassifier, "TextOutputClassifier.Error", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), textOutputClassifier, "TextOutputClassifier.Warning", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), textOutputClassifier, "TextOutputClassifier.Verbose", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), ps1Classifier, "Ps1Classifier.Unknown", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), ps1Classifier, "Ps1Classifier.Command", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), ps1Classifier, "Ps1Classifier.CommandParameter", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), ps1Classifier, "Ps1Classifier.CommandArgument", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), ps1Classifier, "Ps1Classifier.Number", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), ps1Classifier, "Ps1Classifier.String", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), ps1Classifier, "Ps1Classifier.Variable", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), ps1Classifier, "Ps1Classifier.Member", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), ps1Classifier, "Ps1Classifier.LoopLabel", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), ps1Classifier, "Ps1Classifier.Attribute", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), ps1Classifier, "Ps1Classifier.Type", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), ps1Classifier, "Ps1Classifier.Operator", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), ps1Classifier, "Ps1Classifier.GroupStart", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), ps1Classifier, "Ps1Classifier.GroupEnd", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), ps1Classifier, "Ps1Classifier.Keyword", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), ps1Classifier, "Ps1Classifier.Comment", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), ps1Classifier, "Ps1Classifier.StatementSeparator", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), ps1Classifier, "Ps1Classifier.NewLine", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), ps1Classifier, "Ps1Classifier.LineContinuation", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), ps1Classifier, "Ps1Classifier.Position", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), ps1Classifier, "Ps1Classifier.TokenInBreakpoint", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), xmlClassifierBase, "XmlClassifierBase.Element", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), xmlClassifierBase, "XmlClassifierBase.Text", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), xmlClassifierBase, "XmlClassifierBase.Attribute", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), xmlClassifierBase, "XmlClassifierBase.Comment", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), xmlClassifierBase, "XmlClassifierBase.CDATA", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), xmlClassifierBase, "XmlClassifierBase.Element", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), xmlClassifierBase, "XmlClassifierBase.Text", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), xmlClassifierBase, "XmlClassifierBase.Attribute", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), xmlClassifierBase, "XmlClassifierBase.Comment", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), xmlClassifierBase, "XmlClassifierBase.CDATA", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), xmlClassifierBase, "XmlClassifierBase.Element", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), xmlClassifierBase, "XmlClassifierBase.Text", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), xmlClassifierBase, "XmlClassifierBase.Attribute", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), xmlClassifierBase, "XmlClassifierBase.Comment", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), xmlClassifierBase, "XmlClassifierBase.CDATA", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), xmlClassifierBase, "XmlClassifierBase.Element", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), xmlClassifierBase, "XmlClassifierBase.Text", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), xmlClassifierBase, "XmlClassifierBase.Attribute", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), xmlClassifierBase, "XmlClassifierBase.Comment", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), xmlClassifierBase, "XmlClassifierBase.CDATA", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.Editor), "Microsoft.VisualStudio.Language.Intellisense.Implementation.Connector", "currentParam", "text"),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.Editor), registry, "(transient)", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.Editor), registry, "text", null),
            CreateClassificationExtension(factory, new Runtime.AssemblyActivator(AssemblyActivator.Editor), "Microsoft.VisualStudio.Text.Editor.Implementation.WpfLineNumberMarginFactory", "line number", null)
        };
    }

    /// <summary>
    /// Takes the production name and type name as given and does not check them, so whatever
    /// strings arrive end up in the definition. A null derivesFrom means the type is defined
    /// without a base type.
    /// </summary>
    private static Classification.IClassificationTypeExtension CreateClassificationExtension(Runtime.IProductionSiteFactory factory, Runtime.AssemblyActivator activator, string productionName, string typeName, string derivesFrom) {
        // Creates the production site first and wraps it in the extension. Each call asks the
        // factory for its own site, even when the activator argument and production name match an
        // earlier call.
        Classification.ClassificationTypeExtensionProduction extension = new Classification.ClassificationTypeExtensionProduction(factory.CreateDataProductionSite(activator, productionName));
        // Makes a new definition item for each extension, so no two extensions share or change the
        // same definition.
        Classification.ClassificationTypeDefinitionItem definition = new Classification.ClassificationTypeDefinitionItem();
        // The type name is copied unchanged. For example, "Ps1Classifier.Number" becomes the Name
        // of this definition, with no prefix added.
        definition.Name = typeName;
        // If derivesFrom is null, the property is not set and keeps its default. So for every
        // entry except "currentParam", DerivesFrom is never assigned.
        if (derivesFrom != null) {
            // For "currentParam", this sets DerivesFrom to "text", the same string that another
            // entry in the list registers under the registry production name.
            definition.DerivesFrom = derivesFrom;
        }
        // Wraps the definition in a one-element array, so each extension returned here carries
        // exactly one classification type. Adding a category therefore means adding a new entry to
        // the list, not extending this array.
        extension.ClassificationTypes = new Classification.IClassificationTypeDefinition[] { definition };
        // Hands the finished extension back to its slot in the array initializer, which fixes its
        // position in the returned list.
        return extension;
    }
}
