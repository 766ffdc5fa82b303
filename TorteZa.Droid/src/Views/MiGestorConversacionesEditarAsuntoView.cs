/*
 * Shows a modal toolbar screen for editing a conversation subject, backed by
 * MiGestorConversacionesEditarAsuntoViewModel. OnCreate inflates the layout and finds the save
 * button. The button's click handler is attached only between OnResume and OnPause.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Views;

namespace TorteZa.Droid.Views
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class MiGestorConversacionesEditarAsuntoView : BaseModalToolbarActivity<MiGestorConversacionesEditarAsuntoViewModel>
    {
        private CustomButton bGuardarAsunto;
        private View view;

        protected override void OnCreate(Bundle savedInstance)
        {
            base.OnCreate(savedInstance);
            SetContentView(Resource.Layout.mi_gestor_conversaciones_editar_asunto_view);
            // The lookup has to follow SetContentView, because before that the activity has no
            // layout to search.
            this.bGuardarAsunto = base.FindViewById<CustomButton>(Resource.Id.bGuardarAsunto);
        }

        protected override void OnResume()
        {
            base.OnResume();
            // This is paired with the removal in OnPause, so each resume adds exactly one handler
            // and a click does not fire once for every past resume.
            this.bGuardarAsunto.Click += this.bGuardarAsunto_Click;
        }

        protected override void OnPause()
        {
            this.bGuardarAsunto.Click -= this.bGuardarAsunto_Click;
            base.OnPause();
        }

        private void bGuardarAsunto_Click(object? sender, EventArgs e)
        {
            // Hiding the soft keyboard is the handler's only action.
            this.CloseSoftKeyboard(true);
        }
    }
}
