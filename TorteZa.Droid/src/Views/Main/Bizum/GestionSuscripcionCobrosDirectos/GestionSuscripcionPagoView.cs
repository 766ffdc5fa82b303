/*
 * Shows fragment_gestion_suscripcion_pago and forwards a tapped MvxRecyclerView item to the view
 * model. OnCreateView finds the recycler and sets its ItemClick to a command created on first
 * access. That command checks that the item is a SuscipcionCobroDirectoItemViewModel, then awaits
 * the view model's SeleccionarSuscripcionCommand with it.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Commands;
using System.Threading.Tasks;
using TorteZa.Core.ViewModels;
using TorteZa.Core.ViewModels.Bizum.GestionSuscripcionCobrosDirectos;
using MvvmCross.DroidX.RecyclerView;

namespace TorteZa.Droid.Views.Main.Bizum.GestionSuscripcionCobrosDirectos
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.GestionSuscripcionPagoView")]
    public class GestionSuscripcionPagoView : BaseFragment<GestionSuscripcionPagoViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_gestion_suscripcion_pago;
        private MvxRecyclerView rvSuscripciones;
        private IMvxAsyncCommand<object> _seleccionarSuscripcionCommand;
        
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            rvSuscripciones = view.FindViewById<MvxRecyclerView>(Resource.Id.rvSuscripciones);
            rvSuscripciones.ItemClick = SeleccionarSuscripcionCommand;
            return view;
        }
        
        public override void OnPause()
        {
            base.OnPause();
        }
        
        public override void OnResume()
        {
            base.OnResume();
        }
        
        public IMvxAsyncCommand<object> SeleccionarSuscripcionCommand
        {
            get
            {
                // ??= builds the command only on the first read, so every later read, including
                // the one in OnCreateView, returns the same instance.
                return _seleccionarSuscripcionCommand ??= new MvxAsyncCommand<object>(async (item) =>
                {
                    await ExecuteSeleccionarSuscripcionCommand(item);
                });
            }
        }
        
        private async Task ExecuteSeleccionarSuscripcionCommand(object item)
        {
            // Items that are null or not of the expected item type are dropped without calling the
            // view model.
            if (item == null)
                return;

            if (item is not SuscipcionCobroDirectoItemViewModel viewModelItem)
                return;

            // The view model command is awaited, so this command stays running until it completes.
            await ViewModel.SeleccionarSuscripcionCommand.ExecuteAsync(viewModelItem);
        }
    }
}
