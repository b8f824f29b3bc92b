/*
 * Completion, icon, controller, presenter and signature help descriptions, and the broker,
 * session stack and signature help maps.
 */
using System.Linq;
using Microsoft.VisualStudio.Language.Intellisense;
using Microsoft.VisualStudio.Language.Intellisense.Implementation;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Text.Editor.Implementation;
using Xunit;

namespace Bindings.Tests
{
    /// <summary>
    /// Checks how the IntelliSense descriptions are bound to the objects that serve them.
    /// Completion, signature help and classifier-like providers come from application factories.
    /// Icons, controllers and one default presenter come from a single Connector object. The tests
    /// call the stored delegates directly and inspect what they return. A last test checks that the
    /// broker and session stack maps keep one object per text view and bind it to that view.
    /// </summary>
    public class IntellisenseTests : HostTest
    {
        [Fact]
        public void CompletionAndSignatureHelpAreBoundToTheApplicationFactories()
        {
            ICompletionProviderFactoryExtension[] completions = Extensions<ICompletionProviderFactoryExtension>();
            ISignatureHelpProviderFactoryExtension signatures = Assert.Single(Extensions<ISignatureHelpProviderFactoryExtension>());
            ITextBuffer buffer = Buffer("Ps1Xml", "<Types/>");

            // Single requires each completion extension to serve exactly one content type. The
            // order here is the order the composition yields them.
            Assert.Equal(new[] { "Xml", "Ps1Xml", "Xaml", "PowerShell" }, completions.Select(completion => completion.ContentTypes.Single()));
            Assert.Equal(new[] { "CreateXmlCompletionProvider", "CreatePs1XmlCompletionProvider", "CreateXamlCompletionProvider", "CreateCompletionProvider" }, completions.Select(completion => completion.Instance.Method.Name));
            Assert.IsType<PowerShellSE.XmlCompletion.XmlCompletionProviderFactory>(completions[0].Instance.Target);
            // Indices 0 and 2 are the Xml and Xaml providers. Both delegates share one
            // XmlCompletionProviderFactory object.
            Assert.Same(completions[0].Instance.Target, completions[2].Instance.Target);
            // The Ps1Xml delegate builds an XmlCompletion whose Language carries that content type
            // name.
            Assert.Equal("Ps1Xml", Assert.IsType<PowerShellSE.XmlCompletion>(completions[1].Instance(buffer, null)).Language);
            // Calling the delegate directly, the PowerShell factory accepts the Ps1Xml buffer and
            // keeps it as its TextBuffer.
            Assert.Same(buffer, Assert.IsType<PowerShellSE.Ps1Completion>(completions[3].Instance(buffer, null)).TextBuffer);
            Assert.Equal(new[] { "PowerShell" }, signatures.ContentTypes);
            Assert.Equal("CreateSignatureProvider", signatures.Instance.Method.Name);
            // Signature help and PowerShell completion are created by the same factory object.
            Assert.Same(completions[3].Instance.Target, signatures.Instance.Target);
            Assert.Same(buffer, Assert.IsType<PowerShellSE.Ps1SignatureHelp>(signatures.Instance(buffer, null)).TextBuffer);
            // Neither completion styles nor signature rankers are described.
            Assert.Empty(Extensions<IStatementCompletionStyleProvider>());
            Assert.Empty(Extensions<ISignatureRankerExtension>());
        }

