/*
 * Fragment with three collapsible sections whose open state is mirrored with the view model in
 * both directions. Bindings push TarjetasExpanded, DestinoExpanded and ImporteExpanded into helper
 * properties whose setters open or collapse the matching ExpandableLayout. The layouts'
 * OnExpandedChanged events are handled only while the fragment is resumed, and they write the
 * user's changes back to the view model.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.TraspasosTarjetasDesdeTarjetaView")]
    public class TraspasosTarjetasDesdeTarjetaView : BaseFragment<TraspasosTarjetasDesdeTarjetaViewModel>
    {
        protected override int FragmentId => Resource.Layout.TraspasosTarjetasDesdeTarjetaView;

        /// <summary>
        /// These hold the last values pushed by the bindings and are what the helper getters
        /// return.
        /// </summary>
        private bool _tarjetasExpandedHelper;
        private bool _destinoExpandedHelper;
        private bool _importeExpandedHelper;

        private ExpandableLayout elTarjetas;
        private ExpandableLayout elDestino;
        private ExpandableLayout elImporte;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The inflated view is kept only in this local; the three layouts found in it are
            // stored in fields for the helper setters and the event wiring.
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            elTarjetas = view.FindViewById<ExpandableLayout>(Resource.Id.elTarjetas);
            elDestino = view.FindViewById<ExpandableLayout>(Resource.Id.elDestino);
            elImporte = view.FindViewById<ExpandableLayout>(Resource.Id.elImporte);

            // The bindings are applied after the layouts are assigned, so their first pushed
            // values can already open or close them.
            var bindingSet = this.CreateBindingSet<TraspasosTarjetasDesdeTarjetaView, TraspasosTarjetasDesdeTarjetaViewModel>();
            bindingSet.Bind(this).For(v => v.TarjetasExpandedHelper).To(vm => vm.TarjetasExpanded);
            bindingSet.Bind(this).For(v => v.DestinoExpandedHelper).To(vm => vm.DestinoExpanded);
            bindingSet.Bind(this).For(v => v.ImporteExpandedHelper).To(vm => vm.ImporteExpanded);
            bindingSet.Apply();

            return view;
        }
        /// <summary>
        /// All three layouts share this handler, and the sender reference decides which view-model
        /// flag receives the new state; any other sender is ignored.
        /// </summary>
        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            if (sender == elTarjetas)
            {
                ViewModel.TarjetasExpanded = e;
            }
            else if (sender == elDestino)
            {
                ViewModel.DestinoExpanded = e;
            }
            else if (sender == elImporte)
            {
                ViewModel.ImporteExpanded = e;
            }
        }
        /// <summary>
        /// Binding target for TarjetasExpanded. The value is always stored, but the ?. skips
        /// ShowNow or HideNow while elTarjetas is unassigned.
        /// </summary>
        public bool TarjetasExpandedHelper
        {
            get
            {
                return _tarjetasExpandedHelper;
            }
            set
            {
                _tarjetasExpandedHelper = value;
                if (TarjetasExpandedHelper)
                {
                    elTarjetas?.ShowNow();
                }
                else
                {
                    elTarjetas?.HideNow();
                }
            }
        }
        /// <summary>
        /// Same pattern for elDestino and DestinoExpanded.
        /// </summary>
        public bool DestinoExpandedHelper
        {
            get
            {
                return _destinoExpandedHelper;
            }
            set
            {
                _destinoExpandedHelper = value;
                if (DestinoExpandedHelper)
                {
                    elDestino?.ShowNow();
                }
                else
                {
                    elDestino?.HideNow();
                }
            }
        }
        /// <summary>
        /// Same pattern for elImporte and ImporteExpanded.
        /// </summary>
        public bool ImporteExpandedHelper
        {
            get
            {
                return _importeExpandedHelper;
            }
            set
            {
                _importeExpandedHelper = value;
                if (ImporteExpandedHelper)
                {
                    elImporte?.ShowNow();
                }
                else
                {
                    elImporte?.HideNow();
                }
            }
        }

        public override void OnResume()
        {
            base.OnResume();

            // The handlers are attached after base.OnResume and removed in OnPause, so each layout
            // has one subscription at a time; without the removal, every resume would add another
            // and each toggle would set the flag repeatedly.
            elTarjetas.OnExpandedChanged += Expandable_OnExpandedChanged;
            elDestino.OnExpandedChanged += Expandable_OnExpandedChanged;
            elImporte.OnExpandedChanged += Expandable_OnExpandedChanged;
        }

        public override void OnPause()
        {
            elTarjetas.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elDestino.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elImporte.OnExpandedChanged -= Expandable_OnExpandedChanged;

            base.OnPause();
        }
    }
}
