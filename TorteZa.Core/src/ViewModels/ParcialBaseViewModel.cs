using System.Globalization;
using TorteZa.Core.Services;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Base of the partial view models: items of a list and parts of a screen.
    /// </summary>
    public class ParcialBaseViewModel : BaseLocatizationViewModel
    {
        /// <summary>Culture of the app's current language, for the dates and amounts the parts show.</summary>
        protected readonly IFormatProvider _formatProvider;

        public ParcialBaseViewModel()
        {
            _formatProvider = new CultureInfo(Mvx.IoCProvider.Resolve<ILocalizationService>().GetCurrentCulture());
        }
    }
}
