/*
 * Shows the Traspasos entry screen with three expandable sections: origin account, destination
 * account, and amount with concept. Each section is kept in step with a view model flag in both
 * directions. Bindings push CuentaExpanded, DestinoExpanded and ImporteExpanded into the three
 * helper properties, whose setters open or close the matching layout. User toggles come back
 * through one shared OnExpandedChanged handler that tells the sections apart by sender and calls
 * the view model's Set...Expanded methods. These handlers and the confirm button's Click are
 * attached in OnResume and removed in OnPause.
 */
using System;
using System.Linq.Expressions;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.TraspasosView")]

    public class TraspasosView : BaseFragment<TraspasosViewModel>
    {
        private ExpandableLayout elOrigen;
        private ExpandableLayout elDestino;
        private ExpandableLayout elImporte;
        private EditText etImporte;
        private EditText etConcepto;

        private CustomButton btConfimacion;

        protected override int FragmentId => Resource.Layout.TraspasosView;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // With RetainInstance false, the fragment instance is recreated on configuration
            // changes instead of kept, so its fields and bindings are rebuilt through OnCreateView
            // each time.
            RetainInstance = false;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            elOrigen = view.FindViewById<ExpandableLayout>(Resource.Id.elCuentaOrigen);
            elDestino = view.FindViewById<ExpandableLayout>(Resource.Id.elCuentaDestino);
            elImporte = view.FindViewById<ExpandableLayout>(Resource.Id.elImporte_concepto);
            btConfimacion = view.FindViewById<CustomButton>(Resource.Id.btnConfirmar);



            var set = this.CreateBindingSet<TraspasosView, TraspasosViewModel>();

            set.Bind(this).For(v => v.DestinoExpandedHelper).To(vm => vm.DestinoExpanded).TwoWay();
            // The view-model names do not mirror the helpers here: OrigenExpandedHelper binds to
            // CuentaExpanded.
            set.Bind(this).For(v => v.OrigenExpandedHelper).To(vm => vm.CuentaExpanded).TwoWay();
            set.Bind(this).For(v => v.ImporteExpandedHelper).To(vm => vm.ImporteExpanded).TwoWay();
            set.Apply();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // All three layouts share one handler, which tells them apart by sender.
            elOrigen.OnExpandedChanged += Expandable_OnExpandedChanged;
            elDestino.OnExpandedChanged += Expandable_OnExpandedChanged;
            elImporte.OnExpandedChanged += Expandable_OnExpandedChanged;
            btConfimacion.Click += BtConfimacion_Click;

        }

        public override void OnPause()
        {
            // base.OnPause runs first here; all four subscriptions are then removed, matching
            // OnResume one for one.
            base.OnPause();
            elOrigen.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elDestino.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elImporte.OnExpandedChanged -= Expandable_OnExpandedChanged;
            btConfimacion.Click -= BtConfimacion_Click;

        }

        /// <summary>
        /// Unlike the other screens, state goes back through setter methods rather than properties,
        /// e.g. collapsing elDestino calls SetDestinoExpanded(false). A sender matching none of the
        /// three layouts is ignored.
        /// </summary>
        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            if (sender == elOrigen)
            {
                ViewModel.SetOrigenExpanded(e);
            }
            else if (sender == elDestino) { ViewModel.SetDestinoExpanded(e); }
            else if (sender == elImporte) { ViewModel.SetImporteExpanded(e); }
        }

        private bool _DestinoExpandedHelper = false;

        public bool DestinoExpandedHelper
        {
            get => _DestinoExpandedHelper;
            set
            {
                // The value is stored before acting, so the getter reports the bound state even if
                // elDestino is still null and the ?. calls are skipped.
                _DestinoExpandedHelper = value;
                if (_DestinoExpandedHelper)
                {
                    elDestino?.ShowNow();
                }
                else
                {
                    elDestino?.HideNow();
                }
            }
        }

        private bool _OrigenExpandedHelper = false;

        /// <summary>
        /// Works the same way as DestinoExpandedHelper, for elOrigen.
        /// </summary>
        public bool OrigenExpandedHelper
        {
            get => _OrigenExpandedHelper;
            set
            {
                _OrigenExpandedHelper = value;
                if (_OrigenExpandedHelper)
                {
                    elOrigen?.ShowNow();
                }
                else
                {
                    elOrigen?.HideNow();
                }
            }
        }

        private bool _ImporteExpandedHelper = false;

        /// <summary>
        /// Works the same way as DestinoExpandedHelper, for elImporte.
        /// </summary>
        public bool ImporteExpandedHelper
        {
            get => _ImporteExpandedHelper;
            set
            {
                _ImporteExpandedHelper = value;
                if (_ImporteExpandedHelper)
                {
                    elImporte?.ShowNow();
                }
                else
                {
                    elImporte?.HideNow();
                }
            }
        }
        /// <summary>
        /// This handler does nothing beyond asking mKeyboardHandler to close the soft keyboard.
        /// </summary>
        private void BtConfimacion_Click(object sender, EventArgs e)
        {
            mKeyboardHandler.CloseSoftKeyboard(true);
        }
    }
}
