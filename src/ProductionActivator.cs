/*
 * Supplies each editor service the container asks for by handing a creation method from
 * InstanceActivator, wrapped in the runtime InstanceActivator, to the instance manager and casting
 * whatever object comes back. Two shapes recur. Interface services cast the returned object
 * straight to the requested interface or type. Delegate services instead find an instance method
 * on the returned provider object by its name through reflection and bind a delegate to that
 * object, so later calls of the delegate run on that one instance. Many getters name the same
 * creation method, so a single provider type has to satisfy several casts and bindings at once,
 * and changing that type affects all of them. Nothing is stored here; every call goes back through
 * the instance manager.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.AdornmentSystem;
using Microsoft.VisualStudio.Text.Adornments;
using Microsoft.VisualStudio.Text.Adornments.TextMarker;
using Microsoft.VisualStudio.Text.Adornments.TextMarker.Implementation;
using Microsoft.VisualStudio.Text.Classification;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Text.Operations;
using Microsoft.VisualStudio.Text.Operations.Implementation;
using Microsoft.VisualStudio.Text.Projection;
using Microsoft.VisualStudio.UI.Text.AdornmentLibrary.Squiggles;
using Microsoft.VisualStudio.UI.Text.AdornmentLibrary.Squiggles.Implementation;
using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;
using Microsoft.VisualStudio.Language.Intellisense;
using Microsoft.VisualStudio.Language.Intellisense.Implementation;
using Microsoft.VisualStudio.ApplicationModel.Environments;
using Microsoft.VisualStudio.Utilities;
using Microsoft.VisualStudio.UI.Undo;
using Microsoft.VisualStudio.AssetSystem;
using PowerShellSE;
using static PowerShellSE.XmlCompletion;
using static PowerShellSE.Ps1Completion;
using System.Reflection;
using ClassifierProvider = Microsoft.VisualStudio.Text.Classification.ClassifierProvider;
using RuntimeInstanceActivator = Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator;

/// <summary>
/// Static holder whose getters all share the shape (IAssetProvider, IInstanceManager) returning the
/// service. The bare name ClassifierProvider means the editor's delegate type through the using
/// alias, so the provider class of the same name is always written out as
/// PowerShellSE.ClassifierProvider.
/// </summary>
internal static class ProductionActivator {
    
    /// <summary>
    /// The object built by CreateBraceMarkerAdornmentFactory must implement
    /// IBraceMarkerProviderFactory for this cast. It must also be a BraceMarkerAdornmentFactory,
    /// because GetPs1AdornmentProviderFactory and GetBraceMarkerAdornmentSurfaceFactory bind
    /// methods of that class to the object from the same creation method, so a change to its type
    /// breaks all three getters.
    /// </summary>
    public static IBraceMarkerProviderFactory GetBraceMarkerProviderFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        // An explicit cast throws InvalidCastException when the returned object lacks the
        // interface, and a null result passes through as null; this holds for every plain cast in
        // this class.
        return ((IBraceMarkerProviderFactory)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateBraceMarkerAdornmentFactory))));
    }
    
    /// <summary>
    /// Content types and file extensions come from separate creation methods, so their registries
    /// are not tied to one object by anything in this class.
    /// </summary>
    public static IContentTypeRegistry GetContentTypeRegistry(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((IContentTypeRegistry)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateContentTypeRegistry))));
    }
    
    public static IFileExtensionRegistry GetFileExtensionRegistry(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((IFileExtensionRegistry)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateFileExtensionRegistry))));
    }
    
    public static IVariablesRegistry GetVariablesRegistry(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((IVariablesRegistry)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateVariablesRegistry))));
    }
    
    /// <summary>
    /// The completion broker map, the session stack map and the signature help broker map each use
    /// their own creation method, unlike the Connector-backed delegates further down, which share
    /// one.
    /// </summary>
    public static ICompletionBrokerMap GetCompletionBrokerMap(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((ICompletionBrokerMap)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateCompletionBrokerMap))));
    }
    
    public static IIntellisenseSessionStackMap GetIntellisenseSessionStackMap(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((IIntellisenseSessionStackMap)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateIntellisenseSessionStackMap))));
    }
    
    public static ISignatureHelpBrokerMap GetSignatureHelpBrokerMap(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((ISignatureHelpBrokerMap)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateSignatureHelpBrokerMap))));
    }
    
    public static ISquiggleProviderFactory GetSquiggleProviderFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((ISquiggleProviderFactory)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateSquiggleProviderFactory))));
    }
    
    public static ITextBufferDocumentFactory GetTextBufferDocumentFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((ITextBufferDocumentFactory)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateTextBufferDocumentFactory))));
    }
    
    /// <summary>
    /// IBufferTracker, ITextBufferFactory and IProjectionBufferFactory are all requested through
    /// CreateBufferFactory. Whatever that method builds must therefore implement all three
    /// interfaces, and a mismatch shows up as an InvalidCastException at the first request of the
    /// service it lacks.
    /// </summary>
    public static IBufferTracker GetBufferTracker(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((IBufferTracker)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateBufferFactory))));
    }
    
    public static ITextBufferFactory GetTextBufferFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((ITextBufferFactory)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateBufferFactory))));
    }
    
    /// <summary>
    /// The buffer graph factory has its own creation method, so it is not bound by the
    /// three-interface rule of the buffer getters around it.
    /// </summary>
    public static IBufferGraphFactory GetBufferGraphFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((IBufferGraphFactory)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateBufferGraphFactory))));
    }
    
    public static IProjectionBufferFactory GetProjectionBufferFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((IProjectionBufferFactory)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateBufferFactory))));
    }
    
    /// <summary>
    /// The classification type registry and the classifier aggregator provider are separate objects
    /// from the ClassifierProvider delegates below, which bind methods on other provider types.
    /// </summary>
    public static IClassificationTypeRegistry GetClassificationTypeRegistry(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((IClassificationTypeRegistry)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateClassificationTypeRegistry))));
    }
    
    public static IClassifierAggregatorProvider GetClassifierAggregatorProvider(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((IClassifierAggregatorProvider)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateClassifierAggregatorProvider))));
    }
    
    public static IFindLogic GetFindLogic(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((IFindLogic)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateFindLogic))));
    }
    
    /// <summary>
    /// The navigator factory here and the navigator cache delegate in
    /// GetTextStructureNavigatorCacheFactory use different creation methods, so neither depends on
    /// the other's type.
    /// </summary>
    public static ITextStructureNavigatorFactory GetTextStructureNavigatorFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((ITextStructureNavigatorFactory)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateTextStructureNavigationFactory))));
    }
    
    public static ITextBufferUndoManagerProvider GetTextBufferUndoManagerProvider(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((ITextBufferUndoManagerProvider)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateTextBufferUndoManagerProvider))));
    }
    
    /// <summary>
    /// CreateTextMarkerAdornmentService also feeds GetTextMarkerProviderFactory and
    /// GetTextMarkerAdornmentSurfaceFactory. Those bind methods of TextMarkerAdornmentService, so
    /// the object must be of that type and must also implement ITextMarkerAdornmentProviderFactory.
    /// </summary>
    public static ITextMarkerAdornmentProviderFactory GetTextMarkerAdornmentProviderFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((ITextMarkerAdornmentProviderFactory)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateTextMarkerAdornmentService))));
    }
    
    public static IToolTipProviderFactory GetToolTipProviderFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((IToolTipProviderFactory)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateToolTipProviderFactory))));
    }
    
    /// <summary>
    /// The adornment aggregator cache is obtained through CreateAggregatorService. The creation
    /// method's name differs from the interface's, so look up the creation method, not the
    /// interface name, when changing what is built.
    /// </summary>
    public static IAdornmentAggregatorCache GetAdornmentAggregatorCache(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((IAdornmentAggregatorCache)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateAggregatorService))));
    }
    
    public static IScrollMapFactory GetScrollMapFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((IScrollMapFactory)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateDefaultScrollMapFactory))));
    }
    
    public static IEditorOperationsProvider GetEditorOperationsProvider(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((IEditorOperationsProvider)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateEditorOperationsProvider))));
    }
    
    /// <summary>
    /// The three adornment surface getters each use a different creation method: the manager
    /// factory, the surface selector and the space manager map.
    /// </summary>
    public static IAdornmentSurfaceManagerFactory GetAdornmentSurfaceManagerFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((IAdornmentSurfaceManagerFactory)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateAdornmentSurfaceManagerService))));
    }
    
    public static IAdornmentSurfaceSelector GetAdornmentSurfaceSelector(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((IAdornmentSurfaceSelector)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateAdornmentSurfaceService))));
    }
    
    public static IAdornmentSurfaceSpaceManagerMap GetAdornmentSurfaceSpaceManagerMap(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((IAdornmentSurfaceSpaceManagerMap)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateAdornmentSurfaceSpaceManagerMapService))));
    }
    
    /// <summary>
    /// The classification format map and the formatted text source factory are plain interface
    /// services, cast directly with no reflection.
    /// </summary>
    public static IClassificationFormatMap GetClassificationFormatMap(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((IClassificationFormatMap)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateClassificationFormatMap))));
    }
    
    public static IFormattedTextSourceFactory GetFormattedTextSourceFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((IFormattedTextSourceFactory)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateFormattedTextSourceFactory))));
    }
    
    /// <summary>
    /// GetTextEditorFactory and GetTextEditorTracker both request CreateWpfTextEditorFactory. The
    /// object it builds must implement both ITextEditorFactory and ITextEditorTracker, or one of
    /// the two casts throws.
    /// </summary>
    public static ITextEditorFactory GetTextEditorFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((ITextEditorFactory)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateWpfTextEditorFactory))));
    }
    
    public static ITextEditorTracker GetTextEditorTracker(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((ITextEditorTracker)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateWpfTextEditorFactory))));
    }
    
    /// <summary>
    /// Unlike its neighbours, this passes ResolveUndoHistoryRegistry rather than a Create method;
    /// this getter only casts its result to IUndoHistoryRegistry.
    /// </summary>
    public static IUndoHistoryRegistry GetUndoHistoryRegistry(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((IUndoHistoryRegistry)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.ResolveUndoHistoryRegistry))));
    }
    
    /// <summary>
    /// The object built by CreateApp is cast to IEntryPoint, so that object must implement the
    /// interface.
    /// </summary>
    public static IEntryPoint GetEntryPoint(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((IEntryPoint)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateApp))));
    }
    
    /// <summary>
    /// This is a delegate service. The instance manager supplies the object built by
    /// CreateXmlCompletionProviderFactory. GetMethod then finds the instance method
    /// CreateXmlCompletionProvider(ITextBuffer, IEnvironment), public or not, on
    /// XmlCompletionProviderFactory, and CreateDelegate binds the method to that object. Because
    /// the method name is a string, a rename is not caught by the compiler: GetMethod returns null
    /// and CreateDelegate throws ArgumentNullException on the first request. A signature that does
    /// not fit CompletionProviderFactory, or a target that is not an XmlCompletionProviderFactory,
    /// throws ArgumentException instead.
    /// </summary>
    public static CompletionProviderFactory GetXmlCompletionProviderFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        // BindingFlags.Static is absent, so a static method of this name is never found. The Type
        // array selects the overload by its parameters, and the two nulls mean the default binder
        // and no parameter modifiers.
        return ((CompletionProviderFactory)(Delegate.CreateDelegate(typeof(CompletionProviderFactory), instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateXmlCompletionProviderFactory)), typeof(XmlCompletionProviderFactory).GetMethod("CreateXmlCompletionProvider", (BindingFlags.Public | (BindingFlags.NonPublic | BindingFlags.Instance)), null, new Type[] {
                        typeof(ITextBuffer),
                        typeof(IEnvironment)}, null))));
    }
    
    /// <summary>
    /// Same XmlCompletionProviderFactory object and the same parameter list; only the method name
    /// differs, here CreatePs1XmlCompletionProvider.
    /// </summary>
    public static CompletionProviderFactory GetPs1XmlCompletionProviderFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((CompletionProviderFactory)(Delegate.CreateDelegate(typeof(CompletionProviderFactory), instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateXmlCompletionProviderFactory)), typeof(XmlCompletionProviderFactory).GetMethod("CreatePs1XmlCompletionProvider", (BindingFlags.Public | (BindingFlags.NonPublic | BindingFlags.Instance)), null, new Type[] {
                        typeof(ITextBuffer),
                        typeof(IEnvironment)}, null))));
    }
    
    /// <summary>
    /// The third XML-family completion delegate, bound to CreateXamlCompletionProvider on the same
    /// provider type.
    /// </summary>
    public static CompletionProviderFactory GetXamlCompletionProviderFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((CompletionProviderFactory)(Delegate.CreateDelegate(typeof(CompletionProviderFactory), instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateXmlCompletionProviderFactory)), typeof(XmlCompletionProviderFactory).GetMethod("CreateXamlCompletionProvider", (BindingFlags.Public | (BindingFlags.NonPublic | BindingFlags.Instance)), null, new Type[] {
                        typeof(ITextBuffer),
                        typeof(IEnvironment)}, null))));
    }
    
    /// <summary>
    /// CreatePs1CompletionProviderFactory also feeds GetSignatureHelpProviderFactory, so its object
    /// must be a Ps1CompletionProviderFactory for both the completion and the signature bindings.
    /// </summary>
    public static CompletionProviderFactory GetPs1CompletionProviderFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((CompletionProviderFactory)(Delegate.CreateDelegate(typeof(CompletionProviderFactory), instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreatePs1CompletionProviderFactory)), typeof(Ps1CompletionProviderFactory).GetMethod("CreateCompletionProvider", (BindingFlags.Public | (BindingFlags.NonPublic | BindingFlags.Instance)), null, new Type[] {
                        typeof(ITextBuffer),
                        typeof(IEnvironment)}, null))));
    }
    
    /// <summary>
    /// The method takes a single object parameter. The IconDescriptionFromObject delegate must be
    /// compatible with GetIconDescriptionForObject(object), both in its parameter and in its return
    /// type, or CreateDelegate throws ArgumentException. The Connector type is written with its
    /// full namespace in every getter that uses it.
    /// </summary>
    public static IconDescriptionFromObject GetIconDescriptionFromObject(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((IconDescriptionFromObject)(Delegate.CreateDelegate(typeof(IconDescriptionFromObject), instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateIntellisenseConnector)), typeof(Microsoft.VisualStudio.Language.Intellisense.Implementation.Connector).GetMethod("GetIconDescriptionForObject", (BindingFlags.Public | (BindingFlags.NonPublic | BindingFlags.Instance)), null, new Type[] {
                        typeof(object)}, null))));
    }
    
    /// <summary>
    /// The completion and signature help controller factories are bound from two methods of the
    /// same Connector type, both taking (ITextView, IEnvironment). The parameters here are a view
    /// and not a buffer, as in the completion providers above.
    /// </summary>
    public static IntellisenseControllerFactory GetDefaultCompletionControllerFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((IntellisenseControllerFactory)(Delegate.CreateDelegate(typeof(IntellisenseControllerFactory), instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateIntellisenseConnector)), typeof(Microsoft.VisualStudio.Language.Intellisense.Implementation.Connector).GetMethod("GetDefaultCompletionController", (BindingFlags.Public | (BindingFlags.NonPublic | BindingFlags.Instance)), null, new Type[] {
                        typeof(ITextView),
                        typeof(IEnvironment)}, null))));
    }
    
    /// <summary>
    /// The signature help counterpart of the completion controller above; it needs the same object
    /// from CreateIntellisenseConnector to be a Connector.
    /// </summary>
    public static IntellisenseControllerFactory GetDefaultSignatureHelpControllerFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((IntellisenseControllerFactory)(Delegate.CreateDelegate(typeof(IntellisenseControllerFactory), instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateIntellisenseConnector)), typeof(Microsoft.VisualStudio.Language.Intellisense.Implementation.Connector).GetMethod("GetDefaultSignatureHelpController", (BindingFlags.Public | (BindingFlags.NonPublic | BindingFlags.Instance)), null, new Type[] {
                        typeof(ITextView),
                        typeof(IEnvironment)}, null))));
    }
    
    /// <summary>
    /// Presenter factories take only the IIntellisenseSession. The four language presenters, for
    /// Ps1, Xml, Ps1Xml and Xaml, bind methods of IntellisensePresenterProvider, while the two
    /// default presenters further down bind Connector methods.
    /// </summary>
    public static IntellisensePresenterFactoryExtension GetPs1PresenterFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((IntellisensePresenterFactoryExtension)(Delegate.CreateDelegate(typeof(IntellisensePresenterFactoryExtension), instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateIntellisensePresenterProvider)), typeof(IntellisensePresenterProvider).GetMethod("CreatePs1Presenter", (BindingFlags.Public | (BindingFlags.NonPublic | BindingFlags.Instance)), null, new Type[] {
                        typeof(IIntellisenseSession)}, null))));
    }
    
    /// <summary>
    /// Same IntellisensePresenterProvider object as GetPs1PresenterFactory; only the bound method
    /// name changes, here CreateXmlPresenter.
    /// </summary>
    public static IntellisensePresenterFactoryExtension GetXmlPresenterFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((IntellisensePresenterFactoryExtension)(Delegate.CreateDelegate(typeof(IntellisensePresenterFactoryExtension), instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateIntellisensePresenterProvider)), typeof(IntellisensePresenterProvider).GetMethod("CreateXmlPresenter", (BindingFlags.Public | (BindingFlags.NonPublic | BindingFlags.Instance)), null, new Type[] {
                        typeof(IIntellisenseSession)}, null))));
    }
    
    /// <summary>
    /// Bound to CreatePs1XmlPresenter on the same provider object.
    /// </summary>
    public static IntellisensePresenterFactoryExtension GetPs1XmlPresenterFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((IntellisensePresenterFactoryExtension)(Delegate.CreateDelegate(typeof(IntellisensePresenterFactoryExtension), instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateIntellisensePresenterProvider)), typeof(IntellisensePresenterProvider).GetMethod("CreatePs1XmlPresenter", (BindingFlags.Public | (BindingFlags.NonPublic | BindingFlags.Instance)), null, new Type[] {
                        typeof(IIntellisenseSession)}, null))));
    }
    
    /// <summary>
    /// Bound to CreateXamlPresenter on the same provider object, which completes the four language
    /// presenters.
    /// </summary>
    public static IntellisensePresenterFactoryExtension GetXamlPresenterFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((IntellisensePresenterFactoryExtension)(Delegate.CreateDelegate(typeof(IntellisensePresenterFactoryExtension), instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateIntellisensePresenterProvider)), typeof(IntellisensePresenterProvider).GetMethod("CreateXamlPresenter", (BindingFlags.Public | (BindingFlags.NonPublic | BindingFlags.Instance)), null, new Type[] {
                        typeof(IIntellisenseSession)}, null))));
    }
    
    /// <summary>
    /// The default completion presenter comes from the Connector rather than from
    /// IntellisensePresenterProvider, but it still has the IIntellisenseSession-only parameter list
    /// that IntellisensePresenterFactoryExtension expects.
    /// </summary>
    public static IntellisensePresenterFactoryExtension GetDefaultCompletionPresenterFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((IntellisensePresenterFactoryExtension)(Delegate.CreateDelegate(typeof(IntellisensePresenterFactoryExtension), instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateIntellisenseConnector)), typeof(Microsoft.VisualStudio.Language.Intellisense.Implementation.Connector).GetMethod("CreateDefaultCompletionPresenter", (BindingFlags.Public | (BindingFlags.NonPublic | BindingFlags.Instance)), null, new Type[] {
                        typeof(IIntellisenseSession)}, null))));
    }
    
    /// <summary>
    /// Default signature help presenter, bound from the same Connector type as the default
    /// completion presenter above.
    /// </summary>
    public static IntellisensePresenterFactoryExtension GetDefaultSignatureHelpPresenterFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((IntellisensePresenterFactoryExtension)(Delegate.CreateDelegate(typeof(IntellisensePresenterFactoryExtension), instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateIntellisenseConnector)), typeof(Microsoft.VisualStudio.Language.Intellisense.Implementation.Connector).GetMethod("CreateDefaultSignatureHelpPresenter", (BindingFlags.Public | (BindingFlags.NonPublic | BindingFlags.Instance)), null, new Type[] {
                        typeof(IIntellisenseSession)}, null))));
    }
    
    /// <summary>
    /// Signature help is built by the same Ps1CompletionProviderFactory type as completion. The
    /// delegate is bound to CreateSignatureProvider rather than to CreateCompletionProvider.
    /// </summary>
    public static SignatureHelpProviderFactory GetSignatureHelpProviderFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((SignatureHelpProviderFactory)(Delegate.CreateDelegate(typeof(SignatureHelpProviderFactory), instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreatePs1CompletionProviderFactory)), typeof(Ps1CompletionProviderFactory).GetMethod("CreateSignatureProvider", (BindingFlags.Public | (BindingFlags.NonPublic | BindingFlags.Instance)), null, new Type[] {
                        typeof(ITextBuffer),
                        typeof(IEnvironment)}, null))));
    }
    
    /// <summary>
    /// TextOutputClassifierProvider's method is named plainly Create. The cast here is to the
    /// aliased editor delegate type, not to PowerShellSE.ClassifierProvider.
    /// </summary>
    public static ClassifierProvider GetTextOutputClassifierProvider(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((ClassifierProvider)(Delegate.CreateDelegate(typeof(ClassifierProvider), instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateTextOutputClassifierProvider)), typeof(TextOutputClassifierProvider).GetMethod("Create", (BindingFlags.Public | (BindingFlags.NonPublic | BindingFlags.Instance)), null, new Type[] {
                        typeof(ITextBuffer),
                        typeof(IEnvironment)}, null))));
    }
    
    /// <summary>
    /// Ps1, Xml, Ps1Xml and Xaml classifiers are all bound to the object built by
    /// CreateClassifierProvider, which must be a PowerShellSE.ClassifierProvider. The delegate type
    /// cast to is the editor's ClassifierProvider from the alias.
    /// </summary>
    public static ClassifierProvider GetPs1ClassifierProvider(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((ClassifierProvider)(Delegate.CreateDelegate(typeof(ClassifierProvider), instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateClassifierProvider)), typeof(PowerShellSE.ClassifierProvider).GetMethod("CreatePs1Classifier", (BindingFlags.Public | (BindingFlags.NonPublic | BindingFlags.Instance)), null, new Type[] {
                        typeof(ITextBuffer),
                        typeof(IEnvironment)}, null))));
    }
    
    /// <summary>
    /// Same provider object as GetPs1ClassifierProvider; only the name CreateXmlClassifier differs.
    /// </summary>
    public static ClassifierProvider GetXmlClassifierProvider(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((ClassifierProvider)(Delegate.CreateDelegate(typeof(ClassifierProvider), instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateClassifierProvider)), typeof(PowerShellSE.ClassifierProvider).GetMethod("CreateXmlClassifier", (BindingFlags.Public | (BindingFlags.NonPublic | BindingFlags.Instance)), null, new Type[] {
                        typeof(ITextBuffer),
                        typeof(IEnvironment)}, null))));
    }
    
    /// <summary>
    /// Bound to CreatePs1XmlClassifier on the same provider object.
    /// </summary>
    public static ClassifierProvider GetPs1XmlClassifierProvider(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((ClassifierProvider)(Delegate.CreateDelegate(typeof(ClassifierProvider), instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateClassifierProvider)), typeof(PowerShellSE.ClassifierProvider).GetMethod("CreatePs1XmlClassifier", (BindingFlags.Public | (BindingFlags.NonPublic | BindingFlags.Instance)), null, new Type[] {
                        typeof(ITextBuffer),
                        typeof(IEnvironment)}, null))));
    }
    
    /// <summary>
    /// Bound to CreateXamlClassifier on the same provider object.
    /// </summary>
    public static ClassifierProvider GetXamlClassifierProvider(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((ClassifierProvider)(Delegate.CreateDelegate(typeof(ClassifierProvider), instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateClassifierProvider)), typeof(PowerShellSE.ClassifierProvider).GetMethod("CreateXamlClassifier", (BindingFlags.Public | (BindingFlags.NonPublic | BindingFlags.Instance)), null, new Type[] {
                        typeof(ITextBuffer),
                        typeof(IEnvironment)}, null))));
    }
    
    /// <summary>
    /// The name string must match the Connector method letter for letter, since GetMethod compares
    /// names case-sensitively without BindingFlags.IgnoreCase. A mismatch surfaces only when this
    /// classifier is first requested, as an ArgumentNullException from CreateDelegate.
    /// </summary>
    public static ClassifierProvider GetSignatureHelpParameterBoldingClassifierProvider(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((ClassifierProvider)(Delegate.CreateDelegate(typeof(ClassifierProvider), instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateIntellisenseConnector)), typeof(Microsoft.VisualStudio.Language.Intellisense.Implementation.Connector).GetMethod("GetSignatureHelpParameterBoldingClassfier", (BindingFlags.Public | (BindingFlags.NonPublic | BindingFlags.Instance)), null, new Type[] {
                        typeof(ITextBuffer),
                        typeof(IEnvironment)}, null))));
    }
    
    /// <summary>
    /// The cache factory delegate binds GetTextStructureNavigator(ITextBuffer, IEnvironment) on
    /// NaturalLanguageNavigatorCacheFactory, so the object built by
    /// CreateNaturalLanguageNavigatorCacheFactory must be of that type.
    /// </summary>
    public static TextStructureNavigatorCacheFactory GetTextStructureNavigatorCacheFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((TextStructureNavigatorCacheFactory)(Delegate.CreateDelegate(typeof(TextStructureNavigatorCacheFactory), instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateNaturalLanguageNavigatorCacheFactory)), typeof(NaturalLanguageNavigatorCacheFactory).GetMethod("GetTextStructureNavigator", (BindingFlags.Public | (BindingFlags.NonPublic | BindingFlags.Instance)), null, new Type[] {
                        typeof(ITextBuffer),
                        typeof(IEnvironment)}, null))));
    }
    
    /// <summary>
    /// Adornment provider factories take an IWpfTextView and an IEnvironment rather than a buffer.
    /// The brace marker object from CreateBraceMarkerAdornmentFactory is reused here, bound to
    /// CreatePs1AdornmentProvider.
    /// </summary>
    public static AdornmentProviderFactory GetPs1AdornmentProviderFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((AdornmentProviderFactory)(Delegate.CreateDelegate(typeof(AdornmentProviderFactory), instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateBraceMarkerAdornmentFactory)), typeof(BraceMarkerAdornmentFactory).GetMethod("CreatePs1AdornmentProvider", (BindingFlags.Public | (BindingFlags.NonPublic | BindingFlags.Instance)), null, new Type[] {
                        typeof(IWpfTextView),
                        typeof(IEnvironment)}, null))));
    }
    
    /// <summary>
    /// CreateSquiggleProviderFactory's object is cast to ISquiggleProviderFactory in
    /// GetSquiggleProviderFactory and bound here and in GetSquiggleAdornmentSurfaceFactory. It must
    /// therefore be a SquiggleProviderFactory that also implements that interface.
    /// </summary>
    public static AdornmentProviderFactory GetSquiggleAdornmentProviderFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((AdornmentProviderFactory)(Delegate.CreateDelegate(typeof(AdornmentProviderFactory), instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateSquiggleProviderFactory)), typeof(SquiggleProviderFactory).GetMethod("CreateAdornmentProvider", (BindingFlags.Public | (BindingFlags.NonPublic | BindingFlags.Instance)), null, new Type[] {
                        typeof(IWpfTextView),
                        typeof(IEnvironment)}, null))));
    }
    
    /// <summary>
    /// The text marker object is bound here to CreateAdornmentProvider and in
    /// GetTextMarkerAdornmentSurfaceFactory to CreateAdornmentSurface. Both calls then run on an
    /// object of the type cast to ITextMarkerAdornmentProviderFactory in
    /// GetTextMarkerAdornmentProviderFactory.
    /// </summary>
    public static AdornmentProviderFactory GetTextMarkerProviderFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((AdornmentProviderFactory)(Delegate.CreateDelegate(typeof(AdornmentProviderFactory), instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateTextMarkerAdornmentService)), typeof(TextMarkerAdornmentService).GetMethod("CreateAdornmentProvider", (BindingFlags.Public | (BindingFlags.NonPublic | BindingFlags.Instance)), null, new Type[] {
                        typeof(IWpfTextView),
                        typeof(IEnvironment)}, null))));
    }
    
    /// <summary>
    /// The TextViewService delegate runs the Connector's OnTextViewCreated(IWpfTextView,
    /// IEnvironment) on the object built by CreateIntellisenseConnector.
    /// </summary>
    public static TextViewService GetTextViewService(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((TextViewService)(Delegate.CreateDelegate(typeof(TextViewService), instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateIntellisenseConnector)), typeof(Microsoft.VisualStudio.Language.Intellisense.Implementation.Connector).GetMethod("OnTextViewCreated", (BindingFlags.Public | (BindingFlags.NonPublic | BindingFlags.Instance)), null, new Type[] {
                        typeof(IWpfTextView),
                        typeof(IEnvironment)}, null))));
    }
    
    /// <summary>
    /// The object from CreateBreakpointVisualService is cast directly to WpfVisualFactory with no
    /// method lookup, so that object must itself be of that type.
    /// </summary>
    public static WpfVisualFactory GetWpfVisualFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((WpfVisualFactory)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateBreakpointVisualService))));
    }
    
    /// <summary>
    /// Adornment surface factories take only the IWpfTextView. This one binds
    /// CreateAdornmentSurface on the brace marker object.
    /// </summary>
    public static AdornmentSurfaceFactory GetBraceMarkerAdornmentSurfaceFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((AdornmentSurfaceFactory)(Delegate.CreateDelegate(typeof(AdornmentSurfaceFactory), instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateBraceMarkerAdornmentFactory)), typeof(BraceMarkerAdornmentFactory).GetMethod("CreateAdornmentSurface", (BindingFlags.Public | (BindingFlags.NonPublic | BindingFlags.Instance)), null, new Type[] {
                        typeof(IWpfTextView)}, null))));
    }
    
    /// <summary>
    /// The squiggle surface comes from a method named CreateSquiggleAdornmentSurface, not
    /// CreateAdornmentSurface as on the other two surface providers, so the name string differs
    /// here.
    /// </summary>
    public static AdornmentSurfaceFactory GetSquiggleAdornmentSurfaceFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((AdornmentSurfaceFactory)(Delegate.CreateDelegate(typeof(AdornmentSurfaceFactory), instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateSquiggleProviderFactory)), typeof(SquiggleProviderFactory).GetMethod("CreateSquiggleAdornmentSurface", (BindingFlags.Public | (BindingFlags.NonPublic | BindingFlags.Instance)), null, new Type[] {
                        typeof(IWpfTextView)}, null))));
    }
    
    /// <summary>
    /// Text marker surface, bound to CreateAdornmentSurface on TextMarkerAdornmentService.
    /// </summary>
    public static AdornmentSurfaceFactory GetTextMarkerAdornmentSurfaceFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((AdornmentSurfaceFactory)(Delegate.CreateDelegate(typeof(AdornmentSurfaceFactory), instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateTextMarkerAdornmentService)), typeof(TextMarkerAdornmentService).GetMethod("CreateAdornmentSurface", (BindingFlags.Public | (BindingFlags.NonPublic | BindingFlags.Instance)), null, new Type[] {
                        typeof(IWpfTextView)}, null))));
    }
    
    /// <summary>
    /// The five margin getters return the same WpfTextViewMarginFactory type and differ only in
    /// their creation method: mark margin, line number margin, horizontal scrollbar, vertical
    /// scrollbar and spacer. Each result is cast directly with no reflection.
    /// </summary>
    public static WpfTextViewMarginFactory GetMarkMarginFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((WpfTextViewMarginFactory)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateMarkMarginFactory))));
    }
    
    /// <summary>
    /// Returns the line number margin factory from CreateWpfLineNumberMarginFactory.
    /// </summary>
    public static WpfTextViewMarginFactory GetWpfLineNumberMarginFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((WpfTextViewMarginFactory)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateWpfLineNumberMarginFactory))));
    }
    
    /// <summary>
    /// Returns the horizontal scrollbar factory from CreateDefaultHorizontalScrollbarFactory.
    /// </summary>
    public static WpfTextViewMarginFactory GetDefaultHorizontalScrollbarFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((WpfTextViewMarginFactory)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateDefaultHorizontalScrollbarFactory))));
    }
    
    /// <summary>
    /// Returns the vertical scrollbar factory from CreateDefaultVerticalScrollbarFactory.
    /// </summary>
    public static WpfTextViewMarginFactory GetDefaultVerticalScrollbarFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((WpfTextViewMarginFactory)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateDefaultVerticalScrollbarFactory))));
    }
    
    /// <summary>
    /// Returns the spacer margin factory from CreateSpacerMarginFactory.
    /// </summary>
    public static WpfTextViewMarginFactory GetSpacerMarginFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((WpfTextViewMarginFactory)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateSpacerMarginFactory))));
    }
    
    /// <summary>
    /// The four key processor getters share the KeyProcessorFactory type and cast the returned
    /// object directly. Editor, Intellisense post, Intellisense pre and default processors each
    /// come from their own creation method.
    /// </summary>
    public static KeyProcessorFactory GetEditorKeyProcessorProvider(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((KeyProcessorFactory)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateEditorKeyProcessorProvider))));
    }
    
    /// <summary>
    /// The Intellisense post-key processor factory is kept apart from the pre-key one in the next
    /// getter by using a different creation method.
    /// </summary>
    public static KeyProcessorFactory GetIntellisensePostKeyProcessorFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((KeyProcessorFactory)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateIntellisensePostKeyProcessorFactory))));
    }
    
    public static KeyProcessorFactory GetIntellisensePreKeyProcessorFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((KeyProcessorFactory)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateIntellisensePreKeyProcessorFactory))));
    }
    
    /// <summary>
    /// The default key processor factory comes from CreateDefaultKeyProcessorFactory, separate from
    /// the editor key processor in GetEditorKeyProcessorProvider.
    /// </summary>
    public static KeyProcessorFactory GetDefaultKeyProcessorFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((KeyProcessorFactory)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateDefaultKeyProcessorFactory))));
    }
    
    /// <summary>
    /// Two mouse binding factories, the editor one and the click one, are returned by separate
    /// getters of the same type, each cast directly.
    /// </summary>
    public static MouseBindingFactory GetEditorMouseBindingFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((MouseBindingFactory)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateEditorMouseBindingFactory))));
    }
    
    /// <summary>
    /// The click mouse binding factory comes from CreateClickMouseBindingFactory; the cast fails
    /// unless that object is a MouseBindingFactory.
    /// </summary>
    public static MouseBindingFactory GetClickMouseBindingFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
        return ((MouseBindingFactory)(instanceManager.GetInstance(new RuntimeInstanceActivator(InstanceActivator.CreateClickMouseBindingFactory))));
    }
}
