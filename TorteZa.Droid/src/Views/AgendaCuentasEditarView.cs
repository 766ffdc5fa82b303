/*
 * Shows the account edit form as two collapsible sections and keeps their open state in step with
 * the view model in both directions. Bindings push TipoCuentaExpanded and DatosCuentaExpanded into
 * the helper properties, whose setters open one section and close the other. While the fragment is
 * resumed, the user's own toggles return through OnExpandedChanged and are written back to the
 * view model.
 */
using Android.OS;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.mainTabsContentFrame, true)]
    [Android.Runtime.Register("torteza.droid.views.AgendaCuentasEditarView")]

    public class AgendaCuentasEditarView : BaseFragment<AgendaCuentasEditarViewModel>
    {
        protected override int FragmentId => Resource.Layout.agenda_cuentas_editar_view;

        ExpandableLayout tipoCuenta;
        ExpandableLayout datosCuenta;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            tipoCuenta = view.FindViewById<ExpandableLayout>(Resource.Id.tipoCuenta);
            datosCuenta = view.FindViewById<ExpandableLayout>(Resource.Id.datosCuenta);

            var set = this.CreateBindingSet<AgendaCuentasEditarView, AgendaCuentasEditarViewModel>();

            // OneWay, so view model changes drive the helper setters. The opposite direction goes
            // through Expandable_OnExpandedChanged instead of the binding.
            set.Bind(this).For(v => v.TipoCuentaExpandedHelper).To(vm => vm.TipoCuentaExpanded).OneWay();
            set.Bind(this).For(v => v.DatosCuentaExpandedHelper).To(vm => vm.DatosCuentaExpanded).OneWay();

            set.Apply();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // Subscribed on resume and removed on pause, so toggles reach the view model only
            // while the fragment is in the foreground, and the handler is never attached twice.
            tipoCuenta.OnExpandedChanged += Expandable_OnExpandedChanged;
            datosCuenta.OnExpandedChanged += Expandable_OnExpandedChanged;
        }

        public override void OnPause()
        {
            base.OnPause();

            tipoCuenta.OnExpandedChanged -= Expandable_OnExpandedChanged;
            datosCuenta.OnExpandedChanged -= Expandable_OnExpandedChanged;
        }

        void Expandable_OnExpandedChanged(object sender, Boolean e)
        {
            // Both sections share one handler; the sender decides which view model flag gets the
            // new state, and any other sender is ignored.
            if (sender == tipoCuenta)
            {
                ViewModel.TipoCuentaExpanded = e;
            }
            else if (sender == datosCuenta)
            {
                ViewModel.DatosCuentaExpanded = e;
            }
        }

        private Boolean _TipoCuentaExpandedHelper;
        /// <summary>
        /// Setting true collapses datosCuenta before expanding tipoCuenta, so at most one section
        /// is open; false only collapses this section. For example, TipoCuentaExpanded turning true
        /// while datosCuenta is open closes datosCuenta and opens tipoCuenta.
        /// </summary>
        public Boolean TipoCuentaExpandedHelper
        {
            get
            {
                return _TipoCuentaExpandedHelper;
            }
            set
            {
                _TipoCuentaExpandedHelper = value;

                if (_TipoCuentaExpandedHelper)
                {
                    datosCuenta?.HideNow();
                    tipoCuenta?.ShowNow();
                }
                else
                {
                    tipoCuenta?.HideNow();
                }
            }
        }

        private Boolean _DatosCuentaExpandedHelper;
        /// <summary>
        /// Same as TipoCuentaExpandedHelper with the roles swapped: true hides tipoCuenta and shows
        /// datosCuenta, and false only hides datosCuenta.
        /// </summary>
        public Boolean DatosCuentaExpandedHelper
        {
            get
            {
                return _DatosCuentaExpandedHelper;
            }
            set
            {
                _DatosCuentaExpandedHelper = value;

                if (_DatosCuentaExpandedHelper)
                {
                    tipoCuenta?.HideNow();
                    datosCuenta?.ShowNow();
                }
                else
                {
                    datosCuenta?.HideNow();
                }
            }
        }
    }
}
