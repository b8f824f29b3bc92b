/*
 * What every test starts from: the composition runtime over the Bindings assembly, built as the
 * host builds it, and the few content types and buffers the tests work on.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Utilities;

namespace Bindings.Tests
{
    public abstract class HostTest
    {
        protected readonly Composition Host = new Composition(Assembly.Load("Bindings"));

        protected T Service<T>()
        {
            return Host.GetService<T>();
        }

        protected T[] Extensions<T>()
        {
            return Host.GetExtensions<T>().ToArray();
        }

        /// <summary>
        /// The content type of that name, registered with "text" as its base unless it is "text".
        /// </summary>
        protected IContentType ContentType(string name)
        {
            IContentTypeRegistry registry = Service<IContentTypeRegistry>();
            IEnumerable<string> baseTypes = name == "text" ? new string[0] : new[] { ContentType("text").TypeName };
            return registry.GetContentType(name) ?? registry.AddContentType(name, name, baseTypes);
        }

        protected ITextBuffer Buffer(string contentType, string text)
        {
            return Service<ITextBufferFactory>().CreateTextBuffer(text, ContentType(contentType));
        }

        protected IWpfTextView View(string contentType)
        {
            return Service<ITextEditorFactory>().CreateTextView(Buffer(contentType, "{ }"), null);
        }
    }
}
