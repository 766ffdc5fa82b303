// Stand-in for MvvmCross's Messenger plugin: loading it registers the messenger.
namespace MvvmCross.Plugin.Messenger
{
    public class Plugin : IMvxPlugin
    {
        public void Load(MvvmCross.IoC.IMvxIoCProvider provider) => Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IMvxMessenger, MvxMessengerHub>();
    }
}
