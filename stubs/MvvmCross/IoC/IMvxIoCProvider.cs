// Stand-in for MvvmCross's IMvxIoCProvider: the container the app registers its services in.
namespace MvvmCross.IoC
{
    public interface IMvxIoCProvider
    {
        T Resolve<T>() where T : class;

        object Resolve(Type type);

        bool CanResolve(Type type);

        void RegisterType<TInterface>(Func<TInterface> constructor) where TInterface : class;

        void RegisterType(Type interfaceType, Type implementationType);

        void RegisterSingleton<TInterface>(TInterface instance) where TInterface : class;

        void LazyConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface;

        object IoCConstruct(Type type);
    }
}
