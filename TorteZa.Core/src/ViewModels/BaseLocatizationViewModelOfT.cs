using MvvmCross.Localization;
using MvvmCross.ViewModels;
using TorteZa.Core.Helpers;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Base of every view model: keeps the parameter it was prepared with, reaches the app's
    /// navigation service and reads its texts from the text provider, under the concrete view
    /// model's name or under the shared section.
    /// </summary>
    public abstract class BaseLocatizationViewModel<TParameter, TResult> : MvxViewModel<TParameter, TResult>, IBaseLocalizationViewModel
    {
        protected readonly IMvxNavigationServiceCustom _navigationService;

        protected BaseLocatizationViewModel()
        {
            _navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>();
        }

        /// <summary>The parameter the view model was prepared with.</summary>
        public TParameter InputParameter { get; private set; }

        public override void Prepare(TParameter parameter)
        {
            InputParameter = parameter;
        }

        public string GetLocalizedText(string key)
        {
            return GetText(GetType().Name, key);
        }

        public string GetLocalizedSharedText(string key)
        {
            return GetText(Constants.Shared, key);
        }

        private static string GetText(string typeKey, string key)
        {
            return Mvx.IoCProvider.Resolve<IMvxTextProvider>().GetText(Constants.GeneralNamespace, typeKey, key);
        }
    }
}
