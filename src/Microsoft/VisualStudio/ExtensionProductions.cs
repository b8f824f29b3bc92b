/*
 * Describes editor extensions to a component host, one sealed adapter per extension kind, each
 * wrapping the production site it receives in its constructor. Every adapter forwards Site,
 * ActivationState and Resources to that one stored site, so the site is the only state each
 * adapter holds. Metadata properties such as content types, names, ordering strings and formatting
 * values have internal setters, so only code in this assembly fills them after construction.
 * Adapters built on a generic site also expose Instance, which reads the extension through the
 * site on each access; adapters built on the non-generic site carry metadata only.
 */
using System.Collections.Generic;
using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;

namespace Microsoft.VisualStudio.Text.Document
{
    /// <summary>
    /// Adapter for a content-specific document model factory; the typed site lets Instance return
    /// the factory without a cast.
    /// </summary>
    internal sealed class ContentSpecificDocumentModelProduction : IContentSpecificTextDocumentModelFactoryExtension, IProduction
    {
        /// <summary>
        /// Returns the same stored object as Resources, typed as the non-generic site; a null site
        /// gives null here rather than an exception.
        /// </summary>
        public IProductionSite Site { get { return _site; } }
        /// <summary>
        /// Read from the site on every call, so it always reflects the site's current state; a null
        /// site throws NullReferenceException here.
        /// </summary>
        public Microsoft.VisualStudio.AssetSystem.ActivationState ActivationState { get { return _site.ActivationState; } }
        /// <summary>
        /// The site itself serves as the resources object, so no separate resources instance
        /// exists.
        /// </summary>
        public Microsoft.VisualStudio.AssetSystem.IResources Resources { get { return _site; } }
        
        /// <summary>
        /// Stays null, not empty, until assembly code assigns it, so readers must handle null.
        /// </summary>
        public IEnumerable<string> ContentTypes { get; internal set; }
        /// <summary>
        /// Fetched through the site on each access with no local caching, so repeated reads see
        /// whatever the site returns at that moment.
        /// </summary>
        public ContentSpecificTextDocumentModelFactory Instance { get { return _site.Instance; } }
        
        /// <summary>
        /// The site is not checked for null; a null value only fails later, when ActivationState or
        /// Instance is read.
        /// </summary>
        public ContentSpecificDocumentModelProduction(IProductionSite<ContentSpecificTextDocumentModelFactory> _site)
        {
            // The parameter shares the field's name, so this. is required; without it the
            // parameter would be assigned to itself and the field would stay null.
            this._site = _site;
        }
        private IProductionSite<ContentSpecificTextDocumentModelFactory> _site;
    }
}

namespace Microsoft.VisualStudio.Text.Operations
{
    /// <summary>
    /// Same adapter pattern for a text structure navigator cache factory, keyed by content types.
    /// </summary>
    internal sealed class TextStructureNavigatorCacheProduction : ITextStructureNavigatorCacheExtension, IProduction
    {
        public IProductionSite Site { get { return _site; } }
        public Microsoft.VisualStudio.AssetSystem.ActivationState ActivationState { get { return _site.ActivationState; } }
        public Microsoft.VisualStudio.AssetSystem.IResources Resources { get { return _site; } }
        
        public IEnumerable<string> ContentTypes { get; internal set; }
        /// <summary>
        /// Each read delegates to the site, so the cache factory is never held by this adapter.
        /// </summary>
        public TextStructureNavigatorCacheFactory Instance { get { return _site.Instance; } }
        
        public TextStructureNavigatorCacheProduction(IProductionSite<TextStructureNavigatorCacheFactory> _site)
        {
            this._site = _site;
        }
        private IProductionSite<TextStructureNavigatorCacheFactory> _site;
    }
}

namespace Microsoft.VisualStudio.Text.AdornmentSystem
{
    /// <summary>
    /// Adapter for an adornment provider factory, filtered by the content types stored below.
    /// </summary>
    internal sealed class AdornmentProviderFactoryProduction : IAdornmentProviderFactoryExtension, IProduction
    {
        public IProductionSite Site { get { return _site; } }
        public Microsoft.VisualStudio.AssetSystem.ActivationState ActivationState { get { return _site.ActivationState; } }
        public Microsoft.VisualStudio.AssetSystem.IResources Resources { get { return _site; } }
        
