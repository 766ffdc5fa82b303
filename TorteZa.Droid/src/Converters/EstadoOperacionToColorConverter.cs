/*
 * Maps an EstadoOrden to a display colour in three groups: one red tone, one green and a blue for
 * everything else.
 */
using System;
using System.Globalization;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash;
using MvvmCross.Plugin.Color;
using Java.Util;
using Java.Text;
using Android.Icu.Text;
using System.Drawing;

namespace TorteZa.Droid.Converters
{
    public class EstadoOperacionToColorConverter : MvxColorValueConverter<EstadoOrden>
    {

        protected override Color Convert(EstadoOrden value, Object parameter, CultureInfo culture)
        {
            // Eliminado, Caducado and EnModificacion share the red; the three-argument FromArgb
            // gives a fully opaque colour.
            if (value == EstadoOrden.Eliminado || value == EstadoOrden.Caducado || value == EstadoOrden.EnModificacion)
            {
                return Color.FromArgb(189, 79, 79);
            }
            else if (value == EstadoOrden.Finalizado)
            {
                return Color.FromArgb(60, 129, 57);
            }
            else
            {
                // Any state not tested above, including values added to the enum later, gets this
                // blue.
                return Color.FromArgb(0, 98, 174);
            }
        }

    }
}
