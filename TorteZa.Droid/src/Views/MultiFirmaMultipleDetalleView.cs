/*
 * Fragment showing the view model's selected pending operations in a recycler view through a
 * custom adapter, and refilling it whenever that collection property changes. OnCreateView wires
 * the adapter to the fragment's binding context. OnResume subscribes to PropertyChanged and loads
 * the current list once. OnPause removes the subscription, so handlers are neither doubled across
 * resumes nor run on a paused fragment.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System.ComponentModel;
using TorteZa.Core.ViewModels;
using System.Linq;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(
        typeof(MainViewModel),
        Resource.Id.flContentMain,
        true
    )]
    [Register("torteza.droid.views.MultiFirmaMultipleDetalleView")]
    public class MultiFirmaMultipleDetalleView : BaseFragment<MultiFirmaMultipleDetalleViewModel>
    {
        private MvxRecyclerView rvOperacionesPendientes = null;

        protected override int FragmentId => Resource.Layout.fragment_multi_firma_multiple_detalle;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            rvOperacionesPendientes = view.FindViewById<MvxRecyclerView>(Resource.Id.recyclerOperaciones);

            // The adapter shares the fragment's binding context; the cast throws if that context
            // is not an IMvxAndroidBindingContext.
            MultiFirmaMultipleDetalleAdapter multiFirmaMultipleDetalleAdapter = new MultiFirmaMultipleDetalleAdapter(Context, (IMvxAndroidBindingContext)BindingContext);
            rvOperacionesPendientes.Adapter = multiFirmaMultipleDetalleAdapter;

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Paired with the removal in OnPause; without it, each resume would add another
            // handler and refill the list repeatedly.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;

            // Changes raised before subscribing are never seen by the handler, so the current
            // collection is loaded here explicitly.
            InitDataListView();
        }

        public override void OnPause()
        {
            base.OnPause();
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        #region "ListView"

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only changes to the selected-operations property refresh the list; every other
            // property change is ignored.
            if (e.PropertyName == nameof(this.ViewModel.OperacionesPendientesSeleccionadas))
            {
                SetDataInListView();
            }
        }

        private void SetDataInListView()
        {
            // Assigns whatever the property holds, so a null or empty collection clears the list
            // here.
            rvOperacionesPendientes.ItemsSource = ViewModel.OperacionesPendientesSeleccionadas;
        }

        private void InitDataListView()
        {
            // A null or empty collection is skipped, leaving any earlier ItemsSource in place.
            if (ViewModel?.OperacionesPendientesSeleccionadas != null && ViewModel.OperacionesPendientesSeleccionadas.Any())
            {
                rvOperacionesPendientes.ItemsSource = ViewModel.OperacionesPendientesSeleccionadas;
            }
        }
        #endregion
    }
}
