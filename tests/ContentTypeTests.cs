/*
 * The content type, file extension and variable descriptions, and the three registries.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualStudio.ApplicationModel.Environments;
using Microsoft.VisualStudio.AssetSystem;
using Microsoft.VisualStudio.Utilities;
using Microsoft.VisualStudio.Utilities.Implementation;
using Xunit;

namespace Bindings.Tests
{
    /// <summary>
    /// Checks the content type, file extension and variable descriptions the composition carries,
    /// then drives the three registries by hand. Each test builds its own Host, so every registry
    /// starts from only what that test or the HostTest helpers add.
    /// </summary>
    public class ContentTypeTests : HostTest
    {
        [Fact]
        public void ContentTypesExtensionsAndVariablesAreDescribed()
        {
            IContentTypeExtension[] contentTypes = Extensions<IContentTypeExtension>();
            IExtensionToContentTypeExtension[] mappings = Extensions<IExtensionToContentTypeExtension>();

            Assert.Equal(21, contentTypes.Length);
            // Base type names keep their declared order, directory before msbuild.
            Assert.Equal(new[] { "directory", "msbuild" }, contentTypes.Single(type => type.Name == "project").BaseTypes);
            // The display name is kept as the raw resource-style key, not a resolved string.
            Assert.Equal("res:ProjectionKey", contentTypes.Single(type => type.Name == "projection").DisplayName);
            Assert.Equal(new[] { ".ps1", ".psm1" }, mappings.Select(mapping => mapping.Extension));
            // Every file extension mapping must name a content type that is itself described.
            Assert.All(mappings, mapping => Assert.Contains(contentTypes, type => type.Name == mapping.ContentType));
            Assert.Empty(Extensions<IVariableDescriptionExtension>());
        }

        [Fact]
        public void ContentTypeRegistryAddsFindsListsAndRemoves()
        {
            IContentTypeRegistry registry = Service<IContentTypeRegistry>();
            // "text" must be registered first: a base that the registry does not hold makes
            // AddContentType throw, as the last assertion shows.
            IContentType text = registry.AddContentType("text", "TextKey", new string[0]);
            ContentType script = Assert.IsType<ContentType>(registry.AddContentType("PowerShell", "PowerShell Script", new[] { "text" }));

            Assert.Same(script, registry.GetContentType("PowerShell"));
            Assert.Equal("PowerShell Script", script.DisplayName);
            // The base name "text" is resolved to the object registered above.
            Assert.Same(text, Assert.Single(script.BaseTypes));
            Assert.True(script.IsOfType("text"));
            // Only the two types added here are listed, in the order they were added. The
            // described content types are not put into this registry.
            Assert.Equal(new IContentType[] { text, script }, registry.ContentTypes);
            registry.RemoveContentType("PowerShell");
            Assert.Null(registry.GetContentType("PowerShell"));
            // The unknown type is there even though this test never added it.
            Assert.Equal("UNKNOWN", registry.UnknownContentType.TypeName);
            // Adding "c#" fails because its base "code" was never registered.
            Assert.Throws<KeyNotFoundException>(() => registry.AddContentType("c#", "CSharpKey", new[] { "code" }));
        }

        [Fact]
        public void FileExtensionRegistryMapsBothWays()
        {
            IFileExtensionRegistry registry = Service<IFileExtensionRegistry>();
            // The helper registers "PowerShell" with "text" as its base, so this registry can
            // resolve it.
            IContentType script = ContentType("PowerShell");

            registry.AddFileExtension(".ps1", script);
            registry.AddFileExtension(".psm1", script);
            registry.AddFileExtension(".xml", ContentType("Xml"));
            // Only .psm1 is removed. The .ps1 mapping and the .xml mapping to another type stay.
            registry.RemoveFileExtension(".psm1");

            Assert.Same(script, registry.GetContentTypeForExtension(".ps1"));
            Assert.Null(registry.GetContentTypeForExtension(".psm1"));
            // The reverse lookup lists only the remaining extension of this content type and
            // leaves out .xml, which maps to Xml.
            Assert.Equal(new[] { ".ps1" }, registry.GetExtensionsForContentType(script));
        }

        [Fact]
        public void VariablesRegistryKeepsDescriptionsByName()
        {
            IVariablesRegistry registry = Service<IVariablesRegistry>();
            IVariableDescription description = new VariableDescription("profile", new TypeIdentifier("mscorlib", "System.String"));
            IVariableDescription found;

            registry.Add(description);
            Assert.Same(description, registry.Get("profile"));
            registry.Remove(description);
            // After Remove, TryGet reports false instead of throwing, unlike the indexed Get used
            // above.
            Assert.False(registry.TryGet("profile", out found));
        }
    }
}
