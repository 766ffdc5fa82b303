/*
 * Keeps the open or closed state of three ExpandableLayout sections (el_cuentas, el_vivienda,
 * el_fechas) in step with three flags on ContratacionHogarViewModel, in both directions. Changes
 * from the view model arrive through MvvmCross bindings on the three helper properties, whose
 * setters open or close the matching layout at once. Changes made by the user arrive through each
 * layout's OnExpandedChanged event, which one shared handler routes back to the matching
 * view-model flag. The layouts are looked up before the bindings are applied, and the handler is
 * attached only while the fragment is resumed.
 */
using Android.OS;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views;
using Android.Runtime;
using MvvmCross.Binding;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using System.Linq.Expressions;
using Android.Content;
using Plugin.CurrentActivity;
using Android.Util;
using Android.Accounts;
using Android.App;
using Android.Provider;
using Java.IO;
using ZXing;
using Android.Webkit;
using MvvmCross;
using TorteZa.Core.Services;
using MvvmCross.DroidX.RecyclerView;
using AndroidX.RecyclerView.Widget;
using Android.Graphics;
using Com.Skydoves.Balloon;
using AndroidX.AppCompat.Widget;
using TorteZa.Droid.CustomViews;
using Com.Telerik.Widget.List;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Hosts this fragment in the frameNavHome container of the MainViewModel activity and adds it
    /// to the back stack; the int.MinValue animation arguments and the later ones match the
    /// attribute's defaults.
    /// </summary>
    [MvxFragmentPresentation(
            typeof(MainViewModel),
            Resource.Id.frameNavHome,
            true,
            int.MinValue,
            int.MinValue,
            int.MinValue,
            int.MinValue,
            int.MinValue,
            null,
            false,
            null,
            "",
            MvvmCross.Platforms.Android.Presenters.Attributes.MvxPopBackStack.Inclusive,
            false)]
    [Register("torteza.droid.views.ContratacionHogarView")]
    public class ContratacionHogarView : BaseFragment<ContratacionHogarViewModel>
    {
        /// <summary>
        /// Set in OnCreateView and null before that, which is why the helper setters call them
        /// through ?.
        /// </summary>
        private ExpandableLayout elCuentas;
        private ExpandableLayout elVivienda;
        private ExpandableLayout elFechas;
        protected override int FragmentId => Resource.Layout.fragment_contratacion_hogar;
        /// <summary>
        /// Backing fields written only by the helper setters, so they hold the last value pushed
        /// from the view model rather than what the user last toggled.
        /// </summary>
        private bool _cuentasExpandedHelper;
        private bool _datosViviendaHelper;
        private bool _fechaEfectoHelper;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // The lookups come before set.Apply() so the first values pushed by the bindings
            // already find the layouts assigned.
            elVivienda = view.FindViewById<ExpandableLayout>(Resource.Id.el_vivienda);
            elCuentas = view.FindViewById<ExpandableLayout>(Resource.Id.el_cuentas);
            elFechas = view.FindViewById<ExpandableLayout>(Resource.Id.el_fechas);

            // Binds the view-model flags to the helper properties; a toggle by the user reaches
            // the view model through Expandable_OnExpandedChanged, not through these bindings.
            var set = this.CreateBindingSet<ContratacionHogarView, ContratacionHogarViewModel>();
            set.Bind(this).For(v => v.DatosViviendaHelper).To(vm => vm.DatosViviendaExpanded);
            set.Bind(this).For(v => v.CuentasExpandedHelper).To(vm => vm.CuentasExpanded);
            set.Bind(this).For(v => v.FechaEfectoHelper).To(vm => vm.FechaEfectoExpanded);
            set.Apply();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Attached here and removed in OnPause, so a paused fragment never writes to the view
            // model and a resume never adds a second subscription; the values pushed during
            // OnCreateView are not echoed back because nothing is attached yet.
            this.elCuentas.OnExpandedChanged += Expandable_OnExpandedChanged;
            this.elVivienda.OnExpandedChanged += Expandable_OnExpandedChanged;
            this.elFechas.OnExpandedChanged += Expandable_OnExpandedChanged;
        }

        public override void OnPause()
        {
            this.elCuentas.OnExpandedChanged -= Expandable_OnExpandedChanged;
            this.elVivienda.OnExpandedChanged -= Expandable_OnExpandedChanged;
            this.elFechas.OnExpandedChanged -= Expandable_OnExpandedChanged;
            base.OnPause();
        }

        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            // Routes by reference identity of sender, and an event from any other object is
            // ignored. Example: collapsing elVivienda raises e = false and sets
            // DatosViviendaExpanded to false.
            if (sender == elCuentas)
                ViewModel.CuentasExpanded = e;
            else if (sender == elVivienda)
                ViewModel.DatosViviendaExpanded = e;
            else if (sender == elFechas)
                ViewModel.FechaEfectoExpanded = e;
        }

        public bool CuentasExpandedHelper
        {
            get
            {
                return _cuentasExpandedHelper;
            }
            set
            {
                // Stores the value, then opens or closes elCuentas immediately with ShowNow or
                // HideNow; the ?. skips the layout call while elCuentas is still null.
                _cuentasExpandedHelper = value;
                if (CuentasExpandedHelper)
                    elCuentas?.ShowNow();
                else
                    elCuentas?.HideNow();
            }
        }

        public bool DatosViviendaHelper
        {
            get
            {
                return _datosViviendaHelper;
            }
            set
            {
                // Same pattern for elVivienda: true shows it at once, false hides it at once.
                _datosViviendaHelper = value;
                if (DatosViviendaHelper)
                    elVivienda?.ShowNow();
                else
                    elVivienda?.HideNow();
            }
        }

        public bool FechaEfectoHelper
        {
            get
            {
                return _fechaEfectoHelper;
            }
            set
            {
                // Same pattern for elFechas, driven by the FechaEfectoExpanded binding.
                _fechaEfectoHelper = value;
                if (FechaEfectoHelper)
                    elFechas?.ShowNow();
                else
                    elFechas?.HideNow();
            }
        }
    }
}