        /// <summary>
        /// Null until set, which is different from an empty list of content types.
        /// </summary>
        public IEnumerable<string> ContentTypes { get; internal set; }
        public AdornmentProviderFactory Instance { get { return _site.Instance; } }
        
        public AdornmentProviderFactoryProduction(IProductionSite<AdornmentProviderFactory> _site)
        {
            this._site = _site;
        }
        private IProductionSite<AdornmentProviderFactory> _site;
    }
}

namespace Microsoft.VisualStudio.Text.Editor
{
    /// <summary>
    /// Adapter for a text view service, carrying content types alongside the service reached
    /// through the site.
    /// </summary>
    internal sealed class TextViewServiceProduction : ITextViewServiceExtension, IProduction
    {
        public IProductionSite Site { get { return _site; } }
        public Microsoft.VisualStudio.AssetSystem.ActivationState ActivationState { get { return _site.ActivationState; } }
        public Microsoft.VisualStudio.AssetSystem.IResources Resources { get { return _site; } }
        
        public IEnumerable<string> ContentTypes { get; internal set; }
        public TextViewService Instance { get { return _site.Instance; } }
        
        public TextViewServiceProduction(IProductionSite<TextViewService> _site)
        {
            this._site = _site;
        }
        private IProductionSite<TextViewService> _site;
    }
}

namespace Microsoft.VisualStudio.Text.Adornments
{
    /// <summary>
    /// Unlike the content-type adapters, this one is keyed by a single visual factory type string.
    /// </summary>
    internal sealed class WpfVisualFactoryProduction : IWpfVisualFactoryExtension, IProduction
    {
        public IProductionSite Site { get { return _site; } }
        public Microsoft.VisualStudio.AssetSystem.ActivationState ActivationState { get { return _site.ActivationState; } }
        public Microsoft.VisualStudio.AssetSystem.IResources Resources { get { return _site; } }
        
        /// <summary>
        /// A plain string with no validation; null until assigned.
        /// </summary>
        public string VisualFactoryType { get; internal set; }
        public WpfVisualFactory Instance { get { return _site.Instance; } }
        
        public WpfVisualFactoryProduction(IProductionSite<WpfVisualFactory> _site)
        {
            this._site = _site;
        }
        private IProductionSite<WpfVisualFactory> _site;
    }
}

namespace Microsoft.VisualStudio.Text.AdornmentSystem
{
    /// <summary>
    /// Adapter for an adornment surface factory, keyed by the adornment type it supports rather
    /// than by content types.
    /// </summary>
    internal sealed class AdornmentSurfaceFactoryProduction : IAdornmentSurfaceFactoryExtension, IProduction
    {
        public IProductionSite Site { get { return _site; } }
        public Microsoft.VisualStudio.AssetSystem.ActivationState ActivationState { get { return _site.ActivationState; } }
        public Microsoft.VisualStudio.AssetSystem.IResources Resources { get { return _site; } }
        
        /// <summary>
        /// Holds a type identifier that is set after construction; nothing here checks it against
        /// the factory.
        /// </summary>
        public Microsoft.VisualStudio.AssetSystem.TypeIdentifier SupportedAdornmentType { get; internal set; }
        public AdornmentSurfaceFactory Instance { get { return _site.Instance; } }
        
        public AdornmentSurfaceFactoryProduction(IProductionSite<AdornmentSurfaceFactory> _site)
        {
            this._site = _site;
        }
        private IProductionSite<AdornmentSurfaceFactory> _site;
    }
}

namespace Microsoft.VisualStudio.Text.Classification
{
    /// <summary>
    /// Metadata-only adapter: it takes the non-generic site and exposes no Instance, so all of its
    /// value lies in the formatting properties below.
    /// </summary>
    internal sealed class ClassificationFormatProduction : IClassificationFormatExtension, IProduction
    {
        public IProductionSite Site { get { return _site; } }
        public Microsoft.VisualStudio.AssetSystem.ActivationState ActivationState { get { return _site.ActivationState; } }
        public Microsoft.VisualStudio.AssetSystem.IResources Resources { get { return _site; } }
        