        [Fact]
        public void ConnectorDescribesIconsAndMakesControllers()
        {
            IIconDescriptionFromObjectExtension icons = Assert.Single(Extensions<IIconDescriptionFromObjectExtension>());
            IIntellisenseControllerFactoryExtension[] controllers = Extensions<IIntellisenseControllerFactoryExtension>();
            IWpfTextView view = View("PowerShell");

            Assert.Equal("GetIconDescriptionForObject", icons.Instance.Method.Name);
            // The icon description wraps the object passed in; here Item is simply the string
            // "Get-Item".
            Assert.Equal("Get-Item", icons.Instance("Get-Item").Item);
            Assert.All(controllers, controller => Assert.Equal(new[] { "text" }, controller.ContentTypes));
            // Every controller delegate shares its target with the icon delegate, and the next
            // line shows that target is a Connector.
            Assert.All(controllers, controller => Assert.Same(icons.Instance.Target, controller.Instance.Target));
            Assert.IsType<Connector>(icons.Instance.Target);
            // Index 0 makes completion controllers and index 1 signature help controllers, each
            // bound to the view it was given.
            Assert.Same(view, Assert.IsType<CompletionController>(controllers[0].Instance(view, null)).TextView);
            Assert.Same(view, Assert.IsType<SignatureHelpController>(controllers[1].Instance(view, null)).TextView);
        }

        [Fact]
        public void PresentersAreNamedAndBound()
        {
            IIntellisensePresenterFactoryExtension[] presenters = Extensions<IIntellisensePresenterFactoryExtension>();

            // Four language presenters come first, then the two defaults, and the Take(4) and
            // index calls below depend on this order.
            Assert.Equal(new[] { "PowerShell", "Xml", "Ps1Xml", "Xaml", "Default Completion Presenter", "Default Signature Help Presenter" }, presenters.Select(presenter => presenter.Name));
            Assert.Equal(new[] { "CreatePs1Presenter", "CreateXmlPresenter", "CreatePs1XmlPresenter", "CreateXamlPresenter", "CreateDefaultCompletionPresenter", "CreateDefaultSignatureHelpPresenter" }, presenters.Select(presenter => presenter.Instance.Method.Name));
            Assert.All(presenters.Take(4), presenter => Assert.IsType<PowerShellSE.IntellisensePresenterProvider>(presenter.Instance.Target));
            // Each language presenter is created with a null argument and reports the same
            // language as its extension name.
            Assert.Equal(new[] { "PowerShell", "Xml", "Ps1Xml", "Xaml" }, presenters.Take(4).Select(presenter => ((PowerShellSE.IntellisensePresenter)presenter.Instance(null)).Language));
            // The default signature help presenter is bound to the same Connector object that
            // describes icons.
            Assert.Same(Extensions<IIconDescriptionFromObjectExtension>()[0].Instance.Target, presenters[5].Instance.Target);
            Assert.IsType<CompletionPresenter>(presenters[4].Instance(null));
            Assert.IsType<SignatureHelpPresenter>(presenters[5].Instance(null));
        }

        [Fact]
        public void MapsKeepOneBrokerOrStackPerView()
        {
            IWpfTextView view = View("PowerShell");
            IWpfTextView other = View("PowerShell");
            ICompletionBrokerMap completion = Service<ICompletionBrokerMap>();
            ISignatureHelpBrokerMap signatureHelp = Service<ISignatureHelpBrokerMap>();
            IIntellisenseSessionStackMap stacks = Service<IIntellisenseSessionStackMap>();

            // Repeated requests for one view return the same broker, while another view gets its
            // own.
            Assert.Same(completion.GetBrokerForTextView(view), completion.GetBrokerForTextView(view));
            Assert.NotSame(completion.GetBrokerForTextView(view), completion.GetBrokerForTextView(other));
            // Each broker is a TextViewPart bound to the view it was requested for. The signature
            // help and session stack maps below follow the same rule.
            Assert.Same(other, ((TextViewPart)completion.GetBrokerForTextView(other)).TextView);
            Assert.Same(signatureHelp.GetBrokerForTextView(view), signatureHelp.GetBrokerForTextView(view));
            Assert.Same(other, ((TextViewPart)signatureHelp.GetBrokerForTextView(other)).TextView);
            Assert.Same(stacks.GetStackForTextView(view), stacks.GetStackForTextView(view));
            Assert.Same(other, ((TextViewPart)stacks.GetStackForTextView(other)).TextView);
        }
    }
}
