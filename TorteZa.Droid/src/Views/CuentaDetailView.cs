/*
 * Shows the detail of one account inside the main view's container. It mirrors the view model's
 * IsCredito value into a view property and lets a tap on a container layout start the view model's
 * share command. OnCreateView applies the binding and looks up the layout. OnResume and OnPause
 * attach and detach the tap handler, so the layout must be found before OnResume runs.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using Com.Google.Android.Material.AppBar;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.CustomViews;
using TorteZa.Droid.Helpers;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Presented in the MenuHomeContainer of the MainViewModel host and, through the third
    /// argument, added to the back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.MenuHomeContainer, true)]
    [Register("torteza.droid.views.CuentaDetailView")]
    public class CuentaDetailView : BaseFragment<CuentaDetailViewModel>
    {
        private LinearLayout llCompartirJustificante;

        protected override int FragmentId => Resource.Layout.fragment_cuenta_detail;

        public CuentaDetailView()
        {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);
            var bindingSet = this.CreateBindingSet<CuentaDetailView, CuentaDetailViewModel>();
            bindingSet.Bind(this).For(v => v.IsCreditoHelper).To(vm => vm.IsCredito);
            bindingSet.Apply();

            // The tappable area is the layout with id ll_integrated_transactions_container, and it
            // is kept in llCompartirJustificante.
            llCompartirJustificante = view.FindViewById<LinearLayout>(Resource.Id.ll_integrated_transactions_container);

            return view;
        }

        private bool _IsCreditoHelper;
        /// <summary>
        /// Binding target for IsCredito; the setter only stores the value and touches no view.
        /// </summary>
        public bool IsCreditoHelper
        {
            get
            {
                return _IsCreditoHelper;
            }
            set
            {
                _IsCreditoHelper = value;
            }
        }

        public override void OnResume()
        {
            base.OnResume();
            // Subscribed here and removed in OnPause, so repeated resumes never stack duplicate
            // handlers and taps are ignored while paused.
            llCompartirJustificante.Click += Bt_Compartir;
        }

        public override void OnPause()
        {
            llCompartirJustificante.Click -= Bt_Compartir;
            base.OnPause();
        }

        private void Bt_Compartir(object sender, EventArgs e)
        {
            // A null or empty SharedText means there is nothing to share, so the tap does nothing;
            // otherwise the command is started without being awaited.
            if (!string.IsNullOrEmpty(ViewModel.SharedText))
                ViewModel.CompartirCommand.ExecuteAsync();
        }
    }
    
}
