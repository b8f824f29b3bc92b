/*
 * Adornment provider, surface and visual descriptions, the aggregator, the surface selector,
 * surface managers, aggregate surfaces and the squiggle, text marker, tool tip and brace marker
 * factories.
 */
using System.Linq;
using Microsoft.VisualStudio.Text.Adornments;
using Microsoft.VisualStudio.Text.Adornments.BreakpointVisual.Implementation;
using Microsoft.VisualStudio.Text.Adornments.TextMarker.Implementation;
using Microsoft.VisualStudio.Text.AdornmentSystem;
using Microsoft.VisualStudio.Text.AdornmentSystem.Implementation;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Text.Editor.Implementation;
using Microsoft.VisualStudio.UI.Text.AdornmentLibrary.Squiggles;
using Microsoft.VisualStudio.UI.Text.AdornmentLibrary.Squiggles.Implementation;
using Xunit;

namespace Bindings.Tests
{
    public class AdornmentTests : HostTest
    {
        [Fact]
        public void ProvidersSurfacesAndVisualsAreDescribedAndBound()
        {
            IAdornmentProviderFactoryExtension[] providers = Extensions<IAdornmentProviderFactoryExtension>();
            IAdornmentSurfaceFactoryExtension[] surfaces = Extensions<IAdornmentSurfaceFactoryExtension>();
            // Assert.Single fails unless exactly one visual factory description exists, so adding
            // a second one breaks this test.
            IWpfVisualFactoryExtension visual = Assert.Single(Extensions<IWpfVisualFactoryExtension>());
            IWpfTextView view = View("PowerShell");

            // The three provider descriptions are checked by position, so a new description or a
            // change in their order breaks every positional assert below, including providers[1]
            // standing for the squiggle factory.
            Assert.Equal(new[] { "PowerShell", "text", "text" }, providers.Select(provider => provider.ContentTypes.Single()));
            // Instance is a delegate: its Method names the factory method that was bound, and its
            // Target is the factory object it was bound on.
            Assert.Equal(new[] { "CreatePs1AdornmentProvider", "CreateAdornmentProvider", "CreateAdornmentProvider" }, providers.Select(provider => provider.Instance.Method.Name));
            Assert.Equal(new[] { typeof(PowerShellSE.BraceMarkerAdornmentFactory), typeof(SquiggleProviderFactory), typeof(TextMarkerAdornmentService) }, providers.Select(provider => provider.Instance.Target.GetType()));
            // The surface description at each position must be bound to the same factory object as
            // the provider description at that position, so one factory serves both the provider
            // and the surface of its adornment.
            Assert.Equal(providers.Select(provider => provider.Instance.Target), surfaces.Select(surface => surface.Instance.Target));
            Assert.Equal(new[] { "CreateAdornmentSurface", "CreateSquiggleAdornmentSurface", "CreateAdornmentSurface" }, surfaces.Select(surface => surface.Instance.Method.Name));
            // Calling a surface delegate with the view must give an AdornmentSurface whose
            // AdornmentType is that factory's adornment class; for example, the brace marker
            // factory gives a surface for BraceMarkerAdornment.
            Assert.Equal(new[] { typeof(PowerShellSE.BraceMarkerAdornment), typeof(SquiggleAdornment), typeof(TextMarkerAdornment) }, surfaces.Select(surface => ((AdornmentSurface)surface.Instance(view)).AdornmentType));
            // The adornment type a surface description names must agree with the type its delegate
            // actually creates.
            Assert.All(surfaces, surface => Assert.True(surface.SupportedAdornmentType.Names(((AdornmentSurface)surface.Instance(view)).AdornmentType)));
            Assert.IsType<SquiggleProvider>(providers[1].Instance(view, null));
            // The delegate behind the squiggle description makes a fresh provider on each call;
            // the one-per-view sharing is checked separately, through GetSquiggleProvider and the
            // aggregator cache.
            Assert.NotSame(providers[1].Instance(view, null), providers[1].Instance(view, null));
            Assert.Equal("breakpoint", visual.VisualFactoryType);
            Assert.IsType<BreakpointVisualService>(visual.Instance);
        }

        [Fact]
        public void AggregatorHoldsTheProvidersForTheViewContentType()
        {
            IAdornmentAggregatorCache cache = Service<IAdornmentAggregatorCache>();
            IWpfTextView script = View("PowerShell");

            // A PowerShell view and a text view are asked for separately, so their aggregates can
            // be compared by content type.
            AggregateAdornmentProvider scriptProvider = Assert.IsType<AggregateAdornmentProvider>(cache.GetAdornmentProvider(script, null));
            AggregateAdornmentProvider textProvider = Assert.IsType<AggregateAdornmentProvider>(cache.GetAdornmentProvider(View("text"), null));

            // The PowerShell view gets all three providers, in the same order as the descriptions
            // checked in the first test, with the brace marker provider first.
            Assert.Equal(new[] { typeof(PowerShellSE.BraceMarkerProvider), typeof(SquiggleProvider), typeof(TextMarkerProvider) }, scriptProvider.Providers.Select(provider => provider.GetType()));
            // Every provider in the aggregate must be made for the view that was asked about, not
            // for some other view.
            Assert.All(scriptProvider.Providers, provider => Assert.Same(script, ((TextViewPart)provider).TextView));
            // The text view lacks the brace marker provider, whose description names only
            // PowerShell, while the PowerShell view above also received the two providers
            // described for text.
            Assert.Equal(new[] { typeof(SquiggleProvider), typeof(TextMarkerProvider) }, textProvider.Providers.Select(provider => provider.GetType()));
            // A second request for the same view must return the cached aggregate rather than
            // build a new one.
            Assert.Same(scriptProvider, cache.GetAdornmentProvider(script, null));
        }

