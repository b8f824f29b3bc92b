/*
 * Classification type, format and classifier provider descriptions, the type registry, the
 * format map and the classifier aggregator.
 */
using System.Linq;
using Microsoft.VisualStudio.Language.Intellisense.Implementation;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Classification;
using Microsoft.VisualStudio.Text.Classification.Implementation;
using Microsoft.VisualStudio.Text.Editor;
using Xunit;

namespace Bindings.Tests
{
    /// <summary>
    /// Checks the classification pieces the Bindings composition describes and the services built
    /// on them. It covers how many type and format descriptions there are and which provider
    /// delegates they hold. It then checks how the type registry links each type to its base, how
    /// the format map orders and stores text properties, and which classifiers the aggregator
    /// collects for a buffer. xUnit makes a new class instance for each test, so each test gets its
    /// own Host. Changes to the format map or registry in one test therefore never reach another.
    /// </summary>
    public class ClassificationTests : HostTest
    {
        [Fact]
        public void TypesFormatsAndClassifierProvidersAreDescribed()
        {
            // SelectMany flattens the definitions of every classification type extension, so the
            // count below is of definitions, not of extensions.
            IClassificationTypeDefinition[] types = Extensions<IClassificationTypeExtension>().SelectMany(extension => extension.ClassificationTypes).ToArray();
            IClassifierProviderExtension[] providers = Extensions<IClassifierProviderExtension>();

            Assert.Equal(49, types.Length);
            // The predicate skips any "currentParam" definition without a base. Exactly one with a
            // base must exist, and that base is named "text".
            Assert.Equal("text", Assert.Single(types, type => type.DerivesFrom != null && type.Name == "currentParam").DerivesFrom);
            Assert.Equal(45, Extensions<IClassificationFormatExtension>().Length);
            // Single throws unless a provider lists exactly one content type, so this also
            // requires one content type per provider, in the order the composition returns them.
            Assert.Equal(new[] { "TextOutput", "PowerShell", "Xml", "Ps1Xml", "Xaml", "sighelp" }, providers.Select(provider => provider.ContentTypes.Single()));
            Assert.Equal("CreatePs1Classifier", providers[1].Instance.Method.Name);
            Assert.IsType<PowerShellSE.ClassifierProvider>(providers[1].Instance.Target);
            // Index 1 is the PowerShell provider and index 4 the Xaml one. Their delegates must be
            // bound to one and the same ClassifierProvider object.
            Assert.Same(providers[1].Instance.Target, providers[4].Instance.Target);
            // The delegate is called directly with a fresh TextOutput buffer and a null second
            // argument.
            Assert.IsType<PowerShellSE.TextOutputClassifier>(providers[0].Instance(Buffer("TextOutput", ""), null));
        }

        [Fact]
        public void RegistryDerivesEachTypeFromTheOneItNames()
        {
            IClassificationTypeRegistry registry = Service<IClassificationTypeRegistry>();
            IClassificationType text = registry.GetClassificationType("text");
            IClassificationType number = registry.GetClassificationType("Ps1Classifier.Number");

            // The registry resolves the "text" name in the currentParam definition to the very
            // object it returns for "text".
            Assert.Same(text, Assert.Single(((ClassificationType)registry.GetClassificationType("currentParam")).BaseTypes));
            Assert.Empty(((ClassificationType)number).BaseTypes);
            // An unknown name yields null rather than an exception.
            Assert.Null(registry.GetClassificationType("no such type"));
            // A transient type keeps its base types in the order they were passed: text, then
            // number.
            Assert.Equal(new[] { text, number }, ((ClassificationType)registry.CreateTransientClassificationType(new[] { text, number })).BaseTypes);
        }

        [Fact]
        public void FormatMapGivesTheDescribedTextPropertiesInOrder()
        {
            IClassificationFormatMap map = Service<IClassificationFormatMap>();
            IClassificationTypeRegistry registry = Service<IClassificationTypeRegistry>();
            IClassificationType text = registry.GetClassificationType("text");
            IClassificationType currentParam = registry.GetClassificationType("currentParam");
            TextFormattingRunProperties properties = map.GetTextProperties(text);
            // The handler is attached after the properties are read, so only the swap and the set
            // below are counted.
            int changes = 0;
            map.ClassificationFormatMapChanged += (sender, e) => changes++;

            Assert.Equal("Lucida Console", properties.FontFamily);
            Assert.Equal(12, properties.FontRenderingSize);
            Assert.Equal("#FF000000", properties.ForegroundBrush);
            Assert.Equal("Bold", map.GetTextProperties(currentParam).FontWeight);
            Assert.Equal("TextOutputClassifier.Output", map.CurrentPriorityOrder[0].Classification);
            // Positions 27 and 28 of the priority order hold currentParam just ahead of text. The
            // swap below reverses exactly these two.
            Assert.Equal(new[] { currentParam, text }, map.CurrentPriorityOrder.Skip(27).Take(2));

            map.SwapPriorities(text, currentParam);
            map.SetTextProperties(currentParam, properties);

            Assert.Equal(new[] { text, currentParam }, map.CurrentPriorityOrder.Skip(27).Take(2));
            // The map must hand back the same instance it was given, not a copy.
            Assert.Same(properties, map.GetTextProperties(currentParam));
            // Each of the two calls above raised ClassificationFormatMapChanged once.
            Assert.Equal(2, changes);
        }

        [Fact]
        public void ClassifiersComeFromTheProvidersForTheBufferContentType()
        {
            IClassifierAggregatorProvider aggregator = Service<IClassifierAggregatorProvider>();
            ITextBuffer script = Buffer("PowerShell", "$x");

            AggregateClassifier classifier = Assert.IsType<AggregateClassifier>(aggregator.GetClassifier(script, null));
            AggregateClassifier signatures = Assert.IsType<AggregateClassifier>(aggregator.GetClassifier(Buffer("sighelp", "f(x)"), null));

            // The buffer's content type matches only the PowerShell provider, so the aggregate
            // holds one Ps1Classifier, bound to this buffer.
            Assert.Same(script, Assert.IsType<PowerShellSE.Ps1Classifier>(Assert.Single(classifier.Classifiers)).TextBuffer);
            Assert.IsType<SignatureHelpParameterBoldingClassifier>(Assert.Single(signatures.Classifiers));
            // A second request for the same buffer returns the same aggregate, so aggregates are
            // kept per buffer.
            Assert.Same(classifier, aggregator.GetClassifier(script, null));
            // None of the six provider content types is "text", so a plain text buffer gets an
            // aggregate with no classifiers.
            Assert.Empty(((AggregateClassifier)aggregator.GetClassifier(Buffer("text", ""), null)).Classifiers);
        }
    }
}