        /// <summary>
        /// Classification types this format applies to; null until assigned.
        /// </summary>
        public IEnumerable<IClassificationTypeDefinition> ClassificationTypes { get; internal set; }
        /// <summary>
        /// Each brush can be given as XAML or as a hex value; the two are stored independently and
        /// nothing here stops both from being set.
        /// </summary>
        public string ForegroundBrushXaml { get; internal set; }
        public string ForegroundBrushHexValue { get; internal set; }
        public string BackgroundBrushXaml { get; internal set; }
        public string BackgroundBrushHexValue { get; internal set; }
        /// <summary>
        /// Nullable, so null means no value was supplied, distinct from zero.
        /// </summary>
        public System.Nullable<int> Culture { get; internal set; }
        /// <summary>
        /// Hinting and rendering sizes are separate nullable values; either can be null while the
        /// other is set.
        /// </summary>
        public System.Nullable<double> FontHintingSize { get; internal set; }
        public System.Nullable<double> FontRenderingSize { get; internal set; }
        /// <summary>
        /// Text effects and decorations are kept as raw XAML strings and are not parsed here.
        /// </summary>
        public string TextEffectsXaml { get; internal set; }
        public string TextDecorationsXaml { get; internal set; }
        /// <summary>
        /// Font settings are plain strings, null when unset; no font lookup happens in this class.
        /// </summary>
        public string FontFamily { get; internal set; }
        public string FontStyle { get; internal set; }
        public string FontWeight { get; internal set; }
        public string FontStretch { get; internal set; }
        public string FallbackFontFamily { get; internal set; }
        /// <summary>
        /// Before and After hold ordering names relative to other formats; both are unchecked
        /// strings.
        /// </summary>
        public string Before { get; internal set; }
        public string After { get; internal set; }
        
        public ClassificationFormatProduction(IProductionSite _site)
        {
            this._site = _site;
        }
        private IProductionSite _site;
    }
}

namespace Microsoft.VisualStudio.Text.Editor
{
    /// <summary>
    /// Adapter with no metadata at all: only the line transform source factory reached through the
    /// site.
    /// </summary>
    internal sealed class LineTransformSourceFactoryProduction : ILineTransformSourceFactoryExtension, IProduction
    {
        public IProductionSite Site { get { return _site; } }
        public Microsoft.VisualStudio.AssetSystem.ActivationState ActivationState { get { return _site.ActivationState; } }
        public Microsoft.VisualStudio.AssetSystem.IResources Resources { get { return _site; } }
        
        public LineTransformSourceFactory Instance { get { return _site.Instance; } }
        
        public LineTransformSourceFactoryProduction(IProductionSite<LineTransformSourceFactory> _site)
        {
            this._site = _site;
        }
        private IProductionSite<LineTransformSourceFactory> _site;
    }
}

namespace Microsoft.VisualStudio.Text.Editor
{
    /// <summary>
    /// Margin adapter carrying a name, ordering strings and a placement.
    /// </summary>
    internal sealed class WpfTextViewMarginProduction : IWpfTextViewMarginFactoryExtension, IProduction
    {
        public IProductionSite Site { get { return _site; } }
        public Microsoft.VisualStudio.AssetSystem.ActivationState ActivationState { get { return _site.ActivationState; } }
        public Microsoft.VisualStudio.AssetSystem.IResources Resources { get { return _site; } }
        
        public string Name { get; internal set; }
        /// <summary>
        /// Ordering names relative to other margins, stored as given; a name may appear in both,
        /// since nothing here checks them.
        /// </summary>
        public string Before { get; internal set; }
        public string After { get; internal set; }
        /// <summary>
        /// Holds the enum's zero value until assembly code assigns a placement.
        /// </summary>
        public MarginPlacement MarginPlacement { get; internal set; }
        public WpfTextViewMarginFactory Instance { get { return _site.Instance; } }
        
