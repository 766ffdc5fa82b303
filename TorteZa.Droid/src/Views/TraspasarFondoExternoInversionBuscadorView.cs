/*
 * Portrait activity that shows the external-fund search layout and closes the soft keyboard when
 * the search text view is tapped. OnCreate looks up that view once. OnResume attaches the click
 * handler and OnPause detaches it, so the handler is only live while the activity is in the
 * foreground.
 */
using System;

using Android.App;
using Android.Content.PM;
using Android.OS;

using TorteZa.Core.ViewModels;
using TorteZa.Droid.CustomViews;


using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;

namespace TorteZa.Droid.Views
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class TraspasarFondoExternoInversionBuscadorView : BaseModalToolbarActivity<TraspasarFondoExternoInversionBuscadorViewModel>
    {
        /// <summary>
        /// Assigned in OnCreate and used by OnResume and OnPause, which run only after it is set.
        /// </summary>
        CustomTextView ctvBuscar;

        protected override void OnCreate(Bundle savedInstance)
        {
            base.OnCreate(savedInstance);
            SetContentView(Resource.Layout.View_TraspasarFondoExternoInversion_Buscador);

            this.ctvBuscar = FindViewById<CustomTextView>(Resource.Id.ctvBuscar);
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Pairing this with the removal in OnPause keeps exactly one handler attached; without
            // it, each resume would add another and one tap would run the handler several times.
            this.ctvBuscar.Click += CtvBuscar_Click;
        }

        protected override void OnPause()
        {
            base.OnPause();

            this.ctvBuscar.Click -= CtvBuscar_Click;
        }

        private void CtvBuscar_Click(object sender, EventArgs e)
        {
            this.CloseSoftKeyboard(true);
        }
    }
}
