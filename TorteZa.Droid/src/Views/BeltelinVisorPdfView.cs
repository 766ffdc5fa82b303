/*
 * Shows a local PDF from the view model's UrlBase in an embedded PDF view. The document is loaded
 * on every resume and reloaded while resumed whenever UrlBase changes. On resume the main
 * activity's menu is hidden, and on pause it is shown again and the property listener is removed.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(BeltelinMainViewModel), Resource.Id.fragment_container, true)]
    [Register("torteza.droid.views.BeltelinVisorPdfView")]
    internal class BeltelinVisorPdfView : BaseFragment<BeltelinVisorPdfViewModel>
    {
        private Com.Github.Barteksc.Pdfviewer.PDFView? pdfView;

        protected override int FragmentId => Resource.Layout.BeltelinVisorPdfView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            pdfView = view.FindViewById<Com.Github.Barteksc.Pdfviewer.PDFView>(Resource.Id.pdfView);

            return view;
        }

        private void LoadPdf()
        {
            if (!string.IsNullOrEmpty(ViewModel.UrlBase))
            {
                var url = ViewModel.UrlBase.StartsWith("file://", StringComparison.CurrentCulture)
                    ? ViewModel.UrlBase
                    : "file://" + ViewModel.UrlBase;
                
                    // Vertical swiping, double-tap zoom, opening on page 0 and 15 units of spacing
                    // between pages.
                    pdfView.FromUri(Android.Net.Uri.Parse(url))
                    .EnableSwipe(true)
                    .SwipeHorizontal(false)
                    .EnableDoubletap(true)
                    .DefaultPage(0)
                    .Spacing(15)
                    .Load();

            }
        }

        public override void OnResume()
        {
            base.OnResume();

            // The PDF loads before the listener is attached, so a change raised on resume isn't
            // also handled twice here.
            LoadPdf();
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            if (Activity is BeltelinMainView mainActivity)
            {
                mainActivity.SetMenuVisibility(ViewStates.Gone);
            }
        }

        public override void OnPause()
        {
            base.OnPause();

            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            // The pattern match skips menu changes when the host activity isn't BeltelinMainView.
            if (Activity is BeltelinMainView mainActivity)
            {
                mainActivity.SetMenuVisibility(ViewStates.Visible);
            }
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "UrlBase")
            {
                LoadPdf();
            }
        }
    }
}
