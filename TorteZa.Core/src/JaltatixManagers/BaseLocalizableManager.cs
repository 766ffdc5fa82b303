/*
 * Looks up localized strings through the MvvmCross text provider under the general namespace,
 * keyed either per view model type or in the shared section.
 */
using System;
using TorteZa.Core.Helpers;
using MvvmCross;
using MvvmCross.Localization;

namespace TorteZa.Core.JaltatixManagers
{
    public class BaseLocalizableManager
    {
        #region General methods

        /// <summary>
        /// Uses Type.Name, the short name without namespace, so a null type throws.
        /// </summary>
        public string GetLocalizedText(Type viewModelType, string key)
        {
            return Mvx.IoCProvider.Resolve<IMvxTextProvider>().GetText(Constants.GeneralNamespace, viewModelType.Name, key);
        }

        public string GetLocalizedSharedText(string key)
        {
            return Mvx.IoCProvider.Resolve<IMvxTextProvider>().GetText(Constants.GeneralNamespace, Constants.Shared, key);
        }
        #endregion
    }
}
