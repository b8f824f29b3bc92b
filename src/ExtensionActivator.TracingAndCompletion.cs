/// <summary>
/// Builds the extension descriptions that the composition runtime consumes, each created from the
/// caller's production site factory. There are four groups: editor trace events, their trace
/// provider, completion provider factories keyed by content type, and the icon lookup plus the
/// completion and signature help controllers. Each description wraps a production site made from an
/// assembly activator and a type name; non-data sites also get an instance activator and a
/// production activator. The event descriptions and the provider description share one provider ID,
/// which is what ties the events to the "VisualStudio Text Editor" provider.
/// </summary>
internal static partial class ExtensionActivator {
    /// <summary>
    /// Written into every event description and into the single provider description, so changing
    /// it in one place re-links all events at once.
    /// </summary>
    private const string EditorTraceProviderId = "{B5670297-83A3-4262-8B50-3FF4C721CF31}";
    /// <summary>
    /// Shared by the data sites of both the event descriptions and the provider description, so all
    /// trace metadata resolves against one type.
    /// </summary>
    private const string EditorTraceTypeName = "Microsoft.VisualStudio.Text.Diagnostics.EditorTrace";
    /// <summary>
    /// One type name serves three content types: Xml, Ps1Xml and Xaml. Only the production
    /// activator passed alongside it differs between them.
    /// </summary>
    private const string XmlCompletionTypeName = "PowerShellSE.XmlCompletion+XmlCompletionProviderFactory";
    private const string Ps1CompletionTypeName = "PowerShellSE.Ps1Completion+Ps1CompletionProviderFactory";
    /// <summary>
    /// Both the icon lookup and the two controller factories are built on this type, each through
    /// its own production activator.
    /// </summary>
    private const string ConnectorTypeName = "Microsoft.VisualStudio.Language.Intellisense.Implementation.Connector";

    /// <summary>
    /// Returns eighteen event descriptions, each with its own event ID and a "TextEditor." name.
    /// All of them go through CreateEditorEvent, so they share the same provider ID, type name and
    /// Information level.
    /// </summary>
    public static Microsoft.VisualStudio.Diagnostics.Monitoring.IEtwEventDescriptionExtension[] GetTextEditorEventDescriptions(Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.IProductionSiteFactory siteFactory) {
        return new Microsoft.VisualStudio.Diagnostics.Monitoring.IEtwEventDescriptionExtension[] {
            CreateEditorEvent(siteFactory, "{3BBDED9E-442A-46e5-8D8A-1268C21B9659}", "TextEditor.KeyDown"),
            CreateEditorEvent(siteFactory, "{D846C009-1A76-4da2-96B6-16D5D3DD65FB}", "TextEditor.Render"),
            CreateEditorEvent(siteFactory, "{31B263C2-A4B9-458f-B710-D4C35FBB66DE}", "TextEditor.Replace"),
            CreateEditorEvent(siteFactory, "{D01A8503-41F0-4750-9379-900B1DA9A7D6}", "TextEditor.Insert"),
            CreateEditorEvent(siteFactory, "{F866FE1F-74DB-4cde-BDC1-A256FD755125}", "TextEditor.Delete"),
            CreateEditorEvent(siteFactory, "{E860008F-82D6-4f72-8772-CEA239D228CB}", "TextEditor.Cut"),
            CreateEditorEvent(siteFactory, "{6D5FFAC7-7A59-4a03-A09A-6F3718CD07E3}", "TextEditor.Copy"),
            CreateEditorEvent(siteFactory, "{DDA9436F-9FBE-482e-9B75-16F9D5AA040F}", "TextEditor.Paste"),
            CreateEditorEvent(siteFactory, "{7D7E36A9-C321-4535-A003-EA7C1A234F5A}", "TextEditor.Select"),
            CreateEditorEvent(siteFactory, "{AA43971C-BC16-43cb-A0E1-6F2F5A4B000E}", "TextEditor.PageDown"),
            CreateEditorEvent(siteFactory, "{9311BB87-8EBF-44e0-8DCF-AA0BC213CABC}", "TextEditor.PageUp"),
            CreateEditorEvent(siteFactory, "{3389C4B9-FF76-4478-8945-73823ADC6F29}", "TextEditor.Scroll"),
            CreateEditorEvent(siteFactory, "{86861F16-6FEE-4122-8E60-697C86877061}", "TextEditor.BufferChangeUndo"),
            CreateEditorEvent(siteFactory, "{EA9E1432-0032-406e-AF00-0AFFD19B0E0B}", "TextEditor.BufferChangeRedo"),
            CreateEditorEvent(siteFactory, "{F0409B9B-A94E-473c-A59E-A2AB9E06BCEB}", "TextEditor.BeforeChangeUndo"),
            CreateEditorEvent(siteFactory, "{EDB84A4B-6E40-4d9e-A96C-515AF9E01FA3}", "TextEditor.BeforeChangeRedo"),
            CreateEditorEvent(siteFactory, "{8C74E8C6-8EF0-4bf2-A68E-4E46A4F13E09}", "TextEditor.TextDocumentViewLoaded"),
            CreateEditorEvent(siteFactory, "{E9A4EA29-3DD4-4ccf-977B-DF81578437B6}", "TextEditor.TextDocumentViewClosed")
        };
    }

