/*
 * Stand-in for the editor platform's IntelliSense: the descriptions of completion, signature help,
 * presenter, controller and icon parts, the maps that keep one broker or session stack per view, and
 * the IntelliSense connector with its default controllers and presenters. Presenters draw nothing:
 * each is a plain object over its session.
 */
using System.Collections.Generic;
using Microsoft.VisualStudio.ApplicationModel.Environments;
using Microsoft.VisualStudio.AssetSystem;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Classification;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Text.Editor.Implementation;
using Microsoft.VisualStudio.Text.Implementation;
using Microsoft.VisualStudio.Utilities;

namespace Microsoft.VisualStudio.Language.Intellisense
{
    public interface IIntellisenseSession
    {
    }

    public interface ICompletionProvider
    {
    }

    public interface ISignatureHelpProvider
    {
    }

    public interface IIntellisenseController
    {
    }

    public interface IIntellisensePresenter
    {
    }

    /// <summary>
    /// Tells which icon shows an object in a completion list.
    /// </summary>
    public class IconDescription
    {
        public IconDescription(object item)
        {
            Item = item;
        }

        public object Item { get; }
    }

    public interface ICompletionBroker
    {
    }

    public interface ISignatureHelpBroker
    {
    }

    public interface IIntellisenseSessionStack
    {
    }

    public interface ISignatureRanker
    {
    }

    public interface IStatementCompletionStyle
    {
    }

    public delegate ICompletionProvider CompletionProviderFactory(ITextBuffer textBuffer, IEnvironment context);

    public delegate ISignatureHelpProvider SignatureHelpProviderFactory(ITextBuffer textBuffer, IEnvironment context);

    public delegate IIntellisenseController IntellisenseControllerFactory(ITextView textView, IEnvironment context);

    public delegate IIntellisensePresenter IntellisensePresenterFactoryExtension(IIntellisenseSession session);

    public delegate IconDescription IconDescriptionFromObject(object item);

    public interface ICompletionProviderFactoryExtension : IExtension
    {
        CompletionProviderFactory Instance { get; }

        string Name { get; }

        string Before { get; }

        string After { get; }

        IEnumerable<string> ContentTypes { get; }
    }

    public interface ISignatureHelpProviderFactoryExtension : IExtension
    {
        SignatureHelpProviderFactory Instance { get; }

        string Name { get; }

        string Before { get; }

        string After { get; }

        IEnumerable<string> ContentTypes { get; }
    }

    public interface IIconDescriptionFromObjectExtension : IExtension
    {
        IconDescriptionFromObject Instance { get; }
    }

    public interface IIntellisenseControllerFactoryExtension : IExtension
    {
        IntellisenseControllerFactory Instance { get; }

        IEnumerable<string> ContentTypes { get; }
    }

    public interface IIntellisensePresenterFactoryExtension : IExtension
    {
        IntellisensePresenterFactoryExtension Instance { get; }

        string Name { get; }

        string Before { get; }

        string After { get; }
    }

    public interface ISignatureRankerExtension : IExtension
    {
        ISignatureRanker Instance { get; }

        IEnumerable<string> ContentTypes { get; }
    }

    public interface IStatementCompletionStyleProvider : IExtension
    {
        IStatementCompletionStyle Instance { get; }

        IEnumerable<string> ContentTypes { get; }
    }

    public interface ICompletionBrokerMap
    {
        ICompletionBroker GetBrokerForTextView(ITextView textView);
    }

    public interface ISignatureHelpBrokerMap
    {
        ISignatureHelpBroker GetBrokerForTextView(ITextView textView);
    }

    public interface IIntellisenseSessionStackMap
    {
        IIntellisenseSessionStack GetStackForTextView(ITextView textView);
    }
}

namespace Microsoft.VisualStudio.Language.Intellisense.Implementation
{
    /// <summary>
    /// A broker here holds only its view and opens no sessions, while the editor's completion
    /// broker starts and tracks completion sessions on that view.
    /// </summary>
    public sealed class CompletionBroker : TextViewPart, ICompletionBroker
    {
        public CompletionBroker(ITextView textView) : base(textView)
        {
        }
    }

    public sealed class SignatureHelpBroker : TextViewPart, ISignatureHelpBroker
    {
        public SignatureHelpBroker(ITextView textView) : base(textView)
        {
        }
    }

    public sealed class IntellisenseSessionStack : TextViewPart, IIntellisenseSessionStack
    {
        public IntellisenseSessionStack(ITextView textView) : base(textView)
        {
        }
    }

