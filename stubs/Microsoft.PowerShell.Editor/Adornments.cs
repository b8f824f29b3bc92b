/*
 * Stand-in for the editor platform's adornment system and its adornment libraries: the aggregator
 * of the adornment providers described for a view's content type, the surface selector over the
 * described surface factories, surface managers and aggregate surfaces, squiggles, text markers,
 * tool tip and brace marker contracts and the breakpoint visual factory. Nothing draws, so surfaces
 * are plain objects over their view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualStudio.ApplicationModel.Environments;
using Microsoft.VisualStudio.AssetSystem;
using Microsoft.VisualStudio.Text.Adornments;
using Microsoft.VisualStudio.Text.AdornmentSystem;
using Microsoft.VisualStudio.Text.AdornmentSystem.Implementation;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Text.Editor.Implementation;
using Microsoft.VisualStudio.Utilities;

namespace Microsoft.VisualStudio.Text.AdornmentSystem
{
    public interface IAdornmentProvider
    {
    }

    public interface IAdornmentSurface
    {
    }

    public interface IAggregateAdornmentSurface : IAdornmentSurface
    {
    }

    public interface IAdornmentSurfaceHost
    {
        IWpfTextView TextView { get; }
    }

    public interface IAdornmentSurfaceManager
    {
    }

    public delegate IAdornmentProvider AdornmentProviderFactory(IWpfTextView textView, IEnvironment context);

    public delegate IAdornmentSurface AdornmentSurfaceFactory(IWpfTextView textView);

    public interface IAdornmentProviderFactoryExtension : IExtension
    {
        IEnumerable<string> ContentTypes { get; }

        AdornmentProviderFactory Instance { get; }
    }

    public interface IAdornmentSurfaceFactoryExtension : IExtension
    {
        TypeIdentifier SupportedAdornmentType { get; }

        AdornmentSurfaceFactory Instance { get; }
    }

    public interface IAdornmentAggregatorCache
    {
        IAdornmentProvider GetAdornmentProvider(ITextView textView, IEnvironment context);
    }

    public interface IAdornmentSurfaceSelector
    {
        IAdornmentSurface CreateAdornmentSurface(IWpfTextView textView, Type adornmentType);
    }

    public interface IAdornmentSurfaceManagerFactory
    {
        IAdornmentSurfaceManager CreateAdornmentSurfaceManager(IAdornmentSurfaceHost adornmentSurfaceHost);
    }

    public interface IAdornmentSurfaceSpaceManagerMap
    {
        IAggregateAdornmentSurface CreateAdornmentSurfaceSpaceManager(IWpfTextView wpfTextView);
    }
}

namespace Microsoft.VisualStudio.Text.AdornmentSystem.Implementation
{
    /// <summary>
    /// A surface for the adornments of one type on one view.
    /// </summary>
    public sealed class AdornmentSurface : TextViewPart, IAdornmentSurface
    {
        public AdornmentSurface(ITextView textView, Type adornmentType) : base(textView)
        {
            AdornmentType = adornmentType;
        }

        public Type AdornmentType { get; }
    }

    public sealed class AggregateAdornmentSurface : TextViewPart, IAggregateAdornmentSurface
    {
        public AggregateAdornmentSurface(ITextView textView) : base(textView)
        {
        }
    }

    public sealed class AggregateAdornmentProvider : TextViewPart, IAdornmentProvider
    {
        public AggregateAdornmentProvider(ITextView textView, IList<IAdornmentProvider> providers) : base(textView)
        {
            Providers = providers;
        }

        public IList<IAdornmentProvider> Providers { get; }
    }

    public sealed class AggregatorService : IAdornmentAggregatorCache
    {
        private IEnumerable<IAdornmentProviderFactoryExtension> _adornmentProviderFactories;
        private readonly Dictionary<ITextView, IAdornmentProvider> _providers = new Dictionary<ITextView, IAdornmentProvider>();

        public IAdornmentProvider GetAdornmentProvider(ITextView textView, IEnvironment context)
        {
            return _providers.GetOrCreate(textView, view => new AggregateAdornmentProvider(view, _adornmentProviderFactories.Where(extension => ContentTypeMatch.Fits(view.TextBuffer.ContentType, extension.ContentTypes)).Select(extension => extension.Instance((IWpfTextView)view, context)).ToList()));
        }
    }

    /// <summary>
    /// Makes a surface through the surface factory described for the adornment type, if any.
    /// </summary>
    public sealed class AdornmentSurfaceService : IAdornmentSurfaceSelector
    {
        private IEnumerable<IAdornmentSurfaceFactoryExtension> _adornmentSurfaceFactories;

        public IAdornmentSurface CreateAdornmentSurface(IWpfTextView textView, Type adornmentType)
        {
            IAdornmentSurfaceFactoryExtension factory = _adornmentSurfaceFactories.FirstOrDefault(extension => extension.SupportedAdornmentType.Names(adornmentType));
            return factory == null ? null : factory.Instance(textView);
        }
    }

    public sealed class AdornmentSurfaceManager : IAdornmentSurfaceManager
    {
        private readonly IAdornmentSurfaceSelector _surfaceSelector;
        private readonly Dictionary<Type, IAdornmentSurface> _surfaces = new Dictionary<Type, IAdornmentSurface>();

        public AdornmentSurfaceManager(IAdornmentSurfaceHost adornmentSurfaceHost, IAdornmentSurfaceSelector surfaceSelector)
        {
            AdornmentSurfaceHost = adornmentSurfaceHost;
            _surfaceSelector = surfaceSelector;
        }

        public IAdornmentSurfaceHost AdornmentSurfaceHost { get; }

        /// <summary>
        /// Keeps the first surface made for each adornment type.
        /// </summary>
        public IAdornmentSurface GetAdornmentSurface(Type adornmentType)
        {
            return _surfaces.GetOrCreate(adornmentType, type => _surfaceSelector.CreateAdornmentSurface(AdornmentSurfaceHost.TextView, type));
        }
    }

    public sealed class AdornmentSurfaceManagerService : IAdornmentSurfaceManagerFactory
    {
        private IAdornmentSurfaceSelector _surfaceSelector;

        public IAdornmentSurfaceManager CreateAdornmentSurfaceManager(IAdornmentSurfaceHost adornmentSurfaceHost)
        {
            return new AdornmentSurfaceManager(adornmentSurfaceHost, _surfaceSelector);
        }
    }

    public sealed class AdornmentSurfaceSpaceManagerMapService : IAdornmentSurfaceSpaceManagerMap
    {
        private readonly Dictionary<IWpfTextView, IAggregateAdornmentSurface> _surfaces = new Dictionary<IWpfTextView, IAggregateAdornmentSurface>();

        public IAggregateAdornmentSurface CreateAdornmentSurfaceSpaceManager(IWpfTextView wpfTextView)
        {
            return _surfaces.GetOrCreate(wpfTextView, view => new AggregateAdornmentSurface(view));
        }
    }
}

namespace Microsoft.VisualStudio.Text.Adornments
{
    /// <summary>
    /// Empty in this stub. The editor's tool tip provider has ShowToolTip and ClearToolTip, so the
    /// tool tip provider that a squiggle provider holds here cannot show or clear anything.
    /// </summary>
    public interface IToolTipProvider
    {
    }

    public interface IToolTipProviderFactory
    {
        IToolTipProvider GetToolTipProvider(ITextView textView);
    }

    public interface ITextMarkerProvider
    {
    }

    public interface ITextMarkerAdornmentProviderFactory
    {
        ITextMarkerProvider GetTextMarkerProvider(ITextView textView);
    }

    public interface IBraceMarkerProvider
    {
    }

    public interface IBraceMarkerProviderFactory
    {
        IBraceMarkerProvider GetBraceMarkerProvider(ITextView textView);
    }

    public interface ISimpleProvider
    {
    }

    public interface ISimpleProviderBufferFactory
    {
        ISimpleProvider GetSimpleProvider(ITextView textView);
    }

    public interface ISimpleProviderViewFactory
    {
        ISimpleProvider GetSimpleProvider(ITextView textView);
    }

    public abstract class WpfVisualFactory
    {
    }

    public interface IWpfVisualFactoryExtension : IExtension
    {
        string VisualFactoryType { get; }

        WpfVisualFactory Instance { get; }
    }
}

namespace Microsoft.VisualStudio.Text.Adornments.TextMarker.Implementation
{
    /// <summary>
    /// The adornment that marks a span of text.
    /// </summary>
    public sealed class TextMarkerAdornment
    {
    }

    public sealed class TextMarkerProvider : TextViewPart, ITextMarkerProvider, IAdornmentProvider
    {
        public TextMarkerProvider(ITextView textView) : base(textView)
        {
        }
    }

    public sealed class TextMarkerAdornmentService : ITextMarkerAdornmentProviderFactory
    {
        private readonly Dictionary<ITextView, ITextMarkerProvider> _providers = new Dictionary<ITextView, ITextMarkerProvider>();

        public ITextMarkerProvider GetTextMarkerProvider(ITextView textView)
        {
            return _providers.GetOrCreate(textView, view => new TextMarkerProvider(view));
        }

        public IAdornmentProvider CreateAdornmentProvider(IWpfTextView textView, IEnvironment context)
        {
            return new TextMarkerProvider(textView);
        }

        public IAdornmentSurface CreateAdornmentSurface(IWpfTextView textView)
        {
            return new AdornmentSurface(textView, typeof(TextMarkerAdornment));
        }
    }
}

namespace Microsoft.VisualStudio.Text.Adornments.BreakpointVisual.Implementation
{
    public sealed class BreakpointVisualService : WpfVisualFactory
    {
    }
}

namespace Microsoft.VisualStudio.UI.Text.AdornmentLibrary.Squiggles
{
    public interface ISquiggleProvider
    {
    }

    public interface ISquiggleProviderFactory
    {
        ISquiggleProvider GetSquiggleProvider(ITextView textView);
    }
}

namespace Microsoft.VisualStudio.UI.Text.AdornmentLibrary.Squiggles.Implementation
{
    /// <summary>
    /// The adornment that underlines a span of text.
    /// </summary>
    public sealed class SquiggleAdornment
    {
    }

    /// <summary>
    /// Squiggles for one view, with the tool tips of that view to tell what each one means.
    /// </summary>
    public sealed class SquiggleProvider : TextViewPart, ISquiggleProvider, IAdornmentProvider
    {
        public SquiggleProvider(ITextView textView, IToolTipProvider toolTipProvider) : base(textView)
        {
            ToolTipProvider = toolTipProvider;
        }

        public IToolTipProvider ToolTipProvider { get; }
    }

    public sealed class SquiggleProviderFactory : ISquiggleProviderFactory
    {
        private IToolTipProviderFactory _toolTipProviderFactory;
        private readonly Dictionary<ITextView, ISquiggleProvider> _providers = new Dictionary<ITextView, ISquiggleProvider>();

        public ISquiggleProvider GetSquiggleProvider(ITextView textView)
        {
            return _providers.GetOrCreate(textView, view => new SquiggleProvider(view, _toolTipProviderFactory.GetToolTipProvider(view)));
        }

        public IAdornmentProvider CreateAdornmentProvider(IWpfTextView textView, IEnvironment context)
        {
            return new SquiggleProvider(textView, _toolTipProviderFactory.GetToolTipProvider(textView));
        }

        public IAdornmentSurface CreateSquiggleAdornmentSurface(IWpfTextView textView)
        {
            return new AdornmentSurface(textView, typeof(SquiggleAdornment));
        }
    }
}
