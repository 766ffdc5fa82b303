// Stand-in for MvvmCross's plugin loading: a plugin registers its services when loaded, once.
namespace MvvmCross.Plugin
{
    public interface IMvxPlugin
    {
        void Load(MvvmCross.IoC.IMvxIoCProvider provider);
    }

    /// <summary>A plugin that takes a configuration before it is loaded.</summary>
    public interface IMvxConfigurablePlugin : IMvxPlugin
    {
        void Configure(IMvxPluginConfiguration configuration);
    }

    public interface IMvxPluginConfiguration
    {
    }

    /// <summary>Marks a plugin class.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class MvxPluginAttribute : Attribute
    {
    }

    public interface IMvxPluginManager
    {
        void EnsurePluginLoaded<TPlugin>(bool forceLoad = false) where TPlugin : IMvxPlugin, new();
    }

    public class MvxPluginManager : IMvxPluginManager
    {
        private readonly HashSet<Type> _loaded = new HashSet<Type>();

        /// <summary>A plugin already loaded is loaded again only when forced.</summary>
        public void EnsurePluginLoaded<TPlugin>(bool forceLoad = false) where TPlugin : IMvxPlugin, new()
        {
            if (!_loaded.Add(typeof(TPlugin)) && !forceLoad)
                return;
            new TPlugin().Load(Mvx.IoCProvider);
        }
    }
}
