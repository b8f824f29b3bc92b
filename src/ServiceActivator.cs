/*
 * Builds each editor service for a composition runtime. It hands an IProductionSiteFactory three
 * delegates per service and wraps the production site it returns in an object that implements the
 * service interface. The three delegates are an assembly activator (AssemblyActivator.PowerShellSe
 * or AssemblyActivator.Editor), an instance activator that creates the implementing object, and a
 * ProductionActivator<T> that draws the typed service out of that object. The class holds no fields
 * and no builder calls another, so callers may invoke them in any order and any number of times,
 * each call asking the factory for a site again and building a new wrapper. Five builders return
 * null without touching the factory, so consumers of those interfaces must accept a missing
 * service.
 */
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;
using Microsoft.VisualStudio.Text.Adornments;
using Microsoft.VisualStudio.Utilities;
using Microsoft.VisualStudio.ApplicationModel.Environments;
using Microsoft.VisualStudio.Diagnostics.Monitoring;
using Microsoft.VisualStudio.Language.Intellisense;
using Microsoft.VisualStudio.UI.Text.AdornmentLibrary.Squiggles;
using Microsoft.VisualStudio.Text.Annotation;
using Microsoft.VisualStudio.Text.Document;
using Microsoft.VisualStudio.Text.Classification;
using Microsoft.VisualStudio.Text.Operations;
using Microsoft.VisualStudio.Text.AdornmentSystem;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.UI.Undo;
using Microsoft.VisualStudio.AssetSystem;