    public sealed class CompletionBrokerMap : ICompletionBrokerMap
    {
        private readonly Dictionary<ITextView, ICompletionBroker> _brokers = new Dictionary<ITextView, ICompletionBroker>();

        public ICompletionBroker GetBrokerForTextView(ITextView textView)
        {
            return _brokers.GetOrCreate(textView, view => new CompletionBroker(view));
        }
    }

    public sealed class SignatureHelpBrokerMap : ISignatureHelpBrokerMap
    {
        private readonly Dictionary<ITextView, ISignatureHelpBroker> _brokers = new Dictionary<ITextView, ISignatureHelpBroker>();

        public ISignatureHelpBroker GetBrokerForTextView(ITextView textView)
        {
            return _brokers.GetOrCreate(textView, view => new SignatureHelpBroker(view));
        }
    }

    public sealed class IntellisenseSessionStackMap : IIntellisenseSessionStackMap
    {
        private readonly Dictionary<ITextView, IIntellisenseSessionStack> _stacks = new Dictionary<ITextView, IIntellisenseSessionStack>();

        public IIntellisenseSessionStack GetStackForTextView(ITextView textView)
        {
            return _stacks.GetOrCreate(textView, view => new IntellisenseSessionStack(view));
        }
    }

    public sealed class CompletionController : TextViewPart, IIntellisenseController
    {
        public CompletionController(ITextView textView) : base(textView)
        {
        }
    }

    public sealed class SignatureHelpController : TextViewPart, IIntellisenseController
    {
        public SignatureHelpController(ITextView textView) : base(textView)
        {
        }
    }

    /// <summary>
    /// This presenter only keeps its session and shows nothing, while the editor's own completion
    /// presenter draws the completion list in a popup over the view.
    /// </summary>
    public sealed class CompletionPresenter : IIntellisensePresenter
    {
        public CompletionPresenter(IIntellisenseSession session)
        {
            Session = session;
        }

        public IIntellisenseSession Session { get; }
    }

    /// <summary>
    /// Like the completion presenter, this one shows nothing, while the editor's signature help
    /// presenter draws the signatures in a popup.
    /// </summary>
    public sealed class SignatureHelpPresenter : IIntellisensePresenter
    {
        public SignatureHelpPresenter(IIntellisenseSession session)
        {
            Session = session;
        }

        public IIntellisenseSession Session { get; }
    }

    /// <summary>
    /// Classifies the current parameter of a signature help buffer.
    /// </summary>
    public sealed class SignatureHelpParameterBoldingClassifier : TextBufferPart, IClassifier
    {
        public SignatureHelpParameterBoldingClassifier(ITextBuffer textBuffer) : base(textBuffer)
        {
        }
    }

    /// <summary>
    /// The IntelliSense part: its default controllers and presenters, the icons of completion items,
    /// the signature help classifier, and the views it is told of.
    /// </summary>
    public sealed class Connector
    {
        private readonly List<IWpfTextView> _textViews = new List<IWpfTextView>();

        public IEnumerable<IWpfTextView> TextViews { get { return _textViews; } }

        public IconDescription GetIconDescriptionForObject(object item)
        {
            return new IconDescription(item);
        }

        public IIntellisenseController GetDefaultCompletionController(ITextView textView, IEnvironment context)
        {
            return new CompletionController(textView);
        }

        public IIntellisenseController GetDefaultSignatureHelpController(ITextView textView, IEnvironment context)
        {
            return new SignatureHelpController(textView);
        }

        public IIntellisensePresenter CreateDefaultCompletionPresenter(IIntellisenseSession session)
        {
            return new CompletionPresenter(session);
        }

        public IIntellisensePresenter CreateDefaultSignatureHelpPresenter(IIntellisenseSession session)
        {
            return new SignatureHelpPresenter(session);
        }

        public IClassifier GetSignatureHelpParameterBoldingClassfier(ITextBuffer textBuffer, IEnvironment context)
        {
            return new SignatureHelpParameterBoldingClassifier(textBuffer);
        }

        public void OnTextViewCreated(IWpfTextView textView, IEnvironment context)
        {
            _textViews.Add(textView);
        }
    }

    public sealed class IntellisensePostKeyProcessorFactory : KeyProcessorFactory
    {
    }

    public sealed class IntellisensePreKeyProcessorFactory : KeyProcessorFactory
    {
    }
}
