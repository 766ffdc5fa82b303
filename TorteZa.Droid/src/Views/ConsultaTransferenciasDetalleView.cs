/*
 * Hosts the consultatransferenciasdetalle_view layout as a back-stacked fragment in the main
 * activity's content frame; the base fragment inflates it. The fragment listens to the view
 * model's PropertyChanged only between resume and pause.
 */
using System.ComponentModel;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using TorteZa.Core.ViewModels;


namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ConsultaTransferenciasDetalleView")]
    public class ConsultaTransferenciasDetalleView : BaseFragment<ConsultaTransferenciasDetalleViewModel>
    {
        View view;
        protected override int FragmentId => Resource.Layout.consultatransferenciasdetalle_view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The inflated root is kept in the view field as well as returned.
            view = base.OnCreateView(inflater, container, savedInstanceState);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // Paired with the removal in OnPause, so the handler is attached once per resume and
            // released while paused.
            this.ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        public override void OnPause()
        {
            base.OnPause();
            this.ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {

        }
    }
}
