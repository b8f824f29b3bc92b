/*
 * Starting the application, the editor trace descriptions, and the rules of the composition that
 * every service and extension rests on: one shared service per interface, one part per creation
 * method, and sites that produce once.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.VisualStudio.AssetSystem;
using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;
using Microsoft.VisualStudio.Diagnostics.Monitoring;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Utilities;
using Xunit;

namespace Bindings.Tests
{
    /// <summary>
    /// Checks the entry point and the trace descriptions, then the composition rules every service
    /// rests on. A service is shared and its production site activates only on first use, and
    /// services made by one creation method reach the same state.
    /// </summary>
    public class RuntimeTests : HostTest
    {
        [Fact]
        public void EntryPointRunsTheAppOverTheGivenFiles()
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            // Console output is redirected so that the lines Run prints can be read back.
            Console.SetOut(output);
            try
            {
                Assert.Equal(0, Service<IEntryPoint>().Run(new[] { "a.ps1", "b.psm1" }));
            }
            finally
            {
                // Restoring in finally puts the real console back even if Run throws.
                Console.SetOut(console);
            }
            // Run prints one line per argument, in argument order. RemoveEmptyEntries drops the
            // empty piece after the final newline.
            Assert.Equal(new[] { "Opening a.ps1", "Opening b.psm1" }, output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
        }

        [Fact]
        public void TraceEventsAreTiedToTheOneEditorProvider()
        {
            IEtwTraceProviderDescriptionExtension provider = Assert.Single(Extensions<IEtwTraceProviderDescriptionExtension>());
            IEtwEventDescriptionExtension[] events = Extensions<IEtwEventDescriptionExtension>();

            Assert.Equal("VisualStudio Text Editor", provider.TraceProviderName);
            // Distinct counts each event id once, so 18 is the number of different ids, not of
            // descriptions.
            Assert.Equal(18, events.Select(description => description.EventId).Distinct().Count());
            Assert.All(events, description =>
            {
                Assert.Equal(TraceLevel.Information, description.EventLevel);
                Assert.Equal(provider.TraceProviderId, description.TraceProviderId);
                Assert.StartsWith("TextEditor.", description.EventName);
            });
            Assert.Contains(events, description => description.EventName == "TextEditor.TextDocumentViewClosed");
            // No tracing service is composed, and asking for one yields null rather than an
            // exception.
            Assert.Null(Service<IEtwTracingService>());
        }

        [Fact]
        public void ServicesAreSharedAndTheirSitesProduceOnFirstUse()
        {
            ITextBufferFactory factory = Service<ITextBufferFactory>();
            IProductionSite site = ((IProduction)factory).Site;

            Assert.Same(factory, Service<ITextBufferFactory>());
            // The site stays inactive after the service is handed out, until a buffer is actually
            // created.
            Assert.Equal(ActivationState.Inactive, site.ActivationState);
            factory.CreateTextBuffer();
            Assert.Equal(ActivationState.Active, site.ActivationState);
            // Using the factory does not activate the first content type description.
            Assert.Equal(ActivationState.Inactive, Extensions<IContentTypeExtension>()[0].ActivationState);
        }

        [Fact]
        public void ServicesOfOneCreationMethodShareOnePart()
        {
            IBufferTracker tracker = Service<IBufferTracker>();
            // Tracking is switched on before the buffer is made, so the buffer is counted.
            tracker.TrackBuffers = true;

            Service<ITextBufferFactory>().CreateTextBuffer("text", null);

            // The tracker counts the buffer made through the factory, so both services reach the
            // same tracking state.
            Assert.Equal(1, tracker.ReportLiveBuffers(TextWriter.Null));
        }
    }
}
