/*
 * Shows the detail screen of a fund transfer order in the main content frame, with the operate
 * menu fed from the view model's Operations. After the view is created, it waits for one global
 * layout pass of the scroll view. It then removes the listener and scrolls to the top, so the
 * screen opens at its start once the content has been measured.
 */
using Android.Views;
using AndroidX.Core.View;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    public class DetalleOrdenTraspasoFondoView : BaseMenuOperarFragment<DetalleOrdenTraspasoFondoViewModel>, ViewTreeObserver.IOnGlobalLayoutListener
    {
        protected override int FragmentId => Resource.Layout.ordenes_detalle_traspaso_view;
        View view;
        Android.Widget.ScrollView scrollview;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            scrollview = view.FindViewById<Android.Widget.ScrollView>(Resource.Id.scrollview);
            scrollview.ViewTreeObserver.AddOnGlobalLayoutListener(this);
            return view;
        }

        protected override System.Collections.Generic.List<Core.Models.Enlace> GetOperarMenuItems() => this.ViewModel.Operations;

        public override void OnResume()
        {
            base.OnResume();
            this.ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }
        public override void OnPause()
        {
            base.OnPause();
            this.ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {

        }
        public void OnGlobalLayout()
        {
            // The listener is removed before scrolling. Otherwise every later layout pass would
            // jump back to the top while the user scrolls.
            scrollview.ViewTreeObserver.RemoveOnGlobalLayoutListener(this);
            scrollview.ScrollTo(0, 0);
        }
    }
}
