/*
 * Lists the saved cards in a recycler view inside the main content frame. OnCreateView attaches a
 * card-item adapter built from the fragment's binding context. While the fragment is resumed, it
 * listens to the view model, and whenever AgendaTarjetas changes and has items, it feeds the list
 * to the recycler and swaps in a new adapter.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using TorteZa.Core.ViewModels;
using Microsoft.Maui.Devices;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System.Linq;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AgendaTarjetasListadoView")]
    public class AgendaTarjetasListadoView : BaseFragment<AgendaTarjetasListadoViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_agenda_tarjetas_listado;

        private MvxRecyclerView _rvAgendaTarjetas;
        private AgendaTarjetasItemListadoMvxRecyclerAdapter _adapter;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            _rvAgendaTarjetas = view.FindViewById<MvxRecyclerView>(Resource.Id.rv_agenda_tarjetas);

            // The cast assumes the fragment's BindingContext is an Android binding context.
            _adapter = new AgendaTarjetasItemListadoMvxRecyclerAdapter(Context, (IMvxAndroidBindingContext)BindingContext);
            _rvAgendaTarjetas.Adapter = _adapter;

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // The handler is attached only while the fragment is resumed, so AgendaTarjetas
            // changes raised while it is paused do not reach it. OnPause removes it, so repeated
            // resumes never stack duplicate handlers.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        public override void OnPause()
        {
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;

            base.OnPause();
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.AgendaTarjetas))
            {
                // A null or empty list is ignored, leaving whatever items and adapter the recycler
                // already had.
                if (ViewModel.AgendaTarjetas != null && ViewModel.AgendaTarjetas.Any())
                {
                    _rvAgendaTarjetas.ItemsSource = ViewModel.AgendaTarjetas;
                    _adapter = new AgendaTarjetasItemListadoMvxRecyclerAdapter(Context, (IMvxAndroidBindingContext)BindingContext);
                    _rvAgendaTarjetas.Adapter = _adapter;
                }
            }
        }
    }
}