        [Fact]
        public void SurfacesComeFromTheFactoryForTheirAdornmentType()
        {
            IAdornmentSurfaceSelector selector = Service<IAdornmentSurfaceSelector>();
            // The host wraps a new PowerShell view, and host.TextView is the view passed on, so
            // the surfaces and managers below are tied to the hosted view.
            WpfTextViewHost host = Assert.IsType<WpfTextViewHost>(Service<ITextEditorFactory>().CreateTextViewHost(View("PowerShell")));

            // The selector must pick the factory whose described adornment type is
            // BraceMarkerAdornment and call it for this view.
            AdornmentSurface surface = Assert.IsType<AdornmentSurface>(selector.CreateAdornmentSurface(host.TextView, typeof(PowerShellSE.BraceMarkerAdornment)));
            AdornmentSurfaceManager manager = Assert.IsType<AdornmentSurfaceManager>(Service<IAdornmentSurfaceManagerFactory>().CreateAdornmentSurfaceManager(host));
            IAdornmentSurfaceSpaceManagerMap spaces = Service<IAdornmentSurfaceSpaceManagerMap>();

            Assert.Same(host.TextView, surface.TextView);
            Assert.Equal(typeof(PowerShellSE.BraceMarkerAdornment), surface.AdornmentType);
            // A type that no surface factory describes must give null rather than throw;
            // AdornmentSurface serves here only as such an undescribed type.
            Assert.Null(selector.CreateAdornmentSurface(host.TextView, typeof(AdornmentSurface)));
            // The manager creates the squiggle surface on its first request and must hand back
            // that same object on the next one.
            Assert.Equal(typeof(SquiggleAdornment), ((AdornmentSurface)manager.GetAdornmentSurface(typeof(SquiggleAdornment))).AdornmentType);
            Assert.Same(manager.GetAdornmentSurface(typeof(SquiggleAdornment)), manager.GetAdornmentSurface(typeof(SquiggleAdornment)));
            // The space manager map keeps one space manager per view, and the object it returns is
            // an AggregateAdornmentSurface over that view.
            Assert.Same(spaces.CreateAdornmentSurfaceSpaceManager(host.TextView), spaces.CreateAdornmentSurfaceSpaceManager(host.TextView));
            Assert.Same(host.TextView, ((AggregateAdornmentSurface)spaces.CreateAdornmentSurfaceSpaceManager(host.TextView)).TextView);
        }

        [Fact]
        public void ProviderFactoriesKeepOneProviderPerView()
        {
            // Two distinct views of the same content type let per-view caching be told apart from
            // a single shared provider.
            IWpfTextView view = View("PowerShell");
            IWpfTextView other = View("PowerShell");
            IBraceMarkerProviderFactory braceMarkers = Service<IBraceMarkerProviderFactory>();
            ISquiggleProviderFactory squiggles = Service<ISquiggleProviderFactory>();
            ITextMarkerAdornmentProviderFactory textMarkers = Service<ITextMarkerAdornmentProviderFactory>();
            IToolTipProviderFactory toolTips = Service<IToolTipProviderFactory>();

            Assert.IsType<PowerShellSE.BraceMarkerProvider>(braceMarkers.GetBraceMarkerProvider(view));
            // Repeated requests for one view must give the same provider object.
            Assert.Same(braceMarkers.GetBraceMarkerProvider(view), braceMarkers.GetBraceMarkerProvider(view));
            // A second view gets its own provider, bound to that view rather than the first one.
            Assert.Same(other, ((TextViewPart)braceMarkers.GetBraceMarkerProvider(other)).TextView);
            Assert.Same(squiggles.GetSquiggleProvider(view), squiggles.GetSquiggleProvider(view));
            // The squiggle provider must hold the very tool tip provider that the tool tip service
            // returns for the same view, so the squiggle factory has to draw it from that same
            // factory instance.
            Assert.Same(toolTips.GetToolTipProvider(view), ((SquiggleProvider)squiggles.GetSquiggleProvider(view)).ToolTipProvider);
            Assert.Same(other, ((TextViewPart)squiggles.GetSquiggleProvider(other)).TextView);
            Assert.Same(textMarkers.GetTextMarkerProvider(view), textMarkers.GetTextMarkerProvider(view));
            Assert.Same(other, ((TextViewPart)textMarkers.GetTextMarkerProvider(other)).TextView);
            Assert.Same(other, ((TextViewPart)toolTips.GetToolTipProvider(other)).TextView);
        }
    }
}
