/*
 * Builds the Intellisense extension arrays the host asks for, with one static method per extension
 * kind and the same production-site factory passed to each. Each entry wraps a production site
 * built from an assembly activator, an instance activator, a production activator and a type name.
 * The activators take method groups that are handed to the site, not invoked here. The methods
 * share no state, can be called in any order, and every call builds new wrapper objects.
 */
using Microsoft.VisualStudio.Language.Intellisense;
using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;
using AssetAssemblyActivator = Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator;
using AssetInstanceActivator = Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator;

internal static partial class ExtensionActivator
{
    /// <summary>
    /// Returns six presenter entries in a fixed order. The first four use the same assembly
    /// activator, instance activator and type name, and differ only in their production activator
    /// and Name. The last two use AssemblyActivator.Editor with the connector type instead.
    /// </summary>
    public static IIntellisensePresenterFactoryExtension[] GetPresenterExtensions(IProductionSiteFactory siteFactory)
    {
      // The array length must equal the number of initializers, so adding or removing an entry
      // means changing the 6 as well. Only the Name values and production activators tell the
      // first four entries apart, so reusing a Name would give two entries that can't be told
      // apart by name.
      return new IIntellisensePresenterFactoryExtension[6] {new IntellisensePresenterFactoryExtensionProduction(siteFactory.CreateProductionSite<IntellisensePresenterFactoryExtension>(new AssetAssemblyActivator(AssemblyActivator.PowerShellSe), new AssetInstanceActivator(InstanceActivator.CreateIntellisensePresenterProvider), new ProductionActivator<IntellisensePresenterFactoryExtension>(ProductionActivator.GetPs1PresenterFactory), "PowerShellSE.IntellisensePresenterProvider")) {Name = "PowerShell"}, new IntellisensePresenterFactoryExtensionProduction(siteFactory.CreateProductionSite<IntellisensePresenterFactoryExtension>(new AssetAssemblyActivator(AssemblyActivator.PowerShellSe), new AssetInstanceActivator(InstanceActivator.CreateIntellisensePresenterProvider), new ProductionActivator<IntellisensePresenterFactoryExtension>(ProductionActivator.GetXmlPresenterFactory), "PowerShellSE.IntellisensePresenterProvider")) {Name = "Xml"}, new IntellisensePresenterFactoryExtensionProduction(siteFactory.CreateProductionSite<IntellisensePresenterFactoryExtension>(new AssetAssemblyActivator(AssemblyActivator.PowerShellSe), new AssetInstanceActivator(InstanceActivator.CreateIntellisensePresenterProvider), new ProductionActivator<IntellisensePresenterFactoryExtension>(ProductionActivator.GetPs1XmlPresenterFactory), "PowerShellSE.IntellisensePresenterProvider")) {Name = "Ps1Xml"}, new IntellisensePresenterFactoryExtensionProduction(siteFactory.CreateProductionSite<IntellisensePresenterFactoryExtension>(new AssetAssemblyActivator(AssemblyActivator.PowerShellSe), new AssetInstanceActivator(InstanceActivator.CreateIntellisensePresenterProvider), new ProductionActivator<IntellisensePresenterFactoryExtension>(ProductionActivator.GetXamlPresenterFactory), "PowerShellSE.IntellisensePresenterProvider")) {Name = "Xaml"}, new IntellisensePresenterFactoryExtensionProduction(siteFactory.CreateProductionSite<IntellisensePresenterFactoryExtension>(new AssetAssemblyActivator(AssemblyActivator.Editor), new AssetInstanceActivator(InstanceActivator.CreateIntellisenseConnector), new ProductionActivator<IntellisensePresenterFactoryExtension>(ProductionActivator.GetDefaultCompletionPresenterFactory), "Microsoft.VisualStudio.Language.Intellisense.Implementation.Connector")) {Name = "Default Completion Presenter"}, new IntellisensePresenterFactoryExtensionProduction(siteFactory.CreateProductionSite<IntellisensePresenterFactoryExtension>(new AssetAssemblyActivator(AssemblyActivator.Editor), new AssetInstanceActivator(InstanceActivator.CreateIntellisenseConnector), new ProductionActivator<IntellisensePresenterFactoryExtension>(ProductionActivator.GetDefaultSignatureHelpPresenterFactory), "Microsoft.VisualStudio.Language.Intellisense.Implementation.Connector")) {Name = "Default Signature Help Presenter"}};
    }

    /// <summary>
    /// Returns an empty array rather than null, so callers can loop over the result without a null
    /// check.
    /// </summary>
    public static IStatementCompletionStyleProvider[] GetStatementCompletionStyles(IProductionSiteFactory siteFactory)
    {
      // A new zero-length array is made on each call, so no instance is shared between callers.
      return new IStatementCompletionStyleProvider[0];
    }

    /// <summary>
    /// Like the statement-completion styles, this returns an empty array and never null.
    /// </summary>
    public static ISignatureRankerExtension[] GetSignatureRankers(IProductionSiteFactory siteFactory)
    {
      return new ISignatureRankerExtension[0];
    }

    /// <summary>
    /// Returns one signature-help factory, limited by ContentTypes to buffers of the "PowerShell"
    /// content type.
    /// </summary>
    public static ISignatureHelpProviderFactoryExtension[] GetSignatureHelpProviderFactories(IProductionSiteFactory siteFactory)
    {
      // Here the production site is typed on SignatureHelpProviderFactory, while the presenter
      // sites above are typed on IntellisensePresenterFactoryExtension. The "+" in the type name
      // is CLR syntax for a nested type, here Ps1CompletionProviderFactory nested in
      // Ps1Completion.
      return new ISignatureHelpProviderFactoryExtension[1] {new SignatureHelpProviderFactoryExtensionProduction(siteFactory.CreateProductionSite<SignatureHelpProviderFactory>(new AssetAssemblyActivator(AssemblyActivator.PowerShellSe), new AssetInstanceActivator(InstanceActivator.CreatePs1CompletionProviderFactory), new ProductionActivator<SignatureHelpProviderFactory>(ProductionActivator.GetSignatureHelpProviderFactory), "PowerShellSE.Ps1Completion+Ps1CompletionProviderFactory")) {ContentTypes = new string[] {"PowerShell"}}};
    }
}
