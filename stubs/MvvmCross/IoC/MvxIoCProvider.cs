// Stand-in for MvvmCross's MvxIoCProvider: a container that builds registered types through their
// constructors, resolving each constructor parameter from the container (constructor injection).
// A registration is a factory: per resolve (RegisterType), one instance (RegisterSingleton), or
// one instance built on the first resolve (LazyConstructAndRegisterSingleton). An open generic
// registration (ILogger<> to Logger<>) serves every closed form. There is one container for each
// run of the app (see MvxSingleton), made on its first use.
using System.Reflection;
using System.Runtime.CompilerServices;
using MvvmCross.Base;
using MvvmCross.Exceptions;

namespace MvvmCross.IoC
{
    public class MvxIoCProvider : MvxSingleton, IMvxIoCProvider
    {
        private static readonly ConditionalWeakTable<object, MvxIoCProvider> Instances = new ConditionalWeakTable<object, MvxIoCProvider>();

        private readonly Dictionary<Type, Func<object>> _factories = new Dictionary<Type, Func<object>>();
        private readonly Dictionary<Type, Type> _openGenerics = new Dictionary<Type, Type>();
        private readonly object _lock = new object();

        public static MvxIoCProvider Instance => Instances.GetValue(Run, _ => new MvxIoCProvider());

        public T Resolve<T>() where T : class => (T)Resolve(typeof(T));

        public object Resolve(Type type)
        {
            if (!TryGetFactory(type, out var factory))
                throw new MvxIoCResolveException($"Failed to resolve type {type.FullName}");
            return factory();
        }

        public bool CanResolve(Type type) => TryGetFactory(type, out _);

        public void RegisterType<TInterface>(Func<TInterface> constructor) where TInterface : class
            => Register(typeof(TInterface), () => constructor());

        public void RegisterType(Type interfaceType, Type implementationType)
        {
            if (interfaceType.IsGenericTypeDefinition)
            {
                lock (_lock)
                    _openGenerics[interfaceType] = implementationType;
                return;
            }
            Register(interfaceType, () => IoCConstruct(implementationType));
        }

        public void RegisterSingleton<TInterface>(TInterface instance) where TInterface : class
            => Register(typeof(TInterface), () => instance);

        public void LazyConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface
            => RegisterLazy(typeof(TInterface), new Lazy<object>(() => IoCConstruct(typeof(TType))));

        internal void RegisterLazy(Type interfaceType, Lazy<object> instance) => Register(interfaceType, () => instance.Value);

        /// <summary>
        /// Builds the type through the public constructor with the most parameters that the
        /// container can fill; a parameter it can't fill takes its default value when it has one.
        /// </summary>
        public object IoCConstruct(Type type)
        {
            var constructors = type.GetConstructors(BindingFlags.Public | BindingFlags.Instance)
                .OrderByDescending(c => c.GetParameters().Length);
            foreach (var constructor in constructors)
            {
                var parameters = constructor.GetParameters();
                if (parameters.All(p => CanResolve(p.ParameterType) || p.HasDefaultValue))
                {
                    var arguments = parameters
                        .Select(p => CanResolve(p.ParameterType) ? Resolve(p.ParameterType) : p.DefaultValue)
                        .ToArray();
                    return constructor.Invoke(arguments);
                }
            }
            throw new MvxIoCResolveException($"No constructor of {type.FullName} can be filled from the container");
        }

        private void Register(Type type, Func<object> factory)
        {
            lock (_lock)
                _factories[type] = factory;
        }

        private bool TryGetFactory(Type type, out Func<object> factory)
        {
            lock (_lock)
            {
                if (_factories.TryGetValue(type, out factory))
                    return true;
                if (type.IsGenericType && _openGenerics.TryGetValue(type.GetGenericTypeDefinition(), out var open))
                {
                    var closed = open.MakeGenericType(type.GetGenericArguments());
                    factory = () => IoCConstruct(closed);
                    return true;
                }
            }
            return false;
        }
    }
}
