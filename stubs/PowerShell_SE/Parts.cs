/*
 * Stand-in for the script editor application's editor parts: classifiers and their providers,
 * completion and signature help, presenters, the brace marker and tool tip parts, and the margin,
 * key processor and mouse binding factories. Each part is a plain object over the buffer, view or
 * session it is made for; nothing draws or parses.
 */
using System.Collections.Generic;
using Microsoft.VisualStudio.ApplicationModel.Environments;
using Microsoft.VisualStudio.Language.Intellisense;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Adornments;
using Microsoft.VisualStudio.Text.AdornmentSystem;
using Microsoft.VisualStudio.Text.AdornmentSystem.Implementation;
using Microsoft.VisualStudio.Text.Classification;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Text.Editor.Implementation;
using Microsoft.VisualStudio.Text.Implementation;
using Microsoft.VisualStudio.Utilities;

namespace PowerShellSE
{
    public sealed class TextOutputClassifier : TextBufferPart, IClassifier
    {
        public TextOutputClassifier(ITextBuffer textBuffer) : base(textBuffer)
        {
        }
    }

    public sealed class Ps1Classifier : TextBufferPart, IClassifier
    {
        public Ps1Classifier(ITextBuffer textBuffer) : base(textBuffer)
        {
        }
    }

    public abstract class XmlClassifierBase : TextBufferPart, IClassifier
    {
        protected XmlClassifierBase(ITextBuffer textBuffer) : base(textBuffer)
        {
        }
    }

    public sealed class XmlClassifier : XmlClassifierBase
    {
        public XmlClassifier(ITextBuffer textBuffer) : base(textBuffer)
        {
        }
    }

    public sealed class Ps1XmlClassifier : XmlClassifierBase
    {
        public Ps1XmlClassifier(ITextBuffer textBuffer) : base(textBuffer)
        {
        }
    }

    public sealed class XamlClassifier : XmlClassifierBase
    {
        public XamlClassifier(ITextBuffer textBuffer) : base(textBuffer)
        {
        }
    }

    public sealed class TextOutputClassifierProvider
    {
        public IClassifier Create(ITextBuffer textBuffer, IEnvironment context)
        {
            return new TextOutputClassifier(textBuffer);
        }
    }

    public sealed class ClassifierProvider
    {
        public IClassifier CreatePs1Classifier(ITextBuffer textBuffer, IEnvironment context)
        {
            return new Ps1Classifier(textBuffer);
        }

        public IClassifier CreateXmlClassifier(ITextBuffer textBuffer, IEnvironment context)
        {
            return new XmlClassifier(textBuffer);
        }

        public IClassifier CreatePs1XmlClassifier(ITextBuffer textBuffer, IEnvironment context)
        {
            return new Ps1XmlClassifier(textBuffer);
        }

        public IClassifier CreateXamlClassifier(ITextBuffer textBuffer, IEnvironment context)
        {
            return new XamlClassifier(textBuffer);
        }
    }

    /// <summary>
    /// Completion of an XML buffer in one of the XML languages: Xml, Ps1Xml or Xaml.
    /// </summary>
    public sealed class XmlCompletion : TextBufferPart, ICompletionProvider
    {
        public XmlCompletion(ITextBuffer textBuffer, string language) : base(textBuffer)
        {
            Language = language;
        }

        public string Language { get; }

        public sealed class XmlCompletionProviderFactory
        {
            public ICompletionProvider CreateXmlCompletionProvider(ITextBuffer textBuffer, IEnvironment context)
            {
                return new XmlCompletion(textBuffer, "Xml");
            }

            public ICompletionProvider CreatePs1XmlCompletionProvider(ITextBuffer textBuffer, IEnvironment context)
            {
                return new XmlCompletion(textBuffer, "Ps1Xml");
            }

            public ICompletionProvider CreateXamlCompletionProvider(ITextBuffer textBuffer, IEnvironment context)
            {
                return new XmlCompletion(textBuffer, "Xaml");
            }
        }
    }

