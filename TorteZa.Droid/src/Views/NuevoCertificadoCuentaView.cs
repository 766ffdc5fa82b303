/*
 * Lets the user build a new account certificate through four collapsible sections and a help icon
 * that pops up an HTML tooltip. The open or closed state of each section is kept in step with the
 * view model in both directions. View-model changes arrive through bindings to the four helper
 * properties, whose setters open or close the matching layout. User toggles arrive through
 * OnExpandedChanged and are written back to the view model. The layouts and tooltip are created in
 * OnCreateView before the bindings are applied, and the event handlers exist only between OnResume
 * and OnPause.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using Com.Skydoves.Balloon;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.CustomViews;
using TorteZa.Droid.Helpers;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;
using AndroidX.CoordinatorLayout.Widget;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.MenuHomeContainer, true)]
    [Register("torteza.droid.views.NuevoCertificadoCuentaView")]
    public class NuevoCertificadoCuentaView : BaseFragment<NuevoCertificadoCuentaViewModel>
    {
        private ExpandableLayout elCuentas;
        private ExpandableLayout elTipos;
        private ExpandableLayout elDatos;
        private ExpandableLayout elCuentasCargo;
        private ImageView helpInfo;
        /// <summary>
        /// The tooltip is built once for each created view and reused on every tap of helpInfo.
        /// </summary>
        private Balloon hintInfo;

        protected override int FragmentId => Resource.Layout.fragment_nuevo_certificado_cuenta;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            elCuentas = view.FindViewById<ExpandableLayout>(Resource.Id.el_cuentas);
            elTipos = view.FindViewById<ExpandableLayout>(Resource.Id.el_tipos);
            elDatos = view.FindViewById<ExpandableLayout>(Resource.Id.el_datos);
            elCuentasCargo = view.FindViewById<ExpandableLayout>(Resource.Id.el_cuentas_cargo);
            helpInfo = view.FindViewById<ImageView>(Resource.Id.bt_help_info);
            Balloon.Builder balloonBuilder = IberBalloonBuilder.Create(Activity, this);
            // The localized text is rendered as HTML, so markup in the PoliticaComercial string is
            // shown formatted.
            balloonBuilder.SetTextIsHtml(true);
            hintInfo = balloonBuilder.SetText(ViewModel.GetLocalizedText("PoliticaComercial")).Build();

            var bindingSet = this.CreateBindingSet<NuevoCertificadoCuentaView, NuevoCertificadoCuentaViewModel>();
            bindingSet.Bind(this).For(v => v.CuentasExpandedHelper).To(vm => vm.CuentasExpanded);
            bindingSet.Bind(this).For(v => v.CertificadoExpandedHelper).To(vm => vm.CertificadoExpanded);
            bindingSet.Bind(this).For(v => v.DatosExpandedHelper).To(vm => vm.DatosExpanded);
            bindingSet.Bind(this).For(v => v.CuentasCargoExpandedHelper).To(vm => vm.CuentasCargoExpanded);
            // Applied after the layouts are found, so any value the bindings push when applied
            // reaches layouts that already exist.
            bindingSet.Apply();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // All four sections share one handler, which tells them apart by sender; each
            // subscription is undone in OnPause so repeated resumes add no duplicates.
            elCuentas.OnExpandedChanged += Expandable_OnExpandedChanged;
            elTipos.OnExpandedChanged += Expandable_OnExpandedChanged;
            elDatos.OnExpandedChanged += Expandable_OnExpandedChanged;
            elCuentasCargo.OnExpandedChanged += Expandable_OnExpandedChanged;
            helpInfo.Click += HelpInfo_Click;
        }

        public override void OnPause()
        {
            elCuentas.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elTipos.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elDatos.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elCuentasCargo.OnExpandedChanged -= Expandable_OnExpandedChanged;
            helpInfo.Click -= HelpInfo_Click;
            base.OnPause();
        }


        /// <summary>
        /// Writes a user toggle back to the view model. For example, opening elDatos raises the
        /// event with sender elDatos and e true, which sets DatosExpanded to true. A sender other
        /// than the four layouts is ignored.
        /// </summary>
        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            if (sender == elCuentas)
            {
                ViewModel.CuentasExpanded = e;
            }
            else if (sender == elTipos)
            {
                ViewModel.CertificadoExpanded = e;
            }
            else if (sender == elDatos)
            {
                ViewModel.DatosExpanded = e;
            }
            else if (sender == elCuentasCargo)
            {
                ViewModel.CuentasCargoExpanded = e;
            }
        }

        /// <summary>
        /// These are helper properties set by the bindings. Each setter stores the value and at
        /// once shows or hides its layout with ShowNow or HideNow. Because the calls are
        /// null-conditional, a value that arrives while the layout field is null is only stored.
        /// </summary>
        private bool _cuentasExpandedHelper;
        public bool CuentasExpandedHelper
        {
            get
            {
                return _cuentasExpandedHelper;
            }
            set
            {
                _cuentasExpandedHelper = value;
                if (CuentasExpandedHelper)
                {
                    // True opens the accounts section and false collapses it; the other three
                    // setters follow the same pattern for their own layouts.
                    elCuentas?.ShowNow();
                }
                else
                {
                    elCuentas?.HideNow();
                }
            }
        }

        private bool _certificadoExpandedHelper;
        public bool CertificadoExpandedHelper
        {
            get
            {
                return _certificadoExpandedHelper;
            }
            set
            {
                _certificadoExpandedHelper = value;
                if (CertificadoExpandedHelper)
                {
                    elTipos?.ShowNow();
                }
                else
                {
                    elTipos?.HideNow();
                }
            }
        }

        private bool _datosExpandedHelper;
        public bool DatosExpandedHelper
        {
            get
            {
                return _datosExpandedHelper;
            }
            set
            {
                _datosExpandedHelper = value;
                if (DatosExpandedHelper)
                {
                    elDatos?.ShowNow();
                }
                else
                {
                    elDatos?.HideNow();
                }
            }
        }

        private bool _cuentasCargoExpandedHelper;
        public bool CuentasCargoExpandedHelper
        {
            get
            {
                return _cuentasCargoExpandedHelper;
            }
            set
            {
                _cuentasCargoExpandedHelper = value;
                if (CuentasCargoExpandedHelper)
                {
                    elCuentasCargo?.ShowNow();
                }
                else
                {
                    elCuentasCargo?.HideNow();
                }
            }
        }

        private void HelpInfo_Click(object sender, EventArgs e)
        {
            // Shows the tooltip aligned below the help icon; nothing happens if the tooltip is
            // null.
            hintInfo?.ShowAlignBottom(helpInfo); 
        }
    }

}
