/*
 * Fragment that hides the host activity's toolbar while it is on screen and shares the PDF at the
 * view model's Filepath when the user taps a row. OnCreateView inflates the layout and keeps the
 * activity's toolbar and the share row in fields. OnResume hides the toolbar and wires the row's
 * click, OnPause unwires it, and OnStop shows the toolbar again.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// MvvmCross places this fragment in content_frame of the activity hosting MainViewModel, and
    /// the final true adds it to the back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AsignarIngresoMetaConfirmacionView")]
    public class AsignarIngresoMetaConfirmacionView : BaseFragment<AsignarIngresoMetaConfirmacionViewModel>
    {
        View view;
        Toolbar toolbar;
        LinearLayout llCompartirJustificante;

        protected override int FragmentId => Resource.Layout.AsignarIngresoMetaConfirmacionView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            // The toolbar is looked up on the host Activity, not in this fragment's view, so
            // hiding it affects the whole activity until OnStop restores it.
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
            llCompartirJustificante = view.FindViewById<LinearLayout>(Resource.Id.llCompartirJustificante);

            return view;
        }
        public override void OnResume()
        {
            base.OnResume();
            toolbar.Visibility = ViewStates.Gone;

            // The handler is added on each resume and removed in OnPause, so only one is attached
            // at a time; without the removal, one tap would share several times after repeated
            // resumes.
            llCompartirJustificante.Click += Bt_Compartir;
          
        }

        public override void OnPause()
        {
            llCompartirJustificante.Click -= Bt_Compartir;
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // The toolbar is restored on stop, not on pause, so it stays hidden while this
            // fragment is only paused.
            toolbar.Visibility = ViewStates.Visible;
        }

        private void Bt_Compartir(object sender, EventArgs e)
        {
            if (ViewModel.Filepath != null)
            {
                ShareHelper.SharePdfDocument(this.Context, ViewModel.Filepath?.Replace("file://", ""));
            }
        }
    }
}
