/*
 * Declares, as plain data, the editor's content types and their parent types, the file extensions
 * that open as the script type, and an empty set of variable descriptions. Each entry pairs its
 * values with a production site built from the given factory, an activator and a type-name string.
 * The three methods share no state and need no call order, though the extension mappings name a
 * content type that CreateContentTypes must also declare.
 */
using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;
using Microsoft.VisualStudio.ApplicationModel.Environments;

internal static partial class ExtensionActivator
{
	/// <summary>
	/// Builds 21 entries, each a ContentTypeExtensionProduction around a data production site, and
	/// sets name, display name and parent names through initializers. The factory is called once
	/// per entry, so a null siteFactory throws NullReferenceException on the first entry.
	/// </summary>
	public static Microsoft.VisualStudio.Utilities.IContentTypeExtension[] CreateContentTypes(Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.IProductionSiteFactory siteFactory)
	{
		Microsoft.VisualStudio.Utilities.IContentTypeExtension[] contentTypes = new Microsoft.VisualStudio.Utilities.IContentTypeExtension[]
		{
			new Microsoft.VisualStudio.Utilities.ContentTypeExtensionProduction(siteFactory.CreateDataProductionSite(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), @"PowerShellSE.TextOutputClassifier"))
			{
				// The first five entries use the PowerShellSe activator and name a classifier type
				// from the script editor, and all five take "text" as their only parent.
				Name = @"TextOutput",
				DisplayName = @"TextOutput",
				BaseTypes = new string[] { @"text" }
			},
			new Microsoft.VisualStudio.Utilities.ContentTypeExtensionProduction(siteFactory.CreateDataProductionSite(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), @"PowerShellSE.Ps1Classifier"))
			{
				// Other code finds this type by Name: CreateFileExtensionMappings points both
				// script extensions at this exact string, so a rename here must be made there as
				// well.
				Name = @"PowerShell",
				DisplayName = @"PowerShell",
				BaseTypes = new string[] { @"text" }
			},
			new Microsoft.VisualStudio.Utilities.ContentTypeExtensionProduction(siteFactory.CreateDataProductionSite(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), @"PowerShellSE.XmlClassifier"))
			{
				// "Xml" here and "xml" further down are separate entries with different production
				// sites, though both have "text" as their parent.
				Name = @"Xml",
				DisplayName = @"Xml",
				BaseTypes = new string[] { @"text" }
			},
			new Microsoft.VisualStudio.Utilities.ContentTypeExtensionProduction(siteFactory.CreateDataProductionSite(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), @"PowerShellSE.Ps1XmlClassifier"))
			{
				Name = @"Ps1Xml",
				DisplayName = @"Ps1Xml",
				BaseTypes = new string[] { @"text" }
			},
			new Microsoft.VisualStudio.Utilities.ContentTypeExtensionProduction(siteFactory.CreateDataProductionSite(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), @"PowerShellSE.XamlClassifier"))
			{
				Name = @"Xaml",
				DisplayName = @"Xaml",
				BaseTypes = new string[] { @"text" }
			},
			new Microsoft.VisualStudio.Utilities.ContentTypeExtensionProduction(siteFactory.CreateDataProductionSite(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), @"Microsoft.VisualStudio.Utilities.Implementation.Connector"))
			{
				// From here on the standard types use the Editor activator. "text" takes "binary" as
				// its parent even though "binary" comes later in the array, so a parent need not
				// appear before its child.
				Name = @"text",
				DisplayName = @"TextKey",
				BaseTypes = new string[] { @"binary" }
			},
			new Microsoft.VisualStudio.Utilities.ContentTypeExtensionProduction(siteFactory.CreateDataProductionSite(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), @"Microsoft.VisualStudio.Utilities.Implementation.Connector"))
			{
				// An empty BaseTypes array, rather than null, marks a root; "directory" and
				// "binary" are the only roots in the array.
				Name = @"directory",
				DisplayName = @"DirectoryKey",
				BaseTypes = new string[0]
			},
			new Microsoft.VisualStudio.Utilities.ContentTypeExtensionProduction(siteFactory.CreateDataProductionSite(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), @"Microsoft.VisualStudio.Utilities.Implementation.Connector"))
			{
				Name = @"code",
				DisplayName = @"CodeKey",
				BaseTypes = new string[] { @"text" }
			},
			new Microsoft.VisualStudio.Utilities.ContentTypeExtensionProduction(siteFactory.CreateDataProductionSite(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), @"Microsoft.VisualStudio.Utilities.Implementation.Connector"))
			{
				Name = @"c#",
				DisplayName = @"CSharpKey",
				BaseTypes = new string[] { @"code" }
			},
			new Microsoft.VisualStudio.Utilities.ContentTypeExtensionProduction(siteFactory.CreateDataProductionSite(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), @"Microsoft.VisualStudio.Utilities.Implementation.Connector"))
			{
				Name = @"vb",
				DisplayName = @"VBKey",
				BaseTypes = new string[] { @"code" }
			},
			new Microsoft.VisualStudio.Utilities.ContentTypeExtensionProduction(siteFactory.CreateDataProductionSite(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), @"Microsoft.VisualStudio.Utilities.Implementation.Connector"))
			{
				Name = @"xml",
				DisplayName = @"XMLKey",
				BaseTypes = new string[] { @"text" }
			},
			new Microsoft.VisualStudio.Utilities.ContentTypeExtensionProduction(siteFactory.CreateDataProductionSite(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), @"Microsoft.VisualStudio.Utilities.Implementation.Connector"))
			{
				// "msbuild" inherits from "xml", which gives it the chain msbuild → xml → text →
				// binary.
				Name = @"msbuild",
				DisplayName = @"MSBuildKey",
				BaseTypes = new string[] { @"xml" }
			},
			new Microsoft.VisualStudio.Utilities.ContentTypeExtensionProduction(siteFactory.CreateDataProductionSite(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), @"Microsoft.VisualStudio.Utilities.Implementation.Connector"))
			{
				// With two parents the types form a graph rather than a tree: "project" reaches
				// both the root "directory" and, through "msbuild", the root "binary".
				Name = @"project",
				DisplayName = @"ProjectKey",
				BaseTypes = new string[] { @"directory", @"msbuild" }
			},
			new Microsoft.VisualStudio.Utilities.ContentTypeExtensionProduction(siteFactory.CreateDataProductionSite(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), @"Microsoft.VisualStudio.Utilities.Implementation.Connector"))
			{
				Name = @"common language project",
				DisplayName = @"CommonLanguageProjectKey",
				BaseTypes = new string[] { @"project" }
			},
			new Microsoft.VisualStudio.Utilities.ContentTypeExtensionProduction(siteFactory.CreateDataProductionSite(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), @"Microsoft.VisualStudio.Utilities.Implementation.Connector"))
			{
				// Traced upward, "c# project" → "common language project" → "project" →
				// {"directory", "msbuild" → "xml" → "text" → "binary"}; "vb project" follows the
				// same path.
				Name = @"c# project",
				DisplayName = @"CSProjectKey",
				BaseTypes = new string[] { @"common language project" }
			},
			new Microsoft.VisualStudio.Utilities.ContentTypeExtensionProduction(siteFactory.CreateDataProductionSite(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), @"Microsoft.VisualStudio.Utilities.Implementation.Connector"))
			{
				Name = @"vb project",
				DisplayName = @"VBProjectKey",
				BaseTypes = new string[] { @"common language project" }
			},
			new Microsoft.VisualStudio.Utilities.ContentTypeExtensionProduction(siteFactory.CreateDataProductionSite(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), @"Microsoft.VisualStudio.Utilities.Implementation.Connector"))
			{
				// This entry skips the common language level and inherits from "project" directly.
				Name = @"venus project",
				DisplayName = @"VenusProjectKey",
				BaseTypes = new string[] { @"project" }
			},
			new Microsoft.VisualStudio.Utilities.ContentTypeExtensionProduction(siteFactory.CreateDataProductionSite(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), @"Microsoft.VisualStudio.Utilities.Implementation.Connector"))
			{
				Name = @"binary",
				DisplayName = @"BinaryKey",
				BaseTypes = new string[0]
			},
			new Microsoft.VisualStudio.Utilities.ContentTypeExtensionProduction(siteFactory.CreateDataProductionSite(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), @"Microsoft.VisualStudio.Utilities.Implementation.Connector"))
			{
				Name = @"library",
				DisplayName = @"LibraryKey",
				BaseTypes = new string[] { @"binary" }
			},
			new Microsoft.VisualStudio.Utilities.ContentTypeExtensionProduction(siteFactory.CreateDataProductionSite(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), @"Microsoft.VisualStudio.Language.Intellisense.Implementation.Connector"))
			{
				// Unlike the entries before it, this site names an Intellisense connector type.
				Name = @"sighelp",
				DisplayName = @"Signature Help",
				BaseTypes = new string[] { @"text" }
			},
			new Microsoft.VisualStudio.Utilities.ContentTypeExtensionProduction(siteFactory.CreateDataProductionSite(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), @"Microsoft.VisualStudio.Text.Implementation.BufferFactory"))
			{
				// Only this display name carries a "res:" prefix, and the string is passed on
				// unchanged. The site names a buffer factory type rather than a connector.
				Name = @"projection",
				DisplayName = @"res:ProjectionKey",
				BaseTypes = new string[] { @"text" }
			}
		};
		// Each call returns a newly built array with new production sites, so callers do not share
		// instances across calls.
		return contentTypes;
	}
	/// <summary>
	/// Returns two mappings. Both use the PowerShellSe activator and the same classifier type
	/// string as the script content type, so the mappings and that content type share one
	/// production source.
	/// </summary>
	public static Microsoft.VisualStudio.Utilities.IExtensionToContentTypeExtension[] CreateFileExtensionMappings(Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.IProductionSiteFactory siteFactory)
	{
		Microsoft.VisualStudio.Utilities.IExtensionToContentTypeExtension[] mappings = new Microsoft.VisualStudio.Utilities.IExtensionToContentTypeExtension[]
		{
			new Microsoft.VisualStudio.Utilities.ExtensionToContentTypeExtensionProduction(siteFactory.CreateDataProductionSite(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), @"PowerShellSE.Ps1Classifier"))
			{
				// The extension includes its leading dot, and ContentType must match a Name
				// declared in CreateContentTypes, here the one set on the second entry.
				Extension = @".ps1",
				ContentType = @"PowerShell"
			},
			new Microsoft.VisualStudio.Utilities.ExtensionToContentTypeExtensionProduction(siteFactory.CreateDataProductionSite(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), @"PowerShellSE.Ps1Classifier"))
			{
				Extension = @".psm1",
				ContentType = @"PowerShell"
			}
		};
		return mappings;
	}
	/// <summary>
	/// Ignores siteFactory and always returns an empty array.
	/// </summary>
	public static Microsoft.VisualStudio.ApplicationModel.Environments.IVariableDescriptionExtension[] CreateVariableDescriptions(Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.IProductionSiteFactory siteFactory)
	{
		// A zero-length array rather than null, so callers that loop over the result get no items
		// and need no null check.
		Microsoft.VisualStudio.ApplicationModel.Environments.IVariableDescriptionExtension[] descriptions = new Microsoft.VisualStudio.ApplicationModel.Environments.IVariableDescriptionExtension[0];
		return descriptions;
	}
}
