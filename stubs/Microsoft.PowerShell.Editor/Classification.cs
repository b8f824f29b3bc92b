/*
 * Stand-in for the editor platform's classification: classification types and their registry, the
 * formats that the classification format map turns into text properties, and the classifier
 * aggregator over the classifier providers described for a buffer's content type. Nothing draws, so
 * text properties are plain values: font names and brush strings as the formats give them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.VisualStudio.ApplicationModel.Environments;
using Microsoft.VisualStudio.AssetSystem;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Text.Implementation;
using Microsoft.VisualStudio.Utilities;

namespace Microsoft.VisualStudio.Text.Classification
{
    /// <summary>
    /// Here only the classification name is exposed. In the Visual Studio editor, this interface
    /// also has IsOfType and BaseTypes, so code working through this interface alone cannot test
    /// derivation here.
    /// </summary>
    public interface IClassificationType
    {
        string Classification { get; }
    }

    public interface IClassificationTypeDefinition
    {
        string Name { get; }

        string DerivesFrom { get; }
    }

    public interface IClassificationTypeExtension : IExtension
    {
        IEnumerable<IClassificationTypeDefinition> ClassificationTypes { get; }
    }

    public interface IClassificationTypeRegistry
    {
        IClassificationType GetClassificationType(string type);

        IClassificationType CreateTransientClassificationType(IEnumerable<IClassificationType> baseTypes);

        IClassificationType CreateTransientClassificationType(IClassificationType[] baseTypes);
    }

    public interface IClassificationFormatExtension : IExtension
    {
        IEnumerable<IClassificationTypeDefinition> ClassificationTypes { get; }

        string ForegroundBrushXaml { get; }

        string ForegroundBrushHexValue { get; }

        string BackgroundBrushXaml { get; }

        string BackgroundBrushHexValue { get; }

        int? Culture { get; }

        double? FontHintingSize { get; }

        double? FontRenderingSize { get; }

        string TextEffectsXaml { get; }

        string TextDecorationsXaml { get; }

        string FontFamily { get; }

        string FontStyle { get; }

        string FontWeight { get; }

        string FontStretch { get; }

        string FallbackFontFamily { get; }

        string Before { get; }

        string After { get; }
    }

    public interface IClassificationFormatMap
    {
        TextFormattingRunProperties GetTextProperties(IClassificationType classificationType);

        void SetTextProperties(IClassificationType classificationType, TextFormattingRunProperties properties);

        ReadOnlyCollection<IClassificationType> CurrentPriorityOrder { get; }

        void SwapPriorities(IClassificationType firstType, IClassificationType secondType);

        event EventHandler<EventArgs> ClassificationFormatMapChanged;
    }

    /// <summary>
    /// Empty in this stub. The editor's IClassifier has GetClassificationSpans and the
    /// ClassificationChanged event, so an aggregate classifier here only holds its classifiers and
    /// yields no spans.
    /// </summary>
    public interface IClassifier
    {
    }

    public delegate IClassifier ClassifierProvider(ITextBuffer textBuffer, IEnvironment context);

    public interface IClassifierProviderExtension : IExtension
    {
        ClassifierProvider Instance { get; }

        IEnumerable<string> ContentTypes { get; }
    }

    public interface IClassifierAggregatorProvider
    {
        IClassifier GetClassifier(ITextBuffer textBuffer, IEnvironment context);
    }
}

namespace Microsoft.VisualStudio.Text.Editor
{
    /// <summary>
    /// The look of one classification, as plain values.
    /// </summary>
    public sealed class TextFormattingRunProperties
    {
        /// <summary>
        /// Each property here has a public setter, so a stored instance can be changed in place
        /// without raising ClassificationFormatMapChanged. The editor's TextFormattingRunProperties
        /// is immutable, and its Set methods return new instances instead.
        /// </summary>
        public string FontFamily { get; set; }

        public string FontStyle { get; set; }

        public string FontWeight { get; set; }

        public string FontStretch { get; set; }

        public double? FontRenderingSize { get; set; }

        public string ForegroundBrush { get; set; }

        public string BackgroundBrush { get; set; }
    }
}

namespace Microsoft.VisualStudio.Text.Classification.Implementation
{
    public sealed class ClassificationType : IClassificationType
    {
        public ClassificationType(string classification, IEnumerable<IClassificationType> baseTypes)
        {
            Classification = classification;
            BaseTypes = baseTypes;
        }

        public string Classification { get; }

        public IEnumerable<IClassificationType> BaseTypes { get; }
    }

    public sealed class ClassificationTypeRegistryImpl : IClassificationTypeRegistry
    {
        private IEnumerable<IClassificationTypeExtension> _classificationTypeExtensions;
        private Dictionary<string, IClassificationType> _types;

        /// <summary>
        /// Built on first use from every described definition, each over the type it derives from.
        /// </summary>
        private Dictionary<string, IClassificationType> Types
        {
            get
            {
                if (_types == null)
                {
                    Dictionary<string, IClassificationTypeDefinition> definitions = new Dictionary<string, IClassificationTypeDefinition>();
                    foreach (IClassificationTypeDefinition definition in _classificationTypeExtensions.SelectMany(extension => extension.ClassificationTypes))
                    {
                        definitions[definition.Name] = definition;
                    }
                    _types = new Dictionary<string, IClassificationType>();
                    foreach (string name in definitions.Keys)
                    {
                        Define(name, definitions);
                    }
                }
                return _types;
            }
        }

        public IClassificationType GetClassificationType(string type)
        {
            IClassificationType classificationType;
            return Types.TryGetValue(type, out classificationType) ? classificationType : null;
        }

        public IClassificationType CreateTransientClassificationType(IEnumerable<IClassificationType> baseTypes)
        {
            List<IClassificationType> types = baseTypes.ToList();
            return new ClassificationType(string.Join(" - ", types.Select(type => type.Classification)), types);
        }

        public IClassificationType CreateTransientClassificationType(IClassificationType[] baseTypes)
        {
            return CreateTransientClassificationType((IEnumerable<IClassificationType>)baseTypes);
        }

        private IClassificationType Define(string name, Dictionary<string, IClassificationTypeDefinition> definitions)
        {
            IClassificationType type;
            if (!_types.TryGetValue(name, out type))
            {
                string derivesFrom = definitions[name].DerivesFrom;
                type = new ClassificationType(name, derivesFrom == null ? new IClassificationType[0] : new[] { Define(derivesFrom, definitions) });
                _types.Add(name, type);
            }
            return type;
        }
    }

    public sealed class ClassificationFormatMap : IClassificationFormatMap, IConnector
    {
        private IEnumerable<IClassificationFormatExtension> _formats;
        private IClassificationTypeRegistry _classificationTypeRegsitry;
        private readonly Dictionary<IClassificationType, TextFormattingRunProperties> _properties = new Dictionary<IClassificationType, TextFormattingRunProperties>();
        private readonly List<IClassificationType> _priorityOrder = new List<IClassificationType>();

        public event EventHandler<EventArgs> ClassificationFormatMapChanged;

        public ReadOnlyCollection<IClassificationType> CurrentPriorityOrder { get { return _priorityOrder.AsReadOnly(); } }

        /// <summary>
        /// Takes the text properties of each described format, in the order the formats come.
        /// </summary>
        public void OnConnectorInitialized()
        {
            foreach (IClassificationFormatExtension format in _formats)
            {
                foreach (IClassificationTypeDefinition definition in format.ClassificationTypes)
                {
                    Store(_classificationTypeRegsitry.GetClassificationType(definition.Name), new TextFormattingRunProperties
                    {
                        FontFamily = format.FontFamily,
                        FontStyle = format.FontStyle,
                        FontWeight = format.FontWeight,
                        FontStretch = format.FontStretch,
                        FontRenderingSize = format.FontRenderingSize,
                        ForegroundBrush = format.ForegroundBrushHexValue ?? format.ForegroundBrushXaml,
                        BackgroundBrush = format.BackgroundBrushHexValue ?? format.BackgroundBrushXaml
                    });
                }
            }
        }

        public TextFormattingRunProperties GetTextProperties(IClassificationType classificationType)
        {
            TextFormattingRunProperties properties;
            return _properties.TryGetValue(classificationType, out properties) ? properties : null;
        }

        public void SetTextProperties(IClassificationType classificationType, TextFormattingRunProperties properties)
        {
            Store(classificationType, properties);
            OnChanged();
        }

        public void SwapPriorities(IClassificationType firstType, IClassificationType secondType)
        {
            int first = _priorityOrder.IndexOf(firstType);
            int second = _priorityOrder.IndexOf(secondType);
            _priorityOrder[first] = secondType;
            _priorityOrder[second] = firstType;
            OnChanged();
        }

        private void Store(IClassificationType classificationType, TextFormattingRunProperties properties)
        {
            if (!_properties.ContainsKey(classificationType))
            {
                _priorityOrder.Add(classificationType);
            }
            _properties[classificationType] = properties;
        }

        private void OnChanged()
        {
            ClassificationFormatMapChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// One classifier over the classifiers that the providers for a buffer's content type make.
    /// </summary>
    public sealed class AggregateClassifier : TextBufferPart, IClassifier
    {
        public AggregateClassifier(ITextBuffer textBuffer, IList<IClassifier> classifiers) : base(textBuffer)
        {
            Classifiers = classifiers;
        }

        public IList<IClassifier> Classifiers { get; }
    }

    public sealed class ClassifierAggregatorProvider : IClassifierAggregatorProvider
    {
        private IEnumerable<IClassifierProviderExtension> _classifierProviders;
        private IClassificationTypeRegistry _classificationTypeRegistry;
        private readonly Dictionary<ITextBuffer, IClassifier> _classifiers = new Dictionary<ITextBuffer, IClassifier>();

        public IClassifier GetClassifier(ITextBuffer textBuffer, IEnvironment context)
        {
            return _classifiers.GetOrCreate(textBuffer, buffer => new AggregateClassifier(buffer, _classifierProviders.Where(provider => ContentTypeMatch.Fits(buffer.ContentType, provider.ContentTypes)).Select(provider => provider.Instance(buffer, context)).ToList()));
        }
    }
}
