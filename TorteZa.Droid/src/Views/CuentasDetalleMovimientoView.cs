/*
 * Shows the detail of an account movement as a list with row dividers, plus a share icon that runs
 * the view model's share command when there is text to share. The icon and list are looked up in
 * OnCreateView. The icon's click handler is attached in OnResume and detached in OnPause, so taps
 * only act while the fragment is in the foreground.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.ConstraintLayout.Widget;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.CustomViews;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.MenuHomeContainer, true)]
    [Register("torteza.droid.views.CuentasDetalleMovimientoView")]

    public class CuentasDetalleMovimientoView : BaseFragment<CuentasDetalleMovimientoViewModel>
    {
        private CustomImageView civCompartir;
        private MvxRecyclerView nslvItems;

        protected override int FragmentId => Resource.Layout.fragment_cuentas_detalle_mov;

        public CuentasDetalleMovimientoView() { }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);
            civCompartir = view.FindViewById<CustomImageView>(Resource.Id.civ_compartir);
            nslvItems = view.FindViewById<MvxRecyclerView>(Resource.Id.nslv_Items);

            // Adds a divider between list rows; doing this in OnCreateView rather than OnResume
            // keeps it from being added again on every resume.
            nslvItems.AddItemDecoration(new TorteZa.Droid.CustomViews.RecyclerViewDividerItemDecoration(Application.Context));
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Paired with the unsubscribe in OnPause, so a resumed fragment holds a single
            // handler.
            civCompartir.Click += Bt_Compartir;


        }

        public override void OnPause()
        {
            civCompartir.Click -= Bt_Compartir;
            base.OnPause();
        }

        private void Bt_Compartir(object sender, EventArgs e)
        {
            // A null or empty CompartirStr leaves the tap without effect; otherwise the command is
            // fired without being awaited.
            if (!string.IsNullOrEmpty(ViewModel.CompartirStr))
                ViewModel.CompartirCommand.ExecuteAsync();
        }
    }

}
