/*
 * Shows activity_cerrar_sesion_fraude in a portrait-only toolbar activity. Because it is
 * NoHistory, it leaves the back stack once the user navigates away. Back is routed to the view
 * model's OnCancelRequested instead of finishing the activity.
 */
using Android.App;
using Android.OS;
using Android.Content.PM;
using TorteZa.Core.ViewModels;
using Android.Views;
using MvvmCross.Commands;

namespace TorteZa.Droid.Views.Login
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, NoHistory = true, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class CerrarSesionFraudeView : BaseToolbarActivity<CerrarSesionFraudeViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            
            // Applies the two named transition animations to this activity's opening.
            this.OverridePendingTransition(Resource.Animation.anim_desde_fuera_de_pantalla, Resource.Animation.anim_hacia_fuera_de_pantalla);

            SetContentView(Resource.Layout.activity_cerrar_sesion_fraude);
        }

        /// <summary>
        /// base.OnBackPressed is not called, so Back does nothing unless the view model acts.
        /// </summary>
        public override void OnBackPressed()
        {
            ViewModel.OnCancelRequested();
        }
    }
}
