/*
 * Hosts a portrait-only activity that inflates one layout for its view model. Because orientation
 * and screen-size changes are declared as handled, Android does not recreate the activity when
 * they happen.
 */
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [Activity(
        ScreenOrientation = ScreenOrientation.Portrait,
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class AmortizacionPrestamoParcialDetalleInfoView : BaseToolbarActivity<AmortizacionPrestamoParcialDetalleInfoViewModel>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_amortizacion_prestamo_parcial_detalle_info);
        }

    }
}
