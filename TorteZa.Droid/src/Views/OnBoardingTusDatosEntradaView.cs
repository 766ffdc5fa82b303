/*
 * Data-entry fragment in the onboarding container that mirrors the view model's validation
 * messages onto the phone, document-number, email and name fields. While resumed, it listens to
 * PropertyChanged: a non-empty message turns the matching field's background to
 * field_background_error, and an empty or null message restores field_background. The close icon
 * runs ShowMensajeEstasSeguroCommand without awaiting it. Both subscriptions are added in OnResume
 * and removed in OnPause, so changes raised while paused leave the backgrounds untouched.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.ViewPager2.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;
using Android.Runtime;
using AndroidX.RecyclerView.Widget;
using MvvmCross.Commands;
using System.ComponentModel;
using TorteZa.Droid.CustomViews;
using Android.Text;
using Android.Content.Res;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.onBoardingInterior, true)]
    [Android.Runtime.Register("torteza.droid.views.OnBoardingTusDatosEntradaView")]
    public class OnBoardingTusDatosEntradaView : BaseFragment<OnBoardingTusDatosEntradaViewModel>
    {

        View view;
        View toolbarContainer;

        ImageView ivClose;

        CustomEditText etEmail;
        CustomEditText etDni;
        CustomEditText tiTelefono;
        CustomEditText etNombre;

        protected override int FragmentId => Resource.Layout.on_boarding_tus_datos_entrada_view;


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            toolbarContainer = view.FindViewById<View>(Resource.Id.toolbarContainer);
            ivClose = toolbarContainer.FindViewById<ImageView>(Resource.Id.ivClose);

            // The layout id etTelefono is stored in the tiTelefono field, which is the field the
            // phone-message handling updates.
            tiTelefono = view.FindViewById<CustomEditText>(Resource.Id.etTelefono);
            etEmail = view.FindViewById<CustomEditText>(Resource.Id.etEmail);
            etDni = view.FindViewById<CustomEditText>(Resource.Id.etDni);
            etNombre = view.FindViewById<CustomEditText>(Resource.Id.etNombre);
            return view;
        }
        public override void OnResume()
        {
            base.OnResume();
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            ivClose.Click += IvClose_Click;
            ivClose.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Only an exact property name selects a field, so a PropertyChanged raised with a null or
        /// empty name refreshes nothing. The early returns only skip the remaining checks, which
        /// could not match anyway. For example, MensajeFormatoIncorrectoEmail set to a message
        /// gives etEmail the error background, and setting it back to "" restores field_background.
        /// </summary>
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.MensajeFormatoIncorrectoTelefono))
            {
                if (!string.IsNullOrEmpty(ViewModel.MensajeFormatoIncorrectoTelefono))
                {
                    tiTelefono.SetBackgroundResource(Resource.Drawable.field_background_error);
                    return;
                }
                tiTelefono.SetBackgroundResource(Resource.Drawable.field_background);
            }

            if (e.PropertyName == nameof(ViewModel.MensajeFormatoIncorrectoNumeroDocumento))
            {
                if (!string.IsNullOrEmpty(ViewModel.MensajeFormatoIncorrectoNumeroDocumento))
                {
                    etDni.SetBackgroundResource(Resource.Drawable.field_background_error);
                    return;
                }
                etDni.SetBackgroundResource(Resource.Drawable.field_background);
            }

            if (e.PropertyName == nameof(ViewModel.MensajeFormatoIncorrectoEmail))
            {
                if (!string.IsNullOrEmpty(ViewModel.MensajeFormatoIncorrectoEmail))
                {
                    etEmail.SetBackgroundResource(Resource.Drawable.field_background_error);
                    return;
                }
                etEmail.SetBackgroundResource(Resource.Drawable.field_background);
            }

            if (e.PropertyName == nameof(ViewModel.MensajeFormatoIncorrectoNombre))
            {
                if (!string.IsNullOrEmpty(ViewModel.MensajeFormatoIncorrectoNombre))
                {
                    etNombre.SetBackgroundResource(Resource.Drawable.field_background_error);
                    return;
                }
                etNombre.SetBackgroundResource(Resource.Drawable.field_background);
            }

        }

        public override void OnPause()
        {
            // Unsubscribing first means that no later property change reaches the fields while the
            // fragment is paused.
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            ivClose.Visibility = ViewStates.Gone;
            ivClose.Click -= IvClose_Click;
            base.OnPause();
        }
        private void IvClose_Click(object sender, EventArgs e)
        {
            _ = ViewModel.ShowMensajeEstasSeguroCommand.ExecuteAsync();
        }
    }
}
