/*
 * Lists the agenda entries in a recycler view fed by the view model's EntradasAgenda. While the
 * fragment is resumed, it listens for changes to that property and swaps the adapter's
 * ItemsSource. Only changes raised while the fragment is resumed refresh the list.
 */
using Android.OS;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Views;
using System.Linq;

namespace TorteZa.Droid.Views
{
    [MvvmCross.Platforms.Android.Presenters.Attributes.MvxFragmentPresentation(typeof(TorteZa.Core.ViewModels.MainViewModel), Resource.Id.mainTabsContentFrame, true)]
    
    [Android.Runtime.Register("torteza.droid.views.AgendaCuentasView")]

    public class AgendaCuentasView : BaseFragment<AgendaCuentasViewModel>
    {
        protected override int FragmentId => Resource.Layout.agenda_cuentas_view;

        MvxRecyclerView _rvAgendaCuentas;
        AgendaCuentasItemMvxRecyclerAdapter _adapter;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            _rvAgendaCuentas = view.FindViewById<MvxRecyclerView>(Resource.Id.rvAgendaCuentas);

            // Built with this fragment's binding context, cast to the Android binding context type
            // that the adapter constructor takes.
            _adapter = new AgendaCuentasItemMvxRecyclerAdapter(Context, (IMvxAndroidBindingContext)BindingContext);

            _rvAgendaCuentas.Adapter = _adapter;

            return view;
        }
        public override void OnResume()
        {
            base.OnResume();
            // Attached on resume and detached on pause, before base.OnPause, so the handler is
            // registered once per foreground period.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        public override void OnPause()
        {
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            base.OnPause();
        }
        void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only a change to EntradasAgenda triggers a refresh; changes to other properties are
            // ignored.
            if (e.PropertyName == nameof(ViewModel.EntradasAgenda))
            {
                UpdateRecyclerView();
            }
        }
        private void UpdateRecyclerView()
        {
            // A null EntradasAgenda leaves the adapter as it was; an empty one clears the shown
            // entries.
            if (ViewModel.EntradasAgenda != null)
            {
                _adapter.ItemsSource = ViewModel.EntradasAgenda;
                // Redraws every row after the source is replaced.
                _adapter.NotifyDataSetChanged();
            }
        }
    }
}