    public sealed class Ps1SignatureHelp : TextBufferPart, ISignatureHelpProvider
    {
        public Ps1SignatureHelp(ITextBuffer textBuffer) : base(textBuffer)
        {
        }
    }

    public sealed class Ps1Completion : TextBufferPart, ICompletionProvider
    {
        public Ps1Completion(ITextBuffer textBuffer) : base(textBuffer)
        {
        }

        public sealed class Ps1CompletionProviderFactory
        {
            public ICompletionProvider CreateCompletionProvider(ITextBuffer textBuffer, IEnvironment context)
            {
                return new Ps1Completion(textBuffer);
            }

            public ISignatureHelpProvider CreateSignatureProvider(ITextBuffer textBuffer, IEnvironment context)
            {
                return new Ps1SignatureHelp(textBuffer);
            }
        }
    }

    /// <summary>
    /// Shows a session's completion list or signatures in the look of one language.
    /// </summary>
    public sealed class IntellisensePresenter : IIntellisensePresenter
    {
        public IntellisensePresenter(IIntellisenseSession session, string language)
        {
            Session = session;
            Language = language;
        }

        public IIntellisenseSession Session { get; }

        public string Language { get; }
    }

    public sealed class IntellisensePresenterProvider
    {
        public IIntellisensePresenter CreatePs1Presenter(IIntellisenseSession session)
        {
            return new IntellisensePresenter(session, "PowerShell");
        }

        public IIntellisensePresenter CreateXmlPresenter(IIntellisenseSession session)
        {
            return new IntellisensePresenter(session, "Xml");
        }

        public IIntellisensePresenter CreatePs1XmlPresenter(IIntellisenseSession session)
        {
            return new IntellisensePresenter(session, "Ps1Xml");
        }

        public IIntellisensePresenter CreateXamlPresenter(IIntellisenseSession session)
        {
            return new IntellisensePresenter(session, "Xaml");
        }
    }

    /// <summary>
    /// The adornment that marks a brace and the one that matches it.
    /// </summary>
    public sealed class BraceMarkerAdornment
    {
    }

    public sealed class BraceMarkerProvider : TextViewPart, IBraceMarkerProvider, IAdornmentProvider
    {
        public BraceMarkerProvider(ITextView textView) : base(textView)
        {
        }
    }

    public sealed class BraceMarkerAdornmentFactory : IBraceMarkerProviderFactory
    {
        private readonly Dictionary<ITextView, IBraceMarkerProvider> _providers = new Dictionary<ITextView, IBraceMarkerProvider>();

        public IBraceMarkerProvider GetBraceMarkerProvider(ITextView textView)
        {
            return _providers.GetOrCreate(textView, view => new BraceMarkerProvider(view));
        }

        public IAdornmentProvider CreatePs1AdornmentProvider(IWpfTextView textView, IEnvironment context)
        {
            return new BraceMarkerProvider(textView);
        }

        public IAdornmentSurface CreateAdornmentSurface(IWpfTextView textView)
        {
            return new AdornmentSurface(textView, typeof(BraceMarkerAdornment));
        }
    }

    public sealed class ToolTipProvider : TextViewPart, IToolTipProvider
    {
        public ToolTipProvider(ITextView textView) : base(textView)
        {
        }
    }

    public sealed class ToolTipProviderFactory : IToolTipProviderFactory
    {
        private readonly Dictionary<ITextView, IToolTipProvider> _providers = new Dictionary<ITextView, IToolTipProvider>();

        public IToolTipProvider GetToolTipProvider(ITextView textView)
        {
            return _providers.GetOrCreate(textView, view => new ToolTipProvider(view));
        }
    }

    public sealed class MarkMarginFactory : WpfTextViewMarginFactory
    {
    }

    public sealed class EditorKeyProcessorProvider : KeyProcessorFactory
    {
        public IToolTipProviderFactory ToolTipProviderFactory;
    }

    public sealed class EditorMouseBindingFactory : MouseBindingFactory
    {
        public IToolTipProviderFactory ToolTipProviderFactory;
    }
}
