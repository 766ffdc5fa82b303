using System;
using System.Globalization;
using MvvmCross.Converters;
using TorteZa.Core.Models;

namespace TorteZa.Droid.Converters
{
    /// <summary>
    /// The card image of an insurance policy from its type's name, written from the policy pager: a
    /// home, car, health, funeral, dental or life policy has its own image, any other type the
    /// generic one.
    /// </summary>
    public class SeguroDrawableConverter : MvxValueConverter<string, int>
    {
        protected override int Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            Enum.TryParse(value, out TipoSeguro tipoSeguro);
            switch (tipoSeguro)
            {
                case TipoSeguro.HOGAR:
                    return Resource.Drawable.seguro_hogar;
                case TipoSeguro.AUTO:
                    return Resource.Drawable.seguro_auto;
                case TipoSeguro.SALUD:
                    return Resource.Drawable.seguro_salud;
                case TipoSeguro.DECESOS:
                    return Resource.Drawable.seguro_decesos;
                case TipoSeguro.DENTAL:
                    return Resource.Drawable.seguro_dental;
                case TipoSeguro.VIDA:
                    return Resource.Drawable.seguro_vida;
                default:
                    return Resource.Drawable.seguro_otros;
            }
        }
    }
}
