/*
 * Keeps two ExpandableLayout sections in step with the view model's TipoCuentaExpanded and
 * DatosCuentaExpanded flags, in both directions. From the view model, one-way bindings set the
 * helper properties, which open or close the layouts. From the user, OnExpandedChanged writes the
 * new state back to the view model flags. These change handlers are attached only between OnResume
 * and OnPause.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.CustomViews;
using TorteZa.Droid.Views.Main;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views.Main.AgendaCuentas
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AgendaCuentasNuevaEntradaView")]
    public class AgendaCuentasNuevaEntradaView : BaseFragment<AgendaCuentasNuevaEntradaViewModel>
    {
        private ExpandableLayout tipoCuenta;
        private ExpandableLayout datosCuenta;
        private bool _TipoCuentaExpandedHelper;
        private bool _DatosCuentaExpandedHelper;

        protected override int FragmentId => Resource.Layout.fragment_agendacuentas_nuevaentrada;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            tipoCuenta = view.FindViewById<ExpandableLayout>(Resource.Id.tipoCuenta);
            datosCuenta = view.FindViewById<ExpandableLayout>(Resource.Id.datos_cuenta);
            
            // The bindings are OneWay only, so the view model sets the helpers;
            // Expandable_OnExpandedChanged covers the other direction by hand.
            var set = this.CreateBindingSet<AgendaCuentasNuevaEntradaView, AgendaCuentasNuevaEntradaViewModel>();
            set.Bind(this).For(v => v.TipoCuentaExpandedHelper).To(vm => vm.TipoCuentaExpanded).Mode(MvvmCross.Binding.MvxBindingMode.OneWay);
            set.Bind(this).For(v => v.DatosCuentaExpandedHelper).To(vm => vm.DatosCuentaExpanded).Mode(MvvmCross.Binding.MvxBindingMode.OneWay);
            set.Apply();

            return view;
        }
        
        public override void OnResume()
        {
            base.OnResume();

            // Subscribed on resume and removed on pause, so the handler is never attached twice.
            tipoCuenta.OnExpandedChanged += Expandable_OnExpandedChanged;
            datosCuenta.OnExpandedChanged += Expandable_OnExpandedChanged;
        }

        public override void OnPause()
        {
            base.OnPause();

            tipoCuenta.OnExpandedChanged -= Expandable_OnExpandedChanged;
            datosCuenta.OnExpandedChanged -= Expandable_OnExpandedChanged;
        }

        /// <summary>
        /// sender is compared by reference to tell the two sections apart, and any other sender is
        /// ignored.
        /// </summary>
        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            if (sender == tipoCuenta)
                ViewModel.TipoCuentaExpanded = e;  
            else if (sender == datosCuenta)
                ViewModel.DatosCuentaExpanded = e;
        }

        /// <summary>
        /// Relays the bound flag to the layout: true calls ShowNow and false calls HideNow. The
        /// null-conditional calls skip this when the layout reference is null.
        /// </summary>
        public bool TipoCuentaExpandedHelper
        {
            get => _TipoCuentaExpandedHelper;
            set
            {
                _TipoCuentaExpandedHelper = value;
                if (_TipoCuentaExpandedHelper)
                    tipoCuenta?.ShowNow();
                else
                    tipoCuenta?.HideNow();
            }
        }

        /// <summary>
        /// Same relay as TipoCuentaExpandedHelper, applied to the datosCuenta section.
        /// </summary>
        public bool DatosCuentaExpandedHelper
        {
            get => _DatosCuentaExpandedHelper;
            set
            {
                _DatosCuentaExpandedHelper = value;
                if (_DatosCuentaExpandedHelper)
                    datosCuenta?.ShowNow();
                else
                    datosCuenta?.HideNow();
            }
        }
    }
}
