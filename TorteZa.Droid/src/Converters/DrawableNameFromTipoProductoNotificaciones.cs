/*
 * Picks the drawable name shown for a notification configuration type: Cargo, Ingresos and
 * SaldoCuenta each have their own icon, and every other value shares one fallback name.
 */
using System;
using System.Globalization;
using TorteZa.Core.ViewModels;
using MvvmCross.Converters;

namespace TorteZa.Droid.Converters
{
    public class DrawableNameFromTipoProductoNotificaciones
        : MvxValueConverter<NotificacionesConfigurarTipo, string>
    {
        protected override string Convert(
            NotificacionesConfigurarTipo value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            // The switch below overwrites this on every path; the default branch assigns the same
            // name again for any value without its own case.
            string imageName = "laf_icon_descubierto_cuenta";

            switch (value)
            {
                case NotificacionesConfigurarTipo.Cargo:
                    imageName = "laf_icon_cargos";
                    break;
                case NotificacionesConfigurarTipo.Ingresos:
                    imageName = "laf_icon_ingresos";
                    break;                
                case NotificacionesConfigurarTipo.SaldoCuenta:							
                    // Unlike the other names here, this one has no laf_icon_ prefix.
                    imageName = "ic_moneda";
                    break;
                default:
                    imageName = "laf_icon_descubierto_cuenta";
                    break;
            }

            return imageName;
        }
    }
}
