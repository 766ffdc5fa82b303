using TorteZa.Core;
using MvvmCross;
using MvvmCross.Platforms.Android;
using MvvmCross.Plugin;

namespace TorteZa.Plugin.File.Platforms.Android
{
    [MvvmCross.Plugin.MvxPlugin]
    [MvvmCross.Preserve(AllMembers = true)]
    public class Plugin : IMvxConfigurablePlugin
    {
        private MvxFileConfiguration _configuration;

        /// <summary>
        /// Get the File Plugin configuration. Will return the default configuration if it hasn't been specified.
        /// </summary>
        private MvxFileConfiguration Configuration
        {
            // The default is not cached: each read without a configuration builds a new object
            // that points at the app's internal files directory.
            get { return _configuration ?? new MvxFileConfiguration(Mvx.IoCProvider.Resolve<IMvxAndroidGlobals>().ApplicationContext.FilesDir.Path); }
        }

        /// <summary>
        /// Method used by the PluginLoader for managing the plugin's configuration object.
        /// </summary>
        public void Configure(IMvxPluginConfiguration configuration)
        {
            // A null configuration keeps the default; any other type is rejected.
            if (configuration == null)
                return;

            var fileConfiguration = configuration as MvxFileConfiguration;

            if (fileConfiguration == null)
                throw new MvvmCross.Exceptions.MvxException("You must use a MvxFileConfiguration object for configuring the File Plugin, but you supplied {0}", configuration.GetType().Name);

            _configuration = fileConfiguration;
        }

        /// <summary>
        /// Method used by the PluginLoader for loading the plugin into the runtime.
        /// </summary>
        public void Load(MvvmCross.IoC.IMvxIoCProvider provider)
        {
            // One store instance backs both the sync and async interfaces, so both share the same
            // base path.
            var fileStore = new MvxIoFileStoreBase(Configuration.AppendDefaultPath, Configuration.BasePath);
            Mvx.IoCProvider.RegisterSingleton<IMvxFileStore>(fileStore);
            Mvx.IoCProvider.RegisterSingleton<IMvxFileStoreAsync>(fileStore);
        }
    }
}
