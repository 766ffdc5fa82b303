/*
 * Gives the abbreviated month name, with dots removed, in the culture reported by
 * ILocalizationService, which is resolved from the IoC container on every call.
 */
using System;
using System.Globalization;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Converters;

namespace TorteZa.Core.Converters
{
    public class DateToMonthShortNameConverter : MvxValueConverter<DateTime, string>
    {
        protected override string Convert(DateTime value, Type targetType, object parameter, CultureInfo culture)
        {
            ILocalizationService localizationService = Mvx.IoCProvider.Resolve<ILocalizationService>();
            return value.ToString("MMM", new CultureInfo(localizationService.GetCurrentCulture())).Replace(".", "");
        }
    }
}