        public WpfTextViewMarginProduction(IProductionSite<WpfTextViewMarginFactory> _site)
        {
            this._site = _site;
        }
        private IProductionSite<WpfTextViewMarginFactory> _site;
    }
}

namespace Microsoft.VisualStudio.Text.Editor
{
    /// <summary>
    /// Key processor adapter with a name plus Before and After ordering strings, so processors can
    /// be ordered by name.
    /// </summary>
    internal sealed class KeyProcessorFactoryProduction : IKeyProcessorFactoryExtension, IProduction
    {
        public IProductionSite Site { get { return _site; } }
        public Microsoft.VisualStudio.AssetSystem.ActivationState ActivationState { get { return _site.ActivationState; } }
        public Microsoft.VisualStudio.AssetSystem.IResources Resources { get { return _site; } }
        
        public string Name { get; internal set; }
        public string Before { get; internal set; }
        public string After { get; internal set; }
        /// <summary>
        /// Read through the site on each access, like the other Instance properties.
        /// </summary>
        public KeyProcessorFactory Instance { get { return _site.Instance; } }
        
        public KeyProcessorFactoryProduction(IProductionSite<KeyProcessorFactory> _site)
        {
            this._site = _site;
        }
        private IProductionSite<KeyProcessorFactory> _site;
    }
}

namespace Microsoft.VisualStudio.Text.Editor
{
    /// <summary>
    /// Adapter exposing only the mouse binding factory, with no ordering or content-type metadata.
    /// </summary>
    internal sealed class MouseBindingFactoryProduction : IMouseBindingFactoryExtension, IProduction
    {
        public IProductionSite Site { get { return _site; } }
        public Microsoft.VisualStudio.AssetSystem.ActivationState ActivationState { get { return _site.ActivationState; } }
        public Microsoft.VisualStudio.AssetSystem.IResources Resources { get { return _site; } }
        
        public MouseBindingFactory Instance { get { return _site.Instance; } }
        
        public MouseBindingFactoryProduction(IProductionSite<MouseBindingFactory> _site)
        {
            this._site = _site;
        }
        private IProductionSite<MouseBindingFactory> _site;
    }
}

namespace Microsoft.VisualStudio.UI.Undo
{
    /// <summary>
    /// Metadata-only undo adapter built on the non-generic site; it publishes property values and
    /// has no Instance.
    /// </summary>
    internal sealed class UndoPropertyDataProduction : IUndoPropertyDataExtension, IProduction
    {
        public IProductionSite Site { get { return _site; } }
        public Microsoft.VisualStudio.AssetSystem.ActivationState ActivationState { get { return _site.ActivationState; } }
        public Microsoft.VisualStudio.AssetSystem.IResources Resources { get { return _site; } }
        
        /// <summary>
        /// Null until assigned; the values are stored as given, without copying or validation.
        /// </summary>
        public IEnumerable<IUndoPropertyValue> UndoProperties { get; internal set; }
        
        public UndoPropertyDataProduction(IProductionSite _site)
        {
            this._site = _site;
        }
        private IProductionSite _site;
    }
}

namespace Microsoft.VisualStudio.UI.Undo
{
    /// <summary>
    /// Metadata-only adapter listing undo transaction marker names.
    /// </summary>
    internal sealed class UndoTransactionMarkerProduction : IUndoTransactionMarkerDataExtension, IProduction
    {
        public IProductionSite Site { get { return _site; } }
        public Microsoft.VisualStudio.AssetSystem.ActivationState ActivationState { get { return _site.ActivationState; } }
        public Microsoft.VisualStudio.AssetSystem.IResources Resources { get { return _site; } }
        
        /// <summary>
        /// Duplicate names are not filtered here; null until assigned.
        /// </summary>
        public IEnumerable<string> UndoTransactionMarkerNames { get; internal set; }
        
        public UndoTransactionMarkerProduction(IProductionSite _site)
        {
            this._site = _site;
        }
        private IProductionSite _site;
    }
}
