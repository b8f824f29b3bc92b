/*
 * Creates each editor component with System.Activator, which also allows non-public constructors.
 * It then uses reflection to write into that component's named fields the services and extension
 * sets it needs, taken from the IAssetProvider. Every method has the same signature: it takes the
 * asset provider and the instance manager and returns the built object typed as object. That lets
 * each method be wrapped in the runtime's InstanceActivator delegate, as
 * ResolveUndoHistoryRegistry does with CreateUndoConnector. Components with dependencies get every
 * field assigned before they are returned, and only the classification format map is then told it
 * is initialized. The instance manager is read only when resolving the undo history registry,
 * which comes from a connector obtained through it rather than from a constructor call here.
 */
using Microsoft.VisualStudio.AssetSystem;
using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;
using System.Reflection;

/// <summary>
/// Holds static methods only and keeps no cache, so each call to a Create method builds a new
/// object; reuse of an instance has to come from whoever invokes these methods.
/// </summary>
static class InstanceActivator {
   /// <summary>
   /// Passing true to CreateInstance lets a private or internal parameterless constructor be used;
   /// a type without any parameterless constructor makes this throw MissingMethodException. Nothing
   /// is injected, so neither parameter is read.
   /// </summary>
   public static object CreateBraceMarkerAdornmentFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(PowerShellSE.BraceMarkerAdornmentFactory), true);
      return instance;
   }
   /// <summary>
   /// Built with nothing injected. The buffer factory and the text structure navigation factory
   /// below both request an IContentTypeRegistry service from the asset provider.
   /// </summary>
   public static object CreateContentTypeRegistry(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(Microsoft.VisualStudio.Utilities.Implementation.ContentTypeRegistryImpl), true);
      return instance;
   }
   /// <summary>
   /// Constructed bare like the content type registry; both parameters go unused.
   /// </summary>
   public static object CreateFileExtensionRegistry(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(Microsoft.VisualStudio.Utilities.Implementation.FileExtensionRegistryImpl), true);
      return instance;
   }
   /// <summary>
   /// The only registry here that receives extensions: the set returned by GetExtensions for
   /// IVariableDescriptionExtension is stored in the field VariableDescriptionExtensions.
   /// </summary>
   public static object CreateVariablesRegistry(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(Microsoft.VisualStudio.ApplicationModel.Environments.Implementation.VariablesRegistry), true);
      // The flags cover Public and NonPublic, Static and Instance, so the field is found whatever
      // its access. If it were static, SetValue would ignore the instance and set one value shared
      // by all instances. A field name that does not exist makes GetField return null, and the
      // SetValue call then throws NullReferenceException. A value the field's type cannot hold
      // makes SetValue throw ArgumentException.
      typeof(Microsoft.VisualStudio.ApplicationModel.Environments.Implementation.VariablesRegistry).GetField("VariableDescriptionExtensions", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetExtensions<Microsoft.VisualStudio.ApplicationModel.Environments.IVariableDescriptionExtension>());
      return instance;
   }
   /// <summary>
   /// No dependencies are injected; the session stack map and signature help broker map that follow
   /// are built the same way.
   /// </summary>
   public static object CreateCompletionBrokerMap(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(Microsoft.VisualStudio.Language.Intellisense.Implementation.CompletionBrokerMap), true);
      return instance;
   }
   public static object CreateIntellisenseSessionStackMap(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(Microsoft.VisualStudio.Language.Intellisense.Implementation.IntellisenseSessionStackMap), true);
      return instance;
   }
   public static object CreateSignatureHelpBrokerMap(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(Microsoft.VisualStudio.Language.Intellisense.Implementation.SignatureHelpBrokerMap), true);
      return instance;
   }
   /// <summary>
   /// Receives the IToolTipProviderFactory service in _toolTipProviderFactory; the key processor
   /// provider and the editor mouse binding factory near the end ask for the same service type.
   /// </summary>
   public static object CreateSquiggleProviderFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(Microsoft.VisualStudio.UI.Text.AdornmentLibrary.Squiggles.Implementation.SquiggleProviderFactory), true);
      typeof(Microsoft.VisualStudio.UI.Text.AdornmentLibrary.Squiggles.Implementation.SquiggleProviderFactory).GetField("_toolTipProviderFactory", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetService<Microsoft.VisualStudio.Text.Adornments.IToolTipProviderFactory>());
      return instance;
   }
   /// <summary>
   /// Takes the ITextBufferFactory service into _bufferFactory, so a buffer factory must be
   /// resolvable through the asset provider by the time this method runs.
   /// </summary>
   public static object CreateTextBufferDocumentFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(Microsoft.VisualStudio.Text.Implementation.TextBufferDocumentFactory), true);
      typeof(Microsoft.VisualStudio.Text.Implementation.TextBufferDocumentFactory).GetField("_bufferFactory", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetService<Microsoft.VisualStudio.Text.ITextBufferFactory>());
      return instance;
   }
   /// <summary>
   /// The target field ContentTypeRegistry carries no underscore; the Public flag lets the lookup
   /// succeed whether that field is public or not.
   /// </summary>
   public static object CreateBufferFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(Microsoft.VisualStudio.Text.Implementation.BufferFactory), true);
      typeof(Microsoft.VisualStudio.Text.Implementation.BufferFactory).GetField("ContentTypeRegistry", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetService<Microsoft.VisualStudio.Utilities.IContentTypeRegistry>());
      return instance;
   }
   /// <summary>
   /// Constructed with no fields set; the asset provider is not consulted.
   /// </summary>
   public static object CreateBufferGraphFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(Microsoft.VisualStudio.Text.Projection.Implementation.BufferGraphFactory), true);
      return instance;
   }
   /// <summary>
   /// Stores the IClassificationTypeExtension set in _classificationTypeExtensions. Several methods
   /// below request an IClassificationTypeRegistry service, among them the classifier aggregator,
   /// format map, formatted text source and line number margin factories.
   /// </summary>
   public static object CreateClassificationTypeRegistry(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(Microsoft.VisualStudio.Text.Classification.Implementation.ClassificationTypeRegistryImpl), true);
      typeof(Microsoft.VisualStudio.Text.Classification.Implementation.ClassificationTypeRegistryImpl).GetField("_classificationTypeExtensions", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetExtensions<Microsoft.VisualStudio.Text.Classification.IClassificationTypeExtension>());
      return instance;
   }
   /// <summary>
   /// Needs two fields: the set of classifier provider extensions and the classification type
   /// registry service. Nothing runs on the instance between or after these assignments, so their
   /// order here makes no difference.
   /// </summary>
   public static object CreateClassifierAggregatorProvider(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(Microsoft.VisualStudio.Text.Classification.Implementation.ClassifierAggregatorProvider), true);
      typeof(Microsoft.VisualStudio.Text.Classification.Implementation.ClassifierAggregatorProvider).GetField("_classifierProviders", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetExtensions<Microsoft.VisualStudio.Text.Classification.IClassifierProviderExtension>());
      typeof(Microsoft.VisualStudio.Text.Classification.Implementation.ClassifierAggregatorProvider).GetField("_classificationTypeRegistry", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetService<Microsoft.VisualStudio.Text.Classification.IClassificationTypeRegistry>());
      return instance;
   }
   /// <summary>
   /// The find logic gets only a text structure navigator factory; the editor operations provider
   /// below requests an IFindLogic service in turn.
   /// </summary>
   public static object CreateFindLogic(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(Microsoft.VisualStudio.Text.Find.Implementation.FindLogicImpl), true);
      typeof(Microsoft.VisualStudio.Text.Find.Implementation.FindLogicImpl).GetField("_textStructureNavigatorFactory", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetService<Microsoft.VisualStudio.Text.Operations.ITextStructureNavigatorFactory>());
      return instance;
   }
   /// <summary>
   /// The spacer margin factory gets the editor operations provider service and nothing else.
   /// </summary>
   public static object CreateSpacerMarginFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(Microsoft.VisualStudio.Text.Editor.Implementation.SpacerMarginFactory), true);
      typeof(Microsoft.VisualStudio.Text.Editor.Implementation.SpacerMarginFactory).GetField("_editorOperationsProvider", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetService<Microsoft.VisualStudio.Text.Operations.IEditorOperationsProvider>());
      return instance;
   }
   /// <summary>
   /// Needs nothing; the vertical scrollbar factory near the end requests an IScrollMapFactory
   /// service.
   /// </summary>
   public static object CreateDefaultScrollMapFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(Microsoft.VisualStudio.Text.Editor.Implementation.DefaultScrollMapFactory), true);
      return instance;
   }
   /// <summary>
   /// Three services go in: the navigator factory, the find logic and the undo manager provider. If
   /// any lookup or assignment throws, the exception leaves this method before the return, so a
   /// partly wired provider is never handed back.
   /// </summary>
   public static object CreateEditorOperationsProvider(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(Microsoft.VisualStudio.Text.Operations.Implementation.EditorOperationsProvider), true);
      typeof(Microsoft.VisualStudio.Text.Operations.Implementation.EditorOperationsProvider).GetField("_textStructureNavigatorFactory", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetService<Microsoft.VisualStudio.Text.Operations.ITextStructureNavigatorFactory>());
      typeof(Microsoft.VisualStudio.Text.Operations.Implementation.EditorOperationsProvider).GetField("_findLogic", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetService<Microsoft.VisualStudio.Text.Operations.IFindLogic>());
      typeof(Microsoft.VisualStudio.Text.Operations.Implementation.EditorOperationsProvider).GetField("_textBufferUndoManagerProvider", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetService<Microsoft.VisualStudio.Text.Operations.ITextBufferUndoManagerProvider>());
      return instance;
   }
   /// <summary>
   /// Gets an IAdornmentSurfaceSelector service into _surfaceSelector.
   /// </summary>
   public static object CreateAdornmentSurfaceManagerService(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(Microsoft.VisualStudio.Text.AdornmentSystem.Implementation.AdornmentSurfaceManagerService), true);
      typeof(Microsoft.VisualStudio.Text.AdornmentSystem.Implementation.AdornmentSurfaceManagerService).GetField("_surfaceSelector", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetService<Microsoft.VisualStudio.Text.AdornmentSystem.IAdornmentSurfaceSelector>());
      return instance;
   }
   /// <summary>
   /// Takes the content type registry service, and stores the ITextStructureNavigatorCacheExtension
   /// set in the field named _textStructureNavigatorProviders. The natural language navigator cache
   /// factory further down is built by this class with no fields of its own.
   /// </summary>
   public static object CreateTextStructureNavigationFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(Microsoft.VisualStudio.Text.Operations.Implementation.TextStructureNavigationFactory), true);
      typeof(Microsoft.VisualStudio.Text.Operations.Implementation.TextStructureNavigationFactory).GetField("_contentTypeRegistry", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetService<Microsoft.VisualStudio.Utilities.IContentTypeRegistry>());
      typeof(Microsoft.VisualStudio.Text.Operations.Implementation.TextStructureNavigationFactory).GetField("_textStructureNavigatorProviders", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetExtensions<Microsoft.VisualStudio.Text.Operations.ITextStructureNavigatorCacheExtension>());
      return instance;
   }
   /// <summary>
   /// Stores the IAdornmentSurfaceFactoryExtension set in _adornmentSurfaceFactories; no single
   /// services are needed.
   /// </summary>
   public static object CreateAdornmentSurfaceService(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(Microsoft.VisualStudio.Text.AdornmentSystem.Implementation.AdornmentSurfaceService), true);
      typeof(Microsoft.VisualStudio.Text.AdornmentSystem.Implementation.AdornmentSurfaceService).GetField("_adornmentSurfaceFactories", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetExtensions<Microsoft.VisualStudio.Text.AdornmentSystem.IAdornmentSurfaceFactoryExtension>());
      return instance;
   }
   /// <summary>
   /// Receives the IUndoHistoryRegistry service. The default key processor factory asks for the
   /// same service type, and ResolveUndoHistoryRegistry below produces an undo history registry
   /// from the undo connector.
   /// </summary>
   public static object CreateTextBufferUndoManagerProvider(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(Microsoft.VisualStudio.Logic.Text.BufferUndoManager.Implementation.TextBufferUndoManagerProvider), true);
      typeof(Microsoft.VisualStudio.Logic.Text.BufferUndoManager.Implementation.TextBufferUndoManagerProvider).GetField("_undoHistoryRegistry", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetService<Microsoft.VisualStudio.UI.Undo.IUndoHistoryRegistry>());
      return instance;
   }
   /// <summary>
   /// The text marker adornment service is created with no injected fields.
   /// </summary>
   public static object CreateTextMarkerAdornmentService(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(Microsoft.VisualStudio.Text.Adornments.TextMarker.Implementation.TextMarkerAdornmentService), true);
      return instance;
   }
   /// <summary>
   /// An application type built through its parameterless constructor with nothing injected; other
   /// factories here request the IToolTipProviderFactory service.
   /// </summary>
   public static object CreateToolTipProviderFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(PowerShellSE.ToolTipProviderFactory), true);
      return instance;
   }
   /// <summary>
   /// Only the IAdornmentProviderFactoryExtension set is injected, into
   /// _adornmentProviderFactories.
   /// </summary>
   public static object CreateAggregatorService(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(Microsoft.VisualStudio.Text.AdornmentSystem.Implementation.AggregatorService), true);
      typeof(Microsoft.VisualStudio.Text.AdornmentSystem.Implementation.AggregatorService).GetField("_adornmentProviderFactories", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetExtensions<Microsoft.VisualStudio.Text.AdornmentSystem.IAdornmentProviderFactoryExtension>());
      return instance;
   }
   /// <summary>
   /// No dependencies; both parameters are unused.
   /// </summary>
   public static object CreateAdornmentSurfaceSpaceManagerMapService(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(Microsoft.VisualStudio.Text.AdornmentSystem.Implementation.AdornmentSurfaceSpaceManagerMapService), true);
      return instance;
   }
   /// <summary>
   /// The only method that calls a component after wiring it: both fields are filled first, then
   /// the instance is cast to IConnector and OnConnectorInitialized is called. The cast throws
   /// InvalidCastException if the type does not implement IConnector.
   /// </summary>
   public static object CreateClassificationFormatMap(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(Microsoft.VisualStudio.Text.Classification.Implementation.ClassificationFormatMap), true);
      typeof(Microsoft.VisualStudio.Text.Classification.Implementation.ClassificationFormatMap).GetField("_formats", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetExtensions<Microsoft.VisualStudio.Text.Classification.IClassificationFormatExtension>());
      // GetField compares the string exactly and case-sensitively, so this spelling is the one
      // that must exist on the type. This assignment has to stay before the OnConnectorInitialized
      // call that follows; moving that call above either SetValue would run it before the fields
      // are set.
      typeof(Microsoft.VisualStudio.Text.Classification.Implementation.ClassificationFormatMap).GetField("_classificationTypeRegsitry", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetService<Microsoft.VisualStudio.Text.Classification.IClassificationTypeRegistry>());
      ((Microsoft.VisualStudio.AssetSystem.IConnector)instance).OnConnectorInitialized();
      return instance;
   }
   /// <summary>
   /// Gets both the classification type registry and the classification format map services.
   /// </summary>
   public static object CreateFormattedTextSourceFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(Microsoft.VisualStudio.Text.Editor.Implementation.FormattedTextSourceFactory), true);
      typeof(Microsoft.VisualStudio.Text.Editor.Implementation.FormattedTextSourceFactory).GetField("_classificationTypeRegistry", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetService<Microsoft.VisualStudio.Text.Classification.IClassificationTypeRegistry>());
      typeof(Microsoft.VisualStudio.Text.Editor.Implementation.FormattedTextSourceFactory).GetField("_classificationFormatMap", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetService<Microsoft.VisualStudio.Text.Classification.IClassificationFormatMap>());
      return instance;
   }
   /// <summary>
   /// Wires the most dependencies: eight single services (the adornment aggregator cache, the
   /// surface manager factory, the classifier aggregator, editor operations, the buffer factory,
   /// the format map, the type registry and the formatted text source factory), then five extension
   /// sets. With thirteen name-based lookups, renaming any one field on the target type makes this
   /// method throw at the corresponding SetValue.
   /// </summary>
   public static object CreateWpfTextEditorFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(Microsoft.VisualStudio.Text.Editor.Implementation.WpfTextEditorFactory), true);
      typeof(Microsoft.VisualStudio.Text.Editor.Implementation.WpfTextEditorFactory).GetField("_adornmentAggregatorCache", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetService<Microsoft.VisualStudio.Text.AdornmentSystem.IAdornmentAggregatorCache>());
      typeof(Microsoft.VisualStudio.Text.Editor.Implementation.WpfTextEditorFactory).GetField("_adornmentSurfaceManagerFactory", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetService<Microsoft.VisualStudio.Text.AdornmentSystem.IAdornmentSurfaceManagerFactory>());
      typeof(Microsoft.VisualStudio.Text.Editor.Implementation.WpfTextEditorFactory).GetField("_classifierAggregatorProvider", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetService<Microsoft.VisualStudio.Text.Classification.IClassifierAggregatorProvider>());
      typeof(Microsoft.VisualStudio.Text.Editor.Implementation.WpfTextEditorFactory).GetField("_editorOperationsProvider", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetService<Microsoft.VisualStudio.Text.Operations.IEditorOperationsProvider>());
      typeof(Microsoft.VisualStudio.Text.Editor.Implementation.WpfTextEditorFactory).GetField("_textBufferFactory", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetService<Microsoft.VisualStudio.Text.ITextBufferFactory>());
      typeof(Microsoft.VisualStudio.Text.Editor.Implementation.WpfTextEditorFactory).GetField("_classificationFormatMap", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetService<Microsoft.VisualStudio.Text.Classification.IClassificationFormatMap>());
      typeof(Microsoft.VisualStudio.Text.Editor.Implementation.WpfTextEditorFactory).GetField("_classificationTypeRegistry", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetService<Microsoft.VisualStudio.Text.Classification.IClassificationTypeRegistry>());
      typeof(Microsoft.VisualStudio.Text.Editor.Implementation.WpfTextEditorFactory).GetField("_formattedTextSourceFactory", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetService<Microsoft.VisualStudio.Text.Editor.IFormattedTextSourceFactory>());
      // From here on the values come from GetExtensions rather than GetService: line transform
      // sources, margins, mouse bindings, key processors and text view services, each stored in
      // its plural-named field.
      typeof(Microsoft.VisualStudio.Text.Editor.Implementation.WpfTextEditorFactory).GetField("_lineTransformSourceFactories", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetExtensions<Microsoft.VisualStudio.Text.Editor.ILineTransformSourceFactoryExtension>());
      typeof(Microsoft.VisualStudio.Text.Editor.Implementation.WpfTextEditorFactory).GetField("_wpfTextViewMarginFactories", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetExtensions<Microsoft.VisualStudio.Text.Editor.IWpfTextViewMarginFactoryExtension>());
      typeof(Microsoft.VisualStudio.Text.Editor.Implementation.WpfTextEditorFactory).GetField("_mouseBindingFactories", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetExtensions<Microsoft.VisualStudio.Text.Editor.IMouseBindingFactoryExtension>());
      typeof(Microsoft.VisualStudio.Text.Editor.Implementation.WpfTextEditorFactory).GetField("_keyProcessorFactories", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetExtensions<Microsoft.VisualStudio.Text.Editor.IKeyProcessorFactoryExtension>());
      typeof(Microsoft.VisualStudio.Text.Editor.Implementation.WpfTextEditorFactory).GetField("_textViewServices", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetExtensions<Microsoft.VisualStudio.Text.Editor.ITextViewServiceExtension>());
      return instance;
   }
   /// <summary>
   /// Unlike the Create methods, this one builds nothing itself. It asks the instance manager for
   /// the undo connector, then reads the connector's UndoHistoryRegistryProduction value by
   /// reflection and returns that as the registry.
   /// </summary>
   public static object ResolveUndoHistoryRegistry(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      // The delegate type is written out in full because, inside this class, the simple name
      // InstanceActivator means this static class. Passing an empty Type array selects the
      // parameterless getter. The flags omit Static, so a static getter would not be found;
      // GetMethod would then return null, and Invoke would throw NullReferenceException. The
      // instance manager decides whether it returns an existing connector or calls
      // CreateUndoConnector.
      var instance = typeof(Microsoft.VisualStudio.UI.Undo.Implementation.Connector).GetMethod("get_UndoHistoryRegistryProduction", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new System.Type[0], null).Invoke(instanceManager.GetInstance(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(CreateUndoConnector)), null);
      return instance;
   }
   /// <summary>
   /// Supplied as a delegate to the instance manager by ResolveUndoHistoryRegistry rather than
   /// being called directly; no fields are injected into the connector.
   /// </summary>
   public static object CreateUndoConnector(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(Microsoft.VisualStudio.UI.Undo.Implementation.Connector), true);
      return instance;
   }
   /// <summary>
   /// The application object is built like any other component, through a possibly non-public
   /// parameterless constructor, with no fields set here.
   /// </summary>
   public static object CreateApp(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(PowerShellSE.App), true);
      return instance;
   }
   /// <summary>
   /// The application's completion provider factories, this one and the next, take no injected
   /// services.
   /// </summary>
   public static object CreateXmlCompletionProviderFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(PowerShellSE.XmlCompletion.XmlCompletionProviderFactory), true);
      return instance;
   }
   public static object CreatePs1CompletionProviderFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(PowerShellSE.Ps1Completion.Ps1CompletionProviderFactory), true);
      return instance;
   }
   /// <summary>
   /// Built bare. Unlike the classification format map, no OnConnectorInitialized call is made on
   /// this connector here.
   /// </summary>
   public static object CreateIntellisenseConnector(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(Microsoft.VisualStudio.Language.Intellisense.Implementation.Connector), true);
      return instance;
   }
   /// <summary>
   /// The application's presenter provider, with nothing injected.
   /// </summary>
   public static object CreateIntellisensePresenterProvider(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(PowerShellSE.IntellisensePresenterProvider), true);
      return instance;
   }
   /// <summary>
   /// This classifier provider and the one that follows are application types constructed without
   /// fields; neither parameter is read.
   /// </summary>
   public static object CreateTextOutputClassifierProvider(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(PowerShellSE.TextOutputClassifierProvider), true);
      return instance;
   }
   public static object CreateClassifierProvider(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(PowerShellSE.ClassifierProvider), true);
      return instance;
   }
   /// <summary>
   /// Constructed with no injected fields; the navigation factory above takes navigator cache
   /// extensions from the asset provider.
   /// </summary>
   public static object CreateNaturalLanguageNavigatorCacheFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(Microsoft.VisualStudio.Text.Operations.Implementation.NaturalLanguageNavigatorCacheFactory), true);
      return instance;
   }
   /// <summary>
   /// The breakpoint visual service needs nothing from the asset provider.
   /// </summary>
   public static object CreateBreakpointVisualService(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(Microsoft.VisualStudio.Text.Adornments.BreakpointVisual.Implementation.BreakpointVisualService), true);
      return instance;
   }
   /// <summary>
   /// An application margin factory created with no dependencies, unlike the line number margin
   /// factory that follows.
   /// </summary>
   public static object CreateMarkMarginFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(PowerShellSE.MarkMarginFactory), true);
      return instance;
   }
   /// <summary>
   /// Needs three services: editor operations, the classification format map and the classification
   /// type registry.
   /// </summary>
   public static object CreateWpfLineNumberMarginFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(Microsoft.VisualStudio.Text.Editor.Implementation.WpfLineNumberMarginFactory), true);
      typeof(Microsoft.VisualStudio.Text.Editor.Implementation.WpfLineNumberMarginFactory).GetField("_editorOperationsProvider", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetService<Microsoft.VisualStudio.Text.Operations.IEditorOperationsProvider>());
      typeof(Microsoft.VisualStudio.Text.Editor.Implementation.WpfLineNumberMarginFactory).GetField("_classificationFormatMap", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetService<Microsoft.VisualStudio.Text.Classification.IClassificationFormatMap>());
      typeof(Microsoft.VisualStudio.Text.Editor.Implementation.WpfLineNumberMarginFactory).GetField("_classificationTypeRegistry", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetService<Microsoft.VisualStudio.Text.Classification.IClassificationTypeRegistry>());
      return instance;
   }
   /// <summary>
   /// The horizontal scrollbar factory gets no fields, while the vertical one below is given a
   /// scroll map factory.
   /// </summary>
   public static object CreateDefaultHorizontalScrollbarFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(Microsoft.VisualStudio.Text.Editor.Implementation.DefaultHorizontalScrollbarFactory), true);
      return instance;
   }
   /// <summary>
   /// Stores the IScrollMapFactory service in _scrollMapFactory.
   /// </summary>
   public static object CreateDefaultVerticalScrollbarFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(Microsoft.VisualStudio.Text.Editor.Implementation.DefaultVerticalScrollbarFactory), true);
      typeof(Microsoft.VisualStudio.Text.Editor.Implementation.DefaultVerticalScrollbarFactory).GetField("_scrollMapFactory", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetService<Microsoft.VisualStudio.Text.Editor.IScrollMapFactory>());
      return instance;
   }
   /// <summary>
   /// The target field ToolTipProviderFactory is found through the Public flag if it is public; it
   /// receives the same service type as the squiggle factory.
   /// </summary>
   public static object CreateEditorKeyProcessorProvider(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(PowerShellSE.EditorKeyProcessorProvider), true);
      typeof(PowerShellSE.EditorKeyProcessorProvider).GetField("ToolTipProviderFactory", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetService<Microsoft.VisualStudio.Text.Adornments.IToolTipProviderFactory>());
      return instance;
   }
   /// <summary>
   /// The post and pre key processor factories, here and next, are created with no fields set.
   /// </summary>
   public static object CreateIntellisensePostKeyProcessorFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(Microsoft.VisualStudio.Language.Intellisense.Implementation.IntellisensePostKeyProcessorFactory), true);
      return instance;
   }
   public static object CreateIntellisensePreKeyProcessorFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(Microsoft.VisualStudio.Language.Intellisense.Implementation.IntellisensePreKeyProcessorFactory), true);
      return instance;
   }
   /// <summary>
   /// Gets the editor operations provider and the IUndoHistoryRegistry service, the same registry
   /// type the undo manager provider above receives.
   /// </summary>
   public static object CreateDefaultKeyProcessorFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(Microsoft.VisualStudio.Text.Editor.Implementation.DefaultKeyProcessorFactory), true);
      typeof(Microsoft.VisualStudio.Text.Editor.Implementation.DefaultKeyProcessorFactory).GetField("_editorOperationsProvider", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetService<Microsoft.VisualStudio.Text.Operations.IEditorOperationsProvider>());
      typeof(Microsoft.VisualStudio.Text.Editor.Implementation.DefaultKeyProcessorFactory).GetField("_undoHistoryRegistry", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetService<Microsoft.VisualStudio.UI.Undo.IUndoHistoryRegistry>());
      return instance;
   }
   /// <summary>
   /// Mirrors the key processor provider: only the ToolTipProviderFactory field is set, from the
   /// IToolTipProviderFactory service.
   /// </summary>
   public static object CreateEditorMouseBindingFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(PowerShellSE.EditorMouseBindingFactory), true);
      typeof(PowerShellSE.EditorMouseBindingFactory).GetField("ToolTipProviderFactory", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetService<Microsoft.VisualStudio.Text.Adornments.IToolTipProviderFactory>());
      return instance;
   }
   /// <summary>
   /// Needs the editor operations provider and the text structure navigator factory services; any
   /// failed lookup throws before the instance is returned.
   /// </summary>
   public static object CreateClickMouseBindingFactory(IAssetProvider assetProvider, IInstanceManager instanceManager) {
      var instance = System.Activator.CreateInstance(typeof(Microsoft.VisualStudio.Text.Editor.Implementation.ClickMouseBindingFactory), true);
      typeof(Microsoft.VisualStudio.Text.Editor.Implementation.ClickMouseBindingFactory).GetField("_editorOperationsProvider", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetService<Microsoft.VisualStudio.Text.Operations.IEditorOperationsProvider>());
      typeof(Microsoft.VisualStudio.Text.Editor.Implementation.ClickMouseBindingFactory).GetField("_textStructureNavigatorFactory", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).SetValue(instance, assetProvider.GetService<Microsoft.VisualStudio.Text.Operations.ITextStructureNavigatorFactory>());
      return instance;
   }
}
