/*
 * Stand-in for the editor platform's content types, file extension mappings and environment
 * variables: the contracts the bindings name, and plain registries behind them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.VisualStudio.AssetSystem;

namespace Microsoft.VisualStudio.Utilities
{
    public interface IContentType
    {
        string TypeName { get; }

        /// <summary>
        /// True when this type or one of its base types, at any depth, has the given name.
        /// </summary>
        bool IsOfType(string type);
    }

    public interface IContentTypeRegistry
    {
        IContentType GetContentType(string typeName);

        IContentType AddContentType(string typeName, string displayName, IEnumerable<string> baseTypeNames);

        void RemoveContentType(string typeName);

        IContentType UnknownContentType { get; }

        IEnumerable<IContentType> ContentTypes { get; }
    }

    public interface IFileExtensionRegistry
    {
        IContentType GetContentTypeForExtension(string extension);

        IEnumerable<string> GetExtensionsForContentType(IContentType contentType);

        void AddFileExtension(string extension, IContentType contentType);

        void RemoveFileExtension(string extension);
    }

    public interface IContentTypeExtension : IExtension
    {
        string Name { get; }

        string DisplayName { get; }

        IEnumerable<string> BaseTypes { get; }
    }

    public interface IExtensionToContentTypeExtension : IExtension
    {
        string Extension { get; }

        string ContentType { get; }
    }

    /// <summary>
    /// How the maps and factories keep one object per view or buffer.
    /// </summary>
    public static class DictionaryExtensions
    {
        public static TValue GetOrCreate<TKey, TValue>(this Dictionary<TKey, TValue> map, TKey key, Func<TKey, TValue> create)
        {
            TValue value;
            if (!map.TryGetValue(key, out value))
            {
                value = create(key);
                map.Add(key, value);
            }
            return value;
        }
    }

    /// <summary>
    /// The rule by which a part described for some content types applies to a buffer or view.
    /// </summary>
    public static class ContentTypeMatch
    {
        public static bool Fits(IContentType contentType, IEnumerable<string> contentTypes)
        {
            return contentType != null && contentTypes.Any(contentType.IsOfType);
        }
    }
}

namespace Microsoft.VisualStudio.Utilities.Implementation
{
    /// <summary>
    /// What the buffer and editor trackers share: the objects made while tracking was on, the tags
    /// given to them, and a report of them, a line each.
    /// </summary>
    internal sealed class LiveObjectTracker<T>
    {
        private readonly List<T> _live = new List<T>();
        private readonly Dictionary<T, string> _tags = new Dictionary<T, string>();
        private readonly Func<T, string> _describe;

        public LiveObjectTracker(Func<T, string> describe)
        {
            _describe = describe;
        }

        public bool Tracking { get; set; }

        public TMade Made<TMade>(TMade made) where TMade : T
        {
            if (Tracking)
            {
                _live.Add(made);
            }
            return made;
        }

        public void Tag(T live, string tag)
        {
            _tags[live] = tag;
        }

        public int Report(TextWriter writer)
        {
            foreach (T live in _live)
            {
                string tag;
                writer.WriteLine(_tags.TryGetValue(live, out tag) && tag != null ? _describe(live) + ", tagged " + tag : _describe(live));
            }
            return _live.Count;
        }
    }

    public sealed class ContentType : IContentType
    {
        public ContentType(string typeName, string displayName, IEnumerable<IContentType> baseTypes)
        {
            TypeName = typeName;
            DisplayName = displayName;
            BaseTypes = baseTypes;
        }

        public string TypeName { get; }

        public string DisplayName { get; }

        public IEnumerable<IContentType> BaseTypes { get; }

        public bool IsOfType(string type)
        {
            // Type names compare case-sensitively in this stub, unlike the platform's content
            // types, whose names match without regard to case.
            return TypeName == type || BaseTypes.Any(baseType => baseType.IsOfType(type));
        }

        public override string ToString()
        {
            return TypeName;
        }
    }

    public sealed class ContentTypeRegistryImpl : IContentTypeRegistry
    {
        private readonly Dictionary<string, IContentType> _contentTypes = new Dictionary<string, IContentType>();

        public IContentType UnknownContentType { get; } = new ContentType("UNKNOWN", "UNKNOWN", new IContentType[0]);

        public IEnumerable<IContentType> ContentTypes { get { return _contentTypes.Values.ToList(); } }

        public IContentType GetContentType(string typeName)
        {
            IContentType contentType;
            return _contentTypes.TryGetValue(typeName, out contentType) ? contentType : null;
        }

        /// <summary>
        /// Each base type must have been added before.
        /// </summary>
        public IContentType AddContentType(string typeName, string displayName, IEnumerable<string> baseTypeNames)
        {
            IContentType contentType = new ContentType(typeName, displayName, baseTypeNames.Select(baseTypeName => _contentTypes[baseTypeName]).ToList());
            _contentTypes.Add(typeName, contentType);
            return contentType;
        }

        public void RemoveContentType(string typeName)
        {
            _contentTypes.Remove(typeName);
        }
    }

    public sealed class FileExtensionRegistryImpl : IFileExtensionRegistry
    {
        private readonly Dictionary<string, IContentType> _contentTypes = new Dictionary<string, IContentType>();

        public IContentType GetContentTypeForExtension(string extension)
        {
            IContentType contentType;
            // An extension with no mapping gives null in this stub, whereas the platform's file
            // extension registry returns its unknown content type for it.
            return _contentTypes.TryGetValue(extension, out contentType) ? contentType : null;
        }

        public IEnumerable<string> GetExtensionsForContentType(IContentType contentType)
        {
            return _contentTypes.Where(mapping => mapping.Value == contentType).Select(mapping => mapping.Key).ToList();
        }

        public void AddFileExtension(string extension, IContentType contentType)
        {
            _contentTypes[extension] = contentType;
        }

        public void RemoveFileExtension(string extension)
        {
            _contentTypes.Remove(extension);
        }
    }
}

namespace Microsoft.VisualStudio.ApplicationModel.Environments
{
    /// <summary>
    /// The context a part is asked to work in; the bindings only pass it on.
    /// </summary>
    public interface IEnvironment
    {
    }

    public interface IVariableDescription
    {
        string Name { get; }
    }

    public class VariableDescription : IVariableDescription
    {
        public VariableDescription(string name, TypeIdentifier type)
        {
            Name = name;
            Type = type;
        }

        public string Name { get; }

        public TypeIdentifier Type { get; }
    }

    public interface IVariableDescriptionExtension : IExtension
    {
        VariableDescription Instance { get; }

        string Name { get; }

        TypeIdentifier Type { get; }
    }

    public interface IVariablesRegistry
    {
        IVariableDescription Get(string variableName);

        bool TryGet(string variableName, out IVariableDescription variableDescription);

        void Add(IVariableDescription variableDescription);

        void Remove(IVariableDescription variableDescription);
    }
}

namespace Microsoft.VisualStudio.ApplicationModel.Environments.Implementation
{
    public sealed class VariablesRegistry : IVariablesRegistry
    {
        private IEnumerable<IVariableDescriptionExtension> VariableDescriptionExtensions;
        private Dictionary<string, IVariableDescription> _variables;

        /// <summary>
        /// Filled on first use, from the instances of the described variables.
        /// </summary>
        private Dictionary<string, IVariableDescription> Variables
        {
            get { return _variables ?? (_variables = VariableDescriptionExtensions.ToDictionary(extension => extension.Name, extension => (IVariableDescription)extension.Instance)); }
        }

        public IVariableDescription Get(string variableName)
        {
            return Variables[variableName];
        }

        public bool TryGet(string variableName, out IVariableDescription variableDescription)
        {
            return Variables.TryGetValue(variableName, out variableDescription);
        }

        public void Add(IVariableDescription variableDescription)
        {
            Variables.Add(variableDescription.Name, variableDescription);
        }

        public void Remove(IVariableDescription variableDescription)
        {
            Variables.Remove(variableDescription.Name);
        }
    }
}
