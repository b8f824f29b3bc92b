/*
 * Stand-in for the editor platform's composition runtime (the asset system). The real runtime is a
 * host program and is not here; this keeps its contracts and one plain implementation of them,
 * Composition, which finds the bindings' activators by name and builds what they describe.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Microsoft.VisualStudio.AssetSystem
{
    public enum ActivationState
    {
        Inactive,
        Active
    }

    public interface IResources
    {
    }

    /// <summary>
    /// What every extension description shares: the state and resources of its production site.
    /// </summary>
    public interface IExtension
    {
        ActivationState ActivationState { get; }

        IResources Resources { get; }
    }

    public interface IAssetProvider
    {
        T GetService<T>();

        IEnumerable<T> GetExtensions<T>();
    }

    public interface IInstanceManager
    {
        object GetInstance(CompositionModel.Runtime.InstanceActivator instanceActivator);
    }

    public interface IConnector
    {
        void OnConnectorInitialized();
    }

    public interface IEntryPoint
    {
        int Run(string[] args);
    }

    /// <summary>
    /// Names a type by the display name of its assembly and its full name.
    /// </summary>
    public sealed class TypeIdentifier
    {
        public TypeIdentifier(string assemblyName, string typeName)
        {
            AssemblyName = assemblyName;
            TypeName = typeName;
        }

        public string AssemblyName { get; }

        public string TypeName { get; }

        /// <summary>
        /// True for the type of that full name from an assembly of that simple name.
        /// </summary>
        public bool Names(Type type)
        {
            return type.FullName == TypeName && type.Assembly.GetName().Name == new AssemblyName(AssemblyName).Name;
        }
    }
}

namespace Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime
{
    public delegate Assembly AssemblyActivator();

    public delegate object InstanceActivator(IAssetProvider assetProvider, IInstanceManager instanceManager);

    public delegate T ProductionActivator<T>(IAssetProvider assetProvider, IInstanceManager instanceManager);

    public interface IProductionSite : IResources
    {
        ActivationState ActivationState { get; }
    }

    public interface IProductionSite<T> : IProductionSite
    {
        T Instance { get; }
    }

    public interface IProduction
    {
        IProductionSite Site { get; }
    }

    public interface IProductionSiteFactory
    {
        IProductionSite CreateDataProductionSite(AssemblyActivator assemblyActivator, string typeName);

        IProductionSite<T> CreateProductionSite<T>(AssemblyActivator assemblyActivator, InstanceActivator instanceActivator, ProductionActivator<T> productionActivator, string typeName);
    }

    /// <summary>
    /// The runtime over one bindings assembly: its site factory, asset provider and instance manager
    /// at once. Services come from the static methods of its ServiceActivator class, extensions from
    /// those of its ExtensionActivator class, each found by return type.
    /// </summary>
    public sealed class Composition : IProductionSiteFactory, IAssetProvider, IInstanceManager
    {
        private readonly Type _serviceActivator;
        private readonly Type _extensionActivator;
        private readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();
        private readonly Dictionary<Type, object> _extensions = new Dictionary<Type, object>();
        private readonly Dictionary<MethodInfo, object> _instances = new Dictionary<MethodInfo, object>();

        public Composition(Assembly bindings)
        {
            _serviceActivator = bindings.GetType("ServiceActivator", true);
            _extensionActivator = bindings.GetType("ExtensionActivator", true);
        }

        public T GetService<T>()
        {
            object service;
            if (!_services.TryGetValue(typeof(T), out service))
            {
                MethodInfo builder = Builders(_serviceActivator, typeof(T)).FirstOrDefault();
                service = builder == null ? null : builder.Invoke(null, new object[] { this });
                _services[typeof(T)] = service;
            }
            return (T)service;
        }

        public IEnumerable<T> GetExtensions<T>()
        {
            object extensions;
            if (!_extensions.TryGetValue(typeof(T), out extensions))
            {
                extensions = Builders(_extensionActivator, typeof(T[])).SelectMany(builder => (T[])builder.Invoke(null, new object[] { this })).ToArray();
                _extensions[typeof(T)] = extensions;
            }
            return (T[])extensions;
        }

        public object GetInstance(InstanceActivator instanceActivator)
        {
            object instance;
            if (!_instances.TryGetValue(instanceActivator.Method, out instance))
            {
                instance = instanceActivator(this, this);
                _instances[instanceActivator.Method] = instance;
            }
            return instance;
        }

        public IProductionSite CreateDataProductionSite(AssemblyActivator assemblyActivator, string typeName)
        {
            return new DataProductionSite();
        }

        public IProductionSite<T> CreateProductionSite<T>(AssemblyActivator assemblyActivator, InstanceActivator instanceActivator, ProductionActivator<T> productionActivator, string typeName)
        {
            return new ProductionSite<T>(this, assemblyActivator, productionActivator);
        }

        private static IEnumerable<MethodInfo> Builders(Type activator, Type returnType)
        {
            return activator.GetMethods(BindingFlags.Public | BindingFlags.Static).Where(method => method.ReturnType == returnType);
        }

        private sealed class DataProductionSite : IProductionSite
        {
            public ActivationState ActivationState { get { return ActivationState.Inactive; } }
        }

        private sealed class ProductionSite<T> : IProductionSite<T>
        {
            private readonly Composition _composition;
            private readonly AssemblyActivator _assemblyActivator;
            private readonly ProductionActivator<T> _productionActivator;
            private T _instance;

            public ProductionSite(Composition composition, AssemblyActivator assemblyActivator, ProductionActivator<T> productionActivator)
            {
                _composition = composition;
                _assemblyActivator = assemblyActivator;
                _productionActivator = productionActivator;
            }

            public ActivationState ActivationState { get; private set; }

            public T Instance
            {
                get
                {
                    if (ActivationState != ActivationState.Active)
                    {
                        _assemblyActivator();
                        _instance = _productionActivator(_composition, _composition);
                        ActivationState = ActivationState.Active;
                    }
                    return _instance;
                }
            }
        }
    }
}