/// <summary>
/// Holds one public static builder per service interface, all of the same shape: take the factory,
/// return the interface. Of the 37 builders, 32 build a production site and 5 return null. Of those
/// 32, 3 pass AssemblyActivator.PowerShellSe and the other 29 pass AssemblyActivator.Editor. When
/// adding a service, copy an existing line and use the same interface as the CreateProductionSite
/// type argument, the ProductionActivator&lt;T&gt; type argument and the return type, so the
/// wrapper receives a site for the interface it exposes.
/// </summary>
internal static class ServiceActivator
{
	/// <summary>
	/// Unlike the other builders, wraps the site in BraceMarkerProviderFactory rather than a Proxy
	/// or Production type, and passes AssemblyActivator.PowerShellSe. The instance activator is
	/// CreateBraceMarkerAdornmentFactory, while the
	/// ProductionActivator&lt;IBraceMarkerProviderFactory&gt; delegate type fixes what
	/// GetBraceMarkerProviderFactory must yield. As in every builder that does not return null, a
	/// null factory argument throws NullReferenceException at the CreateProductionSite call, before
	/// any wrapper is built.
	/// </summary>
	public static IBraceMarkerProviderFactory CreateBraceMarkerProviderFactory(IProductionSiteFactory siteFactory) { return new BraceMarkerProviderFactory(siteFactory.CreateProductionSite<IBraceMarkerProviderFactory>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateBraceMarkerAdornmentFactory), new ProductionActivator<IBraceMarkerProviderFactory>(ProductionActivator.GetBraceMarkerProviderFactory), "")); }
	/// <summary>
	/// This builder and the next two registry builders differ only in their instance activator,
	/// production activator and wrapper, and all pass AssemblyActivator.Editor. The full namespace on
	/// the delegate types keeps the runtime's AssemblyActivator and InstanceActivator delegates
	/// apart from the unqualified AssemblyActivator and InstanceActivator names whose members are
	/// passed as targets. ProductionActivator&lt;T&gt; is told apart from the non-generic
	/// ProductionActivator by its type argument.
	/// </summary>
	public static IContentTypeRegistry CreateContentTypeRegistry(IProductionSiteFactory siteFactory) { return new ContentTypeRegistryProxy(siteFactory.CreateProductionSite<IContentTypeRegistry>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateContentTypeRegistry), new ProductionActivator<IContentTypeRegistry>(ProductionActivator.GetContentTypeRegistry), "")); }
	public static IFileExtensionRegistry CreateFileExtensionRegistry(IProductionSiteFactory siteFactory) { return new FileExtensionRegistryProxy(siteFactory.CreateProductionSite<IFileExtensionRegistry>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateFileExtensionRegistry), new ProductionActivator<IFileExtensionRegistry>(ProductionActivator.GetFileExtensionRegistry), "")); }
	public static IVariablesRegistry CreateVariablesRegistry(IProductionSiteFactory siteFactory) { return new VariablesRegistryProxy(siteFactory.CreateProductionSite<IVariablesRegistry>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateVariablesRegistry), new ProductionActivator<IVariablesRegistry>(ProductionActivator.GetVariablesRegistry), "")); }
	/// <summary>
	/// Returns null and never reads the factory, so this call succeeds even when the argument is
	/// null. A caller must check the result before any member access.
	/// </summary>
	public static IEtwTracingService CreateEtwTracingService(IProductionSiteFactory siteFactory) { return null; }
	/// <summary>
	/// The completion, session-stack and signature-help maps follow the common pattern, each with
	/// its own instance activator. Each call yields a new Proxy around whatever site the factory
	/// returns.
	/// </summary>
	public static ICompletionBrokerMap CreateCompletionBrokerMap(IProductionSiteFactory siteFactory) { return new CompletionBrokerMapProxy(siteFactory.CreateProductionSite<ICompletionBrokerMap>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateCompletionBrokerMap), new ProductionActivator<ICompletionBrokerMap>(ProductionActivator.GetCompletionBrokerMap), "")); }
	public static IIntellisenseSessionStackMap CreateIntellisenseSessionStackMap(IProductionSiteFactory siteFactory) { return new IntellisenseSessionStackMapProxy(siteFactory.CreateProductionSite<IIntellisenseSessionStackMap>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateIntellisenseSessionStackMap), new ProductionActivator<IIntellisenseSessionStackMap>(ProductionActivator.GetIntellisenseSessionStackMap), "")); }
	public static ISignatureHelpBrokerMap CreateSignatureHelpBrokerMap(IProductionSiteFactory siteFactory) { return new SignatureHelpBrokerMapProxy(siteFactory.CreateProductionSite<ISignatureHelpBrokerMap>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateSignatureHelpBrokerMap), new ProductionActivator<ISignatureHelpBrokerMap>(ProductionActivator.GetSignatureHelpBrokerMap), "")); }
	public static ISquiggleProviderFactory CreateSquiggleProviderFactory(IProductionSiteFactory siteFactory) { return new SquiggleProviderFactoryProxy(siteFactory.CreateProductionSite<ISquiggleProviderFactory>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateSquiggleProviderFactory), new ProductionActivator<ISquiggleProviderFactory>(ProductionActivator.GetSquiggleProviderFactory), "")); }
	/// <summary>
	/// Like the tracing builder, returns null without using the factory, so code taking an
	/// IAnnotationSetFactory from here must guard against null.
	/// </summary>
	public static IAnnotationSetFactory CreateAnnotationSetFactory(IProductionSiteFactory siteFactory) { return null; }
	public static ITextBufferDocumentFactory CreateTextBufferDocumentFactory(IProductionSiteFactory siteFactory) { return new TextBufferDocumentFactoryProxy(siteFactory.CreateProductionSite<ITextBufferDocumentFactory>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateTextBufferDocumentFactory), new ProductionActivator<ITextBufferDocumentFactory>(ProductionActivator.GetTextBufferDocumentFactory), "")); }
	/// <summary>
	/// Shares InstanceActivator.CreateBufferFactory with the text-buffer and projection-buffer
	/// builders below. Only the production activator, GetBufferTracker here, selects which
	/// interface is drawn out, so changing CreateBufferFactory affects all three services at once.
	/// </summary>
	public static IBufferTracker CreateBufferTracker(IProductionSiteFactory siteFactory) { return new BufferTrackerProxy(siteFactory.CreateProductionSite<IBufferTracker>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateBufferFactory), new ProductionActivator<IBufferTracker>(ProductionActivator.GetBufferTracker), "")); }
	/// <summary>
	/// The factory receives AssemblyActivator.Editor, CreateBufferFactory and GetTextBufferFactory
	/// and returns a site typed ITextBufferFactory. That site is wrapped in TextBufferFactoryProxy,
	/// which the caller sees only as ITextBufferFactory.
	/// </summary>
	public static ITextBufferFactory CreateTextBufferFactory(IProductionSiteFactory siteFactory) { return new TextBufferFactoryProxy(siteFactory.CreateProductionSite<ITextBufferFactory>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateBufferFactory), new ProductionActivator<ITextBufferFactory>(ProductionActivator.GetTextBufferFactory), "")); }
	/// <summary>
	/// The projection types carry the full Microsoft.VisualStudio.Text.Projection namespace because
	/// no using directive imports it. The same holds for the next builder.
	/// </summary>
	public static Microsoft.VisualStudio.Text.Projection.IBufferGraphFactory CreateBufferGraphFactory(IProductionSiteFactory siteFactory) { return new Microsoft.VisualStudio.Text.Projection.BufferGraphFactoryProxy(siteFactory.CreateProductionSite<Microsoft.VisualStudio.Text.Projection.IBufferGraphFactory>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateBufferGraphFactory), new ProductionActivator<Microsoft.VisualStudio.Text.Projection.IBufferGraphFactory>(ProductionActivator.GetBufferGraphFactory), "")); }
	/// <summary>
	/// Third user of CreateBufferFactory. GetProjectionBufferFactory is what makes this site yield
	/// an IProjectionBufferFactory rather than a buffer tracker or a plain text-buffer factory.
	/// </summary>
	public static Microsoft.VisualStudio.Text.Projection.IProjectionBufferFactory CreateProjectionBufferFactory(IProductionSiteFactory siteFactory) { return new Microsoft.VisualStudio.Text.Projection.ProjectionBufferFactoryProxy(siteFactory.CreateProductionSite<Microsoft.VisualStudio.Text.Projection.IProjectionBufferFactory>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateBufferFactory), new ProductionActivator<Microsoft.VisualStudio.Text.Projection.IProjectionBufferFactory>(ProductionActivator.GetProjectionBufferFactory), "")); }
	public static IClassificationTypeRegistry CreateClassificationTypeRegistry(IProductionSiteFactory siteFactory) { return new ClassificationTypeRegistryProxy(siteFactory.CreateProductionSite<IClassificationTypeRegistry>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateClassificationTypeRegistry), new ProductionActivator<IClassificationTypeRegistry>(ProductionActivator.GetClassificationTypeRegistry), "")); }
	public static IClassifierAggregatorProvider CreateClassifierAggregatorProvider(IProductionSiteFactory siteFactory) { return new ClassifierAggregatorProviderProxy(siteFactory.CreateProductionSite<IClassifierAggregatorProvider>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateClassifierAggregatorProvider), new ProductionActivator<IClassifierAggregatorProvider>(ProductionActivator.GetClassifierAggregatorProvider), "")); }
	/// <summary>
	/// Returns null without reading the factory, so consumers of ITextDocumentModelFactory must
	/// handle its absence.
	/// </summary>
	public static ITextDocumentModelFactory CreateDocumentModelFactory(IProductionSiteFactory siteFactory) { return null; }
	public static IFindLogic CreateFindLogic(IProductionSiteFactory siteFactory) { return new FindLogicProxy(siteFactory.CreateProductionSite<IFindLogic>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateFindLogic), new ProductionActivator<IFindLogic>(ProductionActivator.GetFindLogic), "")); }
	/// <summary>
	/// The instance activator's name, CreateTextStructureNavigationFactory, differs from the
	/// interface name. The delegate pairing, not the naming, decides what is built, so change both
	/// delegates together if the service changes.
	/// </summary>
	public static ITextStructureNavigatorFactory CreateTextStructureNavigatorFactory(IProductionSiteFactory siteFactory) { return new TextStructureNavigatorFactoryProxy(siteFactory.CreateProductionSite<ITextStructureNavigatorFactory>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateTextStructureNavigationFactory), new ProductionActivator<ITextStructureNavigatorFactory>(ProductionActivator.GetTextStructureNavigatorFactory), "")); }
	public static ITextBufferUndoManagerProvider CreateTextBufferUndoManagerProvider(IProductionSiteFactory siteFactory) { return new TextBufferUndoManagerProviderProxy(siteFactory.CreateProductionSite<ITextBufferUndoManagerProvider>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateTextBufferUndoManagerProvider), new ProductionActivator<ITextBufferUndoManagerProvider>(ProductionActivator.GetTextBufferUndoManagerProvider), "")); }
	/// <summary>
	/// Here too the instance activator, CreateTextMarkerAdornmentService, is named for a service,
	/// while GetTextMarkerAdornmentProviderFactory supplies the factory interface from it.
	/// </summary>
	public static ITextMarkerAdornmentProviderFactory CreateTextMarkerAdornmentProviderFactory(IProductionSiteFactory siteFactory) { return new TextMarkerAdornmentProviderFactoryProxy(siteFactory.CreateProductionSite<ITextMarkerAdornmentProviderFactory>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateTextMarkerAdornmentService), new ProductionActivator<ITextMarkerAdornmentProviderFactory>(ProductionActivator.GetTextMarkerAdornmentProviderFactory), "")); }
	/// <summary>
	/// This builder and the next return null and ignore the factory, so a null argument raises no
	/// exception in either.
	/// </summary>
	public static ISimpleProviderBufferFactory CreateSimpleProviderBufferFactory(IProductionSiteFactory siteFactory) { return null; }
	public static ISimpleProviderViewFactory CreateSimpleProviderViewFactory(IProductionSiteFactory siteFactory) { return null; }
	/// <summary>
	/// One of three builders passing AssemblyActivator.PowerShellSe instead of Editor, along with
	/// the brace-marker and entry-point builders. Switching the field changes which assembly
	/// activator the tool-tip provider site is given.
	/// </summary>
	public static IToolTipProviderFactory CreateToolTipProviderFactory(IProductionSiteFactory siteFactory) { return new ToolTipProviderFactoryProxy(siteFactory.CreateProductionSite<IToolTipProviderFactory>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateToolTipProviderFactory), new ProductionActivator<IToolTipProviderFactory>(ProductionActivator.GetToolTipProviderFactory), "")); }
	/// <summary>
	/// Pairs CreateAggregatorService with GetAdornmentAggregatorCache, again with an instance
	/// activator named differently from the interface it serves.
	/// </summary>
	public static IAdornmentAggregatorCache CreateAdornmentAggregatorCache(IProductionSiteFactory siteFactory) { return new AdornmentAggregatorCacheProxy(siteFactory.CreateProductionSite<IAdornmentAggregatorCache>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateAggregatorService), new ProductionActivator<IAdornmentAggregatorCache>(ProductionActivator.GetAdornmentAggregatorCache), "")); }
	/// <summary>
	/// Pairs CreateDefaultScrollMapFactory with GetScrollMapFactory. This builder and the next are
	/// the last two that wrap in a Proxy type.
	/// </summary>
	public static IScrollMapFactory CreateScrollMapFactory(IProductionSiteFactory siteFactory) { return new ScrollMapFactoryProxy(siteFactory.CreateProductionSite<IScrollMapFactory>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateDefaultScrollMapFactory), new ProductionActivator<IScrollMapFactory>(ProductionActivator.GetScrollMapFactory), "")); }
	public static IEditorOperationsProvider CreateEditorOperationsProvider(IProductionSiteFactory siteFactory) { return new EditorOperationsProviderProxy(siteFactory.CreateProductionSite<IEditorOperationsProvider>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateEditorOperationsProvider), new ProductionActivator<IEditorOperationsProvider>(ProductionActivator.GetEditorOperationsProvider), "")); }
	/// <summary>
	/// From here to the end the wrappers are Production types instead of Proxy types. The delegate
	/// construction is otherwise identical, and callers see only the returned interface.
	/// </summary>
	public static IAdornmentSurfaceManagerFactory CreateAdornmentSurfaceManagerFactory(IProductionSiteFactory siteFactory) { return new AdornmentSurfaceManagerFactoryProduction(siteFactory.CreateProductionSite<IAdornmentSurfaceManagerFactory>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateAdornmentSurfaceManagerService), new ProductionActivator<IAdornmentSurfaceManagerFactory>(ProductionActivator.GetAdornmentSurfaceManagerFactory), "")); }
	public static IAdornmentSurfaceSelector CreateAdornmentSurfaceSelector(IProductionSiteFactory siteFactory) { return new AdornmentSurfaceProduction(siteFactory.CreateProductionSite<IAdornmentSurfaceSelector>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateAdornmentSurfaceService), new ProductionActivator<IAdornmentSurfaceSelector>(ProductionActivator.GetAdornmentSurfaceSelector), "")); }
	public static IAdornmentSurfaceSpaceManagerMap CreateAdornmentSurfaceSpaceManagerMap(IProductionSiteFactory siteFactory) { return new AdornmentSurfaceSpaceManagerMapProduction(siteFactory.CreateProductionSite<IAdornmentSurfaceSpaceManagerMap>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateAdornmentSurfaceSpaceManagerMapService), new ProductionActivator<IAdornmentSurfaceSpaceManagerMap>(ProductionActivator.GetAdornmentSurfaceSpaceManagerMap), "")); }
	public static IClassificationFormatMap CreateClassificationFormatMap(IProductionSiteFactory siteFactory) { return new ClassificationFormatMapProduction(siteFactory.CreateProductionSite<IClassificationFormatMap>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateClassificationFormatMap), new ProductionActivator<IClassificationFormatMap>(ProductionActivator.GetClassificationFormatMap), "")); }
	public static IFormattedTextSourceFactory CreateFormattedTextSourceFactory(IProductionSiteFactory siteFactory) { return new FormattedTextSourceFactoryProduction(siteFactory.CreateProductionSite<IFormattedTextSourceFactory>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateFormattedTextSourceFactory), new ProductionActivator<IFormattedTextSourceFactory>(ProductionActivator.GetFormattedTextSourceFactory), "")); }
	/// <summary>
	/// Shares InstanceActivator.CreateWpfTextEditorFactory with the tracker builder on the next
	/// line. The editor factory and the editor tracker come from the same instance activator and
	/// are told apart only by GetTextEditorFactory versus GetTextEditorTracker.
	/// </summary>
	public static ITextEditorFactory CreateTextEditorFactory(IProductionSiteFactory siteFactory) { return new TextEditorFactoryProduction(siteFactory.CreateProductionSite<ITextEditorFactory>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateWpfTextEditorFactory), new ProductionActivator<ITextEditorFactory>(ProductionActivator.GetTextEditorFactory), "")); }
	/// <summary>
	/// Second user of CreateWpfTextEditorFactory, so any change to that activator alters both
	/// ITextEditorFactory and ITextEditorTracker.
	/// </summary>
	public static ITextEditorTracker CreateTextEditorTracker(IProductionSiteFactory siteFactory) { return new TextEditorTrackerProduction(siteFactory.CreateProductionSite<ITextEditorTracker>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateWpfTextEditorFactory), new ProductionActivator<ITextEditorTracker>(ProductionActivator.GetTextEditorTracker), "")); }
	/// <summary>
	/// The instance activator here is ResolveUndoHistoryRegistry. The builder passes it like any
	/// other and wraps the site in UndoHistoryRegistryProduction.
	/// </summary>
	public static IUndoHistoryRegistry CreateUndoHistoryRegistry(IProductionSiteFactory siteFactory) { return new UndoHistoryRegistryProduction(siteFactory.CreateProductionSite<IUndoHistoryRegistry>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.ResolveUndoHistoryRegistry), new ProductionActivator<IUndoHistoryRegistry>(ProductionActivator.GetUndoHistoryRegistry), "")); }
	/// <summary>
	/// Builds the IEntryPoint from InstanceActivator.CreateApp and AssemblyActivator.PowerShellSe,
	/// the third user of PowerShellSe. Like every builder, it creates the site and the wrapper anew
	/// on each call, so calling it twice yields two EntryPointProduction objects.
	/// </summary>
	public static IEntryPoint CreateEntryPoint(IProductionSiteFactory siteFactory) { return new EntryPointProduction(siteFactory.CreateProductionSite<IEntryPoint>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateApp), new ProductionActivator<IEntryPoint>(ProductionActivator.GetEntryPoint), "")); }
}
