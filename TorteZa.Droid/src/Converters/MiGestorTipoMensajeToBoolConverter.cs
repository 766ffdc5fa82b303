/*
 * Despite its name, turns a message type into a view visibility rather than a bool: only
 * MensajeAlias makes the view visible.
 */
using System;
using System.Globalization;
using Android.Views;
using TorteZa.Core;
using TorteZa.Core.ViewModels;
using MvvmCross.Converters;
using MvvmCross.Plugin.Color;

namespace TorteZa.Droid.Converters
{
    public class MiGestorTipoMensajeToBoolConverter : MvxValueConverter<MiGestorConversacionTipoMensaje, ViewStates>
    {

        protected override ViewStates Convert(MiGestorConversacionTipoMensaje tipoMensaje, Type targetType, object parameter, CultureInfo culture)
        {
            if(tipoMensaje == MiGestorConversacionTipoMensaje.MensajeAlias)
                return ViewStates.Visible;
            // Invisible rather than Gone, so the hidden view still takes up its space in the
            // layout.
            return ViewStates.Invisible;
        }
    }
}
