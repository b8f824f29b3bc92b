/*
 * Builds the descriptor arrays through which the editor host finds this program's text-editor
 * extensions. Each public method takes the same production-site factory and returns a new array on
 * every call. Every entry wraps one production site made from three delegates: one selects the
 * assembly to load, one creates the part instance, and one pulls the wanted export from that
 * instance. A string naming the part type goes with them. Metadata set on each entry (content
 * types, a visual factory type or an adornment type) decides where the host applies the extension.
 * The methods do not depend on one another and can be called in any order.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Microsoft.VisualStudio.AssetSystem;
using Microsoft.VisualStudio.Text.AdornmentSystem;
using Microsoft.VisualStudio.Text.Adornments;
using Microsoft.VisualStudio.Text.Classification;
using Microsoft.VisualStudio.Text.Document;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Text.Operations;

internal static partial class ExtensionActivator
{
  /// <summary>
  /// Returns six classifier descriptors, one for each content type served: output text, PowerShell,
  /// three XML flavours, and signature help. The first five load from the PowerShell SE assembly
  /// and the last from the editor assembly.
  /// </summary>
  public static IClassifierProviderExtension[] CreateClassifierProviders(
    Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.IProductionSiteFactory factory)
  {
    // In C# the explicit length must equal the number of initializers, so adding or removing a
    // classifier means changing this size as well, or the code will not compile.
    return new IClassifierProviderExtension[6]
    {
      new Microsoft.VisualStudio.Text.Classification.ClassifierProviderExtensionProduction(factory.CreateProductionSite<ClassifierProvider>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.GetPowerShellSeAssembly), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateTextOutputClassifierProvider), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.ProductionActivator<ClassifierProvider>(ProductionActivator.GetTextOutputClassifierProvider), "PowerShellSE.TextOutputClassifierProvider"))
      {
        // The text-output classifier is the only one with its own instance activator; the next
        // four share CreateClassifierProvider.
        ContentTypes = new string[1]{ "TextOutput" }
      },
      new Microsoft.VisualStudio.Text.Classification.ClassifierProviderExtensionProduction(factory.CreateProductionSite<ClassifierProvider>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.GetPowerShellSeAssembly), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateClassifierProvider), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.ProductionActivator<ClassifierProvider>(ProductionActivator.GetPs1ClassifierProvider), "PowerShellSE.ClassifierProvider"))
      {
        // This entry and the three after it use the same instance activator and the same part
        // name, and differ only in the production activator. One provider part thus exposes a
        // separate export per content type, and each export is chosen here by its getter.
        ContentTypes = new string[1]{ "PowerShell" }
      },
      new Microsoft.VisualStudio.Text.Classification.ClassifierProviderExtensionProduction(factory.CreateProductionSite<ClassifierProvider>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.GetPowerShellSeAssembly), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateClassifierProvider), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.ProductionActivator<ClassifierProvider>(ProductionActivator.GetXmlClassifierProvider), "PowerShellSE.ClassifierProvider"))
      {
        // Plain XML gets its own getter (GetXmlClassifierProvider), kept apart from the Ps1Xml and
        // Xaml variants below even though all three come from the same part.
        ContentTypes = new string[1]{ "Xml" }
      },
      new Microsoft.VisualStudio.Text.Classification.ClassifierProviderExtensionProduction(factory.CreateProductionSite<ClassifierProvider>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.GetPowerShellSeAssembly), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateClassifierProvider), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.ProductionActivator<ClassifierProvider>(ProductionActivator.GetPs1XmlClassifierProvider), "PowerShellSE.ClassifierProvider"))
      {
        // Ps1Xml is registered as its own content type, so a buffer of that type gets this export
        // and not the plain XML one.
        ContentTypes = new string[1]{ "Ps1Xml" }
      },
      new Microsoft.VisualStudio.Text.Classification.ClassifierProviderExtensionProduction(factory.CreateProductionSite<ClassifierProvider>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.GetPowerShellSeAssembly), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateClassifierProvider), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.ProductionActivator<ClassifierProvider>(ProductionActivator.GetXamlClassifierProvider), "PowerShellSE.ClassifierProvider"))
      {
        // Xaml is the last of the four entries that share one provider part.
        ContentTypes = new string[1]{ "Xaml" }
      },
      new Microsoft.VisualStudio.Text.Classification.ClassifierProviderExtensionProduction(factory.CreateProductionSite<ClassifierProvider>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.GetEditorAssembly), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateIntellisenseConnector), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.ProductionActivator<ClassifierProvider>(ProductionActivator.GetSignatureHelpParameterBoldingClassifierProvider), "Microsoft.VisualStudio.Language.Intellisense.Implementation.Connector"))
      {
        // Signature help gets its classifier from the IntelliSense connector part in the editor
        // assembly. CreateTextViewServices below uses the same instance activator and part name,
        // with a different production activator.
        ContentTypes = new string[1]{ "sighelp" }
      }
    };
  }

  /// <summary>
  /// Registers no content-specific document model factories. The array is empty but never null, so
  /// callers can iterate it without a check.
  /// </summary>
  public static IContentSpecificTextDocumentModelFactoryExtension[] CreateTextDocumentModelFactories(
    Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.IProductionSiteFactory factory)
  {
    // A zero-length array means the host falls back to whatever model factories it has elsewhere;
    // nothing from this program takes part.
    return new IContentSpecificTextDocumentModelFactoryExtension[0];
  }

  /// <summary>
  /// Registers a single word-navigation cache, backed by the natural-language navigator cache
  /// factory in the editor assembly.
  /// </summary>
  public static ITextStructureNavigatorCacheExtension[] CreateTextStructureNavigatorCaches(
    Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.IProductionSiteFactory factory)
  {
    return new ITextStructureNavigatorCacheExtension[1]{ new Microsoft.VisualStudio.Text.Operations.TextStructureNavigatorCacheProduction(factory.CreateProductionSite<Microsoft.VisualStudio.Text.Operations.TextStructureNavigatorCacheFactory>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.GetEditorAssembly), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateNaturalLanguageNavigatorCacheFactory), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.ProductionActivator<Microsoft.VisualStudio.Text.Operations.TextStructureNavigatorCacheFactory>(ProductionActivator.GetTextStructureNavigatorCacheFactory), "Microsoft.VisualStudio.Text.Operations.Implementation.NaturalLanguageNavigatorCacheFactory"))
    {
      // Bound to "text" and not to "PowerShell", so the navigator serves the general text content
      // type and is not limited to scripts.
      ContentTypes = new string[1]{ "text" }
    }};
  }

  /// <summary>
  /// Returns three adornment provider factories. Each pairs with an entry in
  /// CreateAdornmentSurfaceFactories that uses the same instance activator and part name: the
  /// provider produces adornments, and the matching surface factory draws them.
  /// </summary>
  public static IAdornmentProviderFactoryExtension[] CreateAdornmentProviderFactories(
    Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.IProductionSiteFactory factory)
  {
    // The length must stay equal to the initializer count; keep it in step with the matching
    // surface factory array if a pair is added.
    return new IAdornmentProviderFactoryExtension[3]
    {
      new Microsoft.VisualStudio.Text.AdornmentSystem.AdornmentProviderFactoryProduction(factory.CreateProductionSite<Microsoft.VisualStudio.Text.AdornmentSystem.AdornmentProviderFactory>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.GetPowerShellSeAssembly), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateBraceMarkerAdornmentFactory), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.ProductionActivator<Microsoft.VisualStudio.Text.AdornmentSystem.AdornmentProviderFactory>(ProductionActivator.GetPs1AdornmentProviderFactory), "PowerShellSE.BraceMarkerAdornmentFactory"))
      {
        // Brace markers are limited to PowerShell buffers. Their provider export comes from the
        // PowerShell SE assembly through GetPs1AdornmentProviderFactory.
        ContentTypes = new string[1]{ "PowerShell" }
      },
      new Microsoft.VisualStudio.Text.AdornmentSystem.AdornmentProviderFactoryProduction(factory.CreateProductionSite<Microsoft.VisualStudio.Text.AdornmentSystem.AdornmentProviderFactory>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.GetEditorAssembly), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateSquiggleProviderFactory), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.ProductionActivator<Microsoft.VisualStudio.Text.AdornmentSystem.AdornmentProviderFactory>(ProductionActivator.GetSquiggleAdornmentProviderFactory), "Microsoft.VisualStudio.UI.Text.AdornmentLibrary.Squiggles.Implementation.SquiggleProviderFactory"))
      {
        // Squiggles are registered for the general "text" content type and loaded from the editor
        // assembly.
        ContentTypes = new string[1]{ "text" }
      },
      new Microsoft.VisualStudio.Text.AdornmentSystem.AdornmentProviderFactoryProduction(factory.CreateProductionSite<Microsoft.VisualStudio.Text.AdornmentSystem.AdornmentProviderFactory>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.GetEditorAssembly), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateTextMarkerAdornmentService), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.ProductionActivator<Microsoft.VisualStudio.Text.AdornmentSystem.AdornmentProviderFactory>(ProductionActivator.GetTextMarkerProviderFactory), "Microsoft.VisualStudio.Text.Adornments.TextMarker.Implementation.TextMarkerAdornmentService"))
      {
        // Text markers, like squiggles, are bound to "text"; their part is the text-marker
        // adornment service, not a separate factory class.
        ContentTypes = new string[1]{ "text" }
      }
    };
  }

  /// <summary>
  /// Registers one text view service, taken from the IntelliSense connector part that also supplies
  /// the signature-help classifier. It is selected through GetTextViewService.
  /// </summary>
  public static ITextViewServiceExtension[] CreateTextViewServices(
    Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.IProductionSiteFactory factory)
  {
    return new ITextViewServiceExtension[1]{ new Microsoft.VisualStudio.Text.Editor.TextViewServiceProduction(factory.CreateProductionSite<Microsoft.VisualStudio.Text.Editor.TextViewService>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.GetEditorAssembly), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateIntellisenseConnector), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.ProductionActivator<Microsoft.VisualStudio.Text.Editor.TextViewService>(ProductionActivator.GetTextViewService), "Microsoft.VisualStudio.Language.Intellisense.Implementation.Connector"))
    {
      // The connector's view service is bound to "text" while its classifier export above is bound
      // to "sighelp". The two exports of one part apply in different places.
      ContentTypes = new string[1]{ "text" }
    }};
  }

  /// <summary>
  /// Registers one WPF visual factory. It is keyed by a visual factory type string, not by content
  /// type.
  /// </summary>
  public static IWpfVisualFactoryExtension[] CreateWpfVisualFactories(
    Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.IProductionSiteFactory factory)
  {
    return new IWpfVisualFactoryExtension[1]{ new Microsoft.VisualStudio.Text.Adornments.WpfVisualFactoryProduction(factory.CreateProductionSite<Microsoft.VisualStudio.Text.Adornments.WpfVisualFactory>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.GetEditorAssembly), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateBreakpointVisualService), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.ProductionActivator<Microsoft.VisualStudio.Text.Adornments.WpfVisualFactory>(ProductionActivator.GetWpfVisualFactory), "Microsoft.VisualStudio.Text.Adornments.BreakpointVisual.Implementation.BreakpointVisualService"))
    {
      // The "breakpoint" key is the only routing metadata on this entry; a caller asking for
      // breakpoint visuals must use exactly this string.
      VisualFactoryType = "breakpoint"
    }};
  }

  /// <summary>
  /// Returns the surface factories that draw the adornments produced by the providers above. Each
  /// one reuses the instance activator and part name of its provider, and is selected by the
  /// adornment type it supports.
  /// </summary>
  public static IAdornmentSurfaceFactoryExtension[] CreateAdornmentSurfaceFactories(
    Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.IProductionSiteFactory factory)
  {
    // The order matches CreateAdornmentProviderFactories: brace marker, squiggle, then text
    // marker.
    return new IAdornmentSurfaceFactoryExtension[3]
    {
      new Microsoft.VisualStudio.Text.AdornmentSystem.AdornmentSurfaceFactoryProduction(factory.CreateProductionSite<Microsoft.VisualStudio.Text.AdornmentSystem.AdornmentSurfaceFactory>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.GetPowerShellSeAssembly), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateBraceMarkerAdornmentFactory), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.ProductionActivator<Microsoft.VisualStudio.Text.AdornmentSystem.AdornmentSurfaceFactory>(ProductionActivator.GetBraceMarkerAdornmentSurfaceFactory), "PowerShellSE.BraceMarkerAdornmentFactory"))
      {
        // The supported type is named by an assembly identity string plus a full type name. Both
        // parts together identify the brace marker adornment, so renaming the type or changing the
        // assembly identity means updating this string too.
        SupportedAdornmentType = new TypeIdentifier("PowerShell_SE, Version=2.0.2.0, Culture=neutral, PublicKeyToken=d292611873922719", "PowerShellSE.BraceMarkerAdornment")
      },
      new Microsoft.VisualStudio.Text.AdornmentSystem.AdornmentSurfaceFactoryProduction(factory.CreateProductionSite<Microsoft.VisualStudio.Text.AdornmentSystem.AdornmentSurfaceFactory>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.GetEditorAssembly), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateSquiggleProviderFactory), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.ProductionActivator<Microsoft.VisualStudio.Text.AdornmentSystem.AdornmentSurfaceFactory>(ProductionActivator.GetSquiggleAdornmentSurfaceFactory), "Microsoft.VisualStudio.UI.Text.AdornmentLibrary.Squiggles.Implementation.SquiggleProviderFactory"))
      {
        // The squiggle adornment type is named under the editor assembly identity, and its surface
        // factory is the same squiggle part that provides the adornments.
        SupportedAdornmentType = new TypeIdentifier("Microsoft.PowerShell.Editor, Version=1.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35", "Microsoft.VisualStudio.UI.Text.AdornmentLibrary.Squiggles.Implementation.SquiggleAdornment")
      },
      new Microsoft.VisualStudio.Text.AdornmentSystem.AdornmentSurfaceFactoryProduction(factory.CreateProductionSite<Microsoft.VisualStudio.Text.AdornmentSystem.AdornmentSurfaceFactory>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.GetEditorAssembly), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateTextMarkerAdornmentService), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.ProductionActivator<Microsoft.VisualStudio.Text.AdornmentSystem.AdornmentSurfaceFactory>(ProductionActivator.GetTextMarkerAdornmentSurfaceFactory), "Microsoft.VisualStudio.Text.Adornments.TextMarker.Implementation.TextMarkerAdornmentService"))
      {
        // The text-marker surface factory handles the TextMarkerAdornment type from the same
        // assembly identity as the squiggle entry, and comes from the text-marker service part.
        SupportedAdornmentType = new TypeIdentifier("Microsoft.PowerShell.Editor, Version=1.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35", "Microsoft.VisualStudio.Text.Adornments.TextMarker.Implementation.TextMarkerAdornment")
      }
    };
  }
}
