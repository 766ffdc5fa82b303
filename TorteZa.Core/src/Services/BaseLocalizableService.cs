/*
 * Gives services localized text. GetLocalizedText looks keys up under the concrete class name, and
 * GetLocalizedSharedText looks them up under the shared section.
 */
using MvvmCross;
using MvvmCross.Localization;
using TorteZa.Core.Helpers;

namespace TorteZa.Core.Services
{
    public abstract class BaseLocalizableService
    {
        public string GetLocalizedText(string key)
        {
            // GetType() returns the runtime subclass, so a subclass named FooService reads its
            // keys from section FooService.
            return GetText(GetType().Name, key);
        }

        public string GetLocalizedSharedText(string key)
        {
            return GetText(Constants.Shared, key);
        }

        private string GetText(string typeKey, string key)
        {
            // The text provider is resolved from the container on every call, not cached.
            return Mvx.IoCProvider.Resolve<IMvxTextProvider>().GetText(Constants.GeneralNamespace, typeKey, key);
        }
    }
}
