/*
 * Lists the user's cards in a recycler view whose adapter is built once in OnCreateView. It
 * receives the binding context and the localized "SeleccionaTarjeta" text. The lifecycle overrides
 * only call the base class.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(BeltelinMainViewModel), Resource.Id.fragment_container, true)]
    [Register("torteza.droid.views.BeltelinTarjetasView")]
    public class BeltelinTarjetasView : BaseFragment<BeltelinTarjetasViewModel>
    {
        View view;
        MvxRecyclerView rvTarjetas;
        protected override int FragmentId => Resource.Layout.BeltelinTarjetasView;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            rvTarjetas = view.FindViewById<MvxRecyclerView>(Resource.Id.rvTarjetas);
            // Read from the view model during view creation, so the adapter keeps this text for as
            // long as the view lives.
            string textoSeleccioneTarjeta = ViewModel.GetLocalizedText("SeleccionaTarjeta");

            rvTarjetas.Adapter = new BeltelinTarjetasRecyclerAdapter((IMvxAndroidBindingContext)BindingContext, textoSeleccioneTarjeta);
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
