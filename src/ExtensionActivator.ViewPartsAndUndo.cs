internal static partial class ExtensionActivator {
    /// <summary>
    /// Registers no line transform source factories. siteFactory is accepted but never used, which
    /// keeps the same signature as the other Get...Extensions methods here.
    /// </summary>
    public static global::Microsoft.VisualStudio.Text.Editor.ILineTransformSourceFactoryExtension[] GetLineTransformSourceExtensions(global::Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.IProductionSiteFactory siteFactory) {
        // A zero-length array rather than null, so a caller looping over the result runs no
        // iterations. A new empty array is allocated on every call.
        global::Microsoft.VisualStudio.Text.Editor.ILineTransformSourceFactoryExtension[] extensions = new global::Microsoft.VisualStudio.Text.Editor.ILineTransformSourceFactoryExtension[0];
        return extensions;
    }
    /// <summary>
    /// Builds the five margin extensions for the text view, all the same way. siteFactory creates a
    /// production site from an AssemblyActivator, an InstanceActivator, a ProductionActivator and a
    /// type-name string. That site is wrapped in a WpfTextViewMarginProduction, then given a name,
    /// an ordering and a placement, and stored at a fixed index of the array that is returned.
    /// </summary>
    public static global::Microsoft.VisualStudio.Text.Editor.IWpfTextViewMarginFactoryExtension[] GetWpfTextViewMarginFactoryExtensions(global::Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.IProductionSiteFactory siteFactory) {
        // The length 5 must equal the number of slots filled below. Adding a sixth margin without
        // enlarging the array throws IndexOutOfRangeException at its store. Enlarging the array
        // without filling the new slot leaves a null entry in the result.
        global::Microsoft.VisualStudio.Text.Editor.IWpfTextViewMarginFactoryExtension[] extensions = new global::Microsoft.VisualStudio.Text.Editor.IWpfTextViewMarginFactoryExtension[5];
        // The mark margin is the only margin here whose site is built through
        // GetPowerShellSeAssembly; the other four use GetEditorAssembly.
        global::Microsoft.VisualStudio.Text.Editor.WpfTextViewMarginProduction markMargin = new global::Microsoft.VisualStudio.Text.Editor.WpfTextViewMarginProduction(siteFactory.CreateProductionSite<global::Microsoft.VisualStudio.Text.Editor.WpfTextViewMarginFactory>(new global::Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(global::AssemblyActivator.GetPowerShellSeAssembly), new global::Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(global::InstanceActivator.CreateMarkMarginFactory), new global::Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.ProductionActivator<global::Microsoft.VisualStudio.Text.Editor.WpfTextViewMarginFactory>(global::ProductionActivator.GetMarkMarginFactory), "PowerShellSE.MarkMarginFactory"));
        markMargin.Name = "PSE Mark Margin";
        // This Before string has to stay identical to the Name given to the line-number margin
        // below, which is the only entry with that name in this list. Renaming either one leaves
        // this ordering pointing at no entry returned here.
        markMargin.Before = "Wpf Line Number Margin";
        // Three margins share the Left placement (mark, line number, spacer), so their Before and
        // After values are what order them among themselves.
        markMargin.MarginPlacement = global::Microsoft.VisualStudio.Text.Editor.MarginPlacement.Left;
        extensions[0] = markMargin;
        // The ProductionActivator method, the InstanceActivator method and the final string all
        // name the particular factory being created.
        global::Microsoft.VisualStudio.Text.Editor.WpfTextViewMarginProduction lineNumberMargin = new global::Microsoft.VisualStudio.Text.Editor.WpfTextViewMarginProduction(siteFactory.CreateProductionSite<global::Microsoft.VisualStudio.Text.Editor.WpfTextViewMarginFactory>(new global::Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(global::AssemblyActivator.GetEditorAssembly), new global::Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(global::InstanceActivator.CreateWpfLineNumberMarginFactory), new global::Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.ProductionActivator<global::Microsoft.VisualStudio.Text.Editor.WpfTextViewMarginFactory>(global::ProductionActivator.GetWpfLineNumberMarginFactory), "Microsoft.VisualStudio.Text.Editor.Implementation.WpfLineNumberMarginFactory"));
        // This Name is the anchor for two other entries: the mark margin's Before and the spacer
        // margin's After both refer to it.
        lineNumberMargin.Name = "Wpf Line Number Margin";
        // The line-number margin sets no Before or After of its own. Its place among the Left
        // margins comes only from the two entries that name it.
        lineNumberMargin.MarginPlacement = global::Microsoft.VisualStudio.Text.Editor.MarginPlacement.Left;
        extensions[1] = lineNumberMargin;
        // Built exactly like the line-number margin, using the horizontal scrollbar
        // ProductionActivator and InstanceActivator methods.
        global::Microsoft.VisualStudio.Text.Editor.WpfTextViewMarginProduction horizontalScrollbar = new global::Microsoft.VisualStudio.Text.Editor.WpfTextViewMarginProduction(siteFactory.CreateProductionSite<global::Microsoft.VisualStudio.Text.Editor.WpfTextViewMarginFactory>(new global::Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(global::AssemblyActivator.GetEditorAssembly), new global::Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(global::InstanceActivator.CreateDefaultHorizontalScrollbarFactory), new global::Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.ProductionActivator<global::Microsoft.VisualStudio.Text.Editor.WpfTextViewMarginFactory>(global::ProductionActivator.GetDefaultHorizontalScrollbarFactory), "Microsoft.VisualStudio.Text.Editor.Implementation.DefaultHorizontalScrollbarFactory"));
        horizontalScrollbar.Name = "Wpf Horizontal Scrollbar";
        // Both scrollbars set no Before or After. Each is the only entry here with its placement,
        // Bottom for this one and Right for the vertical one, so there is nothing on the same side
        // to order against.
        horizontalScrollbar.MarginPlacement = global::Microsoft.VisualStudio.Text.Editor.MarginPlacement.Bottom;
        extensions[2] = horizontalScrollbar;
        // Fourth entry, built with GetDefaultVerticalScrollbarFactory and the vertical scrollbar
        // InstanceActivator.
        global::Microsoft.VisualStudio.Text.Editor.WpfTextViewMarginProduction verticalScrollbar = new global::Microsoft.VisualStudio.Text.Editor.WpfTextViewMarginProduction(siteFactory.CreateProductionSite<global::Microsoft.VisualStudio.Text.Editor.WpfTextViewMarginFactory>(new global::Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(global::AssemblyActivator.GetEditorAssembly), new global::Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(global::InstanceActivator.CreateDefaultVerticalScrollbarFactory), new global::Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.ProductionActivator<global::Microsoft.VisualStudio.Text.Editor.WpfTextViewMarginFactory>(global::ProductionActivator.GetDefaultVerticalScrollbarFactory), "Microsoft.VisualStudio.Text.Editor.Implementation.DefaultVerticalScrollbarFactory"));
        verticalScrollbar.Name = "Wpf Vertical Scrollbar";
        verticalScrollbar.MarginPlacement = global::Microsoft.VisualStudio.Text.Editor.MarginPlacement.Right;
        extensions[3] = verticalScrollbar;
        // The spacer is stored at index 4, the last slot, so after this store every element of the
        // five-element array is non-null.
        global::Microsoft.VisualStudio.Text.Editor.WpfTextViewMarginProduction spacerMargin = new global::Microsoft.VisualStudio.Text.Editor.WpfTextViewMarginProduction(siteFactory.CreateProductionSite<global::Microsoft.VisualStudio.Text.Editor.WpfTextViewMarginFactory>(new global::Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(global::AssemblyActivator.GetEditorAssembly), new global::Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(global::InstanceActivator.CreateSpacerMarginFactory), new global::Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.ProductionActivator<global::Microsoft.VisualStudio.Text.Editor.WpfTextViewMarginFactory>(global::ProductionActivator.GetSpacerMarginFactory), "Microsoft.VisualStudio.Text.Editor.Implementation.SpacerMarginFactory"));
        spacerMargin.Name = "Spacer Margin";
        // Traced with the two constraints on the Left side: the mark margin is Before "Wpf Line
        // Number Margin" and the spacer is After it. The declared sequence is therefore mark, line
        // numbers, spacer, although the array holds them at indexes 0, 1 and 4.
        spacerMargin.After = "Wpf Line Number Margin";
        spacerMargin.MarginPlacement = global::Microsoft.VisualStudio.Text.Editor.MarginPlacement.Left;
        extensions[4] = spacerMargin;
        // The index order (mark, line number, horizontal, vertical, spacer) is simply the order of
        // the code above. It is independent of the placement, Before and After values set on each
        // entry.
        return extensions;
    }
    /// <summary>
    /// Builds the four keyboard processor extensions around the entry named DefaultKeyProcessor. It
    /// uses the same production-site pattern as the margins, wrapped in
    /// KeyProcessorFactoryProduction. Two entries are declared Before the default processor and one
    /// After it.
    /// </summary>
    public static global::Microsoft.VisualStudio.Text.Editor.IKeyProcessorFactoryExtension[] GetKeyProcessorFactoryExtensions(global::Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.IProductionSiteFactory siteFactory) {
        // The length 4 must match the indexes 0 to 3 filled below; a mismatch gives the same
        // exception or null slot as in the margin array.
        global::Microsoft.VisualStudio.Text.Editor.IKeyProcessorFactoryExtension[] extensions = new global::Microsoft.VisualStudio.Text.Editor.IKeyProcessorFactoryExtension[4];
        // The editor key processor provider is the only key processor here loaded through
        // GetPowerShellSeAssembly.
        global::Microsoft.VisualStudio.Text.Editor.KeyProcessorFactoryProduction editorProcessor = new global::Microsoft.VisualStudio.Text.Editor.KeyProcessorFactoryProduction(siteFactory.CreateProductionSite<global::Microsoft.VisualStudio.Text.Editor.KeyProcessorFactory>(new global::Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(global::AssemblyActivator.GetPowerShellSeAssembly), new global::Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(global::InstanceActivator.CreateEditorKeyProcessorProvider), new global::Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.ProductionActivator<global::Microsoft.VisualStudio.Text.Editor.KeyProcessorFactory>(global::ProductionActivator.GetEditorKeyProcessorProvider), "PowerShellSE.EditorKeyProcessorProvider"));
        editorProcessor.Name = "EditorKeyProcessorProvider";
        // Declared Before DefaultKeyProcessor, as is the Intellisense preprocessor at index 2. No
        // constraint is set between these two, so this list does not fix their order relative to
        // each other.
        editorProcessor.Before = "DefaultKeyProcessor";
        extensions[0] = editorProcessor;
        global::Microsoft.VisualStudio.Text.Editor.KeyProcessorFactoryProduction postProcessor = new global::Microsoft.VisualStudio.Text.Editor.KeyProcessorFactoryProduction(siteFactory.CreateProductionSite<global::Microsoft.VisualStudio.Text.Editor.KeyProcessorFactory>(new global::Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(global::AssemblyActivator.GetEditorAssembly), new global::Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(global::InstanceActivator.CreateIntellisensePostKeyProcessorFactory), new global::Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.ProductionActivator<global::Microsoft.VisualStudio.Text.Editor.KeyProcessorFactory>(global::ProductionActivator.GetIntellisensePostKeyProcessorFactory), "Microsoft.VisualStudio.Language.Intellisense.Implementation.IntellisensePostKeyProcessorFactory"));
        postProcessor.Name = "Intellisense Postprocess KeyProcessor";
        // Declared After DefaultKeyProcessor, even though it is stored at index 1, ahead of the
        // default processor at index 3. Array position here does not reflect the declared
        // ordering.
        postProcessor.After = "DefaultKeyProcessor";
        extensions[1] = postProcessor;
        // Third entry, built with GetIntellisensePreKeyProcessorFactory and the Intellisense
        // preprocessor InstanceActivator.
        global::Microsoft.VisualStudio.Text.Editor.KeyProcessorFactoryProduction preProcessor = new global::Microsoft.VisualStudio.Text.Editor.KeyProcessorFactoryProduction(siteFactory.CreateProductionSite<global::Microsoft.VisualStudio.Text.Editor.KeyProcessorFactory>(new global::Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(global::AssemblyActivator.GetEditorAssembly), new global::Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(global::InstanceActivator.CreateIntellisensePreKeyProcessorFactory), new global::Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.ProductionActivator<global::Microsoft.VisualStudio.Text.Editor.KeyProcessorFactory>(global::ProductionActivator.GetIntellisensePreKeyProcessorFactory), "Microsoft.VisualStudio.Language.Intellisense.Implementation.IntellisensePreKeyProcessorFactory"));
        preProcessor.Name = "Intellisense Preprocess KeyProcessor";
        // This is the second Before constraint on DefaultKeyProcessor, so two entries are declared
        // to precede it and one to follow it.
        preProcessor.Before = "DefaultKeyProcessor";
        extensions[2] = preProcessor;
        global::Microsoft.VisualStudio.Text.Editor.KeyProcessorFactoryProduction defaultProcessor = new global::Microsoft.VisualStudio.Text.Editor.KeyProcessorFactoryProduction(siteFactory.CreateProductionSite<global::Microsoft.VisualStudio.Text.Editor.KeyProcessorFactory>(new global::Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(global::AssemblyActivator.GetEditorAssembly), new global::Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(global::InstanceActivator.CreateDefaultKeyProcessorFactory), new global::Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.ProductionActivator<global::Microsoft.VisualStudio.Text.Editor.KeyProcessorFactory>(global::ProductionActivator.GetDefaultKeyProcessorFactory), "Microsoft.VisualStudio.Text.Editor.Implementation.DefaultKeyProcessorFactory"));
        // This Name is the string that the Before and After values on the other three entries
        // refer to. All four spellings must match exactly. The entry sets no ordering of its own.
        defaultProcessor.Name = "DefaultKeyProcessor";
        extensions[3] = defaultProcessor;
        // Returned in index order: editor provider, postprocessor, preprocessor, default.
        return extensions;
    }
    /// <summary>
    /// Builds the two mouse binding extensions with the same site pattern, wrapped in
    /// MouseBindingFactoryProduction. Unlike the margins and key processors, neither entry is given
    /// a Name, Before or After.
    /// </summary>
    public static global::Microsoft.VisualStudio.Text.Editor.IMouseBindingFactoryExtension[] GetMouseBindingFactoryExtensions(global::Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.IProductionSiteFactory siteFactory) {
        // The length 2 matches the indexes 0 and 1 filled below.
        global::Microsoft.VisualStudio.Text.Editor.IMouseBindingFactoryExtension[] extensions = new global::Microsoft.VisualStudio.Text.Editor.IMouseBindingFactoryExtension[2];
        // The editor mouse binding is built through GetPowerShellSeAssembly; the click binding
        // below is built through GetEditorAssembly.
        global::Microsoft.VisualStudio.Text.Editor.MouseBindingFactoryProduction editorBinding = new global::Microsoft.VisualStudio.Text.Editor.MouseBindingFactoryProduction(siteFactory.CreateProductionSite<global::Microsoft.VisualStudio.Text.Editor.MouseBindingFactory>(new global::Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(global::AssemblyActivator.GetPowerShellSeAssembly), new global::Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(global::InstanceActivator.CreateEditorMouseBindingFactory), new global::Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.ProductionActivator<global::Microsoft.VisualStudio.Text.Editor.MouseBindingFactory>(global::ProductionActivator.GetEditorMouseBindingFactory), "PowerShellSE.EditorMouseBindingFactory"));
        // Stored with no name or ordering values, so nothing in this class can refer to it by
        // name.
        extensions[0] = editorBinding;
        global::Microsoft.VisualStudio.Text.Editor.MouseBindingFactoryProduction clickBinding = new global::Microsoft.VisualStudio.Text.Editor.MouseBindingFactoryProduction(siteFactory.CreateProductionSite<global::Microsoft.VisualStudio.Text.Editor.MouseBindingFactory>(new global::Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.AssemblyActivator(global::AssemblyActivator.GetEditorAssembly), new global::Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.InstanceActivator(global::InstanceActivator.CreateClickMouseBindingFactory), new global::Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.ProductionActivator<global::Microsoft.VisualStudio.Text.Editor.MouseBindingFactory>(global::ProductionActivator.GetClickMouseBindingFactory), "Microsoft.VisualStudio.Text.Editor.Implementation.ClickMouseBindingFactory"));
        extensions[1] = clickBinding;
        // Returns the editor binding at index 0 and the click binding at index 1.
        return extensions;
    }
    /// <summary>
    /// Registers no undo property data extensions. It returns a fresh zero-length array and does
    /// not touch siteFactory.
    /// </summary>
    public static global::Microsoft.VisualStudio.UI.Undo.IUndoPropertyDataExtension[] GetUndoPropertyDataExtensions(global::Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.IProductionSiteFactory siteFactory) {
        global::Microsoft.VisualStudio.UI.Undo.IUndoPropertyDataExtension[] extensions = new global::Microsoft.VisualStudio.UI.Undo.IUndoPropertyDataExtension[0];
        return extensions;
    }
    /// <summary>
    /// Registers no undo transaction marker data extensions, in the same way as the undo property
    /// method above.
    /// </summary>
    public static global::Microsoft.VisualStudio.UI.Undo.IUndoTransactionMarkerDataExtension[] GetUndoTransactionMarkerDataExtensions(global::Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime.IProductionSiteFactory siteFactory) {
        // The result is empty but not null, matching the other empty registrations in this class.
        global::Microsoft.VisualStudio.UI.Undo.IUndoTransactionMarkerDataExtension[] extensions = new global::Microsoft.VisualStudio.UI.Undo.IUndoTransactionMarkerDataExtension[0];
        return extensions;
    }
}
