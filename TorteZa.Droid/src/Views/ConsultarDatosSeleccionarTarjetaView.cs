using TorteZa.Core.ViewModels;
using Android.OS;
using Android.Runtime;
using AndroidX.AppCompat.Widget;
using AndroidX.RecyclerView.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views.Fragments;
using MvvmCross.ViewModels;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Represents the view for selecting a card to check data.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ConsultarDatosSeleccionarTarjetaView")]
    public class ConsultarDatosSeleccionarTarjetaView : BaseFragment<ConsultarDatosSeleccionarTarjetaViewModel>
    {
        private ExpandableLayout? elTarjetas;
        private Android.Views.View view;
        private bool _tarjetasExpandedHelper;

        /// <summary>
        /// Layout inflated by the base fragment for the card selection screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_consultardatosseleccionartarjeta;

        /// <summary>
        /// Called when the view displayed in the view hierarchy.
        /// </summary>
        /// <param name="inflater">The LayouInflate to inflate object.</param>
        /// <param name="container">The container.</param>
        /// <param name="savedInstanceState">The saved instance state.</param>
        /// <returns>The view displayed in the view hierarchy.</returns>
        public override Android.Views.View? OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup? container, Bundle? savedInstanceState)
        {
            Android.Views.View VIEW = base.OnCreateView(inflater, container, savedInstanceState);

            // Looked up before the binding set is applied, so the helper setter has a layout to
            // show or hide when the first value arrives.
            elTarjetas = VIEW!.FindViewById<ExpandableLayout>(Resource.Id.elTarjetas)!;

            MvxFluentBindingDescriptionSet<ConsultarDatosSeleccionarTarjetaView, ConsultarDatosSeleccionarTarjetaViewModel> set = this.CreateBindingSet<ConsultarDatosSeleccionarTarjetaView, ConsultarDatosSeleccionarTarjetaViewModel>();
            // One-way link from the view model to the layout: a change of TarjetasExpanded reaches
            // TarjetasExpandedHelper, which opens or closes the layout at once.
            set.Bind(this).For(v => v.TarjetasExpandedHelper).To(vm => vm.TarjetasExpanded);
            set.Apply();

            return VIEW;
        }

        /// <summary>
        /// Called when the view is visible to the user and add the expandable events.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();

            // Subscribed on every resume and removed in OnPause, so the handler is attached
            // exactly once while the screen is active and never runs while it is paused.
            elTarjetas!.OnExpandedChanged += Expandable_OnExpandedChanged;
        }

        /// <summary>
        /// Called when the view is paused and removes the expandable events.
        /// </summary>
        public override void OnPause()
        {
            // Unsubscribed before base.OnPause so that no expand event reaches the view model once
            // the fragment starts pausing.
            elTarjetas!.OnExpandedChanged -= Expandable_OnExpandedChanged;

            base.OnPause();
        }

        /// <summary>
        /// Called when the view is no longer visible to the user.
        /// </summary>
        public override void OnStop()
        {
            base.OnStop();
        }

        /// <summary>
        /// Called when an expandable has changed its expanded prossperty.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The expanded eventargs.</param>
        private void Expandable_OnExpandedChanged(object? sender, bool e)
        {
            // Only changes from this layout are written back; this is the path from the user's tap
            // to the view model.
            if (sender == elTarjetas!)
            {
                ViewModel.TarjetasExpanded = e;
            }
        }

        /// <summary>
        /// Gets or sets value indicating whether the card expandable must be shown.
        /// </summary>
        public bool TarjetasExpandedHelper
        {
            get => _tarjetasExpandedHelper;
            set
            {
                // The field is stored before the layout is changed, so the getter already holds
                // the new value when ShowNow or HideNow runs.
                _tarjetasExpandedHelper = value;

                if (TarjetasExpandedHelper)
                {
                    // The null-conditional skips the call if the binding fires before the layout
                    // has been found.
                    elTarjetas?.ShowNow();
                }
                else
                {
                    elTarjetas?.HideNow();
                }
            }
        }
    }
}
