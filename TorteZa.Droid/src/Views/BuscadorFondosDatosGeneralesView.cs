/*
 * Shows a portrait-only modal activity whose llDatosGenerales layout the user can share as an
 * image. The download button, subscribed only between resume and pause, and
 * OnNecessaryPermissionsGranted both pass that layout to ShareHelper.ShareViewContentBitmap with
 * the name "buscador_fondos".
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Declaring Orientation and ScreenSize as handled changes stops Android from recreating the
    /// activity when either changes.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = global::Android.Content.PM.ConfigChanges.Orientation | global::Android.Content.PM.ConfigChanges.ScreenSize)]
    [Register("torteza.droid.views.BuscadorFondosDatosGeneralesView")]
    public class BuscadorFondosDatosGeneralesView : BaseModalToolbarActivity<BuscadorFondosDatosGeneralesViewModel>
    {
        private LinearLayout llDatosGenerales;
        private CustomImageView btDescargar;

        protected override void OnCreate(global::Android.OS.Bundle savedInstance)
        {
            base.OnCreate(savedInstance);
            SetContentView(Resource.Layout.buscador_fondo_datos_generales_view);
            // Both views come from the layout set on the line above, so SetContentView must run
            // first.
            btDescargar = FindViewById<CustomImageView>(Resource.Id.bt_descargar);
            llDatosGenerales = FindViewById<LinearLayout>(Resource.Id.ll_datos_generales);
        }

        protected override void OnResume()
        {
            base.OnResume();
            btDescargar.Click += BtDescargar_Click;
        }

        private void BtDescargar_Click(object sender, EventArgs e)
        {
            ShareHelper.ShareViewContentBitmap(this, llDatosGenerales, "buscador_fondos");
        }

        protected override void OnPause()
        {
            btDescargar.Click -= BtDescargar_Click;
            base.OnPause();
        }

        /// <summary>
        /// Repeats the button's share, so calling it gives the same result as a tap on the download
        /// button.
        /// </summary>
        public void OnNecessaryPermissionsGranted()
        {
            ShareHelper.ShareViewContentBitmap(this, llDatosGenerales, "buscador_fondos");
        }
    }
}