    /// <summary>
    /// Creates a data production site, which, unlike the other helpers, needs no instance or
    /// production activator. It then stamps the site with the caller's ID and name and the file's
    /// fixed provider and level. No check is made for duplicate IDs across calls.
    /// </summary>
    private static Microsoft.VisualStudio.Diagnostics.Monitoring.EtwEventDescriptionExtensionProduction CreateEditorEvent(Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.IProductionSiteFactory siteFactory, string eventId, string eventName) {
        // Passes AssemblyActivator.Editor, the same value the provider, icon and controller sites
        // use.
        Microsoft.VisualStudio.Diagnostics.Monitoring.EtwEventDescriptionExtensionProduction production = new Microsoft.VisualStudio.Diagnostics.Monitoring.EtwEventDescriptionExtensionProduction(siteFactory.CreateDataProductionSite(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), EditorTraceTypeName));
        production.EventId = eventId;
        // This shared value is what lets tracing group each event under the provider registered by
        // GetTextEditorTraceProviders.
        production.TraceProviderId = EditorTraceProviderId;
        // Every editor event is set to Information, so there is no per-event level to override
        // here.
        production.EventLevel = Microsoft.VisualStudio.Diagnostics.Monitoring.TraceLevel.Information;
        production.EventName = eventName;
        return production;
    }

    /// <summary>
    /// Returns a one-element array holding the provider description. Its ID and type name match
    /// those written on each event by CreateEditorEvent.
    /// </summary>
    public static Microsoft.VisualStudio.Diagnostics.Monitoring.IEtwTraceProviderDescriptionExtension[] GetTextEditorTraceProviders(Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.IProductionSiteFactory siteFactory) {
        Microsoft.VisualStudio.Diagnostics.Monitoring.EtwTraceProviderDescriptionExtensionProduction provider = new Microsoft.VisualStudio.Diagnostics.Monitoring.EtwTraceProviderDescriptionExtensionProduction(siteFactory.CreateDataProductionSite(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), EditorTraceTypeName));
        provider.TraceProviderId = EditorTraceProviderId;
        provider.TraceProviderName = "VisualStudio Text Editor";
        return new Microsoft.VisualStudio.Diagnostics.Monitoring.IEtwTraceProviderDescriptionExtension[] { provider };
    }

    /// <summary>
    /// Registers four completion factory descriptions, one per content type. The three XML-style
    /// entries reuse the same instance activator and type name and differ only in production
    /// activator. PowerShell gets its own pair plus Ps1CompletionTypeName.
    /// </summary>
    public static Microsoft.VisualStudio.Language.Intellisense.ICompletionProviderFactoryExtension[] GetCompletionProviderFactories(Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.IProductionSiteFactory siteFactory) {
        return new Microsoft.VisualStudio.Language.Intellisense.ICompletionProviderFactoryExtension[] {
            CreateCompletionProviderFactory(siteFactory, InstanceActivator.CreateXmlCompletionProviderFactory, ProductionActivator.GetXmlCompletionProviderFactory, XmlCompletionTypeName, "Xml"),
            CreateCompletionProviderFactory(siteFactory, InstanceActivator.CreateXmlCompletionProviderFactory, ProductionActivator.GetPs1XmlCompletionProviderFactory, XmlCompletionTypeName, "Ps1Xml"),
            CreateCompletionProviderFactory(siteFactory, InstanceActivator.CreateXmlCompletionProviderFactory, ProductionActivator.GetXamlCompletionProviderFactory, XmlCompletionTypeName, "Xaml"),
            CreateCompletionProviderFactory(siteFactory, InstanceActivator.CreatePs1CompletionProviderFactory, ProductionActivator.GetPs1CompletionProviderFactory, Ps1CompletionTypeName, "PowerShell")
        };
    }

    /// <summary>
    /// The two activator arguments are delegate types, so callers can pass method groups such as
    /// InstanceActivator.CreateXmlCompletionProviderFactory, which convert implicitly. Unlike the
    /// other helpers, this site is built from AssemblyActivator.PowerShellSe.
    /// </summary>
    private static Microsoft.VisualStudio.Language.Intellisense.CompletionProviderFactoryExtensionProduction CreateCompletionProviderFactory(Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.IProductionSiteFactory siteFactory, Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator instanceActivator, Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.ProductionActivator<Microsoft.VisualStudio.Language.Intellisense.CompletionProviderFactory> productionActivator, string typeName, string contentType) {
        Microsoft.VisualStudio.Language.Intellisense.CompletionProviderFactoryExtensionProduction production = new Microsoft.VisualStudio.Language.Intellisense.CompletionProviderFactoryExtensionProduction(siteFactory.CreateProductionSite<Microsoft.VisualStudio.Language.Intellisense.CompletionProviderFactory>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.PowerShellSe), instanceActivator, productionActivator, typeName));
        // Each factory gets exactly one content type, so the "Ps1Xml" call above yields a
        // description whose ContentTypes is the single-element array { "Ps1Xml" }.
        production.ContentTypes = new string[] { contentType };
        return production;
    }

    /// <summary>
    /// Builds one icon lookup description that reaches IconDescriptionFromObject through the
    /// connector type. It wraps both activators explicitly in their delegate types instead of
    /// relying on method-group conversion.
    /// </summary>
    public static Microsoft.VisualStudio.Language.Intellisense.IIconDescriptionFromObjectExtension[] GetIconDescriptionExtensions(Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.IProductionSiteFactory siteFactory) {
        Microsoft.VisualStudio.Language.Intellisense.IconDescriptionFromObjectExtensionProduction production = new Microsoft.VisualStudio.Language.Intellisense.IconDescriptionFromObjectExtensionProduction(siteFactory.CreateProductionSite<Microsoft.VisualStudio.Language.Intellisense.IconDescriptionFromObject>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateIntellisenseConnector), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.ProductionActivator<Microsoft.VisualStudio.Language.Intellisense.IconDescriptionFromObject>(ProductionActivator.GetIconDescriptionFromObject), ConnectorTypeName));
        return new Microsoft.VisualStudio.Language.Intellisense.IIconDescriptionFromObjectExtension[] { production };
    }

    /// <summary>
    /// Registers two controller factories, for completion and for signature help. They share the
    /// connector instance activator and differ only in the production activator passed to the
    /// helper.
    /// </summary>
    public static Microsoft.VisualStudio.Language.Intellisense.IIntellisenseControllerFactoryExtension[] GetIntellisenseControllerFactories(Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.IProductionSiteFactory siteFactory) {
        return new Microsoft.VisualStudio.Language.Intellisense.IIntellisenseControllerFactoryExtension[] {
            CreateIntellisenseControllerFactory(siteFactory, ProductionActivator.GetDefaultCompletionControllerFactory),
            CreateIntellisenseControllerFactory(siteFactory, ProductionActivator.GetDefaultSignatureHelpControllerFactory)
        };
    }

    /// <summary>
    /// Uses the same assembly activator, instance activator and ConnectorTypeName as the icon
    /// lookup. Only the production activator comes from the caller.
    /// </summary>
    private static Microsoft.VisualStudio.Language.Intellisense.IntellisenseControllerFactoryExtensionProduction CreateIntellisenseControllerFactory(Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.IProductionSiteFactory siteFactory, Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.ProductionActivator<Microsoft.VisualStudio.Language.Intellisense.IntellisenseControllerFactory> productionActivator) {
        Microsoft.VisualStudio.Language.Intellisense.IntellisenseControllerFactoryExtensionProduction production = new Microsoft.VisualStudio.Language.Intellisense.IntellisenseControllerFactoryExtensionProduction(siteFactory.CreateProductionSite<Microsoft.VisualStudio.Language.Intellisense.IntellisenseControllerFactory>(new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(AssemblyActivator.Editor), new Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(InstanceActivator.CreateIntellisenseConnector), productionActivator, ConnectorTypeName));
        // Both controllers are bound to the "text" content type, unlike the completion factories
        // above, which each name one specific type.
        production.ContentTypes = new string[] { "text" };
        return production;
    }
}
