/*
 * Fragment in the main activity's content frame that lists accounts in an MvxRecyclerView. The
 * localized "SeleccionaCuenta" text is fetched from the view model and passed, together with the
 * fragment's binding context, to the accounts adapter. OnResume and OnPause only forward to the
 * base class.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.App;
using MvvmCross.DroidX.RecyclerView;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(BeltelinMainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.BeltelinCuentasView")]
    public class BeltelinCuentasView : BaseFragment<BeltelinCuentasViewModel>
    {
        private View view;

        protected override int FragmentId => Resource.Layout.beltelin_cuentas_view;

        MvxRecyclerView rvCuentas;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            // The text is looked up once, at view creation. A later change to the localized text
            // does not reach the adapter until the view is recreated.
            var tituloList = ViewModel.GetLocalizedText("SeleccionaCuenta");


            rvCuentas = view.FindViewById<MvxRecyclerView>(Resource.Id.rv_cuentas);
            // The binding context cast gives the adapter the Android-specific context it needs to
            // inflate bound item layouts.
            rvCuentas.Adapter = new BeltelinCuentasRecyclerAdapter((IMvxAndroidBindingContext)BindingContext, tituloList);

            return view;
        }
    
        public override void OnResume()
        {
            base.OnResume();
        }

        public override void OnPause()
        {
            base.OnPause();
        }
    }
}
